namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class RfidVoidTextParameter
	: StringParameterBase
{
	public RfidVoidTextParameter() : base()
	{
	}

	public RfidVoidTextParameter( string expression ) : base( expression )
	{
	}

	public override string DefaultValue
	{
		get
		{
			return "VOID";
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

	public static implicit operator string ( RfidVoidTextParameter parameter )
	{
		return parameter.ToString();
	}
}
}
