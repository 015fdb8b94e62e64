using System;
using System.Windows.Forms;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// A single relation between a control and a parameter.
	/// </summary>
	public class Relation
	{
		public readonly Control Ctl;
		public readonly IParameter Param;

		/// <summary>
		/// Pairs one control with the parameter it edits; neither reference can change afterwards.
		/// </summary>
		public Relation(Control ctl, IParameter param)
		{
			Ctl = ctl;
			Param = param;
		}

		#region System.Object overrides
		/// <summary>
		/// Throws if either the control or the parameter is null.
		/// </summary>
		public override string ToString() { return "Control '" + Ctl.Name + "' = " + Ctl.Text + ", Param '" + Param.GetType().Name + "' = " + Param.ToString(); }
		#endregion
	}
}
