/*
 * A string printer parameter keeps one value, checked against the regular expression in
 * ValidateExp, and raises Change whenever a different valid value is stored. The value is private:
 * it is written only through FromString and SetDefault and read through ToString. Subclasses
 * supply DefaultValue and may set ValidateExp, Protected and ReadOnly. The Changed flag records
 * each accepted change until ResetChangedStatus clears it.
 */
using System;
using System.Text.RegularExpressions;


namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Handles parameters, that stores String values.
	/// </summary>
	public abstract class StringParameterBase : IParameter
	{
		///ParameterEventHandler which only fires an event if an OnChange call actually
		///changes this instances Value property.
		public event ParameterEventHandler Change;

		/// <summary>
		/// The default is stored directly, with no event and no Changed flag. A default that fails
		/// ValidateExp leaves the value empty.
		/// </summary>
		public StringParameterBase()
		{
			if (IsValid(DefaultValue))
			{
				_value = DefaultValue;
			}
		}

		/// <summary>
		/// Stores the text directly, bypassing ValidateExp, the Changed flag and the Change event.
		/// </summary>
		public StringParameterBase(string expression)
		{
			_value = expression;
		}

		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		/// <value>Value as a string</value>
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
		private string Value
		{
			get{return _value;}
			set
			{
				// Assigning the same text does nothing. Since the field starts empty, setting an
				// empty string on a new parameter changes nothing.
				if (!(this._value.Equals(value)))
				{
					if (this.IsValid(value))
					{
						// If a Change handler assigns again, the nested assignment only stores the
						// value and sets Changed, so each outer assignment raises at most one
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
						throw new ArgumentException(string.Format("Value ('{0}') outside expected range for {1}.", value, this.GetType().Name));
					}
				}
			}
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
		///Implements the abstract method IsValid(string).
		/// </summary>
		/// <param name="expression">Whatever object is to be examined for validity</param>
		/// <returns>True if the object is valid otherwise false</returns>
		public virtual bool IsValid (string expression)
		{
			// Regex.Match succeeds on any matching substring, so a pattern needs ^ and $ to
			// constrain the whole value; an empty pattern accepts everything.
			if (ValidateExp.Length != 0)
			{
				Match m = Regex.Match(expression, ValidateExp);
				return (m.Success);
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		///Implements the virtual ValidateExp property.
		/// </summary>
		/// <value>The regular expression used by the IsValid(string) method.</value>
		/// <remarks>When overridden this property should return a regular expression 
		/// formatted as a .net regular expression, to validate if the content of a
		/// StringParameter class is valid. The default value is no regular expression
		/// wich is atached to the class. This ValidateExp property value is used by the
		/// IsValid(string) method, which is called from the Value property.
		/// </remarks>
		public virtual string ValidateExp
		{
			get{return "";}
		}

		public virtual bool IsValid (object obj)
		{
			// Only strings can be valid; null and other types are rejected.
			return ((obj is String)&&(IsValid((string)obj)));
		}

		/// <summary>
		///Overrides the method ToString().
		/// </summary>
		/// <returns>The printer value of the object</returns>
		public override string ToString()
		{
			return this.Value;
		}

		/// <summary>
		///Overrides the method FromString(string).
		/// </summary>
		/// <param name="expression">The printer expression as a string</param>
		/// <exception cref="ArgumentException">Thrown if the printerValue is not valid </exception>
		public virtual void FromString(string expression)
		{
				// Invalid text makes the setter throw ArgumentException.
				this.Value = expression;
		}


		/// <summary>
		///Implements the abstract method SetDefault().
		/// </summary>
		public virtual void SetDefault()
		{
			// Goes through the setter, so restoring a different default raises Change and sets
			// Changed; a default that fails ValidateExp throws.
			this.Value = this.DefaultValue;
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
		///Implements the virtual write-protection property.
		/// </summary>
		/// <value>Sets the write-protection for the printer expression this instance defines. The default
		/// value is false wich allows write for this parameter. If overriden to return a bool = true,
		/// then any call to queryExp for this expression will be ignored.</value>
		public virtual bool Protected
		{
			get{return false;}
		}

		///Implements the virtual read-only property.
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
		/// default text explains the valid expression range for string type parameters.</value>
		public virtual string Description
		{
			get {return "This Parameter requires a string value.";}
		}

		/// <summary>
		///The abstract DefaultValue property.
		/// </summary>
		/// <value>Sets the default value for the parameter it defines</value>
		public abstract string DefaultValue
		{
			get;
		}

		private string _value = "";
		private object _tag = null;
		private bool _enabled = true;
		private bool _changed = false;
		/// <summary>
		/// Re-entry guard that is true only while OnChange runs inside the setter.
		/// </summary>
		private bool _eventFired = false;
	}
}
