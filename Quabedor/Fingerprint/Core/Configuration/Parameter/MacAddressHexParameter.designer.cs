namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class MacAddressHexParameter
	: StringParameterBase
{
	public MacAddressHexParameter() : base()
	{
	}

	public MacAddressHexParameter( string expression ) : base( expression )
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

	public static implicit operator string ( MacAddressHexParameter parameter )
	{
		return parameter.ToString();
	}
}
}
