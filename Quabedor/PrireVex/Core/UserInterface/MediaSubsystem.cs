/*
 * Presents the media settings as a subsystem entry with fixed name, text and description.
 * GetUiElements wraps Execute in one "Open" tool, and invoking it runs Show. Show opens the media
 * dialog through the device's OnShowForm and then disposes the dialog.
 */
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Encapsulates dialog with all label system parameters.
	/// </summary>
	public class MediaSubsystem : ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		public MediaSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Media");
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
			get {return "mediaSubsystem";}
		}

		public string Description
		{
			get {return "Media configuration";}
		}

		public string Text
		{
			get {return "Media";}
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
			// A new delegate is created each time the property is read.
			get {return new UiElementExecute(Show);}
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders( new string[] {"Description"});}
		}

		public string GetValue(string header)
		{
			// The only header with a value is "Description", matching ItemHeaders, and other names
			// fall through to an empty string.
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
		#endregion

		public void Show(object sender)
		{
			// Disposal follows directly on OnShowForm, so the dialog's use must end inside that
			// call. The cast to DALDEBEXDevice throws InvalidCastException for any other device
			// type.
			MediaSubsystemDlg mediaSubsystemDlg = new MediaSubsystemDlg(_device, Text);
			((DALDEBEXDevice)_device).OnShowForm(sender, new ShowFormEventArgs(mediaSubsystemDlg));
			mediaSubsystemDlg.Dispose();
		}
	}
}
