namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class SnmpAutFailureTrapParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		SnmpAutFailureTrap_DISABLE = 0,
		SnmpAutFailureTrap_ENABLE = 1
	}

	private string[] _printerValues = new string[]
	{
		"DISABLE",
		"ENABLE"
	};

	public SnmpAutFailureTrapParameter() : base()
	{
	}

	public SnmpAutFailureTrapParameter( int expression )
		: base( expression )
	{
	}

	public SnmpAutFailureTrapParameter( string expression )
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

	public static implicit operator string ( SnmpAutFailureTrapParameter parameter )
	{
		return parameter.ToString();
	}
}
}
