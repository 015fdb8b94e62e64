/*
 * Describes a 4 Mbyte flash module for FlashSimmHolder, hidden from browsing and detected by
 * sending the escape-prefixed {MY?} request and scoring the reply.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.PB42X.ESCP513.Option
{

	/// <summary>
	/// abgeleitet von OptionBase, Name, Beispiel für ein Memory: 4 Mbyte
	/// </summary>
	public class FlashNand4 : OptionBase, IMemory
	{
		public override string Name 
		{
			get
			{
				return "FLASH NAND module 4 Mbyte";
			}
		}

		public override string Contribution 
		{
			get
			{
				return "FNAND4";
			}
		}

		public override Type GetOptionHolderType()
		{
			return typeof(FlashSimmHolder);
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

			// Captures the digits after "{MY!FS:"; a value too large for an int makes Int32.Parse
			// throw.
			Regex regex = new Regex("\u007b"+"MY!FS:(?<flash>\\d+)");
			Match m = regex.Match(reply);

			if(m.Success)
			{
				size =  Int32.Parse(m.Groups["flash"].Value);
			}
			else
			{
				result =  0;
			}
			// Only a reported value of 32 scores 1: "{MY!FS:32" gives 1, while "{MY!FS:4" or no
			// match gives 0.
			if(32 == size)
				result = 1;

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
				return 4;
			}
		}

		#endregion
	}
}
