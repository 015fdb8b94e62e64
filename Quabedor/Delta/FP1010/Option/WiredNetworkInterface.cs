/*
 * Describes the wired LAN option for a NicBoardHolder. EvaluateQueryReply returns how many times
 * the exact text IFNAME eth0 occurs in the reply, so zero means no match.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class WiredNetworkInterface : OptionBase
	{
		public WiredNetworkInterface()
		{
		}

		public override string Name{get{return "EasyLAN Ethernet Interface";}}
		public override string Contribution{get{return "LAN";}}

		public override Type GetOptionHolderType()
		{ return typeof(NicBoardHolder);}
		public override int EvaluateQueryReply (string reply){
			return Regex.Matches( reply, "IFNAME eth0" ).Count;
		}
	}
}
