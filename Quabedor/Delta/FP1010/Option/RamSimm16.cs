/*
 * Recognises a 16384 k RAM module. EvaluateQueryReply reads the number just before the word Ram
 * that follows Loc Start and returns 1 when it equals Size, otherwise 0.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class RamSimm16 : OptionBase, IMemory
	{
		public RamSimm16()
		{

		}
		public override string Name{get{return "RAM SIMM module 16 Mbyte";}}
		public override string Contribution{get{return "RSIMM16";}}
		public override Type GetOptionHolderType(){return typeof(RamSimmHolder);}
        public override int EvaluateQueryReply (string reply){
			int result = 0;
			// Singleline lets the greedy .* span lines, so the number taken is the one before the
			// last Ram in the reply, and the pattern matches at most once.
			MatchCollection mc = Regex.Matches( reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline  );
			int size = 0;
			foreach(Match m in mc)
			{
				size = int.Parse(m.Groups[1].Value);
				
				if(size == this.Size)result++;
			}
			return result;
        }

		public int Size{get{return 16384;}}
	}
}
