// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MailAlertsParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for MailSettingsinputParameter.
	/// </summary>
	public class MailSettingsinputParameter : EnumeratedBaseParameter
	{
		public MailSettingsinputParameter() : base() {}
		public MailSettingsinputParameter(int expression) : base(expression) {}
		public MailSettingsinputParameter(string expression) : base(expression) {}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
 
		public enum enumedValueList {	dhcp,	manual}
		public override int DefaultValue
		{
			get {return (int)enumedValueList.dhcp;}
		}
 		/// <summary>
 		/// dhcp is index 0 and manual is index 1, matching the enum order.
 		/// </summary>
 		private string[] _printerValues = { "dhcp", "manual" };
 		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public static implicit operator MailSettingsinputParameter(enumedValueList enumValue)
		{
		    return new MailSettingsinputParameter((int)enumValue);
		}
		public static implicit operator MailSettingsinputParameter(string enumValueName)
		{
		    return new MailSettingsinputParameter(enumValueName);
		}
		public static implicit operator String(MailSettingsinputParameter parameter)
		{
		    return parameter.ToString();
		}
	}
}
