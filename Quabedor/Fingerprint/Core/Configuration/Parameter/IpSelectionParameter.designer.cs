namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class IpSelectionParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		IpSelection_MANUAL = 0,
		IpSelection_DHCP = 1,
		IpSelection_BOOTP = 2,
		IpSelection_DHCPAndBOOTP = 3
	}

	private string[] _presentation;
	private string[] _printerValues = new string[]
	{
		"MANUAL",
		"DHCP",
		"BOOTP",
		"DHCP+BOOTP"
	};

	public IpSelectionParameter() : base()
	{
	}

	public IpSelectionParameter( int expression )
		: base( expression )
	{
	}

	public IpSelectionParameter( string expression )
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
				"Manual",
				"DHCP",
				"BOOTP",
				"DHCP+BOOTP"
			};
		return _presentation;
	}

	public override int DefaultValue
	{
		get
		{
			return (int) enumedValueList.IpSelection_DHCPAndBOOTP;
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

	public static implicit operator string ( IpSelectionParameter parameter )
	{
		return parameter.ToString();
	}
}
}
