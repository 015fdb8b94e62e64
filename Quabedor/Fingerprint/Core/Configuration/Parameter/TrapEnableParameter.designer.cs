namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class TrapEnableParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		TrapEnable_disabled = 0,
		TrapEnable_enabled = 1,
		TrapEnable_deleted = 2
	}

	private string[] _printerValues = new string[]
	{
		"disabled",
		"enabled",
		"deleted"
	};

	public TrapEnableParameter() : base()
	{
	}

	public TrapEnableParameter( int expression )
		: base( expression )
	{
	}

	public TrapEnableParameter( string expression )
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
			return 2;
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

	public static implicit operator string ( TrapEnableParameter parameter )
	{
		return parameter.ToString();
	}
}
}
