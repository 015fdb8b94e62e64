using System;
using Quabedor.Fingerprint.Core.Configuration.Option;
using System.Text.RegularExpressions;

namespace Quabedor.Carnival.FP1120.Configuration.Option
{
	/// <summary>
	/// Contains the configuration details for a 16 Mbyte RAM memory module.
	/// </summary>
	public class RamSimm16 : OptionBase, IMemory
	{
		#region Implementation of IOption
		
		/// <summary>
		/// Gets 'RAM SIMM module 16 Mbyte'. The display name of the object.
		/// </summary>
		public override string Name { get { return "RAM SIMM module 16 Mbyte"; } }
		
		/// <summary>
		/// Gets the key in the contribution file associated with this option.
		/// </summary>
		public override string Contribution { get {return "RSIMM16"; }}
		
		/// <summary>
		/// Returns the type of <see cref="IOptionHolder"/> associated with the RamSimm16 class.
		/// </summary>
		/// <returns>The type of IOptionHolder.</returns>
		public override Type GetOptionHolderType ()
		{
			return typeof(RamSimmHolder);
		}
		
		/// <summary>
		/// Gets the query expression used to detect <see cref="RamSimm16"/> objects on the FP-1100-ES machine.
		/// </summary>
		public override string QueryExp {
			get { return "?\"!meminfo:\":RUN\"meminfo\"\r"; }
		}

		/// <summary>
		/// Evaluates the reply string, given as an argument, and returns the count of hardware options installed in it.
		/// </summary>
		/// <param name="reply">The reply string returned by the test procedure.</param>
		/// <returns>The count of hardware options installed in the reply, or -1 if an error has occurred during the
		/// evaluation.</returns>
		public override int EvaluateQueryReply (string reply)
		{
			int ret = 0;

			// With Singleline the greedy ".*" spans lines and backtracks to the last number
			// followed by "Ram", so the reply yields at most one match.
			MatchCollection matches = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);
			foreach (Match match in matches) {
				// The captured value is compared directly with Size, so the reply is read as
				// giving kilobytes; a 16 MB module reads 16384.
				int size = int.Parse(match.Groups[1].Value);
				if (size == Size) {
					// The count goes up once for each matching size, but the pattern above allows
					// at most one match.
					ret++;
				}
			}

			return ret;
		}

		public override bool Browsable { get { return false; }}

		#endregion

		/// <summary>
		/// Size is in kilobytes: 16 MB is 16 * 1024 = 16384.
		/// </summary>
		public int Size {get {return 16384;}}
	}
}
