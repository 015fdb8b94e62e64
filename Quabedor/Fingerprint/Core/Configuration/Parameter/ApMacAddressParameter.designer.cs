namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class ApMacAddressParameter
	: StringParameterBase
{
	public ApMacAddressParameter() : base()
	{
	}

	public ApMacAddressParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "00:00:00:00:00:00";
		}
	}

	public override string ValidateExp
	{
		get
		{
			return @"[\d\w]{2}:[\d\w]{2}:[\d\w]{2}:[\d\w]{2}:[\d\w]{2}:[\d\w]{2}";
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

	public static implicit operator string ( ApMacAddressParameter parameter )
	{
		return parameter.ToString();
	}
}
}
