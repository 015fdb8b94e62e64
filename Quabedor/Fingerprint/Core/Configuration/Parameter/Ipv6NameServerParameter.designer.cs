namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class Ipv6NameServerParameter
	: StringParameterBase
{
	public Ipv6NameServerParameter() : base()
	{
	}

	public Ipv6NameServerParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "";
		}
	}

	public static implicit operator string ( Ipv6NameServerParameter parameter )
	{
		return parameter.ToString();
	}
}
}
