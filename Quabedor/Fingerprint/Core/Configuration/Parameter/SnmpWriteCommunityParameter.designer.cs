namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class SnmpWriteCommunityParameter
	: StringParameterBase
{
	public SnmpWriteCommunityParameter() : base()
	{
	}

	public SnmpWriteCommunityParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "private";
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

	public static implicit operator string ( SnmpWriteCommunityParameter parameter )
	{
		return parameter.ToString();
	}
}
}
