/*
 * Defines a three-level enumerated setting that holds no logic of its own, only data. The enum
 * type, the printer strings and the display strings reach EnumeratedParameterBase through the
 * three protected overrides. The public properties make Standard the default and mark the value as
 * neither protected nor read-only.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class RoamingWithoutRoamingOffParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            RoamingWithoutRoamingOff_Standard = 0,
            RoamingWithoutRoamingOff_MoreReluctant = 1,
            RoamingWithoutRoamingOff_VeryReluctant = 2,
        };

        /// <summary>
        /// Each array has one entry per enum member, in enum order, and the printer strings run one
        /// ahead of the enum numbers: Standard (0) sits beside "1", MoreReluctant (1) beside "2"
        /// and VeryReluctant (2) beside "3". A new member needs an entry here and in
        /// _presentationValues at the same position to keep the three aligned.
        /// </summary>
        private string[] _printerValues = {
                                              "1",
                                              "2",
                                              "3"
                                          };

        private string[] _presentationValues = {"Level 1 - Standard", "Level 2 - More Reluctant", "Level 3 - Very Reluctant"};

        public RoamingWithoutRoamingOffParameter()
            : base()
        {
        }

        public RoamingWithoutRoamingOffParameter(int expression)
            : base(expression)
        {
        }

        public RoamingWithoutRoamingOffParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            // The default is the enum number 0, not the printer string "1" that stands beside it.
            get { return (int)enumedValueList.RoamingWithoutRoamingOff_Standard; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// A null parameter throws NullReferenceException here, because ToString is called on it.
        /// </summary>
        public static implicit operator string(RoamingWithoutRoamingOffParameter parameter)
        {
            return parameter.ToString();
        }
    }


}
