using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Adds a format file to the printer.
	/// </summary>
	public class subAddFormat: ITool, IUiElement
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Formats");
		private string _description = "Add Format";
		private string _name = "Add Format";
		private string _text = "Add Format";

		public subAddFormat(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Asks for a format file and adds it to the formats of the user configuration under the
		/// lowest free number; the device then accepts the change, and the next apply sends it.
		/// </summary>
		public void Show(object sender)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Title = Text;
			openFileDialog.Filter = "All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Fensanor.IPL2700.File.Formats formats = _device.UserConfig.Files.Formats;
				int number = 0;
				while (formats.Locate(number) != null)
				{
					number++;
				}
				Fensanor.IPL2700.File.Format format = new Fensanor.IPL2700.File.Format();
				format.FormatNumber.FromString(number.ToString());
				format.FormatFriendlyName.FromString(System.IO.Path.GetFileName(openFileDialog.FileName));
				format.FormatPath.FromString(openFileDialog.FileName);
				format.FileSize = new System.IO.FileInfo(openFileDialog.FileName).Length;
				formats.Add(format);
				_device.AcceptConfigurationChanges();
			}
			openFileDialog.Dispose();
		}

		#region IUiElement Members

		public Icons Icons
		{
			get
			{
				return _icons;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}

		public UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(Show);
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string Text
		{
			get
			{
				return _text;
			}
		}

		public bool Enabled
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region ISearchable Members

		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[]{"Description"});
			}
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
		#endregion

		#region IListableElement Members

		public IUiElement[] GetUiElements()
		{
			IUiElement[] uiElements = new IUiElement[1];
			uiElements[0] = new Tool(Name, "Open", Description, Execute);
			return uiElements;
		}

		#endregion
	}
}
