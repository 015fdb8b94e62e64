/*
 * An integer printer parameter keeps one value, checks it against MinValue and MaxValue, and
 * raises Change whenever a different valid value is stored. Subclasses supply DefaultValue and may
 * narrow the range or mark themselves Protected or ReadOnly. Values arrive as ints through Value
 * or as text through FromString, and leave as decimal text through ToString. The Changed flag
 * records any accepted change until ResetChangedStatus clears it.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Handles parameters, that stores Integer values.
	/// </summary>
	public abstract class IntegerParameterBase : IParameter
	{
		///ParameterEventHandler which only fires an event if an OnChange call actually
		///changes this instances Value property.
		public event ParameterEventHandler Change;

		/// <summary>
		/// Stores the default straight into the field, so the new parameter raises no event and
		/// reports Changed as false. An invalid default leaves 0.
		/// </summary>
		public IntegerParameterBase()
		{
			if (IsValid(DefaultValue))
			{
				_value = DefaultValue;
			}
		}

		/// <summary>
		/// Goes through the Value setter, so an out-of-range value throws and any value other than
		/// 0 marks the parameter Changed. E.g. passing 1 to a parameter whose default is 1 still
		/// reports Changed, unlike the default constructor.
		/// </summary>
		public IntegerParameterBase(int expression)
		{
			if (!IsValid(expression))
			{
				throw new ArgumentOutOfRangeException();
			}
			this.Value = expression;
		}
		/// <summary>
		/// Parses through FromString, so bad text throws ArgumentOutOfRangeException.
		/// </summary>
		public IntegerParameterBase(string expression)
		{
			if (!IsValid(expression))
			{
				throw new ArgumentOutOfRangeException();
			}
			this.FromString(expression);
		}

		///Method called in the Value property if the value is to be changed.
		///If the internal State parameter is true then the Change event i triggered.
		public virtual void OnChange()
		{
			if (Change != null)
			{
				Change(this, new ParameterEventArgs(this));
			}
		}

		/// <summary>
		///Implements the abstract property MinValue.
		/// </summary>
		/// <value>The label min integer value as an Int32</value>
		public virtual int MinValue
		{
			get {return Int32.MinValue;}
		}

		/// <summary>
		///Implements the abstract property MaxValue.
		/// </summary>
		/// <value>The label max integer value as an Int32</value>
		public virtual int MaxValue
		{
			get {return Int32.MaxValue;}
		}

		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		/// <value>Value as an int</value>
		/// <remarks>Before changing the internal value of the parameter
		/// the following is done:
		/// <ol><li>Check if the value passed is equal to the stored value.
		/// <li>If changed then the check IsValid(value) method is called
		/// to see if the value is valid.
		/// <li>If valid then the internal State parameter is checked.
		/// If state is false then only the internal value is changed.
		/// If the State is true then this instance of the Parameter class
		/// fires an event for the Change event call sequence.</ol>
		/// </remarks>
		public int Value
		{
			get{return _value;}
			set
			{
				// Assigning the current value does nothing: no validation, no flag, no event.
				if (!(this._value.Equals(value)))
				{
					if (this.IsValid(value))
					{
						// Guards against re-entry: if a Change handler assigns Value again, the
						// nested assignment stores the value and sets Changed but raises no second
						// event.
						if (!_eventFired)
						{
							_eventFired = true;
							_changed = true;
							_value = value;
							OnChange();
							_eventFired = false;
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
		///Implements the abstract method SetDefault().
		/// </summary>
		public void SetDefault()
		{
			this.Value = this.DefaultValue;
		}

		/// <summary>
		///Implements the abstract method IsValid(object).
		/// </summary>
		/// <param name="obj">Whatever object is to be examined for validity</param>
		/// <returns>True if the object is valid otherwise false</returns>
		public virtual bool IsValid (object obj)
		{
			// Strings are parsed as decimal integers. Any other type, or text that does not parse,
			// keeps this placeholder and is judged against the range like any number. E.g. with a
			// range of 0 to 1, "1" is valid while "2" and "x" are not.
			int intvalue = -9999999;
			try
			{
				if(obj is Int32)
					intvalue = (int) obj;
				else if(obj is String)
					intvalue = Int32.Parse((string) obj);
				else
					throw new ArgumentException("Argument must be of string or integer type.");
			} 
			catch (Exception)
			{
			}
			return (intvalue >= MinValue) && !(intvalue > MaxValue);
		}


		/// <summary>
		///Overrides the method ToString().
		/// </summary>
		/// <returns>The printer value of the object</returns>
		public override string ToString()
		{
			return this.Value.ToString();
		}

		/// <summary>
		///Overrides the method FromString(string)
		/// </summary>
		/// <param name="printerValue">The printer value as a string</param>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if the printerValue is not valid </exception>
		public virtual void FromString(string printerValue)
		{
			try
			{
				// Unparseable text and an out-of-range number both surface as a new
				// ArgumentOutOfRangeException, dropping the original error.
				this.Value = Int32.Parse(printerValue);
			}
			catch
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		///Implements the coolect QueryExps gathering property Tag.
		/// </summary>
		/// <value>Collecting field for all queryExps within a query loop</value>
		public object Tag
		{
			get{return _tag;}
			set{_tag = value;}
		}

		/// <summary>
		///Implements the Active property.
		/// </summary>
		/// <value>Sets whether this parameter will takes any hand in the
		/// generation of queryExps return </value>
		public bool Active
		{
			get{return _enabled;}
			set{_enabled = value;}
		}

		/// <summary>
		///Implements the Changed property.
		/// </summary>
		/// <value>Read only state for this instance changed state</value>
		public bool Changed
		{
			get {return _changed;}
		}

		/// <summary>
		///Implements the ResetChangedStatus method.
		/// </summary>
		/// <remarks>Resets the Changed property</remarks>
		public void ResetChangedStatus()
		{
			_changed = false;
		}

 		/// <summary>
 		///Implements the virtual Protected property.
		/// </summary>
		/// <value>Sets the write-protection for the printer expression this instance defines. The default
		/// value is false wich allows write for this parameter. If overriden to return a bool = true,
		/// then any call to queryExp for this expression will be ignored.</value>
 		public virtual bool Protected
 		{
 			get{return false;}
		}

		///Implements the virtual ReadOnly property.
		/// </summary>
		/// <value>Sets the read-only protection for the printer expression this instance defines. The default
		/// value is false which allowes read for this parameter. If overriden to return a bool true,
		/// then any call to toString and fromString will be ignored.</value>
		public virtual bool ReadOnly
		{
			get{return false;}
		}

		///Implements the virtual Description property.
		/// </summary>
		/// <value>Gives a brief description of the expression method and valid values for this expression. The
		/// default text explains the valid expression range for integer type parameters.</value>
		public virtual string Description
		{
			get {return "This Parameter requires an Integer \n value between " + MinValue.ToString() + " and " + MaxValue.ToString() + ".";}
		}

		/// <summary>
		///The abstract DefaultValue property.
		/// </summary>
		/// <value>Sets the default value for the parameter it defines</value>
		public abstract int DefaultValue
		{
			get;
		}

		/// <summary>
		/// Starts at 0, so for constructors that go through Value, assigning 0 counts as no change.
		/// </summary>
		private int _value = 0;
		private object _tag = null;
		private bool _enabled = true;
		private bool _changed = false;
		/// <summary>
		/// True only while OnChange runs inside the Value setter.
		/// </summary>
		private bool _eventFired = false;
	}
}
