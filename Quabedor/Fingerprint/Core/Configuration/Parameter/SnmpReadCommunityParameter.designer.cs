namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class SnmpReadCommunityParameter
	: StringParameterBase
{
	public SnmpReadCommunityParameter() : base()
	{
	}

	public SnmpReadCommunityParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "public";
		}
	}

	public override string ValidateExp
	{
		get
		{
			return @"";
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

	public static implicit operator string ( SnmpReadCommunityParameter parameter )
	{
		return parameter.ToString();
	}
}
}
