using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Carnival.FP1120.Configuration.Option
{
	/// <summary>
	/// Contains the configuration details for a bluetooth interface card
	/// </summary>
	public class BluetoothInterface : OptionBase
	{
		public BluetoothInterface ()
		{
		}
		
		#region Implementation of IOption
		
		/// <summary>
		/// Gets 'Bluetooth Interface'. The display name of the object.
		/// </summary>
		public override string Name { get { return "Bluetooth Interface"; } }
		
		/// <summary>
		/// Gets 'Bluetooth'. The key in the contribution file associated with this option.
		/// </summary>
		public override string Contribution { get {return "Bluetooth"; }}
		
		/// <summary>
		/// Returns the type of <see cref="IOptionHolder"/> associated with the BluetoothInterface class.
		/// </summary>
		/// <returns>The type of IOptionHolder.</returns>
		public override Type GetOptionHolderType ()
		{
			return typeof(BluetoothHolder);
		}
		
		/// <summary>
		/// Gets the query expression used to detect <see cref="BluetoothInterface"/> objects on the FP-1100-ES machine.
		/// </summary>
		public override string QueryExp
		{
			get
			{
				// Four commands are sent at once, each ending in a carriage return; only the
				// Bluetooth address line in the reply decides the result.
				return "?\"!fw:\"+VERSION$(0)\r" +
					   "?\"!mcsid:\";:RUN\"uname -a\r" +
					   "?\"!ifstat:\":RUN\"ifstat\r" +
					   "SETUP WRITE \"bt\",\"stdio:\"\r";
			}
		}
		
		/// <summary>
		/// Evaluates the reply string, given as an argument, and returns the count of hardware options installed in it.
		/// </summary>
		/// <param name="reply">The reply string returned by the test procedure.</param>
		/// <returns>The count of hardware options installed in the reply, or -1 if an error has occurred during the
		/// evaluation.</returns>
		public override int EvaluateQueryReply (string reply)
		{
			// Only the exact phrase "DEV_ADDR No MAC ADDR" counts as absent; any other reply,
			// including an empty one, reports one card.
			if (Regex.Matches(reply, "DEV_ADDR No MAC ADDR").Count > 0) {
				return 0;
			}

			// The result is never more than one, and the -1 error value is never returned here.
			return 1;
		}

		#endregion
	}
}
