using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.PQWizard;
using Quabedor.HCD.Core.Device;
using AppCfg = Quabedor.Shared.AppCfg;


namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Menu element that opens the test label dialog; its Execute is null, so only a subclass such
	/// as PrintTestLabelTool makes it runnable.
	/// </summary>
	public class PrintTestLabel : IUiElement
	{
		private IDevice _device;

		public PrintTestLabel(IDevice device) 
		{ _device = device; }

		public System.Windows.Forms.Form GetForm()
		{ return new PrintTestLabelDlg(_device); }

		//IUiElement members
		public Icons Icons
		{
			get {
				Icons icons = new Icons("PrintTestLabel");
				return(icons);
			}
		}

		public string Text
		{ get { return ( AppCfg.Globals.GetString("MainPage_Menu_PrintTestLabel")); } }

		public string Description
		{ get { return("Print test label"); } }

		public string Name
		{ get { return("Print Test Label"); } }

		public virtual UiElementExecute Execute { get { return(null); } }

		/// <summary>
		/// Is the user element enabled.
		/// </summary>
		public bool Enabled {get{return(true);}}

		/// <summary>
		/// Must return null if the element is not a container
		/// </summary>
		/// <returns>Returns a collection of IUiElement object if the object is a container, null otherwise</returns>
		public IUiElement[] GetUiElements() { return(null); }

		/// <summary>
		/// Must return null if the element is not a container
		/// </summary>
		public ItemHeaders ItemHeaders
		{get { ItemHeaders itemHeaders = new ItemHeaders(new string[]{"Description"}); return(itemHeaders); }}

		/// <summary>
		/// Only the "Description" header has a value; any other header yields an empty string, not
		/// null.
		/// </summary>
		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description": return(this.Description);
			}
			return("");
		}
	}
}
