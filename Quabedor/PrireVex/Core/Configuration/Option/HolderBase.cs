/*
 * Base for slots that hold at most one installed option; an option fits a slot only when the
 * option names this holder's exact runtime type as its holder type. Install and UnInstall change
 * the slot, set the changed flag and raise Change, while ResetChangedStatus clears the flag
 * without any event.
 */
using System;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// OptionHolderBase implements Option InstallableHolders.
	/// SELFCHECK
	/// </summary>
	public abstract class HolderBase : IHolder
	{
		#region Private Vars
	
		private IOption _option = null;
		private bool _changed = false;

		#endregion
		#region Public Methods

		/// <summary>
		/// SELFCHECK
		/// </summary>
		internal HolderBase () { }
		#endregion
		#region Events

		public event OptionEventHandler Change;

		public bool Changed {
			get { return this._changed; }
		}
		#endregion
		#region Reset Changed Status

		public void ResetChangedStatus(){
			this._changed = false;
		}
		#endregion
		#region Get Methods

		public IOption[] SelectCompatibleOptions(IOption[] options) {
			OptionsList keptList = new OptionsList();
			foreach (IOption o in options) {
				if (this.IsCompatible(o)) 
					keptList.Add(o);		
			}
			return (IOption[])keptList.ToArray();
		}

		public IOption GetInstalledOption() {
			return _option; //might be null
		}
		#endregion
		#region Install/UnInstall/IsFree/IsCompatible

		public bool IsFree {
			get {
				return this._option==null;
			}
		}

		/// <summary>
		/// Exact type equality, so an option naming a base class of this holder is not compatible.
		/// </summary>
		public bool IsCompatible(IOption option){
			return this.GetType().Equals(option.GetOptionHolderType());
		}

		/// <summary>
		/// Throws OptionException both for an occupied slot and for an incompatible option, with
		/// the same message in either case.
		/// </summary>
		public void Install(IOption option){
			if ( !IsFree || !IsCompatible(option) ) {
				throw new OptionException("Option Holder is not free.");
			}
			this._option=option;			
			OnChange();
		}

		public void UnInstall() {
			if (IsFree) {
				throw new OptionException("Option Holder is free.");
			}
			this._option=null;			
			OnChange();
		}
		#endregion
		#region OnChange

		/// <summary>
		/// The flag is set before the event, so handlers already see Changed as true; Change
		/// receives a plain EventArgs.
		/// </summary>
		protected virtual void OnChange() {
			this._changed = true;
			if (this.Change != null) {
				Change(this,new EventArgs());
			}
		}
		#endregion
	}
}
