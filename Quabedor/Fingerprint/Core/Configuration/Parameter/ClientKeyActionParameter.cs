/*
 * Defines a protected, writable enumerated parameter with printer strings Current and Install New
 * for values 0 and 1, defaulting to 0.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class ClientKeyActionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The index in this array is the stored value, so the order must follow enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Install New"};

		public enum enumedValueList
		{
			ClientKeyAction_UseCurrent = 0,
			ClientKeyAction_InstallNew
		}

		public ClientKeyActionParameter() : base()
		{}

		public ClientKeyActionParameter(int expression) : base(expression)
		{}

		public ClientKeyActionParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(ClientKeyActionParameter properties)
		{
			return properties.ToString();
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get
			{
				// 0 selects ClientKeyAction_UseCurrent, printed as Current.
				return 0;
			}
		}

		public override bool Protected
		{
			get
			{
				return true;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		} 				
	}
}
