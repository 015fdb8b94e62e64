/*
 * Describes the IEEE 1284 board that fits an InterfaceBoardHolder. EvaluateQueryReply counts
 * occurrences of IEEE1284, written without a space, in the reply, and Browsable returns false for
 * this option.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class ParallellInterface : OptionBase
	{
		public ParallellInterface()
		{
			
		}

		public override string     Name{get{return "IEEE 1284 Interface Board";}}
		public override string     Contribution{get{return "1284";}}
		public override Type GetOptionHolderType(){return typeof(InterfaceBoardHolder);}
		public override int EvaluateQueryReply (string reply)
		{
			return Regex.Matches( reply, "IEEE1284" ).Count;
		}

		public override bool Browsable{get{return false;}}
	}
}
