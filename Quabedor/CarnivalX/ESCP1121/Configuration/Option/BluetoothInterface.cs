using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.CarnivalX.ESCP1121.Configuration.Option
{
    /// <summary>
    /// Represents a bluetooth interface connected via one of the DIN8 connectors to a printer.
    /// </summary>
    public class BluetoothInterface : OptionBase
    {
        public BluetoothInterface()
        {											
        }
    
        public override string Name
        {
            get { return "Bluetooth Interface"; }
        }
    
        public override string Contribution
        {
            get { return "Bluetooth"; }
        }

        public override Type GetOptionHolderType()
        {
            return typeof(BluetoothHolder);
        }				

        /// <summary>
        /// ESC followed by the query text. A hex digit placed directly after \x1b would be read
        /// into the escape and change the character sent.
        /// </summary>
        public override string QueryExp
        {
            get { return "\x1b{QST:BA}"; }
        }

        /// <summary>
        /// Returns 1 only when the reply carries an AD: field of uppercase hex digits ending in
        /// ';'. Lowercase hex or a missing field gives 0.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
        {
            Match m = Regex.Match(reply, @"{QST:BA:.*AD:[0-9A-F]+;");
            if (m.Success)	
                return 1;
            else
                return 0;
        }	
    }
}
