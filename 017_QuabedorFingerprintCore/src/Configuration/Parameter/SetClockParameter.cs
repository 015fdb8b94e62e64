/*
 * Keeps the SetClock switch as a two-state enumerated parameter. The enum supplies the values and
 * the array supplies the printer text, and EnumeratedParameterBase receives both through the
 * overrides.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class SetClockParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			SetClock_OFF = 0,
			SetClock_ON = 1			
		}

		public SetClockParameter() : base() { }
		public SetClockParameter(int expression) : base(expression) { }
		public SetClockParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// The index matches the enum value: 0 is SetClock_OFF, shown as "OFF", and 1 is
        /// SetClock_ON, shown as "ON".
        /// </summary>
        private string[] _printerValues = { "OFF", "ON" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// Defaults to 0, the OFF member.
		/// </summary>
		public override int DefaultValue{get{return 0;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(SetClockParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
