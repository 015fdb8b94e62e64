namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RfidRetriesParameter
	: IntegerParameterBase
{
	public RfidRetriesParameter() : base()
	{
	}

	public RfidRetriesParameter( int expression ) : base( expression )
	{
	}

	public RfidRetriesParameter( string expression ) : base( expression )
	{
	}

	public override int DefaultValue
	{
		get
		{
			return 1;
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
			return 10;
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

	public static implicit operator string ( RfidRetriesParameter parameter )
	{
		return parameter.ToString();
	}
}
}
