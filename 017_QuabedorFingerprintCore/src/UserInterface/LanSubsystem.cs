/*
 * Provides three menu entries, for network, e-mail and media settings, each built the same way. A
 * subsystem reports fixed names, texts and a single Description column, and GetUiElements hands
 * out one Tool whose delegate leads through Execute to Show. Show builds the matching dialog with
 * the device and the subsystem's Text, passes it to the FpDevice's OnShowForm, and disposes it as
 * soon as that call returns.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	//--==============
	//  LanSubsystem
	//--==============

	public class LanSubsystem   : ISubsystem 
	{

		/// <summary>
		/// The device that every dialog opened by Show is built for.
		/// </summary>
		IDevice _device;
		Icons	_icons;

		public LanSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Network");
		}

		//
		//--==== Properties: ===----------------------------------
		//

		public Icons Icons
		{
			get	{ return _icons;	}
		}

		public string Name
		{
			get { return "lanSubsystem";	}
		}

		public string Description
		{
			get { return "Network configuration"; }
		}

		public string Text
		{
			get {	return "Network";	}
		}

		public  int HelpID
		{ 
			get {return 0;}
		}

		public string HelpFile
		{ 
			get {return null;}
		}

		public IUiElement[] GetUiElements()
		{
			// Execute is read here, once per call, and wrapped in a new delegate, so invoking the
			// Tool runs Show for this subsystem.
			IUiElement[] elements = new IUiElement[1];
			elements[0] = new Tool(Name,
								  "Open",
								  Description,
								  new UiElementExecute(this.Execute));
			return elements;
		}

		public bool Enabled
		{
			get { return true; }
		
		}
		public UiElementExecute Execute
		{
			// A fresh delegate bound to Show is returned on every read.
			get { return new UiElementExecute(this.Show); }
		}

		public ItemHeaders ItemHeaders
		{
			get 
			{
				// Built anew on each read, so changing the returned headers has no effect on later
				// reads.
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
			
		}

		public string GetValue(string header)
		{
			// Only the Description header has a value; any other header, null included, yields an
			// empty string.
			switch(header)
			{
			case "Description":
				return Description ;
			}
			return "";
		}
		//
		//--==== Methods: ==--------------------------------------
		//

		public void Show(object sender)
		{
			// The device must be an FpDevice or the cast throws. Whatever OnShowForm does with the
			// dialog has to be finished when it returns, because the dialog is disposed right
			// after.
			LanSubsystemDlg1 dlg = new LanSubsystemDlg1(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg));
			dlg.Dispose();
		}
	}

	//
	//--=============
	//  MailSubsystem
	//--=============

	public class MailSubsystem   : ISubsystem 
	{

		IDevice _device;
		Icons	_icons;

		/// <summary>
		/// Same shape as LanSubsystem; only the names, texts, icon key and dialog type differ.
		/// </summary>
		public MailSubsystem(IDevice device)
		{
			_device = device;	
			_icons  = new Icons("Mail");
		}

		//
		//--==== Properties: ===----------------------------------
		//

		public Icons Icons
		{
			get	{ return _icons;	}
		}

		public string Name
		{
			get { return "mailSubsystem";	}
		}

		public string Description
		{
			get { return "E-mail configuration"; }
		}

		public string Text
		{
			get {	return "E-Mail";	}
		}

		public  int HelpID
		{ 
			get {return 0;}
		}

		public string HelpFile
		{ 
			get {return null;}
		}

		public IUiElement[] GetUiElements()
		{
			IUiElement[] elements = new IUiElement[1];
			elements[0] = new Tool(Name,
				"Open",
				Description,
				new UiElementExecute(this.Execute));
			return elements;
		}

		public bool Enabled
		{
			get { return true; }
		
		}
		public UiElementExecute Execute
		{
			get { return new UiElementExecute(this.Show); }
		}

		public ItemHeaders ItemHeaders
		{
			get 
			{
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
			
		}

		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description":
					return Description ;
			}
			return "";
		}
		//
		//--==== Methods: ==--------------------------------------
		//

		public void Show(object sender)
		{
			// Disposed straight after OnShowForm, as in LanSubsystem.Show.
			MailSubsystemDlg dlg = new MailSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}
	}

	public class MediaSubsystem   : ISubsystem 
	{

		IDevice _device = null;
		Icons	_icons = null;

		/// <summary>
		/// Same shape as LanSubsystem, opening MediaSubsystemDlg from Show.
		/// </summary>
		public MediaSubsystem(IDevice device)
		{
			_device = device;
			_icons  = new Icons("Media");
		}

		//
		//--==== Properties: ===----------------------------------
		//

		public Icons Icons
		{
			get	{ return _icons;	}
		}

		public string Name
		{
			get { return "mediaSubsystem";	}
		}

		public string Description
		{
			get { return "Media configuration"; }
		}

		public string Text
		{
			get {	return "Media";	}
		}

		public  int HelpID
		{ 
			get {return 0;}
		}

		public string HelpFile
		{ 
			get {return null;}
		}

		public IUiElement[] GetUiElements()
		{
			IUiElement[] elements = new IUiElement[1];
			elements[0] = new Tool(Name,
				"Open",
				Description,
				new UiElementExecute(this.Execute));
			return elements;
		}

		public bool Enabled
		{
			get { return true; }
		
		}
		public UiElementExecute Execute
		{
			get { return new UiElementExecute(this.Show); }
		}

		public ItemHeaders ItemHeaders
		{
			get 
			{
				string[] headers = { "Description" };
				return new ItemHeaders (headers);
			}
			
		}

		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description":
					return Description ;
			}
			return "";
		}
		//
		//--==== Methods: ==--------------------------------------
		//

		public void Show(object sender)
		{
			// Also requires an FpDevice, and the dialog does not outlive the OnShowForm call.
			MediaSubsystemDlg dlg = new MediaSubsystemDlg(_device,Text);
			((FpDevice)_device).OnShowForm(sender,new ShowFormEventArgs(dlg) );
			dlg.Dispose();
		}
	}

	
}
