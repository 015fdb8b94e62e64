namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class Ipv6AddressParameter
	: StringParameterBase
{
	public Ipv6AddressParameter() : base()
	{
	}

	public Ipv6AddressParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "";
		}
	}

	public static implicit operator string ( Ipv6AddressParameter parameter )
	{
		return parameter.ToString();
	}
}
}
