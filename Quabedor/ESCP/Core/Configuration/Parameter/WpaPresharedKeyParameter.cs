/*
 * Defines a protected, writable key setting with an empty default. It gives StringParameterBase a
 * validation pattern and a description that explains the length and hex rules to the user.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class WpaPresharedKeyParameter : StringParameterBase
    {
        public WpaPresharedKeyParameter()
            : base()
        { 
        }

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public WpaPresharedKeyParameter(string expression)
            : base(expression)
        {
        }

        public override string DefaultValue
        {
            // The empty default is accepted by the ^.{0}$ alternative of ValidateExp.
            get { return ""; }
        }

        public override string ValidateExp
        {
            // Each alternative is anchored, so the whole value must fit one of them. A 7-character
            // string fails all three. A 64-character string containing any non-hex character also
            // fails: it is too long for the 8-to-63 branch and is not all hex.
            get
            {
                // Accepts empty, any 8 to 63 characters, or exactly 64 hex digits.
                return @"^.{8,63}$|^.{0}$|^[0-9a-fA-F]{64}$";
            }
        }

        public override bool Protected
        {
            // Flagged as protected, as WepParameter is.
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WpaPresharedKeyParameter parameter)
        {
            return parameter.ToString();
        }

        public override String Description
        {
            get
            {
                return "Preshared key must be at least 8 characters and at most 64 characters. If the key is 64 characters it must be hex string using characters 0-9, a-f or " +
                    "A-F.";
            }
        }
    }
}
