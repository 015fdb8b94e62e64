namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RfidFieldStrengthParameter
	: IntegerParameterBase
{
	public RfidFieldStrengthParameter() : base()
	{
	}

	public RfidFieldStrengthParameter( int expression ) : base( expression )
	{
	}

	public RfidFieldStrengthParameter( string expression ) : base( expression )
	{
	}

	public override int DefaultValue
	{
		get
		{
			return 72;
		}
	}

	public override int MinValue
	{
		get
		{
			return 0;
		}
	}

	public override int MaxValue
	{
		get
		{
			return 100;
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

	public static implicit operator string ( RfidFieldStrengthParameter parameter )
	{
		return parameter.ToString();
	}
}
}
