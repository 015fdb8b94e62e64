namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class Ipv6SelectionParameter
	: EnumeratedParameterBase
{
	private string[] _presentation;
	public enum enumedValueList
	{
		AUTO = 0,
		AUTOPlusDHCP = 1,
		DHCP = 2,
		MANUAL = 3
	}

	private string[] _printerValues = new string[]
	{
		"AUTO",
		"AUTO+DHCP",
		"DHCP",
		"MANUAL"
	};

	public Ipv6SelectionParameter() : base()
	{
	}

	public Ipv6SelectionParameter( int expression )
		: base( expression )
	{
	}

	public Ipv6SelectionParameter( string expression )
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
	protected override string[] GetPresentationValueArray()
	{
		if ( _presentation == null )
			_presentation = new string[]
			{
				"Auto",
				"Auto+DHCP",
				"DHCP",
				"Manual"
			};
		return _presentation;
	}

	public override int DefaultValue
	{
		get
		{
			return (int) enumedValueList.AUTO;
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

	public static implicit operator string ( Ipv6SelectionParameter parameter )
	{
		return parameter.ToString();
	}
}
}
