/*
 * Base for numeric settings held as a double and kept within MinValue to MaxValue. After
 * construction, every change goes through the Value setter: it rejects out-of-range numbers with
 * ArgumentOutOfRangeException, marks Changed and raises Change once, even if a handler sets Value
 * again. FromString parses invariant-culture text into that setter, and SetDefault passes
 * DefaultValue to it. The limits are virtual properties with backing fields, so a subclass can
 * override them or assign them after base construction, as LowPowerParameter does.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public abstract class DoubleParameterBase : IParameter
    {
        private double _value;
        private object _tag;
        private bool _enabled;
        private bool _changed;
        /// <summary>
        /// True only while OnChange runs from the Value setter. It stops a handler's own Value
        /// assignment from raising Change again.
        /// </summary>
        private bool _eventFired;
        private ParameterEventHandler _changeHandler;

        /// <summary>
        /// These fields start at 0, so until a subclass sets them the only valid number is 0.
        /// </summary>
        private double defaultValue;
        private double minValue;
        private double maxValue;

        private bool _protected;
        private bool _readOnly;



        /// <summary>
        /// A derived class that overrides DefaultValue, MinValue and MaxValue gets its default here;
        /// one that sets them in its own constructor still has 0 for all three, so this only
        /// assigns 0, and that class sets its real limits afterwards.
        /// </summary>
        public DoubleParameterBase()
        {
            // Writes the field directly, so neither Change nor Changed is triggered. An
            // out-of-range default leaves the value at 0.
            if (IsValid(DefaultValue))
            {
                _value = DefaultValue;
            }

        }

        public DoubleParameterBase(double expression)
        {
            // Goes through the setter, so any number other than 0 sets Changed, and a number
            // outside the limits in effect at this point throws.
            Value = expression;
        }

        public DoubleParameterBase(string expression)
        {
            FromString(expression);
        }

        #region IParameter Members

        public event ParameterEventHandler Change
        {
            // Synchronized on an instance accessor locks the instance, so concurrent subscribe and
            // unsubscribe calls do not lose each other's delegates.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _changeHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _changeHandler -= value;
            }
        }

        public virtual void OnChange()
        {
            // Copying to a local first means that a handler removed on another thread between the
            // check and the call cannot leave a null delegate to invoke.
            ParameterEventHandler handler = _changeHandler;
            if (handler != null)
            {
                handler(this, new ParameterEventArgs(this));
            }
        }

        public virtual double DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public virtual double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        public virtual double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }


        public double Value
        {
            get { return _value; }
            set
            {
                // An equal number returns at once, with no range check, no event and no change to
                // Changed.
                if (!_value.Equals(value)) // if the value changed
                {
                    if (IsValid(value))
                    {
                        if (!_eventFired)
                        {
                            // The flag, Changed and the new number are set before OnChange, so
                            // handlers read the updated Value. The finally block clears the flag
                            // even if a handler throws, but the number stays changed.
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
                            // Nested set from inside a handler: the number and Changed are
                            // updated, but no second Change is raised.
                            _value = value;
                            _changed = true;
                        }
                    }
                    else
                    {
                        throw new System.ArgumentOutOfRangeException();
                    }
                }
            }
        }

        public void SetDefault()
        {
            Value = DefaultValue;
        }

        public virtual bool IsValid(object obj)
        {
            // Starting at Double.MinValue means that a failed parse or a wrong argument type fails
            // the range test unless MinValue is Double.MinValue. The empty catch swallows those
            // exceptions, including the ArgumentException below. For example, abc against 0–16.8
            // returns false.
            double number = Double.MinValue;
            try
            {
                if (obj is double) number = (double)obj;
                else if (obj is string) number = Double.Parse((string)obj, System.Globalization.CultureInfo.InvariantCulture);
                else
                {
                    throw new ArgumentException("Argument must be of string or double type.");
                }
            }
            catch (Exception)
            {
            }
            return (number >= MinValue && number <= MaxValue);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public virtual void FromString(string printerValue)
        {
            try
            {
                // Printer values use a dot decimal separator, so parsing ignores the machine
                // culture.
                Value = Double.Parse(printerValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                // Parse errors, out-of-range numbers, a null string and any exception from a
                // Change handler all surface as ArgumentOutOfRangeException.
                throw new System.ArgumentOutOfRangeException();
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
                return (_protected);
            }
            set
            {
                _protected = value;
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return (_readOnly);
            }
            set
            {
                _readOnly = value;
            }
        }

        public virtual string Description
        {
            get
            {
                return (System.String.Format("This Parameter requires a value\n {0} - {1}.", MinValue.ToString(), MaxValue.ToString()));
            }
        }
        #endregion

    }
}
