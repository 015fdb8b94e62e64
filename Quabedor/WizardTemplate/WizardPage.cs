//***********************************************************************
// Description:
//				Base class of every wizard page.  A page is a UserControl
//				placed on a WizardForm; the form calls the virtual methods
//				below as the user moves through the wizard.
//***********************************************************************
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared.Help;

namespace Quabedor.WizardTemplate
{
	/// <summary>
	/// A page of a wizard. Pages are found by their Name: OnWizardNext and OnWizardBack return the
	/// Name of the page to show next, an empty string for the next (or previous) page in the order
	/// the pages were added, or null to stay on this page.
	/// </summary>
	public class WizardPage : UserControl
	{
		public WizardPage()
		{
		}

		/// <summary>
		/// The wizard form this page is placed on.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected WizardForm Wizard
		{
			get { return this.Parent as WizardForm; }
		}

		/// <summary>
		/// Called before the page is shown. Returning false keeps the wizard on the page it was on.
		/// </summary>
		protected virtual bool OnSetActive()
		{
			return true;
		}

		/// <summary>
		/// Called before the wizard leaves the page. Returning false keeps the wizard on this page.
		/// </summary>
		protected virtual bool OnKillActive()
		{
			return true;
		}

		/// <summary>
		/// Called when Next is pressed. Returns the Name of the page to show.
		/// </summary>
		protected virtual string OnWizardNext()
		{
			return String.Empty;
		}

		/// <summary>
		/// Called when Back is pressed. Returns the Name of the page to show.
		/// </summary>
		protected virtual string OnWizardBack()
		{
			return String.Empty;
		}

		/// <summary>
		/// Called when Finish is pressed. Returning true closes the wizard with DialogResult.OK.
		/// </summary>
		protected virtual bool OnWizardFinish()
		{
			return true;
		}

		/// <summary>
		/// Called when Help is pressed. Pages with their own topic override this; the default
		/// opens the help contents.
		/// </summary>
		protected virtual void OnWizardHelp()
		{
			HelpManager.ShowHelp();
		}

		// The wizard form calls the protected page methods through these.
		internal bool SetActive() { return OnSetActive(); }
		internal bool KillActive() { return OnKillActive(); }
		internal string WizardNext() { return OnWizardNext(); }
		internal string WizardBack() { return OnWizardBack(); }
		internal bool WizardFinish() { return OnWizardFinish(); }
		internal void WizardHelp() { OnWizardHelp(); }
	}
}
