/*
 * Holds one decimal setting, stored as a decimal but read and written as invariant-culture text,
 * kept inside an inclusive MinValue..MaxValue range and announced through the Change event. Every
 * value enters through the Value setter, whether it comes from a constructor, FromString or
 * SetDefault. The setter checks it with IsValid, converts it with Convert.ToDecimal, sets the
 * Changed flag and raises Change. A value that is out of range or cannot be parsed throws
 * ArgumentOutOfRangeException instead. The range and default setters do not check anything, so set
 * the range before assigning a value.
 */
using System;
using System.Globalization;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
    /// <summary>
    /// A decimal parameter held within MinValue to MaxValue. Its text form always uses the
    /// invariant culture, so "1.5" parses the same way on every locale.
    /// </summary>
    public class FloatParameterBase : IParameter
    {
        // The declarations
        private decimal _value;
        private object _tag;
        private bool _enabled = true;
        private bool _changed;
        /// <summary>
        /// True only while OnChange runs, so a handler that assigns Value again does not raise
        /// Change a second time.
        /// </summary>
        private bool _eventFired;
        private decimal _defaultValue;
        private string _displayName = "";
        private string _fieldName = "";
        private string _displayFullPath = "";
        private decimal _minValue;
        private decimal _maxValue;
        private string _unit = "";

        public event ParameterEventHandler Change;

        /// <summary>
        /// Min and max are both 0 at this point, so only a default of 0 is valid.
        /// </summary>
        public FloatParameterBase()
        {
            if (IsValid(DefaultValue))
                _value = DefaultValue;
        }

        /// <summary>
        /// MinValue and MaxValue are still 0 here, as in the string overload, so any expression
        /// other than 0 fails IsValid and the setter throws ArgumentOutOfRangeException.
        /// </summary>
        public FloatParameterBase(decimal expression)
        {
            Value = expression.ToString(CultureInfo.InvariantCulture);
        }

        public FloatParameterBase(string expression)
        {
            FromString(expression);
        }

        public FloatParameterBase(decimal expression, decimal defaultValue, string displayName, decimal min,
                                  decimal max, string fieldName, string displayFullPath)
        {
            // The range is set before Value, because the check runs against MinValue and MaxValue.
            DefaultValue = defaultValue;
            MinValue = min;
            MaxValue = max;
            // This assignment raises Change through the virtual OnChange, so a derived override
            // runs before the constructor finishes, while DisplayName and FieldName are still
            // empty. It also leaves Changed true afterwards.
            Value = expression.ToString(CultureInfo.InvariantCulture);
            _displayName = displayName;
            _fieldName = fieldName;
            DisplayFullPath = displayFullPath;
        }
        
        public virtual void OnChange()
        {
            if (Change != null)
                Change(this, new ParameterEventArgs(this));
        }

        public virtual decimal DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public virtual string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public virtual string DisplayFullPath
        {
            get { return _displayFullPath; }
            set { _displayFullPath = value; }
        }

        /// <summary>
        /// The MinValue and MaxValue setters do not recheck the stored value, so narrowing the
        /// range can leave _value outside it until the next assignment.
        /// </summary>
        public virtual decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public virtual decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public string Value
        {
            get
            {
                return _value.ToString(CultureInfo.InvariantCulture);
            }
            set
            {
                // A decimal is compared with a string here, so this test is always unequal and
                // every valid assignment raises Change.
                if(_value.Equals(value) == false)
                {
                    if (IsValid(value))
                    {
                        if (_eventFired == false)
                        {
                            // The flag and the new value are set before OnChange, so handlers read
                            // the new Value. The finally block clears the flag even when a handler
                            // throws; otherwise no later assignment would ever raise Change.
                            _eventFired = true;
                            _changed = true;
                            _value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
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
                            // This branch handles an assignment made from inside a Change handler:
                            // the value is stored and Changed is set, but no nested event is
                            // raised.
                            _value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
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

        public void SetDefault()
        {
            // DefaultValue is never checked against the range, so this throws when the default
            // lies outside it, for example a default of 5 with a range of 0 to 2.
            Value = DefaultValue.ToString(CultureInfo.InvariantCulture);
        }

        public virtual bool IsValid(object obj)
        {
            // A value that fails to parse is never valid, even when the range includes -9999999.
            decimal num = -9999999;
            try
            {
                // Only decimal and string inputs are checked. Any other type, such as the double
                // 1.5, throws inside the try and so yields false. The bounds are inclusive: with a
                // range of 0 to 10, "10" is valid and "10.01" is not.
                if (obj is decimal)
                    num = (decimal)obj;
                else if (obj is string)
                    num = decimal.Parse((string)obj, CultureInfo.InvariantCulture);
                else
                    throw new ArgumentException(Globals.GetString("FloatParameterBase_Exception"));
            }
            catch (Exception)
            {
                return false;
            }
            bool retVal = ((num >= MinValue) && (num <= MaxValue));
            return (retVal);
        }

        public override string ToString()
        {
            // Gives the same invariant text as Value, so 1.5m prints as "1.5" on every locale.
            return Value.ToString();
        }

        /// <summary>
        /// Every failure, including a bad format, comes out as ArgumentOutOfRangeException.
        /// </summary>
        public virtual void FromString(string printerValue)
        {
            try
            {
                Value = printerValue;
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

        /// <summary>
        /// Set by every valid assignment, even one that stores the same number again, and cleared
        /// only by ResetChangedStatus.
        /// </summary>
        public bool Changed
        {
            get { return (_changed); }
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
        /// This property returns a string describing the parameters valid values.
        /// </summary>
        public virtual string Description
        {
            // Unlike Value, the bounds here are formatted with the current culture, so a range of
            // 0.5 to 2 reads "0,5 - 2." on a German locale.
            get { return (string.Format(Globals.GetString("FloatParameterBase_DescriptionString") + " {0} - {1}.", MinValue.ToString(), MaxValue.ToString())); }
        }

        public virtual string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public virtual string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
    }
}
