using System.Windows.Forms;

using Quabedor.Shared;

namespace Quabedor.PQWizard
{
	/// <summary>
	/// Provides the interface for the Print Quality wizard. The devices' PQWizTool derives from it
	/// and overrides Execute to show the form from GetForm.
	/// </summary>
	public class PQWizard : IUiElement
	{
		IPQWizard _wizClient;

		public PQWizard(IPQWizard wizClient)
		{
			this._wizClient = wizClient;
		}

		/// <summary>
		/// The pages read gobjDevice from Globals, so it is set before the form is created. A print
		/// cycle of an earlier run is ended here.
		/// </summary>
		public Form GetForm()
		{
			Globals.gobjDevice = _wizClient;
			Globals.PrintCycle = 0;
			Globals.LastPage = "";
			return new MyWizardForm();
		}

		public Icons Icons
		{
			get
			{
				return new Icons("PQWiz");
			}
		}

		public string Text
		{
			get
			{
				return "Print Quality Wizard";
			}
		}

		public string Description
		{
			get
			{
				return "Find the best print quality settings for your media";
			}
		}

		public string Name
		{
			get
			{
				return "Print Quality Wizard";
			}
		}

		public virtual UiElementExecute Execute
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				return true;
			}
		}

		public IUiElement[] GetUiElements()
		{
			return null;
		}

		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[] { "Description" });
			}
		}

		/// <summary>
		/// Only the "Description" header has a value. Any other header gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return this.Description;
				default:
					return "";
			}
		}
	}
}
