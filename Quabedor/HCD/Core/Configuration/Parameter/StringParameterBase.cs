/*
 * Holds a string-valued configuration parameter: it stores the current value and its default,
 * validates every assignment and raises a Change event when the stored value changes. Assigning
 * Value calls IsValid, which picks one rule by testing FieldName first, then Type, then the
 * MinLength/MaxLength pair. The Changed flag is set by each accepted change and stays set until
 * ResetChangedStatus is called. FromString and SetDefault both go through the Value setter, so
 * they are validated and can raise Change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
	public class StringParameterBase : IParameter
	{
		public enum StringType
		{
			Normal = 1,
			IPAddress = 2,
			IPSubnet = 3,
			IPRouter = 4,
			Password = 5,
			Date = 6,
			Time = 7
		}

		// for validateing IP address.
		private static Regex regIP = new Regex(
			@"^\b(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\."
			+ @"(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\."
			+ @"(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\."
			+ @"(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\b$",
			RegexOptions.CultureInvariant);

		private object _tag;
		private string _value = "";
		private string _defaultValue = "";
		private bool _changed;
		private bool _enabled = true;
		private string _displayName = "";
		private string _fieldName = "";
		private string _displayFullPath = "";
		/// <summary>
		/// A value of -1 means no limit. The generic length rule in IsValid runs only when both
		/// MinLength and MaxLength differ from -1.
		/// </summary>
		private int _minLength = -1;
		private int _maxLength = -1;
		private StringType _stringType = StringType.Normal;

		/// <summary>
		/// True only while OnChange is running from the Value setter, so nested assignments made by
		/// handlers are stored without raising Change again.
		/// </summary>
		private bool _eventFired = false;

		public StringParameterBase()
		{
			if (IsValid(DefaultValue))
				_value = DefaultValue;
		}

		public StringParameterBase(string expression)
		{
			_value = expression;
		}

		/// <summary>
		/// DefaultValue is set before Value, but _fieldName is set after it, so the Value
		/// assignment here is checked while FieldName is still empty and none of the field-name
		/// rules apply.
		/// </summary>
		public StringParameterBase(string expression, string defaultValue, string displayName, 
			string fieldName, string displayFullPath)
		{
			_displayName = displayName;
			DefaultValue = defaultValue;
			Value = expression;
			_fieldName = fieldName;
			DisplayFullPath = displayFullPath; 
		}

		public string Value
		{
			get { return _value; }
			set
			{
				// Assigning the value already held does nothing: no validation, no event, and
				// Changed is left as it was.
				if (!_value.Equals(value))
				{
					if (IsValid(value))
					{
						// The guard stops re-entrancy. If a Change handler assigns Value again,
						// the value is stored and marked changed, but OnChange is not raised a
						// second time.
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
						throw new ArgumentException(string.Format(Globals.GetString("EnumerationParameterBase_Exception_start") + 
							" ('{0}') " + Globals.GetString("EnumerationParameterBase_Exception_End") + 
							" {1}.", value, this.GetType().Name));
				}
			}
		}

		private ParameterEventHandler _change;

		public event ParameterEventHandler Change
		{
			add
			{
				// Lock-free subscribe: a new combined delegate is built from a snapshot and
				// swapped in only if _change still equals that snapshot; if another thread changed
				// it in between, the loop retries with the fresh value.
				ParameterEventHandler hh, oldValue;
				do
				{
					hh = _change;
					oldValue = System.Threading.Interlocked.CompareExchange(ref _change, (ParameterEventHandler)System.Delegate.Combine(hh, value), hh);
				}
				while ((object)oldValue != (object)hh);
			}
			remove
			{
				ParameterEventHandler hh, oldValue;
				do
				{
					hh = _change;
					oldValue = System.Threading.Interlocked.CompareExchange(ref _change, (ParameterEventHandler)System.Delegate.Remove(hh, value), hh);
				}
				while ((object)oldValue != (object)hh);
			}
		}

		public virtual void OnChange()
		{
			// Reading _change once into a local would avoid a race with a concurrent remove between the
			// null test and the call.
			if (_change != null)
				_change(this, new ParameterEventArgs(this));
		}

		/// <summary>
		/// Returns true or false and never throws for a bad length or address, because each failing
		/// branch throws into the catch below, which leaves flag false.
		/// </summary>
		public virtual bool IsValid(string expression)
		{
			bool flag = false;

			// A non-empty pattern from an override replaces every rule below. For example, a
			// pattern of ^\d+$ accepts "42" regardless of FieldName or Type.
			if (ValidateExp.Length > 0)
			{
				Match m = Regex.Match(expression, ValidateExp);
				return m.Success;
			}

			try
			{
				// Field names are tested before Type, so a Password-typed "PIN" gets the 4-16
				// rule, not the 0-64 password rule. For example, a 20-character Passkey fails and
				// IsValid returns false.
				if (FieldName == "Passkey" || FieldName == "BLE Passkey")
				{
					if (expression.Length >= 1 && expression.Length <= 16)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " 1-16.");
				}
				else if (FieldName == "PIN")
				{
					if (expression.Length >= 4 && expression.Length <= 16)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " 4-16.");
				}
				else if ((FieldName == "Read Community" ||
					FieldName == "Write Community") ||
					(FieldName.Contains("SNMPv3") && Type == StringType.Password))
				{
					if (expression.Length >= 0 && expression.Length <= 32)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " 0-32.");
				}
				else if (FieldName == "Email password" || FieldName == "Fingerprint Validation" ||
					FieldName == "Unique Id")
				{
					if (expression.Length >= 0 && expression.Length <= 128)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " 0-128.");
				}
				else if (Type == StringType.Password)
				{
					if (expression.Length >= 0 && expression.Length <= 64)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " 0-64.");
				}
				else if (Type == StringType.IPAddress ||
					Type == StringType.IPSubnet ||
					Type == StringType.IPRouter ||
					DefaultValue == "0.0.0.0")
				{
					if (!expression.Contains("::"))
					{
						if (regIP.IsMatch(expression))
							flag = true;
						else
							throw new ArgumentException(Globals.GetString("NetworkConnection_InvalidIPAddressException"));
					}
					else
						flag = true;
				}
				else if (MinLength != -1 && MaxLength != -1)
				{
					// Both bounds are inclusive. With MinLength 2 and MaxLength 5, "ab" and
					// "abcde" pass and "abcdef" fails.
					if (expression.Length >= MinLength && expression.Length <= MaxLength)
						flag = true;
					else
						throw new ArgumentException(Globals.GetString("StringParameterBase_DescriptionString") + " " +
							MinLength + "-" + MaxLength + ".");
				}
				else
					flag = true;
			}
			catch (Exception)
			{
			}

			// This is still false when a branch threw, and true when it matched or when no rule
			// applied.
			return flag;
		}

		public virtual string DisplayFullPath
		{
			set { _displayFullPath = value; }
			get { return _displayFullPath; }
		}

		public string DefaultValue
		{
			set { _defaultValue = value; }
			get { return _defaultValue; }
		}

		public virtual string FieldName
		{
			set { _fieldName = value; }
			get { return _fieldName; }
		}

        public virtual string ValidateExp
        {
            get { return ""; }
        }

		#region IParameter Members

		/// <summary>
		/// Any non-string object, including null, is rejected without calling the string overload.
		/// </summary>
		public virtual bool IsValid(object obj)
		{
			if (obj is string)
				return IsValid((string)obj);
			else
				return false;
		}

		public override string ToString()
		{
			return Value;
		}

		public virtual void FromString(string expression)
		{
			Value = expression;
		}

		/// <summary>
		/// Goes through the Value setter, so a default that fails IsValid throws ArgumentException,
		/// and a real change raises Change.
		/// </summary>
		public virtual void SetDefault()
		{
			Value = DefaultValue;
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public bool Active
		{
			set { _enabled = value; }
			get { return _enabled; }
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}

		public virtual bool Protected
		{
			get { return false; }
		}

		public virtual bool ReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// The Passkey, PIN and IP cases use the same texts as IsValid. Every other field gets the
		/// MinLength-MaxLength text, built from the current property values.
		/// </summary>
		public virtual string Description
		{
			get
			{
				if (FieldName == "Passkey")
					return string.Format(Globals.GetString("StringParameterBase_DescriptionString") + " 1-16.");
				else if (FieldName == "PIN")
					return string.Format(Globals.GetString("StringParameterBase_DescriptionString") + " 4-16.");
				else if (Type == StringType.IPAddress ||
					 Type == StringType.IPSubnet ||
					 Type == StringType.IPRouter ||
					DefaultValue == "0.0.0.0")
					return string.Format(Globals.GetString("NetworkConnection_InvalidIPAddressException"));
				else
					return string.Format(Globals.GetString("StringParameterBase_DescriptionString") + " " +
						MinLength + "-" + MaxLength + ".");
			}
		}

		public virtual string DisplayName
		{
			set { _displayName = value; }
			get { return _displayName; }
		}

		public virtual int MinLength
		{
			set { _minLength = value; }
			get { return _minLength; }
		}

		public virtual int MaxLength
		{
			set { _maxLength = value; }
			get { return _maxLength; }
		}

		public virtual StringType Type
		{
			set { _stringType = value; }
			get { return _stringType; }
		}
		#endregion
	}
}
