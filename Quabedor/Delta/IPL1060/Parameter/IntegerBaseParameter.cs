// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IntegerBaseParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Integer base parameter which implements the event functionality.
	/// The value is held within MinValue..MaxValue; derived classes give the default and the bounds.
	/// </summary>
	public abstract class IntegerBaseParameter : IParameter
	{
		object _tag;
		bool _enabled;
		bool _changed;
		bool _eventFired;
		int _min = int.MinValue;
		int _max = int.MaxValue;
		/// <summary>
		/// Internal variable which holds the current value of the class
		/// </summary>
		int _value;

		/// <summary>
		/// Constructor: sets the initial value according to the default value
		/// </summary>
		public IntegerBaseParameter()
		{
			if (IsValid(DefaultValue))
			{
				_value = DefaultValue;
			}
		}

		/// <summary>
		/// Constructor which takes an initial value for the parameter
		/// </summary>
		public IntegerBaseParameter(int expression)
		{
			Value = expression;
		}

		/// <summary>
		/// Constructor which takes an initial value in its printer representation
		/// </summary>
		public IntegerBaseParameter(string expression)
		{
			FromString(expression);
		}

		/// <summary>
		/// Event implementation of parameter event
		/// </summary>
		public event ParameterEventHandler Change;

		/// <summary>
		/// Called always before the parameter event is fired
		/// </summary>
		public virtual void OnChange()
		{
			if (Change != null) Change(this, new ParameterEventArgs(this));
		}

		/// <summary>
		/// Default value, given by derived classes
		/// </summary>
		public abstract int DefaultValue
		{
			get;
		}

		/// <summary>
		/// Lowest valid value
		/// </summary>
		public virtual int MinValue
		{
			get { return _min; }
			set { _min = value; }
		}

		/// <summary>
		/// Highest valid value
		/// </summary>
		public virtual int MaxValue
		{
			get { return _max; }
			set { _max = value; }
		}

		/// <summary>
		/// Current value; a value outside MinValue..MaxValue throws ArgumentOutOfRangeException
		/// </summary>
		public int Value
		{
			get { return _value; }
			set
			{
				if (!_value.Equals(value))
				{
					if (IsValid(value))
					{
						if (!_eventFired)
						{
							_eventFired = true;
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
						throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		/// <summary>
		/// Readonly property to return the name of the parameter
		/// </summary>
		public virtual string Name
		{
			get { return ""; }
		}

		/// <summary>
		/// Validation expression (unused for integers, kept for derived classes)
		/// </summary>
		public virtual string ValidateExp
		{
			get { return ""; }
		}

		/// <summary>
		/// Determines if a value (int or its string representation) is valid
		/// </summary>
		public virtual bool IsValid(object obj)
		{
			int value;
			if (obj is int)
			{
				value = (int)obj;
			}
			else if (obj is string)
			{
				if (!int.TryParse(((string)obj).Trim(), out value)) return false;
			}
			else
			{
				return false;
			}
			return (value >= MinValue && value <= MaxValue);
		}

		/// <summary>
		/// String representation of this parameter
		/// </summary>
		public override string ToString()
		{
			return Value.ToString();
		}

		/// <summary>
		/// Set the parameter value from a string
		/// </summary>
		public virtual void FromString(string expression)
		{
			int value;
			if (expression == null || !int.TryParse(expression.Trim(), out value))
			{
				throw new ArgumentOutOfRangeException();
			}
			Value = value;
		}

		/// <summary>
		/// Set the parameter value from its int value (for an enumerated parameter, the index)
		/// </summary>
		public void FromString(int expression)
		{
			Value = expression;
		}

		/// <summary>
		/// Sets the parameter to its default value
		/// </summary>
		public virtual void SetDefault()
		{
			Value = DefaultValue;
		}

		/// <summary>
		/// Tag object of the parameter
		/// </summary>
		public Object Tag
		{
			get { return this._tag; }
			set { this._tag = value; }
		}

		/// <summary>
		/// Enabled state of the parameter
		/// </summary>
		public bool Active
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// True if the value has been changed after initialization
		/// </summary>
		public bool Changed
		{
			get { return _changed; }
		}

		/// <summary>
		/// Resets the changed flag
		/// </summary>
		public void ResetChangedStatus()
		{
			this._changed = false;
		}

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

		/// <summary>
		/// Description of the parameter (eg. for the GUI)
		/// </summary>
		public virtual string Description
		{
			get { return String.Format("This property requires a value between {0} and {1}.", MinValue, MaxValue); }
		}
	}
}
