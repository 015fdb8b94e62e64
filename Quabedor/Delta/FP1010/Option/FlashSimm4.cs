/*
 * Recognises a 4096 k flash module in a query reply. EvaluateQueryReply adds the two k figures on
 * each /dev/flashN line and counts the lines whose sum equals Size, so two matching devices give
 * 2.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class FlashSimm4 : OptionBase, IMemory
	{
		public FlashSimm4()
		{

		}
		public override string Name{get{return "FLASH SIMM module 4 Mbyte";}}
		public override string Contribution{get{return "FSIMM4";}}
		public override Type GetOptionHolderType(){return typeof(FlashSimmHolder);}
        public override int EvaluateQueryReply (string reply)
        {
			int result = 0;
			MatchCollection mc = Regex.Matches( reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k"  );
			int size = 0;
			foreach(Match m in mc)
			{
				// The total after the = sign is not read, so a line reading 4000k + 96k = 4096k
				// counts as a match.
				size = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value);
				if(size == this.Size)result++;
			}
			return result;
        }

		public int Size{get{return 4096;}}
	}
}
