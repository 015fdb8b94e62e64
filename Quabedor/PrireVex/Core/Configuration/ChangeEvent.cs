using System;

namespace Quabedor.PrireVex.Core.Configuration
{
	/// <summary>
	/// Delegate for configuration change.
	/// </summary>
	public delegate void ChangeEventHandler (object sender, ChangeEventArgs e);			
}
