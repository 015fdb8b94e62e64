namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RemoteHostNameParameter
	: StringParameterBase
{
	public RemoteHostNameParameter() : base()
	{
	}

	public RemoteHostNameParameter( string expression ) : base( expression )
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
			return true;
		}
	}

	public static implicit operator string ( RemoteHostNameParameter parameter )
	{
		return parameter.ToString();
	}
}
}
