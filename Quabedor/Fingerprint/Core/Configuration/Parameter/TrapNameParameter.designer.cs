namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class TrapNameParameter
	: StringParameterBase
{
	public TrapNameParameter() : base()
	{
	}

	public TrapNameParameter( string expression ) : base( expression )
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

	public static implicit operator string ( TrapNameParameter parameter )
	{
		return parameter.ToString();
	}
}
}
