//***********************************************************************
// Description:
//				The navigation buttons of a wizard.  A page passes a
//				combination of them to WizardForm.SetWizardButtons to say
//				which buttons the user may press.
//***********************************************************************
using System;

namespace Quabedor.WizardTemplate
{
	/// <summary>
	/// Buttons of the wizard form that a page enables with WizardForm.SetWizardButtons.
	/// Cancel stays enabled whenever any other navigation button is; None (and its aliases
	/// Disable, DisabledAll, Stop, used while a page runs a task with its own stop button)
	/// disables every button.
	/// </summary>
	[Flags]
	public enum WizardButton
	{
		None = 0x0000,
		Back = 0x0001,
		Next = 0x0002,
		Finish = 0x0004,
		Cancel = 0x0008,
		Help = 0x0010,
		Both = Back | Next,
		Disable = None,
		DisabledAll = None,
		Stop = None
	}
}
