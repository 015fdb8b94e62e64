namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// 
	/// The IHolder interface describes a printer option "holder" 
	/// e.g. RAM, Flash or option card.
	/// </summary>
	public interface IHolder
	{
		event OptionEventHandler Change;
		IOption	GetInstalledOption();
		/// <summary>
		/// A free holder has no option installed.
		/// </summary>
		bool IsFree { get;}
		bool Changed {get;}
		bool IsCompatible(IOption option);
		void Install(IOption option);
		void UnInstall();
		/// <summary>
		/// Returns the subset of the given options that IsCompatible accepts for this holder.
		/// </summary>
		IOption[] SelectCompatibleOptions(IOption[] options);
	}	
}
