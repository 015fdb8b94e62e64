// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/StringBaseParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using System.Text.RegularExpressions;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// String base parameter which implements the event functionality
	/// </summary>
	public abstract class StringBaseParameter : IParameter
	{
		object _tag;
		bool _enabled;
		bool _changed;
		bool _eventFired;
		/// <summary>
		/// Internal variable which holds the current value of the class
		/// </summary>
		string _value = "";

		/// <summary>
		/// Property accesor for the parameter value
		/// </summary>
		/// This will check if the value to set is valid according to the validation expression.
		/// If it is not valid it will throw an exception
		private string Value
		{
			// Private; callers change the value only through FromString or SetDefault.
			get { return _value; }
			set
			{
				// Setting an equal value is a no-op: no validation, no Change flag, no event.
				if (!_value.Equals(value))
				{
					if (IsValid(value))
					{
						// The flag keeps a handler that sets the value again from firing a nested
						// event; that inner set only stores and marks changed.
						if (!_eventFired)
						{
							// Set a flag indicating that the current value will change
							// to avoid that setting a value in the OnChange event initiate
							_eventFired = true;
							// The value is stored before OnChange, so handlers read the new value.
							// If a handler throws, _eventFired is still cleared, so later sets fire.
							_changed = true;
							_value = value;
							try
							{
								OnChange();
							}
							finally
							{
								_eventFired = false;
							}
						}
						else
						{
							_value = value;
							_changed = true;
						}
					}
					else
					{
						// Invalid values leave the old value and Changed untouched.
						throw new ArgumentException();
					}
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// Sets the initial value according to the default value
		public StringBaseParameter()
		{
			// A default that fails validation leaves the value as an empty string.
			if (IsValid(DefaultValue)) 
			{
				_value = DefaultValue;
			}
		}

		/// <summary>
		/// Constructor which takes an initial value for the parameter
		/// </summary>
		/// <param name="expression">Value to initialize the parameter with</param>
		public StringBaseParameter(string expression)
		{
			// This constructor skips validation and does not mark the parameter changed.
			_value = expression;
		}
		
		/// <summary>
		/// Event implementation of parameter event
		/// </summary>
		public event ParameterEventHandler Change;

		/// <summary>
		/// Virtual member to be overriden by derived classes
		/// This member is called allways before the parameter event is fired
		/// </summary>
		public virtual void OnChange() 
		{
			if (Change != null) Change(this, new ParameterEventArgs(this));
		}

		/// <summary>
		/// Determines if a value expression is valid according 
		/// to a validation expression for this parameter type
		/// </summary>
		/// <param name="expression">Value to check (in string representation)</param>
		/// <returns>True if valid, false if invalid</returns>
		public virtual bool IsValid(string expression)
		{
			if (ValidateExp.Length!=0) 
			{
				//Check for valid values
				Match m = Regex.Match(expression,ValidateExp);
				// Match succeeds on any substring, so the expression needs ^ and $ anchors to
				// check the whole value.
				return m.Success;
			}
			return true;
		}

		/// <summary>
		/// Readonly property to return the name of the parameter
		/// </summary>
		public virtual string Name
		{
			get { return ""; }
		}

		/// <summary>
		/// Validation expression to check if a value is valid or not
		/// </summary>
		public virtual string ValidateExp
		{
			get { return ""; }
		}
		
		/// <summary>
		/// Determines if a value is valid according to the validation expression
		/// </summary>
		/// <param name="expression">Value to check (as an object)</param>
		/// <returns>True if valid, false if invalid</returns>
		public virtual bool IsValid(object obj)
		{
			// Non-string objects, including null, are always rejected.
			if (obj is string) return IsValid((string)obj);
			return false;
		}
		
		/// <summary>
		/// String representation of this parameter
		/// </summary>
		/// <returns>String representation of this parameter</returns>
		public override string ToString()
		{
			return Value;
		}

		/// <summary>
		/// Set the initial parameter value from a string
		/// </summary>
		/// <param name="expression">Value to set the parameter to</param> 
		public virtual void FromString(string expression)
		{
			this.Value = expression;
		}

		/// <summary>
		/// Sets the parameter to its default value
		/// </summary>
		public virtual void SetDefault()
		{
			this.Value = DefaultValue;
		}

		/// <summary>
		/// Property accessor for the default value
		/// To be overridden by derived classes
		/// If no default value is needed define the property as abstract, so that it gets implemented in the derived class
		/// </summary>
		public abstract string DefaultValue
		{
			get;
		}


		/// <summary>
		/// Property accessor for the tag object of the class
		/// Can be used to tie an object or more complex to the parameter
		/// </summary>
		public Object Tag
		{
			get { return this._tag; }
			set { this._tag = value;}
		}

		/// <summary>
		/// Property accessor for the enabled state of the parameter
		/// </summary>
		public bool Active
		{
			get { return _enabled;		}
			set { _enabled = value;	}
		}

		/// <summary>
		/// Readonly property accessor to determine if value for the parameter has been changed after initialization
		/// </summary>
		public bool Changed
		{
			get { return _changed; }
		}

		/// <summary>
		/// Resets the changed flag to false if the current values are the values of the device
		/// </summary>
		public void ResetChangedStatus()
		{
			this._changed = false;
		}

		#region IParameter Member
		/// <summary>
		/// Determines if this parameter is protected and can only be read, but not modified
		/// </summary>
		public virtual bool Protected
		{
			get { return false; }
		}

		/// <summary>
		/// Determines if this parameter is read only
		/// </summary>
		public virtual bool ReadOnly
		{
			get { return false; }
		}
		#endregion

		/// <summary>
		/// Description of the parameter (eg. for the GUI)
		/// </summary>
		public virtual string Description
		{
			get { return ""; }
		}
	}
}
