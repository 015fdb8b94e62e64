/*
 * Maps the serial baud rate onto ten enumerated choices. Index n is written as _printerValues[n];
 * for example, Baudrate_9600 is 5 and prints as "9600".
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for BaudrateParameter.
	/// </summary>
	public class BaudrateParameter: EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			Baudrate_300 = 0,
			Baudrate_600 = 1,
			Baudrate_1200 = 2,
			Baudrate_2400 = 3,
			Baudrate_4800 = 4,
			Baudrate_9600 = 5,
			Baudrate_19200 = 6,
			Baudrate_38400 = 7,
			Baudrate_57600 = 8,
			Baudrate_115200 = 9,
		}

		private string[] _printerValues = new String[]{
														  "300",
														  "600",
														  "1200",
														  "2400",
														  "4800",
														  "9600",
														  "19200",
														  "38400",
														  "57600",
														  "115200",
													  };
		/// <summary>
		/// Set before the base constructor runs, because C# runs field initializers first, so
		/// DefaultValue is already 5 (9600) during base construction.
		/// </summary>
		private int defaultValue = 5;

		protected override Type GetEnumType(){ return typeof(enumedValueList); }
		protected override string[] GetPrinterValueArray(){ return _printerValues; }


		public BaudrateParameter():base(){}
		public BaudrateParameter(int expression):base(expression){}
		public BaudrateParameter(string expression):base(expression){}

		/// <summary>
		/// Unlike the fixed defaults of the other enumerated parameters shown, this one has a
		/// setter, so the default can be changed per instance.
		/// </summary>
		public override int DefaultValue{
			get
			{
				return defaultValue;
			}
			set
			{
				defaultValue = value;
			}
		}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(BaudrateParameter parameter){return parameter.ToString();}
	}
}
