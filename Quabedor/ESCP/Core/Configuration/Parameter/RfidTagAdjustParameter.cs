namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Signed RFID tag adjustment, from -10000 to 10000 inclusive. The default of 0 sits in the
	/// middle of the range.
	/// </summary>
	public class RfidTagAdjustParameter : IntegerParameterBase
	{

		public RfidTagAdjustParameter()
		{
		}

		public RfidTagAdjustParameter(int expression)
			: base(expression)
		{
		}

		public RfidTagAdjustParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get { return 0; }
		}

		public override int MinValue
		{
			// Negative values are allowed, so the range is symmetric around zero.
			get { return -10000; }
		}

		public override int MaxValue
		{
			get { return 10000; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(RfidTagAdjustParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
