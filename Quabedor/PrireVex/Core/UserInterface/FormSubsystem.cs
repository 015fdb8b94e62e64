/*
 * Lists the printer's forms from the device's user-configuration resources and offers tools to
 * add, print and remove them. The constructor builds one FormSSItem per Form that is not marked
 * for printer removal and one per FormFile. Each FormFile is wrapped in a new Host Form, so both
 * kinds share one item type. Each item forwards its remove action to the subsystem, and each
 * change is committed with _device.Accept().
 */
using System;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.PrireVex.Core.Device;
using System.Windows.Forms;
using System.IO;
using Form = Quabedor.PrireVex.Core.Configuration.Resource.Form;

namespace Quabedor.PrireVex.Core.UserInterface
{
	public class FormSubsystem : List
	{
		public class FormSSItem : ListItem
		{
			private Icons _icons;

			private Form _relatedItem;

			private FormSubsystem _subsystem;

			public override Icons Icons => _icons;

			public FormSSItem(Form form, FormSubsystem subsystem)
				: base(form.Name, form.Text, form.Description)
			{
				_subsystem = subsystem;
				_relatedItem = form;
				ItemHeaders = new ItemHeaders(new string[1] { "Location" });
				AddValue("Location", base.Description);
				_icons = IconStore.FormIcons;
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveForm", "Remove form", "Remove current form.", ContextMenu_RemoveForm));
			}

			public void ContextMenu_RemoveForm(object sender)
			{
				_subsystem.RemoveForm(_relatedItem);
			}
		}

		private Icons _icons;

		private ResourceCol _resources;

		private DALDEBEXDevice _device;

		public override Icons Icons => _icons;

		public FormSubsystem(IDevice device)
			: base("forms", "Forms", "Printer forms")
		{
			_device = (DALDEBEXDevice)device;
			ItemHeaders = new ItemHeaders(new string[1] { "Location" });
			AddValue("Name", base.Text);
			AddValue("Location", "Printer forms");
			_icons = IconStore.FormsIcons;
			_resources = ((DALDEBEXDevice)device).UserConfig.Resources;
			BuildList(_resources);
			Sort();
			AddUiElement(new Quabedor.Fingerprint.Core.Tool("AddForm", "Add form...", "Add new form.", ContextMenu_AddForm));
			if (_device.ConnectionInfo.CommType != CommType.Disconnected)
			{
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("PrintForms", "Print forms", "Print forms in printer.", ContextMenu_PrintForms));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveAllForms", "Remove all forms", "Remove all forms in printer.", ContextMenu_RemoveAllForms));
			}
		}

		private void BuildList(ResourceCol resources)
		{
			foreach (ResourceBase resource in resources)
			{
				if (resource is Form)
				{
					if (!resource.RemoveFromPrinter)
					{
						FormSSItem iUiElement = new FormSSItem((Form)resource, this);
						AddUiElement(iUiElement);
					}
				}
				else if (resource is FormFile)
				{
					// The FormFile appears through a new size-0 Form built from its name, so the
					// item's remove action receives this Form object rather than the FormFile
					// itself.
					Form form = new Form(resource.Name, 0, "Host");
					FormSSItem iUiElement2 = new FormSSItem(form, this);
					AddUiElement(iUiElement2);
				}
			}
		}

		private void Sort()
		{
		}

		public void ContextMenu_AddForm(object sender)
		{
			AddForm(base.Name);
		}

		public void ContextMenu_PrintForms(object sender)
		{
			PrintForms();
		}

		public void ContextMenu_RemoveAllForms(object sender)
		{
			RemoveAllForms();
		}

		private void PrintForms()
		{
			_device.GetPrinterObj().PrintForms();
		}

		/// <summary>
		/// Only after the user confirms are forms cleared, on the printer first and then in the
		/// resource collection, before the change is committed.
		/// </summary>
		private void RemoveAllForms()
		{
			if (MessageBox.Show("All forms in the printer will be deleted.\r\n\r\nDo you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				_device.GetPrinterObj().RemoveAllForms();
				_resources.BeginBatchUpdate();
				_device.UserConfig.Resources.RemoveAllForms();
				_resources.EndBatchUpdate();
				_device.Accept();
			}
		}

		/// <summary>
		/// Adds the picked file as a FormFile named after the file name up to its first dot, so
		/// "label.v2.frm" becomes "label". If that name's hash-code ID already belongs to a Form or
		/// FormFile, a message is shown and the method returns without Accept; an ID held by
		/// another resource type does not block the add. Accept still runs when the dialog is
		/// cancelled.
		/// </summary>
		private void AddForm(string folderPath)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = "c:\\";
			openFileDialog.Filter = "Form files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string name = new System.IO.FileInfo(openFileDialog.FileName).Name;
				int num = name.IndexOf(".");
				if (num != -1)
				{
					name = name.Substring(0, num);
				}
				if (!_device.UserConfig.Resources.ExistsByID(name.GetHashCode().ToString()))
				{
					// The file length is cast to int to serve as the resource size.
					FormFile resource = new FormFile(name, (int)new System.IO.FileInfo(openFileDialog.FileName).Length, "Host", openFileDialog.FileName);
					_resources.Add(resource);
				}
				else
				{
					ResourceBase item = _device.UserConfig.Resources.GetItem(name.GetHashCode().ToString());
					if (item is Form || item is FormFile)
					{
						MessageBox.Show("Same form name already exists.", "Add Form Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						openFileDialog.Dispose();
						return;
					}
					FormFile resource2 = new FormFile(name, (int)new System.IO.FileInfo(openFileDialog.FileName).Length, "Host", openFileDialog.FileName);
					_resources.Add(resource2);
				}
			}
			openFileDialog.Dispose();
			_device.Accept();
		}

		/// <summary>
		/// If the printer also holds the form, a size-0 "Printer" entry flagged RemoveFromPrinter
		/// is added after the resource is deleted, so BuildList hides it while the removal stays
		/// recorded.
		/// </summary>
		private void RemoveForm(Form form)
		{
			_resources.BeginBatchUpdate();
			_device.UserConfig.Resources.RemoveByID(form.GetID());
			if (form.HavePrinterSideInfo)
			{
				Form form2 = new Form(form.Name, 0, "Printer");
				form2.RemoveFromPrinter = true;
				_device.UserConfig.Resources.Add(form2);
			}
			_resources.EndBatchUpdate();
			_device.Accept();
		}
	}
}
