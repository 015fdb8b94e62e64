/*
 * Keeps a configuration's option slots, where each slot holds at most one option. An option fits a
 * slot only when the slot's runtime type equals the holder type the option names. Install and
 * UnInstall change the one stored option, set the slot's Changed flag and raise Change, which an
 * option set listens to. OptionHoldersList keeps slots in the order they were added and scans that
 * order to find free, compatible or occupied slots. ForcedInstall frees a slot when every
 * compatible one is already occupied.
 */
using System;
using System.Collections;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public abstract class HolderBase : IHolder
	{
		private OptionEventHandler _changeHandler;
		/// <summary>
		/// Add and remove are synchronized on the instance, so concurrent subscriptions are not
		/// lost.
		/// </summary>
		public event OptionEventHandler Change
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_changeHandler = (OptionEventHandler)Delegate.Combine(_changeHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_changeHandler = (OptionEventHandler)Delegate.Remove(_changeHandler, value);
			}
		}

		/// <summary>
		/// Null means the slot is free; IsFree and GetInstalledOption both read only this field.
		/// </summary>
		private IOption _option = null;

		/// <summary>
		/// Set by every successful Install or UnInstall and cleared only by ResetChangedStatus.
		/// </summary>
		private bool _changed = false;
		public bool Changed
		{
			get { return _changed; }
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}

		internal HolderBase()
		{
		}

		/// <summary>
		/// Filters in input order, keeping only options whose holder type is exactly this holder's
		/// type.
		/// </summary>
		public IOption[] SelectCompatibleOptions(IOption[] options)
		{
			OptionsList list = new OptionsList();

			foreach (IOption option in options)
			{
				if (IsCompatible(option))
				{
					list.Add(option);
				}
			}

			return (IOption[])list.ToArray();
		}

		public IOption GetInstalledOption()
		{
			return _option;
		}

		public bool IsFree
		{
			get
			{
				return _option == null;
			}
		}

		public bool IsCompatible(IOption option)
		{
			// Compatibility is exact type equality with the option's declared holder type, so a
			// subclass of that holder type does not match.
			return this.GetType().Equals(option.GetOptionHolderType());
		}

		public void Install(IOption option)
		{
			// An occupied slot and an incompatible option end in the same exception, so replacing
			// an option needs UnInstall first, as ForcedInstall does.
			if (IsFree && IsCompatible(option))
			{
				_option = option;
				OnChange();
			}
			else
			{
				throw new OptionException("Option Holder is not free.");
			}
		}
		/// <summary>
		/// Throws when the slot is already free, so callers check IsFree before calling.
		/// </summary>
		public void UnInstall()
		{
			if (!IsFree)
			{
				_option = null;
				OnChange();
			}
			else
			{
				throw new OptionException("Option Holder is free.");
			}
		}

		protected virtual void OnChange()
		{
			// The flag is set before handlers run, so a handler reading Changed already sees true.
			_changed = true;
			if (_changeHandler != null)
			{
				_changeHandler(this, new EventArgs());
			}
		}		
	}

	/// <summary>
	/// Class holding access to a List of OptionHoldersBase.
	/// </summary>
	public class OptionHoldersList
	{
		private ArrayList _holderList = new ArrayList();

		internal OptionHoldersList()
		{
		}

		public int Add(HolderBase optionHolder)
		{
			return _holderList.Add(optionHolder);
		}

		internal void Remove(HolderBase optionHolder)
		{
			_holderList.Remove(optionHolder);
		}

		[Obsolete]
		internal bool Exists(HolderBase optionHolder)
		{
			if (_holderList.IndexOf(optionHolder) != -1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Includes occupied holders as well as free ones, in list order.
		/// </summary>
		public IHolder[] GetCompatibleHolders(IOption option)
		{
			ArrayList list = new ArrayList();
			foreach (HolderBase holder in this)
			{
				if (holder.IsCompatible(option))
				{
					list.Add(holder);
				}
			}

			IHolder[] holders = (IHolder[])list.ToArray(typeof(IHolder));

			return holders;
		}

		/// <summary>
		/// Returns null when every compatible holder is occupied or none exists.
		/// </summary>
		public IHolder GetFirstFreeOptionHolder(IOption option)
		{
			HolderBase holder = null;

			foreach (HolderBase h in this)
			{
				if (h.IsFree && h.IsCompatible(option))
				{
					holder = h;
					break;
				}
			}
			return holder;
		}

		/// <summary>
		/// Gets the OptionHolder with PrinterOption registered.
		/// Returns null if none is registered. This function is typically used when trying to manipulate
		/// a PrinterOption by pulling out a type.
		/// </summary>
		/// <param name="option">The PrinterOption whose type to search for</param>
		/// <returns>The OptionHolder found</returns>
		public IHolder GetOptionHolderByOption(IOption option)
		{
			HolderBase holder = null;
			foreach (HolderBase h in this)
			{
				// Matches by the runtime type of the installed option, not by instance, so any
				// option of the same class finds the holder.
				if (!h.IsFree && (h.GetInstalledOption().GetType() == option.GetType()))
				{
					holder = h;
					break;
				}
			}
			return holder;
		}

		/// <summary>
		/// Prefers the first free compatible holder. If all are taken, the option in the first
		/// compatible holder is removed to make room. Requires at least one compatible holder.
		/// </summary>
		public void ForcedInstall(IOption option)
		{
			HolderBase fbo = null;
			IHolder[] compatibleOpts = this.GetCompatibleHolders(option);

			HolderBase h;
			foreach (HolderBase holder in compatibleOpts)
			{
				h = holder;
				if (h.IsFree)
				{
					fbo = h;
					break;
				}
			}

			if (fbo == null)
			{
				if (compatibleOpts.Length > 0)
				{
					fbo = (HolderBase)compatibleOpts[0];
				}
			}

			if (!fbo.IsFree)
			{
				fbo.UnInstall();
			}
			fbo.Install(option);
		}

		public void ForcedUnInstall(IOption option)
		{
			// Does nothing when no holder carries an option of this type.
			HolderBase holder = (HolderBase)GetOptionHolderByOption(option);
			if (holder != null)
			{
				holder.UnInstall();
			}
		}

		/// <summary>
		/// Enumerates the live ArrayList, so adding or removing holders during a foreach throws.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _holderList.GetEnumerator();
		}

		/// <summary>
		/// Indexer for the option holders.
		/// </summary>
		public HolderBase this[int index]
		{
			get
			{
				return (HolderBase)_holderList[index];
			}
		}

		public int Count
		{
			get
			{
				return _holderList.Count;
			}
		}
	}
}
