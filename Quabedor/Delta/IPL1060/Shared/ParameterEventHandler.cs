// Joined from 052_QuabedorFensanorIPL2700/src/Shared/IParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.ParameterHandler;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Signature for handlers of the IParameter Change event.
	/// </summary>
	public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);
}
