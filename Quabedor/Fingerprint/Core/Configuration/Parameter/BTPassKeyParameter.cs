/*
 * Holds the Bluetooth pass key as a string parameter of at most 16 characters that is flagged
 * Protected.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class BTPassKeyParameter: StringParameterBase
	{
		public BTPassKeyParameter():base(){}
		public BTPassKeyParameter(string expression):base(expression){}
		
		public override string DefaultValue
		{
			get 
			{
				return "1234";
			}
		}
		public override string ValidateExp
		{
			get{return "^.{0,16}$";}
		}

		public override bool Protected
		{
			// This is the only Bluetooth parameter here whose Protected value is true.
			get{return true;}
		}
		public override bool ReadOnly
		{
			get{return false;}
		}
		public static implicit operator string(BTPassKeyParameter parameter)
		{
			return parameter.ToString();
		}
		public override string Description
		{
			get
			{
				return "Passcode be less than 16 characters.";
			}
		}
	}
}
