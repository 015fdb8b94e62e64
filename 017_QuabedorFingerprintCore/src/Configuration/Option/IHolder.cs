/*
 * Declares a holder that options are installed into and removed from. It reports whether it is
 * free or changed and which options fit it, and it raises Change through OptionEventHandler.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public delegate void OptionEventHandler(object sender, EventArgs e);

	public interface IHolder
	{
		//
		//--==== Events: ==--------------------------------------
		//

		event OptionEventHandler Change;

		//
		//--==== Query Methods: ==--------------------------------------
		//

		IOption GetInstalledOption();
		bool	IsFree{get;}
		bool	Changed{get;}
		bool	IsCompatible(IOption option);

		//
		//--==== Methods: ==--------------------------------------
		//

		void 	Install(IOption option);
		void	UnInstall();
		IOption[] SelectCompatibleOptions(IOption[] options);


	}
}
