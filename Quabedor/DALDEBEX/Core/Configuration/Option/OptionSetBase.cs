using Quabedor.DALDEBEX.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Option
{
	/// <summary>
	/// Option set of a DaldeBex printer: the Fingerprint core's holders and options, with the
	/// DaldeBex printhead and parameter collection.
	/// </summary>
	public abstract class OptionSetBase : Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase
	{
		/// <summary>
		/// The installed DaldeBex printhead, or null when the printhead holder is free.
		/// </summary>
		public new IPrinthead GetPrinthead()
		{
			IPrinthead printhead = null;

			foreach (Quabedor.Fingerprint.Core.Configuration.Option.IHolder holder in OptionHolders)
			{
				if (holder is Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder)
				{
					if (holder.IsFree == false)
					{
						printhead = (IPrinthead)holder.GetInstalledOption();
					}
					break;
				}
			}
			return printhead;
		}

		/// <summary>
		/// Sets the parameter defaults and activity to match the installed hardware.
		/// </summary>
		public abstract void ManageParameters(ParameterCol parameters);

		/// <summary>
		/// A DaldeBex option set manages the parameters of the DaldeBex core only.
		/// </summary>
		public sealed override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			throw new System.ArgumentException("A DaldeBex option set manages Quabedor.DALDEBEX.Core's ParameterCol.", "parameters");
		}
	}
}
