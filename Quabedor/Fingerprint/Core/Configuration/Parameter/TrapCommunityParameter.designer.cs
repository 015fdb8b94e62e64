namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class TrapCommunityParameter
	: StringParameterBase
{
	public TrapCommunityParameter() : base()
	{
	}

	public TrapCommunityParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "";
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

	public static implicit operator string ( TrapCommunityParameter parameter )
	{
		return parameter.ToString();
	}
}
}
