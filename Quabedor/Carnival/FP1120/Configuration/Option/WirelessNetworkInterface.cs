using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Carnival.FP1120.Configuration.Option
{
	/// <summary>
	/// Contains the configuration details for an EasyLAN WLAN option card.
	/// </summary>
	public class WirelessNetworkInterface : OptionBase
	{
		public WirelessNetworkInterface ()
		{
		}
		
		#region Implementation of IOption
		
		/// <summary>
		/// Gets 'EasyLAN Wireless Interface'. The display name of the object.
		/// </summary>
		public override string Name { get { return "EasyLAN Wireless Interface"; } }
		
		/// <summary>
		/// Gets 'WLAN'. The key in the contribution file associated with this option.
		/// </summary>
		public override string Contribution { get {return "WLAN"; }}
		
		/// <summary>
		/// Returns the type of <see cref="IOptionHolder"/> associated with the WirelessNetworkInterface class.
		/// </summary>
		/// <returns>The type of IOptionHolder.</returns>
		public override Type GetOptionHolderType ()
		{
			return typeof(NicBoardHolder);
		}
		
		/// <summary>
		/// Gets the query expression used to detect <see cref="WirelessNetworkInterface"/> objects on the FP-1100-ES
		/// machine.
		/// </summary>
		public override string QueryExp {
			// The query ends in a carriage return, which terminates the command sent to the
			// printer.
			get { return "?\"!env:\":RUN\"getenv\"\r"; }
		}

		/// <summary>
		/// Evaluates the reply string, given as an argument, and returns the count of hardware options installed in it.
		/// </summary>
		/// <param name="reply">The reply string returned by the test procedure.</param>
		/// <returns>The count of hardware options installed in the reply, or -1 if an error has occurred during the
		/// evaluation.</returns>
		public override int EvaluateQueryReply (string reply)
		{
			// Each occurrence of "IFNAME wi0" counts as one card, so a reply that lists the
			// interface twice gives 2.
			return Regex.Matches(reply, "IFNAME wi0").Count;
		}

		#endregion
	}
}
