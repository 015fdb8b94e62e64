/*
 * Describes the Bluetooth option that fits BluetoothHolder: QueryExp is the escape-prefixed
 * {QST:BA} request, and EvaluateQueryReply scores the printer's answer.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.PB42X.ESCP513.Option
{
	public class BluetoothInterface : OptionBase
	{

		#region constructor

		public BluetoothInterface()
		{
		}

		#endregion

		#region properties

		public override string Name 
		{
			get
			{
				return "Bluetooth Interface";
			}
		}

		public override string Contribution 
		{
			get 
			{
			return "Bluetooth";
			}
		}
		
		#endregion

		public override Type GetOptionHolderType() 
		{
			return typeof(BluetoothHolder);
		}

		#region methods

		public override string QueryExp
		{
			get
			{
				return "\x1b\u007bQST:BA\u007d";
			}
		}

		public override int EvaluateQueryReply(string reply)
		{
			int result = 0;
			// Scores 1 when the reply contains "{QST:BA:AD:" followed by at least one word
			// character, otherwise 0.
			Match m = Regex.Match(reply, @"\{QST:BA:AD:\w+");
			
			if (m.Success)
				result = 1;

			return result;
		}

		#endregion

	}
}
