/*
 * Declares the mail alert settings: sender and recipient addresses checked against a pattern, a
 * mail server address, a port with bounds, and a two-value dhcp or manual enumeration. Each class
 * overrides members of StringBaseParameter, IntegerBaseParameter or EnumeratedBaseParameter, and
 * most add implicit conversions to string.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;
 
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Summary description for MailFromAddressParameter.
	/// </summary>
	public class MailFromAddressParameter: StringBaseParameter
	{
		public MailFromAddressParameter() : base() {}
		public MailFromAddressParameter(string expression) : base(expression) {}
		public override string DefaultValue
		{
			get {return "";}
		}
		public override string Description
		{
			// String.Format with no arguments returns the text unchanged.
			get {return String.Format("This Parameter requires a string value of format 'a@b.c'.");}
		}
		public override string ValidateExp
		{
			get {return @"\w+@\w+\.\w+|^$";}
		}
		public override Boolean Protected { get { return false; } }
		public override bool ReadOnly { get { return false; } }
		
		public static implicit operator String(MailFromAddressParameter parameter)
		{
		    return parameter.ToString();
		}
	}

	#region MailPortParameter
 
	/// <summary>
	/// Summary description for MailPortParameter.
	/// </summary>
	public class MailPortParameter : IntegerBaseParameter
	{
		public MailPortParameter() : base() {}
		public MailPortParameter(int expression) : base(expression) {}
		public MailPortParameter(string expression) : base(expression) {}
		public override int DefaultValue
		{
			// The default is 25, the standard SMTP port. MinValue and MaxValue report 0 and 9999.
			get {return 25;}
		}
		public override int MinValue
		{
			get {return 0;}
		}
		public override int MaxValue
		{
			get {return 9999;}
		}
	}
	#endregion
 
	/// <summary>
	/// Summary description for MailServerParameter.
	/// </summary>
	public class MailServerParameter : StringBaseParameter
	{
		public MailServerParameter()
			: base()
		{
		}
		/// <summary>
		/// The argument is named ipAddress but goes to the base unchanged, and this class overrides
		/// no ValidateExp.
		/// </summary>
		public MailServerParameter(string ipAddress)
			: base(ipAddress)
		{
		}
		public static implicit operator String(MailServerParameter Value)
		{
			return Value.ToString();
		}

		public override string DefaultValue
		{
			get { return "0.0.0.0"; }
		}
	}

	#region MailSettingsinputParameter
 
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
 
		/// <summary>
		/// dhcp is 0 and is the default, and manual is 1. _printerValues keeps the same order and
		/// spelling.
		/// </summary>
		public enum enumedValueList {	dhcp,	manual}
		public override int DefaultValue
		{
			get {return (int)enumedValueList.dhcp;}
		}
 		private string[] _printerValues = { "dhcp", "manual" };
 		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		/// <summary>
		/// For example, enumedValueList.manual converts to new MailSettingsinputParameter(1).
		/// </summary>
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
	#endregion

	/// <summary>
	/// Summary description for MailToAddressParameter.
	/// </summary>
	public class MailToAddressParameter: StringBaseParameter
	{
		public MailToAddressParameter() : base() {}
		public MailToAddressParameter(string expression) : base(expression) {}
		public override string DefaultValue
		{
			get {return "";}
		}
		public override string Description
		{
			get {return String.Format("This Parameter requires a string value of format 'a@b.c'.");}
		}
		/// <summary>
		/// This is the same pattern as MailFromAddressParameter, so the same inputs pass and fail.
		/// </summary>
		public override string ValidateExp
		{
			get {return @"\w+@\w+\.\w+|^$";}
		}
		public override Boolean Protected { get { return false; } }
		public override bool ReadOnly { get { return false; } }
		
		public static implicit operator String(MailToAddressParameter parameter)
		{
		    return parameter.ToString();
		}
	}
}
