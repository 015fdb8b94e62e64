/*
 * Holds one integer setting that is limited to an inclusive range from MinValue to MaxValue and
 * exposed as text. Assigning Value parses and range-checks the text, stores the number, sets the
 * changed flag and raises Change, with a guard so that a handler's own assignment raises no second
 * event. SetDefault and FromString reuse that setter. Failed checks throw
 * ArgumentOutOfRangeException.
 */
using System;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
    public class IntegerParameterBase : IParameter
    {
        // The declarations
        private int _value;
        private object _tag;
        private bool _enabled = true;
        private bool _changed;
        private bool _eventFired;
        private int _defaultValue;
        private string _displayName = "";
        private string _fieldName = "";
        private string _displayFullPath = "";
        private int _minValue;
        /// <summary>
        /// The upper bound is a double while the lower bound is an int; IsValid compares the parsed
        /// int against both.
        /// </summary>
        private double _maxValue;
        private string _unit = "";               // measurement unit

        public event ParameterEventHandler Change;

        public IntegerParameterBase()
        {
            // The virtual DefaultValue, MinValue and MaxValue are read from the constructor, so
            // subclass overrides apply; with the base values all 0, the check passes and 0 is
            // kept.
            if (IsValid(DefaultValue))
                _value = DefaultValue;
        }

        public IntegerParameterBase(int expression)
        {
            // Without subclass overrides the range is still 0 to 0 here, so any number other than
            // 0 throws ArgumentOutOfRangeException.
            Value = expression.ToString();
        }

        public IntegerParameterBase(string expression)
        {
            FromString(expression);
        }

        public IntegerParameterBase(int expression, int defaultValue, string displayName, int min,
                                    double max, string fieldName, string displayFullPath)
        {
            DefaultValue = defaultValue;
            MinValue = min;
            MaxValue = max;
            // The range is set before Value so that validation uses the bounds passed in; for min
            // 0 and max 100, an expression of 150 throws.
            Value = expression.ToString();
            _displayName = displayName;
            _fieldName = fieldName;
            DisplayFullPath = displayFullPath;
        }

        public virtual void OnChange()
        {
            if (Change != null)
                Change(this, new ParameterEventArgs(this));
        }

        public virtual int DefaultValue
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

        public virtual int MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public virtual double MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public string Value
        {
            get 
            { 
                return _value.ToString(); 
            }
            set
            {
                if(_value.Equals(value) == false)
                {
                    if (IsValid(value))
                    {
                        if (_eventFired == false)
                        {
                            _eventFired = true;
                            _changed = true;
                            // Convert.ToInt32 parses the same text that IsValid already parsed
                            // with int.Parse, so it does not fail here.
                            _value = Convert.ToInt32(value);
                            try
                            {
                                // Handlers see the new number, and the finally block clears the
                                // guard even if a handler throws.
                                OnChange();
                            }
                            finally
                            {
                                _eventFired = false;
                            }
                        }
                        else
                        {
                            _value = Convert.ToInt32(value);
                            _changed = true;
                        }
                    }
                    else
                    {
                        // The exception carries no message or parameter name.
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        public void SetDefault()
        {
            Value = DefaultValue.ToString();
        }

        public virtual bool IsValid(object obj)
        {
            // A value that fails to parse, such as "abc" or one that overflows int, is judged
            // invalid.
            int num = -9999999;
            try
            {
                if (obj is int)
                    num = (int)obj;
                else if (obj is string)
                    num = int.Parse((string)obj);
                else
                    throw new ArgumentException(Globals.GetString("IntegerParameterBase_Exception"));
            }
            catch (Exception)
            {
                return false;
            }
            // Both bounds are inclusive: for MinValue 1 and MaxValue 10, "1" and "10" pass and
            // "11" fails.
            bool retVal = ((num >= MinValue) && (num <= MaxValue));
            return (retVal);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public virtual void FromString(string printerValue)
        {
            try
            {
                Value = printerValue;
            }
            catch
            {
                // Every exception from the setter, including one thrown by a Change handler,
                // surfaces as an ArgumentOutOfRangeException without the original.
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
            // Shows the range after the localized heading; for bounds 0 and 100, the text ends
            // with 0 - 100.
            get { return (string.Format(Globals.GetString("Page_PopupMsg_Integer") + " \n {0} - {1}.", MinValue.ToString(), MaxValue.ToString())); }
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
