/*
 * Defines the detectable hardware options of one printer model, each as an OptionBase subclass.
 * Every option pairs a display Name and a short Contribution code with the holder type it fits
 * into. It also has a QueryExp command text ending in a carriage return, and an EvaluateQueryReply
 * that turns reply text into a count of how many such options were found. The flash and RAM
 * modules also implement IMemory and expose a fixed Size that their reply parsing compares
 * against. Modules of one family with different sizes therefore share a holder type and a query
 * but count only their own size.
 */
namespace Quabedor.Delta.DALDEBEX1060.Option
{
	using System;      
	using System.Text.RegularExpressions;
	using Quabedor.Fingerprint.Core.Configuration.Option;


	public	class ParallellInterface : OptionBase
	{
		public	override	string	Name
		{
			get
			{
				return "IEEE 1284 Interface Board";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "1284";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(InterfaceBoardHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"lsdev\"\r";
			}
		}


		/// <summary>
		/// Counts every occurrence of the text, so a reply that lists the board twice yields 2, not
		/// 1.
		/// </summary>
		public	override	int	EvaluateQueryReply(string reply)
		{
			return Regex.Matches(reply, "IEEE1284").Count;
		}


		public	override	bool	Browsable
		{
			get
			{
				// Unlike the other options here, this one reports itself as not browsable; the
				// query and reply counting work as for the others.
				return false; 
			}
		}
	}


	public class WiredNetworkInterface : OptionBase
	{ 
		public	override	string	Name
		{
			get
			{
				return "EasyLAN Ethernet Interface";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "LAN";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(NicBoardHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				// Two commands run in one query, so the reply to be evaluated holds the output of
				// both.
				return "run\"getenv\"\rrun\"lsdev\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// Either marker is enough, and the result is capped at 1 however often the markers
			// occur, unlike the counting evaluators elsewhere in this file.
			if(Regex.Matches(reply, @"IFNAME eth0").Count > 0 || Regex.Matches(reply, "Ethernet").Count > 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
	}


	public class FlashSimm4 : OptionBase, IMemory
	{ 
		public	override	string	Name
		{
			get
			{
				return "FLASH SIMM module 4 Mbyte";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "FSIMM4";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(FlashSimmHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"partinfo\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// /dev/flash2             3072k + 1024k =     4096k ()  ext2
			// /dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k

			int count = 0;

			// The "+" and "=" stand between the sizes. The trailing \d+k total
			// is not captured because the sum is recomputed from the two parts.
			MatchCollection mc = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k");

			foreach(Match m in mc)
			{ 
				// Groups 2 and 3 are the two k sizes; for the sample line, 3072 + 1024 = 4096,
				// which equals Size and counts one module, and each further matching partition
				// line adds one.
				int size = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value);
				if(size == Size)
					count++;
			}

			return count;
		}


		public	int	Size
		{
			get
			{
				// In k, the same unit as the two summed partition sizes it is compared with.
				return 4096;
			}
		}
	}


	public class FlashSimm8 : OptionBase, IMemory
	{ 
		public	override	string	Name
		{
			get
			{
				return "FLASH SIMM module 8 Mbyte";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "FSIMM8";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(FlashSimmHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"partinfo\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// /dev/flash2             7168k + 1024k =     8192k ()  ext2
			// /dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k

			int count = 0;

			MatchCollection mc = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+\+\s+(\d+)k\s+=\s+\d+k");

			foreach(Match m in mc)
			{ 
				// Same parsing as the 4 Mbyte module; the sample gives 7168 + 1024 = 8192, which
				// equals Size, while a 4096k partition is left for the 4 Mbyte option to count.
				int size = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value);
				if(size == Size)
					count++;
			}

			return count;
		}


		public	int	Size
		{
			get
			{
				return 8192;
			}
		}
	}


	public class RamSimm16 : OptionBase, IMemory
	{   
		public	override	string	Name
		{
			get
			{
				return "RAM SIMM module 16 Mbyte";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "RSIMM16";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(RamSimmHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"meminfo\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// ---------------------------------------------------------------
			//   Loc Start    End       Bytes  Type  Length           Timeout
			// ---------------------------------------------------------------
			// 1112 ECC0BFFF 000CC0C0  32808576 Ram   0x00000000 0x00000000 
			// 1113 00232000 00CBFFFF  33554432 Ram   0x00000000 0x00000000 
			// ---------------------------------------------------------------
			//                         66363008      

			int count = 0;

			// With Singleline, .* crosses line breaks and is greedy, so the match runs from the
			// header to the last digits followed by Ram; each header yields at most one match,
			// whose group is the Bytes value of the last Ram row.
			MatchCollection mc = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);

			foreach(Match m in mc)
			{ 
				// Only exact equality with Size counts; rows before the last Ram row are never
				// captured.
				int size = int.Parse(m.Groups[1].Value);
				if(size == Size)
					count++;
			}

			return count;
		}


		public	int	Size
		{
			get
			{
				return 16384;
			}
		}
	}


	public class RamSimm8 : OptionBase, IMemory
	{ 
		public	override	string	Name
		{
			get
			{
				return "RAM SIMM module 8 Mbyte";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "RSIMM8";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(RamSimmHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"meminfo\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// ---------------------------------------------------------------
			//   Loc Start    End       Bytes  Type  Length           Timeout
			// ---------------------------------------------------------------
			// 1112 ECC0BFFF 000CC0C0  32808576 Ram   0x00000000 0x00000000 
			// 1113 00232000 00ABFFFF   9912320 Ram   0x00000000 0x00000000 
			// ---------------------------------------------------------------
			//                         42720896      

			int count = 0;

			// Same greedy pattern as the 16 Mbyte module, so only the last Ram row after each
			// header is examined, here against a Size of 8192.
			MatchCollection mc = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);

			foreach(Match m in mc)
			{ 
				int size = int.Parse(m.Groups[1].Value);
				if(size == Size)
					count++;
			}

			return count;
		}


		public	int	Size
		{
			get
			{
				return 8192;
			}
		}
	}


	public class RealTimeClock : OptionBase
	{
		public	override	string	Name
		{
			get
			{
				return "Real time clock";
			}
		}


		public	override	string	Contribution
		{
			get
			{
				return "RTC";
			}
		}


		public	override	Type	GetOptionHolderType()
		{
			return typeof(RtcHolder);
		}


		public	override	string	QueryExp
		{
			get
			{ 
				return "run\"lsdev\"\r";
			}
		}


		public	override	int	EvaluateQueryReply(string reply)
		{
			// Counts each occurrence of RTC anywhere in the device listing, including where it is
			// part of a longer word.
			return Regex.Matches(reply, "RTC").Count;
		}
	}
}
