namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class ModeParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		Mode_INFRA = 0,
		Mode_DIRECT = 1
	}

	private string[] _printerValues = new string[]
	{
		"INFRA",
		"DIRECT"
	};

	public ModeParameter() : base()
	{
	}

	public ModeParameter( int expression )
		: base( expression )
	{
	}

	public ModeParameter( string expression )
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

	public static implicit operator string ( ModeParameter parameter )
	{
		return parameter.ToString();
	}
}
}
