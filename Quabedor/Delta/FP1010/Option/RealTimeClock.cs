/*
 * Detects the real time clock by counting case-sensitive occurrences of RTC anywhere in a query
 * reply, including inside longer words; the option fits an RtcHolder.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class RealTimeClock : OptionBase
	{
		public RealTimeClock()
		{

		}
		public override string Name{get{return "Real time clock";}}
		public override string Contribution{get{return "RTC";}}
		public override Type GetOptionHolderType(){return typeof(RtcHolder);}
		public override int EvaluateQueryReply (string reply){return Regex.Matches( reply, "RTC" ).Count;}
	}
}
