/*
 * Printhead option for 203 dpi that fits a PrintheadHolder and reports itself as present when the
 * reply to "UV\r" contains "(203dpi)". It supplies fixed dot widths and the length and width
 * limits that ManageParameters reads through GetPrinthead.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.PrireVex.Core.Configuration.Option;

namespace Quabedor.Gallarex.DaldeBex710.Option
{
	public class Printhead200 : OptionBase, IPrinthead
	{
		public override string Name
		{
			get { return "Printhead 203 dpi"; }
		}

		public override string Contribution
		{
			get { return "PH200DPI"; }
		}

		public override Type GetOptionHolderType()
		{
			return typeof (PrintheadHolder);
		}

		public override string QueryExp
		{
			get { return "UV\r"; }
		}

		/// <summary>
		/// The parentheses are escaped, so only the literal text "(203dpi)" counts; the 1 or 0
		/// result marks present or absent.
		/// </summary>
		public override int EvaluateQueryReply(string reply)
		{
			if (Regex.Match(reply, @"\(203dpi\)").Success)
				return 1;
			else
				return 0;
		}

		public int WidthDots
		{
			get { return 832; }
		}

		public double ResolutionDotsPerInch
		{
			get { return 203; }
		}

		/// <summary>
		/// 832 dots / 203 dpi × 25.4 gives about 104.1 mm.
		/// </summary>
		public double WidthMillimeter
		{
			get { return (double) WidthDots/ResolutionDotsPerInch* 25.4; }
		}

		public int LengthDefault
		{
			get { return 24; }
		}

		public int LengthMax
		{
			get { return 13816; }
		}

		/// <summary>
		/// Default and maximum width both equal the full 832 dots of the head.
		/// </summary>
		public int WidthDefault
		{
			get { return 832; }
		}

		public int WidthMin
		{
			get { return 200; }
		}

		public int WidthMax
		{
			get { return 832; }
		}
	}
}
