/*
 * Holds one string-valued setting whose accepted values are defined by a regular expression that
 * subclasses supply through ValidateExp; the base pattern is empty, so every string passes.
 * Assigning Value validates the text, stores it, sets the changed flag and raises Change, and
 * SetDefault and FromString both go through that same path. Descriptive data such as the
 * enumerated values, field values, positions and display names is stored as given and plays no
 * part in validation.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
    public class EnumeratedParameterBase : IParameter
    {
        // The declarations
        private string _value = "";
        private object _tag;
        private bool _enabled = true;
        private bool _changed;
        /// <summary>
        /// Re-entrancy guard: it is true while Change handlers run, so a handler that assigns Value
        /// again stores the value without raising a second event.
        /// </summary>
        private bool _eventFired;

        private string _displayName = "";
        private string _defaultValue = "";
        private string _fieldName = "";
        private string _displayFullPath = "";
        private string[] _enumeratedValues;
        private string[] _enumeratedFieldValues;
        private string _unit = "";
        private string[] _positions = null;

        public event ParameterEventHandler Change;

        public EnumeratedParameterBase()
        {
            // DefaultValue and IsValid are virtual and are called from the constructor, so a
            // subclass override runs before that subclass's own constructor body; in the base
            // class this keeps the empty string.
            if (IsValid(DefaultValue))
                _value = DefaultValue;
        }

        public EnumeratedParameterBase(string expression)
        {
            // Stores the text directly, with no validation, no changed flag and no event.
            _value = expression;
        }

        public EnumeratedParameterBase(string defaultValue, string expression, string[] enumeratedValues,
                                       string displayName, string fieldName, string[] enumeratedFieldValues, string[] positions, string displayFullPath)
        {
            _displayName = displayName;
            // Value is set through the validating setter before DefaultValue and the lists are
            // stored, so an expression the pattern rejects throws here, and any expression other
            // than the empty string leaves Changed true.
            Value = expression;
            DefaultValue = defaultValue;
            EnumeratedValues = enumeratedValues;
            _fieldName = fieldName;
            EnumeratedFieldValues = enumeratedFieldValues;
            Positions = positions;
            DisplayFullPath = displayFullPath;
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // String equality here is exact, so assigning the current text does nothing, while
                // "On" and "on" count as different values.
                if (_value.Equals(value) == false)
                {
                    if (IsValid(value))
                    {
                        if (_eventFired == false)
                        {
                            _eventFired = true;
                            _changed = true;
                            // The value is stored before OnChange so handlers read the new text;
                            // the finally block clears the guard even if a handler throws.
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
                        throw new ArgumentException(string.Format(Globals.GetString("EnumerationParameterBase_Exception_start") + " ('{0}')" + Globals.GetString("EnumerationParameterBase_Exception_End") + "{1}.", value, GetType().Name));
                    }
                }
            }
        }

        public virtual void OnChange()
        {
            if (Change != null)
                Change(this, new ParameterEventArgs(this));
        }

        public virtual bool IsValid(string expression)
        {
            if(ValidateExp.Length > 0)
            {
                // Regex.Match succeeds on a match anywhere in the text, so a subclass pattern must
                // be anchored with ^ and $ to reject extra characters.
                Match m = Regex.Match(expression, ValidateExp);
                return m.Success;
            }
            return true;
        }

        public virtual string DefaultValue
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

        public virtual string ValidateExp             //The regular expression used to validate the parameter is an enumerated parameter.
        {
            get { return @""; }
        }
        #region IParameter Members

        public virtual bool IsValid(object obj)
        {
            // Anything that is not a string, null included, is invalid.
            return (obj is string && this.IsValid((string)obj));
        }

        public override string ToString()
        {
            return Value;
        }

        public virtual void FromString(string expression)
        {
            Value = expression;
        }

        public virtual void SetDefault()
        {
            // Goes through the Value setter, so a default that the pattern rejects throws
            // ArgumentException.
            Value = DefaultValue;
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
            // No arguments are passed to Format, so the localized text appears without any
            // substitutions.
            get { return (string.Format(Globals.GetString("EnumerationParameterBase_DescriptionString"))); }
        }

        public virtual string[] EnumeratedValues
        {
            get { return _enumeratedValues; }
            set { _enumeratedValues = value; }
        }

        public virtual string[] EnumeratedFieldValues
        {
            get { return _enumeratedFieldValues; }
            set { _enumeratedFieldValues = value; }
        }

        public virtual string[] Positions
        {
            get { return _positions; }
            set { _positions = value; }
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

        #endregion
    }
}
