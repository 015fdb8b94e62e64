/*
 * Holds the Bluetooth device name as an editable string parameter whose length is limited by a
 * regular expression.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for BTDeviceNameParameter.
	/// </summary>
	public class BTDeviceNameParameter: StringParameterBase
	{
		public BTDeviceNameParameter():base(){}
		public BTDeviceNameParameter(string expression):base(expression){}
		
		public override string DefaultValue
		{
			get 
			{
				return "";
			}
		}

		public override string ValidateExp
		{
			// Accepts zero to 16 characters other than a newline, so a 17-character name fails.
			// The Description text states the same limit.
			get{return "^.{0,16}$";}
		}

		public override bool Protected
		{
			get{return false;}
		}
		public override bool ReadOnly
		{
			get{return false;}
		}
		public static implicit operator string(BTDeviceNameParameter parameter)
		{
			return parameter.ToString();
		}
		public override string Description
		{
			get
			{
				return "Name be less than or equal to 16 characters.";
			}
		}
	}
}
