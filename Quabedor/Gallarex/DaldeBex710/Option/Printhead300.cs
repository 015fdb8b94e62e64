/*
 * Printhead option for 300 dpi that fits a PrintheadHolder and reports itself as present when the
 * reply to "UV\r" contains "(300dpi)". It supplies fixed dot widths and the length and width
 * limits that ManageParameters reads through GetPrinthead.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.PrireVex.Core.Configuration.Option;

namespace Quabedor.Gallarex.DaldeBex710.Option
{
	public class Printhead300 : OptionBase, IPrinthead
	{
		public override string Name
		{
			get { return "Printhead 300 dpi"; }
		}

		public override string Contribution
		{
			get { return "PH300DPI"; }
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
		/// The parentheses are escaped, so only the literal text "(300dpi)" counts; the 1 or 0
		/// result marks present or absent.
		/// </summary>
		public override int EvaluateQueryReply(string reply)
		{
			if (Regex.Match(reply, @"\(300dpi\)").Success)
				return 1;
			else
				return 0;
		}

		public int WidthDots
		{
			get { return 1248; }
		}

		public double ResolutionDotsPerInch
		{
			get { return 300; }
		}

		/// <summary>
		/// 1248 dots / 300 dpi × 25.4 gives about 105.7 mm.
		/// </summary>
		public double WidthMillimeter
		{
			get { return (double) WidthDots/ResolutionDotsPerInch*25.4; }
		}

		public int LengthDefault
		{
			get { return 36; }
		}

		public int LengthMax
		{
			get { return 10629; }
		}

		/// <summary>
		/// The default of 1208 dots lies below the 1248-dot maximum, within the range from 295 up.
		/// </summary>
		public int WidthDefault
		{
			get { return 1208; }
		}

		public int WidthMin
		{
			get { return 295; }
		}

		public int WidthMax
		{
			get { return 1248; }
		}
	}
}
