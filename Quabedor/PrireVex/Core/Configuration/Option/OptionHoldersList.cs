/*
 * Keeps an ordered list of option holders and finds holders for an option: all compatible ones,
 * the first free compatible one, or the one whose installed option has the same runtime type.
 * ForcedInstall puts an option into the first free compatible holder or, failing that, evicts the
 * option in the first compatible one; ForcedUnInstall empties the holder found by type. The order
 * of Add decides which holder these searches pick, and the indexer exposes positions that
 * OptionSetBase.CopyData pairs between two sets.
 */
using System;
using System.Collections;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// List of option holders.
	/// </summary>
	public class OptionHoldersList
	{
		#region Private Var

		/// <summary>
		/// Holds HolderBase instances, since Add takes HolderBase and the enumerating methods cast
		/// each item to it.
		/// </summary>
		private ArrayList _holderList=new System.Collections.ArrayList();
		#endregion
		#region Constructors

		internal OptionHoldersList() { }
		#endregion
		#region Add/Remove

		/// <summary>
		/// Adds an option holder instance to OptionHolderList.
		/// </summary>
		/// <remarks>SELFCHECK</remarks>
		public int Add(HolderBase optionHolder) {
			return _holderList.Add(optionHolder);
		}

		/// <summary>
		/// Removes an option holder instance from OptionHoldersList.
		/// </summary>
		/// <remarks>SELFCHECK</remarks>
		internal void Remove(HolderBase optionHolder) {
			_holderList.Remove(optionHolder);
		}

		/// <summary>
		/// NOT SELFCHECKED - unused
		/// </summary>

		[Obsolete]
		internal bool Exists(HolderBase optionHolder) {
			if (_holderList.IndexOf(optionHolder) != -1) {
				return true;
			} else {
				return false;
			} 
		}
		#endregion
		#region Get Methods

		public IHolder[] GetCompatibleHolders(IOption option) {
			ArrayList holderList = new ArrayList();
			foreach (HolderBase holder in this) {
				if (holder.IsCompatible(option)) {
					holderList.Add(holder);
				}
			}
			return (IHolder[])holderList.ToArray(typeof(IHolder));
		}

		/// <summary>
		/// SELFCHECK
		/// </summary>
		/// <param name="option"></param>
		/// <returns></returns>
		public IHolder GetFirstFreeOptionHolder(IOption option) {
			HolderBase res=null;
			foreach (HolderBase optionHolder in this) {
				if (optionHolder.IsFree && optionHolder.IsCompatible(option)) {
					res=optionHolder;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// SELFCHECK
		/// </summary>
		/// <param name="option"></param>
		/// <returns></returns>
		public IHolder GetOptionHolderByOption (IOption option) {
			HolderBase res=null;
			foreach (HolderBase optionHolder in this) {
				// Matching is by the installed option's runtime type, not by instance, so any
				// object of the same class finds the holder; the first such holder wins.
				if ((!optionHolder.IsFree) && (optionHolder.GetInstalledOption().GetType() == option.GetType())) {
					res=optionHolder;
					break;
				}	
			}
			return res;
		} 
		#endregion
		#region Methods

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="option"></param>
		public void ForcedInstall(IOption option) {
			IHolder optionHolderToInstall=null;
			IHolder[] optionHolders=this.GetCompatibleHolders(option);
			HolderBase tempHolder;
			foreach (IHolder _tempHolder in optionHolders) {
				tempHolder=(HolderBase)_tempHolder;
				if (tempHolder.IsFree) {
					optionHolderToInstall=tempHolder;
					break;
				}
			}
			// No free holder: the first compatible one is taken over. For example, with two
			// printhead holders both occupied, installing a new printhead replaces the one in the
			// first holder.
			if (optionHolderToInstall==null && optionHolders.Length > 0) {
				optionHolderToInstall=optionHolders[0];
			}
			// An option with no compatible holder is ignored without error.
			if (optionHolderToInstall == null) {
				return;
			}
			if (!optionHolderToInstall.IsFree) {
				optionHolderToInstall.UnInstall();
			}
			optionHolderToInstall.Install(option);
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="option"></param>
		public void ForcedUnInstall(IOption option) {
			IHolder toUninstallHolder=this.GetOptionHolderByOption(option);
			if (toUninstallHolder != null) {
				toUninstallHolder.UnInstall();
			}
		} 
		#endregion
		#region Enumerator

		/// <summary>
		/// OK
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator() {
			return _holderList.GetEnumerator();
		}

		public HolderBase this[int index] {
			get {
				return (HolderBase)_holderList[index];
			}
		}

		public int Count {
			get {
				return _holderList.Count;
			}
		} 
		#endregion
	}
}
