namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class AdHocParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		Adhoc_OFF = 0,
		Adhoc_ON = 1
	}

	private string[] _printerValues = new string[]
	{
		"INFRA",
		"ADHOC"
	};

	public AdHocParameter() : base()
	{
	}

	public AdHocParameter( int expression )
		: base( expression )
	{
	}

	public AdHocParameter( string expression )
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

	public static implicit operator string ( AdHocParameter parameter )
	{
		return parameter.ToString();
	}
}
}
