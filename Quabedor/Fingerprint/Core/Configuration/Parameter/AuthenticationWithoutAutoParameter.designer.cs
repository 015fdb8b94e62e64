namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class AuthenticationWithoutAutoParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		SHARED = 0,
		OPEN = 1
	}

	private string[] _printerValues = new string[]
	{
		"SHARED",
		"OPEN"
	};

	public AuthenticationWithoutAutoParameter() : base()
	{
	}

	public AuthenticationWithoutAutoParameter( int expression ) : base( expression )
	{
	}

	public AuthenticationWithoutAutoParameter( string expression ) : base( expression )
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

	public override int DefaultValue
	{
		get
		{
			return 0;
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

	public static implicit operator string ( AuthenticationWithoutAutoParameter parameter )
	{
		return parameter.ToString();
	}
}
}
