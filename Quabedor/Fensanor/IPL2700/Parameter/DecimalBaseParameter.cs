using System;
using System.Globalization;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Base for parameters holding a decimal value within a minimum and maximum range.
	/// The printer representation uses a point as decimal separator.
	/// </summary>
	public abstract class DecimalBaseParameter : IParameter
	{
		object _tag;
		bool _enabled;
		bool _changed;
		bool _eventFired;
		decimal _value;

		public DecimalBaseParameter()
		{
			if (IsValid(DefaultValue))
			{
				_value = DefaultValue;
			}
		}

		public DecimalBaseParameter(decimal expression)
		{
			Value = expression;
		}

		public DecimalBaseParameter(string expression)
		{
			FromString(expression);
		}

		public event ParameterEventHandler Change;

		public virtual void OnChange()
		{
			if (Change != null) Change(this, new ParameterEventArgs(this));
		}

		public abstract decimal DefaultValue
		{
			get;
		}

		public virtual decimal MinValue
		{
			get { return decimal.MinValue; }
		}

		public virtual decimal MaxValue
		{
			get { return decimal.MaxValue; }
		}

		/// <summary>
		/// Current value; a value outside MinValue..MaxValue throws ArgumentOutOfRangeException
		/// </summary>
		public decimal Value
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

		public virtual bool IsValid(object obj)
		{
			decimal value;
			if (obj is decimal)
			{
				value = (decimal)obj;
			}
			else if (obj is string)
			{
				if (!decimal.TryParse(((string)obj).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return false;
			}
			else
			{
				return false;
			}
			return (value >= MinValue && value <= MaxValue);
		}

		public override string ToString()
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public virtual void FromString(string expression)
		{
			decimal value;
			if (expression == null || !decimal.TryParse(expression.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
			{
				throw new ArgumentOutOfRangeException();
			}
			Value = value;
		}

		public virtual void SetDefault()
		{
			Value = DefaultValue;
		}

		public Object Tag
		{
			get { return this._tag; }
			set { this._tag = value; }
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
			this._changed = false;
		}

		public virtual bool Protected
		{
			get { return false; }
		}

		public virtual bool ReadOnly
		{
			get { return false; }
		}

		public virtual string Description
		{
			get { return String.Format("This property requires a value between {0} and {1}.", MinValue, MaxValue); }
		}
	}
}
