using System;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Delegate for option change.
	/// </summary>
	public delegate void OptionEventHandler (object sender, EventArgs e);
}
