/*
 * Defines the wireless roaming setting as an enumerated parameter with three levels. Each enum
 * value is paired with the text sent to the printer and a label for display. The base class reads
 * the enum type and both arrays through the overridden methods. The parameter defaults to the
 * first level, is neither protected nor read-only, and converts implicitly to its string form.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class RoamingParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.EnumeratedParameterBase
	{
        #region Constructors

        public RoamingParameter()
        {
        }

        public RoamingParameter(int expression)
            : base(expression)
        {
        }

        public RoamingParameter(string expression)
            : base(expression)
        {
        }

        #endregion

        #region Overridden methods

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Kept in the same order and length as enumedValueList, so position 0 pairs
        /// Roaming_Standard with printer text "1" and "Level 1 - Standard". The printer digits
        /// therefore run one above the enum values, and a new level needs an entry in all three
        /// places.
        /// </summary>
        private string[] _printerValues = new string[] { "1", "2", "3" };
        private string[] _presentationValues = new string[] { "Level 1 - Standard", "Level 2 - More Reluctant", "Level 3 - Very Reluctant" };

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        #endregion
        #region Properties

        /// <summary> 
        /// Returns the default value of this parameter. </summary>
        public override int DefaultValue
        {
            get
            {
                // 0 is Roaming_Standard, which pairs with printer text "1".
                return 0;
            }
        }

        /// <summary> 
        /// Indicates if this parameter is protected. </summary>
        public override bool Protected
        {
            get
            {
                return false;
            }
        }

        /// <summary> 
        /// Indicates if this parameter is read-only. </summary>
		public override bool ReadOnly
		{
			get
			{
				return false;
			}
        }

        #endregion
        #region Implicit converters

        /// <summary>
        /// A null parameter throws NullReferenceException here, because ToString is called on it
        /// directly.
        /// </summary>
        public static implicit operator String(RoamingParameter parameter)
        {
            return parameter.ToString();
        }

        #endregion

        public enum enumedValueList
        {
            Roaming_Standard = 0,
            Roaming_MoreReluctant = 1,
            Roaming_VeryReluctant = 2
        };
    }
}
