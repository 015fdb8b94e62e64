/*
 * Holds the Bluetooth device address as a string parameter that callers may read but not edit.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for BTDeviceAddressParameter.
	/// </summary>
	public class BTDeviceAddressParameter: StringParameterBase
	{
		public BTDeviceAddressParameter():base(){}
		public BTDeviceAddressParameter(string expression):base(expression){}
		
		public override string DefaultValue
		{
			get 
			{
				return "";
			}
		}
		public override string ValidateExp
		{
			get{return "";}
		}

		public override bool Protected
		{
			get{return false;}
		}
		public override bool ReadOnly
		{
			// ReadOnly is true here, unlike the device name, which is editable.
			get{return true;}
		}
		public static implicit operator string(BTDeviceAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
