/*
 * Recognises an 8192 k flash module in a query reply. EvaluateQueryReply adds the two k figures on
 * each /dev/flashN line and counts the lines whose sum equals Size, so zero means no match.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option
{
	public class FlashSimm8 : OptionBase, IMemory
	{
		public FlashSimm8()
		{

		}
		public override string Name{get{return "FLASH SIMM module 8 Mbyte";}}
		public override string Contribution{get{return "FSIMM8";}}	
		public override Type GetOptionHolderType(){return typeof(FlashSimmHolder);}
		public override int EvaluateQueryReply (string reply)
		{
			int result = 0;
			MatchCollection mc = Regex.Matches( reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k"  );
			int size = 0;
			foreach(Match m in mc)
			{
				// Only the two added figures decide the match, so a line reading 8000k + 192k =
				// 8192k counts whatever the total after = says.
				size =( int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value));
				if(size == this.Size)result++;
			}
			return result;
		}
		public int Size{get{return 8192;}}
	}
}
