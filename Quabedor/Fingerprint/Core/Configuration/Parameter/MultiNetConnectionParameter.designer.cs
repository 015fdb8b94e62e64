namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
using System;

public class MultiNetConnectionParameter
	: EnumeratedParameterBase
{
	public enum enumedValueList
	{
		MultiNetConnection_ON = 0,
		MultiNetConnection_OFF = 1
	}

	private string[] _printerValues = new string[]
	{
		"on",
		"off"
	};

	private string[] _presentationValues = new string[]
	{
		"ON",
		"OFF"
	};

	public MultiNetConnectionParameter() : base()
	{
	}

	public MultiNetConnectionParameter( int expression ) : base( expression )
	{
	}

	public MultiNetConnectionParameter( string expression ) : base( expression )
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
		return _presentationValues;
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

	public static implicit operator string ( MultiNetConnectionParameter parameter )
	{
		return parameter.ToString();
	}
}
}
