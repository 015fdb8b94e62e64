// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PaperTypeParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Printer codes TTR and DT are shown through a title-cased presentation list built once.
    /// </summary>
    public class PaperTypeParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { TTR, DT };
        private string[] _printerValues = { "TTR", "DT" };
        private string[] _presentationValues = { "TRANSFER", "DIRECT THERMAL" };
        private string[] _presentation;
        #endregion
        #region methods
        public PaperTypeParameter() { }
        public PaperTypeParameter(int expression) : base(expression) { }
        public PaperTypeParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator PaperTypeParameter(enumedValueList enumValue)
        {
            return new PaperTypeParameter((int)enumValue);
        }

        public static implicit operator PaperTypeParameter(string enumValueName)
        {
            return new PaperTypeParameter(enumValueName);
        }

        public static implicit operator string(PaperTypeParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 1, which is "DT".
            get { return (int)enumedValueList.DT; }
        }
        #endregion
        protected override string[] GetPresentationValueArray()
        {
            // Built on first use and then cached for later calls.
            if (this._presentation == null)
            {
                ArrayList list = new ArrayList();
                string retVal;
                foreach (string value in _presentationValues)
                {
                    // Only entries with no digits are re-cased; any entry with a digit passes
                    // through unchanged.
                    if (Regex.IsMatch(value, "^[^0-9]+$"))
                    {
                        // Words of two or more word or parenthesis characters are re-cased, e.g.
                        // "DIRECT THERMAL" becomes "Direct Thermal".
                        retVal = Regex.Replace(value, "[\\w\\(\\)]{2,}", new MatchEvaluator(this.CapText));
                        list.Add(retVal);
                    }
                    else
                    {
                        list.Add(value);
                    }
                }
                this._presentation = (string[])list.ToArray(typeof(string));
            }
            return this._presentation;
        }

        private string CapText(Match m)
        {
            string x = m.ToString();
            // A leading letter is capitalized and the rest lowercased; otherwise the whole match
            // is lowercased.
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
            return this._printerValues;
        }
    }
}
