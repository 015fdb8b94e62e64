/*
 * Describes the 16 Mbyte RAM module for RamSimmHolder, hidden from browsing; it sends the same
 * {MY?} request as the flash module and reads the RAM figure from the reply.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.PB42X.ESCP513.Option
{
	/// <summary>
	/// abgeleitet von OptionBase, Name, Beispiel für ein Memory: 16 Mbyte
	/// </summary>
	public class RamSimm16 : OptionBase, IMemory
	{
		public override string Name 
		{
			get
			{
				return "RAM SIMM module 16 Mbyte";
			}
		}

		public override string Contribution 
		{
			get
			{
				return "RSIMM16";
			}
		}

		public override Type GetOptionHolderType()
		{
			return typeof(RamSimmHolder);
		}

		public override string QueryExp 
		{
			get
			{
				return "\x1b\u007bMY?\u007d";
			}
		}
		public override int EvaluateQueryReply(string reply)
		{
			int result = 0;
			int size = 0;

			// The greedy ".+" makes the last "RS:" followed by digits after "{MY!FS:" the one
			// captured; too many digits make Int32.Parse throw.
			Regex regex = new Regex("\u007b"+"MY!FS:.+RS:(?<ram>\\d+)");
			Match m = regex.Match(reply);

			if(m.Success)
			{
				size =  Int32.Parse(m.Groups["ram"].Value);
			}
			else
			{
				result =  0;
			}
			// Only 128 scores 1: "{MY!FS:32 RS:128" gives 1, while any other figure or no match
			// gives 0.
			if(128 == size)
				result++;

			return result;
		}

		#region IMemory Member

		public override bool Browsable
		{
			get
			{
				return false;
			}
		}

		public int Size
		{
			get
			{
				return 16;
			}
		}

		#endregion
	}
}
