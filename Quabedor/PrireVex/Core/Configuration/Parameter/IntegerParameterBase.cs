using System;
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Parameter which holds integer values.
	/// OK - SELFCHECK
	/// </summary>
	public abstract class IntegerParameterBase : IParameter
	{
		#region Private Var

		private int _value;			

		private object _tag;
		private bool _enabled;
		private bool _changed;
		private bool _eventFired;
		#endregion
		#region Constructors

		/// <summary>
		/// OK
		/// </summary>
		public IntegerParameterBase() {
			// Subclasses that do not override DefaultValue show a message box here during
			// construction, and the value stays 0.
			if (IsValid(this.DefaultValue)) {
				_value=this.DefaultValue;
			}				
		}

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		/// <param name="expression"></param>
		public IntegerParameterBase(int expression) {
			// Setting the value here validates it and can raise Change, unlike the string base
			// constructor.
			if (!IsValid(expression)) {
				throw new ArgumentOutOfRangeException();
			}
			this.Value=expression;
		}

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		/// <param name="expression"></param>
		public IntegerParameterBase(string expression) {
			if (!IsValid(expression)) {
				throw new ArgumentOutOfRangeException();
			}
			this.FromString(expression);
		}
		#endregion
		#region Events

		public event Quabedor.PrireVex.Core.ParameterEventHandler Change;

		/// <summary>
		/// OK
		/// </summary>
		public virtual void OnChange() {
			if (Change != null) {
				Change(this,new ParameterEventArgs(this));
			}
		}
		#endregion
		#region Properties

		/// <summary>
		/// OK
		/// </summary>
		public virtual int DefaultValue {
			get{
				MessageBox.Show("Integer DefaultValue 'get' not implemented","PrintSet Error");
				return 0; //dummy
			}
			set{
				MessageBox.Show("Integer DefaultValue 'set' not implemented","PrintSet Error");
			}
		}

		/// <summary>
		/// OK
		/// </summary>
		public virtual int MinValue {
			get{
				return int.MinValue;
			}
			set{
				MessageBox.Show("MinValue set not implemented","PrintSet Error");
			}
		}

		/// <summary>
		/// OK
		/// </summary>
		public virtual int MaxValue {
			get{
				return int.MaxValue;
			}
			set{
				MessageBox.Show("MaxValue set not implemented","PrintSet Error");
			}
		}

		/// <summary>
		/// OK
		/// </summary>
		public int Value {
			get {					
				return _value;
			}
			set {
				if (!_value.Equals(value)) {
					if (IsValid(value)) {
						
						if (!_eventFired) {
							_eventFired=true;
							_changed=true;
							_value=value;
							try {
								this.OnChange();
							} finally {
								_eventFired=false;
							}
						} else {
							_value=value;
							_changed=true;
						}
					} else {
						// A rejected value leaves the current value and the changed flag as they
						// were.
						throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		public void SetDefault() {
			this.Value=this.DefaultValue;
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual bool IsValid(object obj) {
			// Input that cannot be parsed, or is of the wrong type, keeps this fallback, so it
			// counts as valid only when the range includes it; the default range does include it.
			int val=-9999999; //fallback for unparsable input
			try {
				if (obj is int) {
					val=(int)obj;
				} else if (obj is string) {
					val=int.Parse((string)obj);
				} else {
					throw new ArgumentException("Argument must be of string or integer type.");
				}
			} catch (Exception) { }
			return (val>=MinValue && val<=MaxValue);
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return this.Value.ToString();
		}

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		/// <param name="printerValue"></param>
		public virtual void FromString(string printerValue) {
			try {
				this.Value=int.Parse(printerValue);
			} catch {
				// Any parse failure, including overflow and null, surfaces as an out-of-range
				// error.
				throw new ArgumentOutOfRangeException();
			}
		}
		#endregion
		#region Get/Set

		/// <summary>
		/// OK
		/// </summary>
		public object Tag{
			get{return _tag;}
			set{_tag=value;}
		}

		/// <summary>
		/// OK
		/// </summary>
		public bool Active{
			get {return _enabled;}
			set {_enabled=value;}
		}

		/// <summary>
		/// OK
		/// </summary>
		public bool Changed{
			get{return _changed;}
		}

		/// <summary>
		/// OK
		/// </summary>
		public void ResetChangedStatus(){
			this._changed=false;
		}

		/// <summary>
		/// OK
		/// </summary>
		public virtual bool Protected{
			get{return false;}
		}

		/// <summary>
		/// OK
		/// </summary>
		public virtual bool ReadOnly{
			get { return false;}
		}

		/// <summary>
		/// OK
		/// </summary>
		public virtual string Description{
			get{
				return string.Format("This Parameter requires an Integer \n value {0} - {1}.",MinValue.ToString(),MaxValue.ToString());
			}
		}
		#endregion
	}
}
