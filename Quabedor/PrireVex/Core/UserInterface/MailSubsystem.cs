/*
 * Presents the e-mail settings as a subsystem entry with fixed name, text and description. Its
 * single "Open" tool from GetUiElements carries the Execute delegate, which points at Show. Show
 * builds the mail dialog for the stored device, passes it to the device's OnShowForm and disposes
 * it afterwards.
 */
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Encapsulates dialog with all mail system parameters.
	/// </summary>
	public class MailSubsystem : ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		public MailSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Mail");
		}

		#region ISystemConfiguration Members
		public Icons Icons
		{
			get{return _icons;}
		}
		#endregion

		#region ISubsystem Members

		public string Name
		{
			get {return "mailSubsystem";}
		}

		public string Description
		{
			get {return "E-mail configuration";}
		}

		public string Text
		{
			get {return "E-Mail";}
		}

		public int HelpID{get {return 0;}}

		public string HelpFile{get {return null;}}

		public IUiElement[] GetUiElements()
		{			
			return new IUiElement[]{
				new Quabedor.Fingerprint.Core.Tool(Name, "Open", Description, Execute)
			};
		}
		#endregion

		#region IUiElement Members

		public bool Enabled
		{
			get {return true;}
		}

		public UiElementExecute Execute
		{
			// A fresh delegate is made on every read, bound to Show.
			get {return new UiElementExecute(Show);}
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders( new string[] {"Description"});}
		}

		public string GetValue(string header)
		{
			// The "Description" header returns Description, and every other header returns an
			// empty string.
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
		#endregion

		/// <summary>
		/// Show and manage e-mail dialog.
		/// </summary>
		public void Show(object sender)
		{
			// The dialog must not be used once OnShowForm returns, because it is disposed right
			// after. A device that is not a DALDEBEXDevice makes the cast throw
			// InvalidCastException.
			MailSubsystemDlg mailSubsystemDlg = new MailSubsystemDlg(_device, Text);
			((DALDEBEXDevice)_device).OnShowForm(sender, new ShowFormEventArgs(mailSubsystemDlg));
			mailSubsystemDlg.Dispose();
		}
	}
}
