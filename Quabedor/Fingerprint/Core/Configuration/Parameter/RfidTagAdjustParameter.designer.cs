namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RfidTagAdjustParameter
	: IntegerParameterBase
{
	public RfidTagAdjustParameter() : base()
	{
	}

	public RfidTagAdjustParameter( int expression ) : base( expression )
	{
	}

	public RfidTagAdjustParameter( string expression ) : base( expression )
	{
	}

	public override int DefaultValue
	{
		get
		{
			return 0;
		}
	}

	public override int MinValue
	{
		get
		{
			return -10000;
		}
	}

	public override int MaxValue
	{
		get
		{
			return 10000;
		}
	}

	public override bool Protected
	{
		get
		{
			return false;
		}
	}

	public override bool ReadOnly
	{
		get
		{
			return false;
		}
	}

	public static implicit operator string ( RfidTagAdjustParameter parameter )
	{
		return parameter.ToString();
	}
}
}
