using System;
using Quabedor.Carnival.IPL1152.Shared;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the base class for parameters holding a double value
    /// within a minimum and maximum range.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
	public abstract class DoubleBaseParameter : IParameter
	{
		/// <summary>
		/// DEFAULT Value definition
		/// </summary>
		public abstract double DefaultValue {get;}

		/// <summary>
		/// Starts at 0.0 unless the parameterless constructor finds DefaultValue within range.
		/// </summary>
		private double  _value; // contains the current value for every instance

		private object _tag;
		private bool _enabled;
		private bool _changed;
		
		private double _min = Double.MinValue;
		private double _max = Double.MaxValue;
		
		/// <summary>
		/// Initialize the new value with default.
		/// </summary>
		public DoubleBaseParameter()
		{
			// DefaultValue and IsValid are virtual, so this runs the subclass overrides before the
			// subclass constructor body has run. An out-of-range default is skipped silently and
			// leaves the value at 0.0.
			if ( IsValid( DefaultValue ) )
			{
				_value = DefaultValue;
			}
		}
		
		/// <summary>
		/// Initialize the new value with expression
		/// </summary>
		/// <param name="expression"></param>
		public DoubleBaseParameter(double expression)
		{
			// Goes through the Value setter, so an out-of-range value throws
			// ArgumentOutOfRangeException here. A value equal to the current 0.0 is not stored
			// again and Changed stays false.
			Value = expression;
		}

		/// <summary>
		/// Initialize the new value with expression (string representation).
		/// </summary>
		/// <param name="expression"> string containing the new value for this instance</param>
		public DoubleBaseParameter(string expression)
		{
			FromString(expression);
		}

		/// <summary>
		/// Set while Change handlers run. A handler that writes Value again stores it without
		/// raising a second event, so there is no recursion.
		/// </summary>
		private bool _eventFired;
		public event ParameterEventHandler Change;
		public virtual void OnChange()
		{
			if( Change != null )
			{
				Change(this, new ParameterEventArgs(this));
			}
		}

		/// <summary>
		/// Parameter name
		/// </summary>
		public virtual string Name
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Parameter minimum value
		/// </summary>
		public virtual double MinValue
		{
			get
			{
				return _min;
			}
			set
			{
				_min = value;
			}
		}
		
		/// <summary>
		/// Parameter maximum value
		/// </summary>
		public virtual double MaxValue
		{
			get
			{
				return _max;
			}
			set
			{
				_max = value;
			}
		}

		/// <summary>
		/// Value of this parameter
		/// </summary>
		public double Value
		{
			get
			{
				return _value;
			}

			set
			{
				// Equal values are ignored. Changed is left as it was and no event fires.
				if( !_value.Equals(value) )
				{
					if ( IsValid( value ) )
					{
						// Changed and the value are updated before OnChange, so handlers read the
						// new value.
						if (!_eventFired)
						{
							_eventFired = true;
							_changed=true;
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
						// An invalid value leaves the current value and Changed as they were.
						throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		/// <summary>
		/// Sets default Value.
		/// </summary>
		public void SetDefault()
		{
			Value = DefaultValue; 
		}

		/// <summary>
		/// Validate if argument can be used for a new value instance.
		/// </summary>
		/// <param name="obj">double or string with requested value</param>
		/// <returns>true [ Accepted ] / false [ Invalid ]</returns>
		public virtual bool IsValid( Object obj )
		{
			// Parse uses the current culture, so a comma decimal separator may be needed on some
			// systems.
			Double validate=Double.MinValue;
			try
			{
				if( obj is Double )
				{
					validate=(double)obj;
				}
				else if( obj is String )
				{
					validate=Double.Parse((string)obj);			
				}
				else
				{
					// Any type other than double or string, including null and boxed int, is
					// rejected.
					return false;
				}
			}
			catch
			{
				return false;
			}

			// The default bounds accept every finite double, and NaN always fails this test.
			return ( validate >= MinValue && validate <= MaxValue );
		}

		/// <summary>
		/// Get the value from this instance (string representation).
		/// </summary>
		/// <returns>current value</returns>
		public override string ToString()
		{
			return Value.ToString();
		}

		
		/// <summary>
		///  Sets this instance value (string representation)	
		/// </summary>
		/// <param name="printerValue">string with value</param>
		public virtual void FromString(string printerValue)
		{
			try
			{        
				Value=Double.Parse(printerValue);
			}			
			catch
			{
				// Any parse or range failure is reported as ArgumentOutOfRangeException, and the
				// inner exception is not kept.
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Object associated to the parameter instance.
		/// </summary>
		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag=value;
			}
		}
 
		/// <summary>
		/// Parameter visibility (visible=true/hidden=false)
		/// </summary>
		public bool Active
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled=value;
			}
		}

		/// <summary>
		/// Indicates if the value has changed since the last change
		/// status.
		/// </summary>
		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		/// <summary>
		/// Reset the change indicator.
		/// </summary>
		public void ResetChangedStatus()
		{
			_changed=false;
		}

		/// <summary>
		/// Indicates if the value is Protected (read)
		/// </summary>
		public virtual bool Protected
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Indicates if the value is Read Only
		/// </summary>
		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Returns a description of the parameter.
		/// </summary>
		public virtual string Description
		{
			get 
			{
				return "";
			}
		}
	}
}
