/*
 * Shared device base for the IPL200 models. Both constructors pass their arguments unchanged to
 * the IPL260 IPLDevice base; the shorter one supplies null for the connection info. GetUiElements
 * is overridden so this family contributes no UI elements.
 */
using System.Collections;

using Quabedor.Fensanor.IPL200;

using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL200.Device
{
	public class IPL200Device : Quabedor.Fensanor.IPL260.Device.IPLDevice
	{	
		public IPL200Device(string workingDirectory, 
			Quabedor.Shared.IDeviceInfo deviceInfo, 
			Quabedor.Shared.IConnectionInfo connectionInfo, 
			Quabedor.Shared.PrintHead PrintHead203,
			Quabedor.Shared.PrintHead PrintHead300) : 
				base(workingDirectory, 
				deviceInfo, 
				connectionInfo, 
				PrintHead203, 
				PrintHead300)
		{
		}

		/// <summary>
		/// Chains to the five-argument constructor above rather than straight to the base, so both
		/// paths share one route.
		/// </summary>
		public IPL200Device(string workingDirectory, 
							Quabedor.Shared.IDeviceInfo deviceInfo,
							Quabedor.Shared.PrintHead PrintHead203,
							Quabedor.Shared.PrintHead PrintHead300) : 
							this(workingDirectory, 
							deviceInfo, 
							null, 
							PrintHead203, 
							PrintHead300)
		{
		}

		public override Quabedor.Shared.IUiElement[] GetUiElements()
		{
			ArrayList elements = new ArrayList();

			// The list is never filled, so this returns a zero-length IUiElement array, not null.
			return (Quabedor.Shared.IUiElement[])elements.ToArray (typeof (Quabedor.Shared.IUiElement));
		}		
	}
}
