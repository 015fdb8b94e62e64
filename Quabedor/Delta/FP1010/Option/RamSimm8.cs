/*
 * Recognises an 8192 k RAM module. EvaluateQueryReply reads the number just before the word Ram
 * that follows Loc Start and returns 1 when it equals Size, otherwise 0.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class RamSimm8 : OptionBase, IMemory
	{
		public RamSimm8()
		{

		}
		public override string Name{get{return "RAM SIMM module 8 Mbyte";}}
		public override string Contribution{get{return "RSIMM8";}}
		public override Type GetOptionHolderType(){return typeof(RamSimmHolder);}
        public override int EvaluateQueryReply (string reply){
			int result = 0;
			// Because .* is greedy and spans lines, a reply listing several Ram lines is judged
			// only by the last one after Loc Start.
			MatchCollection mc = Regex.Matches( reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline  );
			int size = 0;
			foreach(Match m in mc)
			{
				size = int.Parse(m.Groups[1].Value);
				
				if(size == this.Size)result++;
			}
			return result;
        }

		public int Size{get{return 8192;}}
	}
}
