/*
 * Holds a validated string value for a configuration parameter, with subclasses supplying the
 * default, a regular-expression pattern and flags. Values set through FromString or SetDefault
 * pass through a private setter that skips equal values, rejects invalid ones with
 * ArgumentException and raises Change once, marking the parameter changed until
 * ResetChangedStatus.
 */
using System;
using System.Text.RegularExpressions;


namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public abstract class StringParameterBase : IParameter
	{	
		private string _value;		
		private bool _enabled = true;
		private object _tag;
		private bool _changed;		
		private bool _eventFired = false;

		public StringParameterBase()
		{                         			
			// Virtual DefaultValue and IsValid are called during construction, so overrides must
			// not depend on subclass constructor state.
			if(IsValid(this.DefaultValue))
			{
				_value = this.DefaultValue;
			}
			else
			{
				_value = "";
			}

			_enabled = true;
		}

		public StringParameterBase(string expression)
		{
			// Stored without validation, event or changed flag; a null here makes later sets throw
			// NullReferenceException at the equality check.
			_value = expression;
		}

		private string Value
		{
			get
			{                              													
				return _value;								
			}
			set
			{
				if (!_value.Equals(value))
				{				
					if(IsValid(value))
					{
						// Guards against re-entry: a set from inside a Change handler stores the
						// value and marks it changed without raising another event.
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
								// Cleared even if a handler throws; the new value has already been
								// stored by then.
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
						throw new ArgumentException(String.Format("Value ('{0}') outside expected range for {1}.", value, this.GetType().Name));
					}
				}
			}
		}

		public event ParameterEventHandler Change;
    
		public virtual void OnChange()
		{
			if (Change != null)
			{
				Change(this, new ParameterEventArgs(this));
			}
		}
   
		public abstract string DefaultValue { get; }

		public virtual bool IsValid(string expression)
		{
			if (ValidateExp.Length > 0)
			{         			
				// A null expression makes Regex.Match throw ArgumentNullException.
				Match m = Regex.Match(expression, ValidateExp);
				return m.Success;
			}
			return true;
		}
        
		public virtual string ValidateExp
		{
			get
			{
				return "";
			}
		}

		public virtual bool IsValid(object obj)
		{
			if (obj is string)
			{
				return this.IsValid((string)obj);
			}
			// Non-strings, null included, are invalid.
			return false;
		}

		public override string ToString()
		{
			return this.Value;
		}

		public virtual void FromString(string expression)
		{
			this.Value	= expression;
		}

		public virtual void SetDefault()
		{
			this.Value = this.DefaultValue;
		}

		public object Tag
		{
			get
			{
				return this._tag;
			}
			set
			{
				this._tag = value;
			}
		}

		public bool Active
		{
			get
			{
				return this._enabled;
			}
			set
			{
				this._enabled = value;
			}
		}

		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		public void ResetChangedStatus()
		{						
			_changed = false;
		}

		public virtual bool Protected
		{
			get
			{
				return false;
			}
		}

		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
		} 				

		public virtual string Description
		{
			get
			{
				return String.Format("This Parameter requires a string value.");
			}
		} 				    
	}
}
