namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class RfidEnableParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		RfidActivate_OFF = 0,
		RfidActivate_ON = 1
	}

	private string[] _printerValues = new string[]
	{
		"OFF",
		"ON"
	};

	public RfidEnableParameter() : base()
	{
	}

	public RfidEnableParameter( int expression ) : base( expression )
	{
	}

	public RfidEnableParameter( string expression ) : base( expression )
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
			return 1;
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

	public override void FromString( string printerValue )
	{
		if ( printerValue.Equals( "ENABLE" ) )
		{
			printerValue = "ON";
		}
		else if ( printerValue.Equals( "DISABLE" ) )
		{
			printerValue = "OFF";
		}

		base.FromString( printerValue );
	}

	public static implicit operator string ( RfidEnableParameter parameter )
	{
		return parameter.ToString();
	}

}
}
