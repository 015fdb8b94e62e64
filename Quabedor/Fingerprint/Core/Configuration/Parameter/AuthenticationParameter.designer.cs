namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class AuthenticationParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		SHARED = 0,
		OPEN = 1,
		AUTO = 2
	}

	private string[] _printerValues = new string[]
	{
		"SHARED",
		"OPEN",
		"AUTO"
	};

	private string[] _presentationValues = new string[]
	{
		"SHARED",
		"OPEN",
		"AUTO"
	};

	public AuthenticationParameter() : base()
	{
	}

	public AuthenticationParameter( int expression ) : base( expression )
	{
	}

	public AuthenticationParameter( string expression ) : base( expression )
	{
	}

	protected override System.Type GetEnumType()
	{
		return typeof( enumedValueList );
	}

	protected override string[] GetPrinterValueArray()
	{
		return _printerValues;
	}

	protected override string[] GetPresentationValueArray()
	{
		return _presentationValues;
	}

	public override int DefaultValue
	{
		get
		{
			return 2;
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

	public static implicit operator string ( AuthenticationParameter parameter )
	{
		return parameter.ToString();
	}
}
}
