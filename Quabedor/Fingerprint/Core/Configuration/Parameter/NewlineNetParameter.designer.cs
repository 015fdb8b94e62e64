namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class NewlineNetParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		NewlineNet_CRLF = 0,
		NewlineNet_CR = 1,
		NewlineNet_LF = 2
	}

	private string[] _printerValues = new string[]
	{
		"CR/LF",
		"CR",
		"LF"
	};

	public NewlineNetParameter() : base()
	{
	}

	public NewlineNetParameter( int expression )
		: base( expression )
	{
	}

	public NewlineNetParameter( string expression )
		: base( expression )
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

	public static implicit operator string ( NewlineNetParameter parameter )
	{
		return parameter.ToString();
	}
}
}
