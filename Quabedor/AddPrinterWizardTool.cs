/*
 * A tool that, when invoked, shows the add-printer form through AddPrinterWizard.MainForm.Show
 * with the sender. It takes its icons from that form and its Text from the localized string
 * MainPage_Menu_AddPrinter. It is always enabled and has the fixed name addDevice.
 */
using Quabedor.Shared;
using System.Windows.Forms;

namespace Quabedor
{
	public class AddPrinterWizardTool : Tool
	{
		public delegate void ToolExecute(object sender,IWin32Window owner);

		public AddPrinterWizardTool()
		{
         
		}


		public void ToolInvoke(object sender)
		{
			AddPrinterWizard.MainForm.Show(sender);
		}         

		public override string Description
		{
			get
			{
				return "Find and connect to your Honeywell/Intermec printer";
			}
		}

		public override bool Enabled
		{
			get
			{
				return true;
			}
		}

		public override string Name
		{
			get
			{
				return "addDevice";
			}
		}

		public override Shared.Icons Icons
		{
			get
			{
                // Add printer
				return AddPrinterWizard.MainForm.Icons;
			}
		}

		public override string Text
		{
			get
			{
				return Shared.AppCfg.Globals.GetString("MainPage_Menu_AddPrinter");
			}
		}
	}
}
