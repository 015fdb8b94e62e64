using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Parameter which holds string values.
	/// </summary>
	public abstract class StringParameterBase : IParameter
	{
		#region Interface IParameter Member Vars
		private object _tag;
		private bool _enabled;
		private bool _changed;
		private bool _eventFired; 
		#endregion
	
		private string _value="";

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		public StringParameterBase () {
			// DefaultValue is virtual and is called here from the base constructor, before the
			// subclass constructor body runs; an invalid default leaves the value as the empty
			// string.
			if (IsValid(this.DefaultValue)) {
				_value=this.DefaultValue;
			}
		}

		/// <summary>
		/// OK - SELFCHECK
		/// </summary>
		/// <param name="expression"></param>
		public StringParameterBase(string expression) {
			// This constructor stores the expression without validating it and without raising a
			// change event.
			_value=expression;
		}

		private string Value {
			get {
				return _value;
			}
			set {
				//only if different
				if (!_value.Equals(value)) {
					//only if valid
					if (IsValid(value)) {
						//if event is fired for the first time
						if (!_eventFired) {
							//switch recursion flag
							_eventFired=true;
							//set changed flag
							_changed=true;
							//set value
							_value=value;
							//fire change event
							this.OnChange();
							//switch recursion flag
							_eventFired=false;
						} else {//recursion
							//set value
							_value=value;
							//set changed flag
							_changed=true;
						}
					} else {
						// The value and the changed flag stay as they were when the new value is
						// rejected.
						throw new ArgumentException(string.Format("Value ('{0}') outside expected range for {1}.",value,this.GetType().Name));
					}
				}
			}
		}

		#region Interface IParameter Member Methods
		#region Event
		/// <summary>
		/// OK
		/// </summary>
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
		#region Validity Check
		/// <summary>
		/// checks via regular Expression if value is valid
		/// </summary>
		/// <param name="expression"></param>
		public virtual bool IsValid(string expression){
			// An empty pattern accepts every string. The match is not anchored, so a pattern only
			// has to match somewhere in the value unless it includes its own anchors.
			if (ValidateExp.Length!=0) {
				Regex regex=new Regex(ValidateExp);
				Match match=regex.Match(expression);
				return match.Success;
			}else {
				return true;
			}
		}

		/// <summary>
		/// returns regular Expression
		/// </summary>
		public virtual string ValidateExp{
			get {
				return "";
			}
		}

		/// <summary>
		/// returns regular Expression match success from generalized parameter
		/// </summary>
		/// <param name="obj">the new parameter</param>
		/// <returns>bool: succes</returns>
		public virtual bool IsValid(object obj){
			return obj is string && IsValid((string)obj);
		}
		#endregion
		#region FormatString get/set
		/// <summary>
		/// Returns string value.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return Value;
		}

		/// <summary>
		/// Sets the value from string.
		/// </summary>
		/// <param name="expression"></param>
		public virtual void FromString(string expression) {
			this.Value = expression;
		} 
		#endregion
		#region set DefaultValue
		/// <summary>
		/// Equalizes the value and the default value
		/// </summary>
		public virtual void SetDefault() {
			Value=DefaultValue;
		} 
		#endregion

		#endregion //end methods

		#region Member Variable
		/// <summary>
		/// Tag member for custom use.
		/// </summary>
		public object Tag{
			get{return _tag;}
			set{_tag=value;}
		}

		/// <summary>
		/// Property for determine enabled state of the parameter.
		/// </summary>
		public bool Active{
			get {return _enabled;}
			set {_enabled=value;}
		}

		/// <summary>
		/// Property to determine if a change (after a new configuration) has occurred.
		/// </summary>
		public bool Changed{
			get{return _changed;}
		}

		/// <summary>
		/// Resets the changed member variable.
		/// </summary>
		public void ResetChangedStatus(){
			this._changed=false;
		}

		/// <summary>
		/// Property to determine if this parameter is protected.
		/// </summary>
		public virtual bool Protected{
			get{return false;}
		}

		/// <summary>
		/// Property to determine if this parameters value has to be read only.
		/// </summary>
		public virtual bool ReadOnly{
			get { return false;}
		}

		/// <summary>
		/// Description of the the parameter.
		/// Gets a short desciption of the parameters functionality.
		/// </summary> 
		public virtual string Description{
			get{
				return string.Format("This Parameter requires a string value.");
			}
		}
		#endregion
		#region abstract Member Variable
		/// <summary>
		/// Default value of the parameter.
		/// </summary>
		public abstract string DefaultValue {
			get;
		}
		#endregion

	}
}
