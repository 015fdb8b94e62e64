using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Carnival.FP1120.Configuration.Option
{
	/// <summary>
	/// Contains the configuration details for a 64 Mbyte NAND flash module.
	/// </summary>
	public class FlashNand64 : OptionBase, IMemory
	{
		#region Implementation of IOption
		
		/// <summary>
		/// Gets 'FLASH NAND module 64 Mbyte'. The display name of the object.
		/// </summary>
		public override string Name { get { return "FLASH NAND module 64 Mbyte"; } }
		
		/// <summary>
		/// Gets 'FNAND64'. The key in the contribution file associated with this option.
		/// </summary>
		public override string Contribution { get {return "FNAND64"; }}
		
		/// <summary>
		/// Returns the type of <see cref="IOptionHolder"/> associated with the FlashNand64 class.
		/// </summary>
		/// <returns>The type of IOptionHolder.</returns>
		public override Type GetOptionHolderType ()
		{
			return typeof(FlashSimmHolder);
		}
		
		/// <summary>
		/// Gets the query expression used to detect <see cref="FlashNand64"/> objects on the FP-1100-ES machine.
		/// </summary>
		public override string QueryExp {
			get { return "?\"!devices:\":RUN\"lsdev\"\r"; }
		}

		/// <summary>
		/// Evaluates the reply string, given as an argument, and returns the count of hardware options installed in it.
		/// </summary>
		/// <param name="reply">The reply string returned by the test procedure.</param>
		/// <returns>The count of hardware options installed in the reply, or -1 if an error has occurred during the
		/// evaluation.</returns>
		public override int EvaluateQueryReply (string reply)
		{
			// At most one module is reported, even if several matching lines appear.
			int ret = 0;

			// The lazy ".*?" lets text sit between "NAND" and the number; only digits directly
			// followed by "M" are captured.
			MatchCollection matches = Regex.Matches(reply, @"NAND.*?\s*(\d+)M");
			foreach (Match match in matches) {
				// Sizes in the reply are in megabytes and Size is in kilobytes, so "NAND 64M"
				// gives 64 * 1024 = 65536, which matches; a 32M module gives 32768 and is ignored.
				if ((int.Parse(match.Groups[1].Value) * 1024) == Size) {
					ret = 1;
				}
			}

			return ret;
		}

		public override bool Browsable { get { return false; }}
		#endregion

		/// <summary>
		/// Size is in kilobytes: 64 MB is 64 * 1024 = 65536.
		/// </summary>
		public int Size { get { return 65536; } }
	}
}
