namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
	// The handlers ParameterParser.JoinParameters looks up by name ("<property>ParameterHandler"
	// in this namespace) for the parameters the tree had no handler for. Each reads its value from
	// the text Printer.ReadParameters gathers: the "UQ" report (serial port, media, memory and LAN
	// lines), the "CF Card Installed:" and "Tcp Port:" answers, and the web pages as
	// WebCommunication.Read writes them out ("SNMPPort=...&TrapPort=...", "SMTPServer=...").

	#region UQ report

	/// <summary>"Serial port: 96,N,8,1" gives N.</summary>
	public class ParityParameterHandler : ParameterHandlerBase
	{
		public ParityParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Serial port: \d+,)(?<value>\w)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Serial port: 96,N,8,1" gives 1.</summary>
	public class StopbitsParameterHandler : ParameterHandlerBase
	{
		public StopbitsParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Serial port: \d+,\w,\d,)(?<value>\d)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>The label width of "q832 Q1200,024" (the line starts with q).</summary>
	public class WidthParameterHandler : ParameterHandlerBase
	{
		public WidthParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>\nq)(?<value>\d+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>The label length of "q832 Q1200,024".</summary>
	public class LengthParameterHandler : ParameterHandlerBase
	{
		public LengthParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>\bQ)(?<value>\d+)(?=,)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>The density of "S3 D10 R000,000 ZT UN".</summary>
	public class DensityParameterHandler : ParameterHandlerBase
	{
		public DensityParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>\nS\d+ D)(?<value>\d+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>The print speed of "S3 D10 R000,000 ZT UN" (the 203 dpi printhead).</summary>
	public class PrintSpeed200ParameterHandler : ParameterHandlerBase
	{
		public PrintSpeed200ParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>\nS)(?<value>\d)(?= D)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>The print speed of "S2 D10 R000,000 ZT UN" (the 300 dpi printhead).</summary>
	public class PrintSpeed300ParameterHandler : ParameterHandlerBase
	{
		public PrintSpeed300ParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>\nS)(?<value>\d)(?= D)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Option:D" (direct thermal) or "Option:T".</summary>
	public class PaperTypeParameterHandler : ParameterHandlerBase
	{
		public PaperTypeParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Option:)(?<value>\w)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Memory: FLASH" or "Memory: CFCARD".</summary>
	public class SelectedMemoryParameterHandler : ParameterHandlerBase
	{
		public SelectedMemoryParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Memory: )(?<value>\w+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"IP Protocol: dhcp" (setvar "ip.protocol").</summary>
	public class IpSelectionParameterHandler : ParameterHandlerBase
	{
		public IpSelectionParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>IP Protocol: )(?<value>\w+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"IP Address: 10.0.0.5" (setvar "ip.addr").</summary>
	public class IpAddressParameterHandler : ParameterHandlerBase
	{
		public IpAddressParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>IP Address: )(?<value>[\d\.]+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Subnet Mask: 255.255.255.0" (setvar "ip.netmask").</summary>
	public class NetmaskParameterHandler : ParameterHandlerBase
	{
		public NetmaskParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Subnet Mask: )(?<value>[\d\.]+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Default Gateway: 10.0.0.1" (setvar "ip.gateway").</summary>
	public class DefaultRouterParameterHandler : ParameterHandlerBase
	{
		public DefaultRouterParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Default Gateway: )(?<value>[\d\.]+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Name Server: 10.0.0.2" (setvar "nameserver").</summary>
	public class NameServerParameterHandler : ParameterHandlerBase
	{
		public NameServerParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Name Server: )(?<value>[\d\.]+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	#endregion

	#region UDC and getvar answers

	/// <summary>"CF Card Installed:NA" or "CF Card Installed:00".</summary>
	public class CFCardParameterHandler : ParameterHandlerBase
	{
		public CFCardParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>CF Card Installed:)(?<value>NA|00)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	/// <summary>"Tcp Port:" and the getvar answer, "9100" in quotes.</summary>
	public class TcpPortParameterHandler : ParameterHandlerBase
	{
		public TcpPortParameterHandler(IParameter parameter) : base(parameter) {}
		public override string CaptureRegEx { get { return @"(?<tag>Tcp Port:""?)(?<value>\d+)"; } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	#endregion

	#region Web pages

	/// <summary>
	/// One "Name=value" field of the web pages as WebCommunication.Read joins them: the value ends
	/// at the next '&amp;' or line end.
	/// </summary>
	public abstract class WebFieldParameterHandler : ParameterHandlerBase
	{
		private string _field;

		public WebFieldParameterHandler(string field, IParameter parameter) : base(parameter)
		{
			_field = field;
		}

		public override string CaptureRegEx { get { return string.Format(@"(?<tag>\b{0}=)(?<value>[^&\r\n]*)", _field); } }
		public override string ReplaceRegEx { get { return "${tag}" + this.PropertyValue; } }
	}

	public class SnmpPortParameterHandler : WebFieldParameterHandler { public SnmpPortParameterHandler(IParameter parameter) : base("SNMPPort", parameter) {} }
	public class TrapPortParameterHandler : WebFieldParameterHandler { public TrapPortParameterHandler(IParameter parameter) : base("TrapPort", parameter) {} }
	public class SnmpReadCommunityParameterHandler : WebFieldParameterHandler { public SnmpReadCommunityParameterHandler(IParameter parameter) : base("SNMP_Community", parameter) {} }
	public class TrapCommunityParameterHandler : WebFieldParameterHandler { public TrapCommunityParameterHandler(IParameter parameter) : base("SNMP_TrapCommunity", parameter) {} }
	public class TrapAddressParameterHandler : WebFieldParameterHandler { public TrapAddressParameterHandler(IParameter parameter) : base("SNMP_TrapIP", parameter) {} }
	public class SystemContactParameterHandler : WebFieldParameterHandler { public SystemContactParameterHandler(IParameter parameter) : base("SNMP_SysContact", parameter) {} }
	public class SnmpSystemNameParameterHandler : WebFieldParameterHandler { public SnmpSystemNameParameterHandler(IParameter parameter) : base("SNMP_SysName", parameter) {} }
	public class SystemLocationParameterHandler : WebFieldParameterHandler { public SystemLocationParameterHandler(IParameter parameter) : base("SNMP_SysLocation", parameter) {} }
	public class TrapEnableParameterHandler : WebFieldParameterHandler { public TrapEnableParameterHandler(IParameter parameter) : base("SNMP_EnableAuthTrap", parameter) {} }
	public class SmtpAddressParameterHandler : WebFieldParameterHandler { public SmtpAddressParameterHandler(IParameter parameter) : base("SMTPServer", parameter) {} }
	public class SmtpPortParameterHandler : WebFieldParameterHandler { public SmtpPortParameterHandler(IParameter parameter) : base("SMTPPort", parameter) {} }
	public class AlertMailFromAddressParameterHandler : WebFieldParameterHandler { public AlertMailFromAddressParameterHandler(IParameter parameter) : base("EmailConfigFrom", parameter) {} }
	public class AlertMailToAddressParameterHandler : WebFieldParameterHandler { public AlertMailToAddressParameterHandler(IParameter parameter) : base("EmailConfigTo", parameter) {} }

	#endregion
}
