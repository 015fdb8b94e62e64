/*
 * Base for numeric parameters held as a double within a settable minimum and maximum, with text
 * parsed in the invariant culture. Value is the single point of change: it validates through
 * IsValid, sets the Changed flag and raises Change, and both FromString and SetDefault go through
 * it. Derived classes set DefaultValue, MinValue and MaxValue after this constructor finishes, so
 * the limits in force during construction are 0 and double.MaxValue.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for ParameterBase.
	/// </summary>
	public abstract class DoubleParameterBase: IParameter{

		#region Instance variables
		private double _value;
		private object _tag;
		private bool _changed;
		/// <summary>
		/// Guards against recursion: while a Change handler runs, further assignments to Value
		/// update the value without raising Change again.
		/// </summary>
		private bool _eventFired;
		private bool _enabled = true;

		#endregion

		#region Constructors

		public DoubleParameterBase(){
            // defaultValue is still 0 here, because derived constructors set it later, so _value
            // starts at 0.
            if(IsValid(DefaultValue))
            {
				_value = DefaultValue;
            }
		}

		public DoubleParameterBase(double expression){
			// Validated only against the initial limits of 0 and double.MaxValue, so a negative
			// number throws ArgumentOutOfRangeException.
			Value = expression;
		}

		public DoubleParameterBase(string expression){
			FromString(expression);
		}
		#endregion
		//#################################################################################

		#region Event Registration/Definitions

		//
		// Implements the IParameter Change event.
		//
		private ParameterEventHandler _changeHandler;
		public event ParameterEventHandler Change
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				_changeHandler += value;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				_changeHandler -= value;
			}
		}

		public virtual void OnChange()
		{
			ParameterEventHandler handler = _changeHandler;
			if (handler!=null)
				handler(this, new ParameterEventArgs(this));
		}
		#endregion
		//#################################################################################
		#region Properties

		public double DefaultValue
		{
			get { return defaultValue; }
			set { defaultValue = value; }
		}

		public double MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

		public double MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public double Value
		{
			get { return _value; }
			set
			{
				// Assigning the current value does nothing: Changed keeps its state and no event
				// fires.
				if(!_value.Equals(value))
				{
					if(!IsValid(value))
					{
						throw new ArgumentOutOfRangeException();
					}
					else if(!_eventFired)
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
							// Clears the guard even when a handler throws, so later assignments
							// can raise Change again.
							_eventFired = false;
						}
					}
					else
					{
						_value = value;
						_changed = true;
					}
				}
			}
		}

		private double defaultValue;
		private double minValue;
		private double maxValue = double.MaxValue;
		#endregion
		//##################################################################################
		#region IParameter overrides

		//
		// Sets the default value defined by the derived parameter class in
		// <defaultValue>.
		//  
		public void SetDefault()
		{
			Value = DefaultValue;
		}

		public virtual bool IsValid(object obj)
		{
			// Starting at double.MinValue makes a null, an unparsable string or another type fail
			// the range test. The exceptions are swallowed, and this sentinel lies below MinValue
			// unless MinValue is itself double.MinValue. A boxed int fails too.
			double test_value = double.MinValue;
			try
			{
				if(obj is double) { test_value = (double)obj; }
				else if(obj is System.String) { test_value = double.Parse((System.String)obj, System.Globalization.CultureInfo.InvariantCulture); }
				else { throw new ArgumentException("Argument must be of string or double type."); }
			}
			catch(Exception) {}

			return (test_value >= MinValue && test_value <= MaxValue);
		}

		public override string ToString()
		{
			// Formats with the current culture, while FromString parses with the invariant
			// culture.
			return Value.ToString();
		}

		public virtual void FromString(string printerValue)
		{
			try
			{
				// Any parse failure or out-of-range value surfaces as ArgumentOutOfRangeException.
				Value = System.Double.Parse(printerValue, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				throw new ArgumentOutOfRangeException();
			}
		}
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public bool Active
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}
		private bool _protected;
		/// <summary>
		/// A plain settable flag that stays false until a caller sets it.
		/// </summary>
		public bool Protected
		{
			get { return _protected; }
			set { _protected = value; }
		}
		private bool _readonly;
		public bool ReadOnly
		{
			get { return _readonly; }
			set { _readonly = value; }
		}

		public virtual string Description
		{
			get
			{
				return String.Format("This Parameter requires a value\n {0} - {1}.",
					MinValue.ToString(), MaxValue.ToString());
			}
		}
		#endregion
	}
}
