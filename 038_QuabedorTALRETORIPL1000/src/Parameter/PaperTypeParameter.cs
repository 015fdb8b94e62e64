/*
 * Models the paper-type setting as an enumerated parameter with two members, TTR and DT, and DT is
 * the default. The enum, the printer strings and the presentation strings share one order, so
 * index 0 pairs TTR with "TRANSFER" and index 1 pairs DT with "DIRECT THERMAL". The presentation
 * strings are recased once per instance and then cached. Implicit conversions let callers assign
 * an enum member or a string directly and read the value back as a string.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class PaperTypeParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList 
        {
            TTR = 0,
            DT = 1
        }

        private string[] _printerValues = new string[] {"TTR", "DT"};
        private string[] _presentationValues = new string[] {"TRANSFER", "DIRECT THERMAL"};

        private string[] _presentation = null;

        public PaperTypeParameter()
            : base()
        {
        }

        public PaperTypeParameter(int expression)
            : base(expression)
        {
        }

        public PaperTypeParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.DT; }
        }

        protected override string[] GetPresentationValueArray()
        {
            // The array is built on the first call and kept in _presentation, so later calls
            // return the same array without running the regexes again.
            if (this._presentation == null)
            {
                System.Collections.ArrayList m = new System.Collections.ArrayList();
                string capped;
                foreach (string item in _presentationValues)
                {
                    if (Regex.IsMatch(item, "^[^0-9]+$")) // if string contains no digits
                    {
                        // Each run of two or more word characters or parentheses goes through
                        // CapText, so "DIRECT THERMAL" becomes "Direct Thermal"; single characters
                        // and spaces stay as they are.
                        capped = Regex.Replace(item, @"[\w\(\)]{2,}", new MatchEvaluator(CapText));
                        m.Add(capped);
                    }
                    else
                    {
                        m.Add(item);
                    }
                }
                _presentation = (string[])m.ToArray(typeof(string));
            }
            return _presentation;
        }

        private string CapText(Match m)
        {
            string x = m.ToString();
            // If a run starts with a letter, only that letter stays upper case: "TRANSFER" gives
            // "Transfer". A run that starts with a digit, underscore or parenthesis is lowered
            // completely.
            if (Char.IsLetter(x[0]))
            {
                return Char.ToUpper(x[0]) + x.Substring(1, x.Length - 1).ToLower();
            }
            else
            {
                return x.ToLower();
            }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator PaperTypeParameter(enumedValueList enumValue)
        {
            return new PaperTypeParameter((int)enumValue);
        }

        public static implicit operator PaperTypeParameter(string enumValueName)
        {
            return new PaperTypeParameter(enumValueName);
        }

        /// <summary>
        /// This calls ToString on the instance, so converting a null parameter throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(PaperTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
