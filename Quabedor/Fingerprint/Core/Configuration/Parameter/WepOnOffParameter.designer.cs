namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class WepOnOffParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		WEP_OFF = 0,
		WEP_ON = 1
	}

	private string[] _printerValues = new string[]
	{
		"OFF",
		"ON"
	};

	public WepOnOffParameter() : base()
	{
	}

	public WepOnOffParameter( int expression )
		: base( expression )
	{
	}

	public WepOnOffParameter( string expression )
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

	public static implicit operator string ( WepOnOffParameter parameter )
	{
		return parameter.ToString();
	}
}
}
