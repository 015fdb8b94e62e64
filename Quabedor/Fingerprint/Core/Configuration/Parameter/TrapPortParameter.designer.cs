namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class TrapPortParameter
	: IntegerParameterBase
{
	public TrapPortParameter() : base()
	{
	}

	public TrapPortParameter( int expression ) : base( expression )
	{
	}

	public TrapPortParameter( string expression ) : base( expression )
	{
	}

	public override int DefaultValue
	{
		get
		{
			return 162;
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
			return 65535;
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

	public static implicit operator string ( TrapPortParameter parameter )
	{
		return parameter.ToString();
	}
}
}
