/*
 * A two-state enumerated parameter. GetEnumType hands EnumeratedParameterBase the enum, and
 * GetPrinterValueArray hands it the matching printer strings; the remaining overrides fix the
 * default and report the parameter as neither protected nor read-only.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class HpJetAdminParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			HpJetAdmin_Off,
			HpJetAdmin_On
		}

		/// <summary>
		/// The strings are kept in the same order as enumedValueList, so "OFF" shares position 0
		/// with HpJetAdmin_Off and "ON" shares position 1 with HpJetAdmin_On.
		/// </summary>
		private string[] _printerValues =
			{
			"OFF",
			"ON"
			};

		public HpJetAdminParameter()
		{
		}

		public HpJetAdminParameter(int expression) :base(expression)
		{
		}

		public HpJetAdminParameter(string expression) :base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

        /// <summary>
        /// 0 is the underlying value of HpJetAdmin_Off, the first enum member.
        /// </summary>
        public override int DefaultValue
        {
            get
            {
                return 0;
            }
        }

		public override bool Protected
		{
			get
			{
				return false;
			}
		}
		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}	

		public static implicit operator string (HpJetAdminParameter parameter)
		{
			return parameter.ToString();
		}
	} //HpJetAdminParameter
}
