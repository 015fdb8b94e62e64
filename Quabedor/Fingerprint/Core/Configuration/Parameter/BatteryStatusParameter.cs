/*
 * Defines three battery readings (charging status, status and voltage) as string parameters with
 * identical settings. Each has ReadOnly true and Protected false, shares the same default and
 * pattern, and converts implicitly to its text. They differ only in type, which is what lets other
 * code tell the three readings apart.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	#region Battery Charging Status
	public class BatteryChargingStatusParameter: StringParameterBase
	{
		public BatteryChargingStatusParameter():base(){}
		public BatteryChargingStatusParameter(string expression):base(expression){}
		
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
			// ReadOnly is true for all three types, so callers can view these values but not edit
			// them.
			get{return true;}
		}
		public static implicit operator string(BatteryChargingStatusParameter parameter)
		{
			return parameter.ToString();
		}
	}
	#endregion

	#region Battery Status
	public class BatteryStatusParameter: StringParameterBase
	{
		public BatteryStatusParameter():base(){}
		public BatteryStatusParameter(string expression):base(expression){}
		
		/// <summary>
		/// The default and the pattern are the same as those of the charging-status type above.
		/// </summary>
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
			get{return true;}
		}
		public static implicit operator string(BatteryStatusParameter parameter)
		{
			return parameter.ToString();
		}
	}
	#endregion

	#region Battery Voltage
	public class BatteryVoltageParameter: StringParameterBase
	{
		public BatteryVoltageParameter():base(){}
		public BatteryVoltageParameter(string expression):base(expression){}
		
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
			// Same flags as the other two battery types: read-only and not protected.
			get{return true;}
		}
		public static implicit operator string(BatteryVoltageParameter parameter)
		{
			return parameter.ToString();
		}
	}
	#endregion
}
