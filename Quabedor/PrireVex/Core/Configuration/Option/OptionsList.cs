using System;
using System.Collections;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// OptionsList - A Collection of Option object instances.
	/// </summary>
	/// <remarks>
	/// OK - SELFCHECK
	/// </remarks>
	public class OptionsList
	{
		#region Private Vars

		private ArrayList _list;

		#endregion
		#region Constructors

		/// <summary>
		/// OK
		/// </summary>
		public OptionsList() {
			_list=new ArrayList();
		}

		/// <summary>
		/// SELFCHECK
		/// </summary>
		/// <param name="optionsArray"></param>
		public OptionsList(IOption[] optionsArray) {
			_list=new ArrayList(optionsArray);
		}
		#endregion
		#region Add/Remove

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="option"></param>
		/// <returns></returns>
		public int Add(IOption option) {
			return _list.Add(option);
		}

		/// <summary>
		/// SELFCHECK
		/// </summary>
		/// <param name="option"></param>
		public void Remove(IOption option) {
			_list.Remove(option);
		}
		#endregion
		#region Extis & Contains

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="option"></param>
		/// <returns></returns>
		public bool Exists(IOption option) {
			// ArrayList.IndexOf uses Equals, so an option type that overrides Equals changes what
			// counts as present.
			if (_list.IndexOf(option) != -1) {
				return true;
			} else {
				return false;
			} 
		}

		/// <summary>
		/// SELFCHECK
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool Exists(Type type) {
			bool exists=false;
			foreach ( IOption option in this) {
				if (option.GetType() == type) {
					exists=true;
					break;
				}
			}
			return exists;			
		}
			
		/// <summary>
		/// OK
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns></returns>
		public int Contains(string typeName) {
			// This returns a count of matches by short type name, not a bool; 0 means none are
			// present.
			int count=0;
			foreach ( IOption op in this) {
				if (op.GetType().Name.Equals(typeName)) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="typeName"></param>
		public IOption GetOptionByTypeName(string typeName) {
			IOption option=null;
			foreach (IOption op in this) {
				if (op.GetType().Name.Equals(typeName)) {
					option=op;
					break;
				}
			}
			return option;		
		}
		#endregion
		#region Enumerator

		public System.Collections.IEnumerator GetEnumerator() {
			return _list.GetEnumerator();
		}

		public IOption this[int index] {
			get {
				return (IOption)_list[index];
			}
		}

		public int Count {
			get {
				return _list.Count;
			}
		}
		#endregion
		#region ToArray

		public System.Array ToArray() {
			// This returns a typed IOption array, so callers can cast it to IOption[].
			return _list.ToArray(typeof(IOption));
		}
		#endregion
	}
}
