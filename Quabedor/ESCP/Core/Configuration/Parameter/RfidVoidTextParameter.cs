namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Free text for the RFID void setting. The default is "VOID", and no pattern is applied.
	/// </summary>
	public class RfidVoidTextParameter : StringParameterBase
	{
		public RfidVoidTextParameter()
			: base()
		{
		}

		public RfidVoidTextParameter(string expression)
			: base(expression)
		{
		}

		public override string DefaultValue
		{
			get { return "VOID"; }
		}

		public override string ValidateExp
		{
			// An empty pattern means the text is not checked against any pattern.
			get { return ""; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(RfidVoidTextParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
