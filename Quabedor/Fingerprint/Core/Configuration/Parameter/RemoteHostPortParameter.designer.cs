namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RemoteHostPortParameter
	: StringParameterBase
{
	public RemoteHostPortParameter() : base()
	{
	}

	public RemoteHostPortParameter( string expression ) : base( expression )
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

	public static implicit operator string ( RemoteHostPortParameter parameter )
	{
		return parameter.ToString();
	}
}
}
