namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class WpaWpa2MixedParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		WpaWpa2Mixed_OFF = 0,
		WpaWpa2Mixed_ON = 1
	}

	private string[] _printerValues = new string[]
	{
		"OFF",
		"ON"
	};

	public WpaWpa2MixedParameter() : base()
	{
	}

	public WpaWpa2MixedParameter( int expression )
		: base( expression )
	{
	}

	public WpaWpa2MixedParameter( string expression )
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

	public static implicit operator string ( WpaWpa2MixedParameter parameter )
	{
		return parameter.ToString();
	}
}
}
