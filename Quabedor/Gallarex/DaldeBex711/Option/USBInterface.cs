using System.Text.RegularExpressions;

namespace Quabedor.Gallarex.DaldeBex711.Option
{
	/// -------------------------------------------------------------------------
	/// <summary>
    /// USBInterface contains the USB option for the PF8d and PF8t printers.
    /// </summary>
	/// -------------------------------------------------------------------------
    public class USBInterface : Quabedor.Gallarex.DaldeBex710.Option.USBInterface
    {
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Evaluate the reply to a Query Command.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override int EvaluateQueryReply(string reply)
        {
            // A reply naming either LAN state means the wired network option answers the query, so
            // USB is reported as absent.
            if (Regex.Match(reply, "LAN ON-LINE").Success ||
                Regex.Match(reply, "LAN OFF-LINE").Success)
            {
                return 0;
            }
            
            // Any other reply, including an empty one, counts as USB present.
            return 1;
        }
    }
    
    /// <summary>
    /// WiredNetworkInterface mirrors the USB check with the results swapped, so for one reply
    /// exactly one of the two returns 1.
    /// </summary>
    public class WiredNetworkInterface : Quabedor.Gallarex.DaldeBex710.Option.WiredNetworkInterface
    {
		/// ---------------------------------------------------------------------
		/// <summary>
        /// Evaluate the reply to a Query Command.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override int EvaluateQueryReply(string reply)
        {
            if (Regex.Match(reply, "LAN ON-LINE").Success ||
                Regex.Match(reply, "LAN OFF-LINE").Success)
            {
                // The LAN state text is the only sign of a wired interface; both the on-line and
                // the off-line state count.
                return 1;
            }
            
            return 0;
        }
    }
}
