using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Read-only list of the printer's installed languages, as the printer reports it.
    /// </summary>
    public class LanguagesParameter : StringParameterBase
    {

        public LanguagesParameter() : base() { }
        public LanguagesParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string DefaultValue
        {
            get
            {
                // By default the parameter holds an empty string.
                return "";
            }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        #endregion

        public static implicit operator string(LanguagesParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
