namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{

public class Region2Parameter
	: StringParameterBase
{
	public Region2Parameter() : base()
	{
	}

	public Region2Parameter( string expression ) : base( expression )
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

	public static implicit operator string ( Region2Parameter parameter )
	{
		return parameter.ToString();
	}
}
}
