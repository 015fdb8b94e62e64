namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Number of RFID retries, from 0 to 10 inclusive, with 1 as the default.
	/// </summary>
	public class RfidRetriesParameter : IntegerParameterBase
	{

		public RfidRetriesParameter()
		{
		}

		public RfidRetriesParameter(int expression)
			: base(expression)
		{
		}

		public RfidRetriesParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get { return 1; }
		}

		public override int MinValue
		{
			// A value of 0 is allowed here.
			get { return 0; }
		}

		public override int MaxValue
		{
			get { return 10; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(RfidRetriesParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
