/*
 * Builds regular-expression pairs that find and rewrite single key=value entries in configuration
 * text. The entries are the description, mail mode and SNMP mode for alerts 1 to 20, plus one
 * subject entry. Each abstract handler puts its index into the key text of CaptureRegEx, which
 * exposes the named groups 'tag' and 'value'. ReplaceRegEx keeps the captured tag and puts
 * PropertyValue in place of the old value. The concrete classes only fix the index, so a handler
 * for any of the sixty indexed entries can be built from an IParameter alone.
 */
using System;

namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
	#region Alert Description
	/// <summary>
	/// Reads or rewrites the "AlertN=" entry of configuration text, where N is the index fixed by
	/// the subclass.
	/// </summary>
	public abstract class AlertDescriptionParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Alert number written into the key name. It is assigned once in the constructor and read
		/// only by CaptureRegEx, so a handler always targets one fixed key.
		/// </summary>
		private int _index = 1;

		/// <summary>
		/// Only subclasses can call this, since the class is abstract. Each subclass passes a
		/// literal index and hands the parameter to ParameterHandlerBase unchanged.
		/// </summary>
		public AlertDescriptionParameterHandler(int index, IParameter parameter) : base (parameter)
		{
			_index = index;
		}

		/// <summary>
		/// The pattern is rebuilt from the index on every read. Nothing comes before the key in the
		/// pattern, so 'AlertN=' can be found anywhere in the text, not only at the start of a
		/// line.
		/// </summary>
		public override string CaptureRegEx
		{
			// The '=' right after the index keeps "Alert1=" from matching "Alert10=". The value
			// may hold letters, digits, underscore, '+', whitespace other than line breaks, '-' and parentheses, and ends
			// at the first other character. "Alert2=Door open (rear);" captures "Door open
			// (rear)", and an empty value still matches.
			get{return String.Format(@"(?<tag>Alert{0}=)(?<value>[\w+\s\-\(\)-[\r\n]]*)",_index.ToString());}
		}

		/// <summary>
		/// PropertyValue is read when this getter runs, so the value current at that moment is what
		/// gets written. In .NET replacement syntax the braces end the group name, so a value such
		/// as '5' stays literal text instead of turning the reference into 'tag5'.
		/// </summary>
		public override string ReplaceRegEx
		{
			// The captured tag is written back unchanged and the new value follows it, taking the
			// place of the matched old value.
			get{return "${tag}" + PropertyValue;}
		}
	}

	/// <summary>
	/// There is one subclass per alert index from 1 to 20, so each handler can be created from the
	/// parameter alone.
	/// </summary>
	public class AlertDescription1ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription1ParameterHandler(IParameter parameter) : base (1, parameter) {}}
	/// <summary>
	/// Each subclass supplies only its literal index. This one produces the key 'Alert2=' and
	/// rewrites only that entry.
	/// </summary>
	public class AlertDescription2ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription2ParameterHandler(IParameter parameter) : base (2, parameter) {}}
	public class AlertDescription3ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription3ParameterHandler(IParameter parameter) : base (3, parameter) {}}
	public class AlertDescription4ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription4ParameterHandler(IParameter parameter) : base (4, parameter) {}}
	public class AlertDescription5ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription5ParameterHandler(IParameter parameter) : base (5, parameter) {}}
	public class AlertDescription6ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription6ParameterHandler(IParameter parameter) : base (6, parameter) {}}
	public class AlertDescription7ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription7ParameterHandler(IParameter parameter) : base (7, parameter) {}}
	public class AlertDescription8ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription8ParameterHandler(IParameter parameter) : base (8, parameter) {}}
	public class AlertDescription9ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription9ParameterHandler(IParameter parameter) : base (9, parameter) {}}
	public class AlertDescription10ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription10ParameterHandler(IParameter parameter) : base (10, parameter) {}}
	public class AlertDescription11ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription11ParameterHandler(IParameter parameter) : base (11, parameter) {}}
	public class AlertDescription12ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription12ParameterHandler(IParameter parameter) : base (12, parameter) {}}
	public class AlertDescription13ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription13ParameterHandler(IParameter parameter) : base (13, parameter) {}}
	public class AlertDescription14ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription14ParameterHandler(IParameter parameter) : base (14, parameter) {}}
	public class AlertDescription15ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription15ParameterHandler(IParameter parameter) : base (15, parameter) {}}
	public class AlertDescription16ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription16ParameterHandler(IParameter parameter) : base (16, parameter) {}}
	public class AlertDescription17ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription17ParameterHandler(IParameter parameter) : base (17, parameter) {}}
	public class AlertDescription18ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription18ParameterHandler(IParameter parameter) : base (18, parameter) {}}
	public class AlertDescription19ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription19ParameterHandler(IParameter parameter) : base (19, parameter) {}}
	/// <summary>
	/// Twenty is the highest index given a class here, so an entry such as 'Alert21=' has no
	/// handler in this code.
	/// </summary>
	public class AlertDescription20ParameterHandler : AlertDescriptionParameterHandler {public AlertDescription20ParameterHandler(IParameter parameter) : base (20, parameter) {}}
	#endregion

	#region Alert Mail Mode Controls
	
	/// <summary>
	/// Reads or rewrites the "mailModeN=" entry for alert N.
	/// </summary>
	public abstract class AlertMailModeParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Mail-mode index, fixed at construction and used only as key text in CaptureRegEx.
		/// </summary>
		private int _index = 1;

		/// <summary>
		/// The index is only used to build the pattern and is not range-checked. A value outside 1
		/// to 20 simply searches for that key.
		/// </summary>
		public AlertMailModeParameterHandler(int index, IParameter parameter) : base (parameter)
		{
			_index = index;
		}

		/// <summary>
		/// With index 3 the pattern is 'mailMode3=' followed by one digit. In 'mailMode3=12' only
		/// '1' is captured, and a rewrite replaces just that digit, leaving the '2' after it.
		/// </summary>
		public override string CaptureRegEx
		{
			// Exactly one digit is captured, so "mailMode3=1" yields "1". A missing digit after
			// '=' makes Capture and Inject throw.
			get{return String.Format(@"(?<tag>mailMode{0}=)(?<value>\d)", _index.ToString());}
		}

		/// <summary>
		/// Only the single matched digit is replaced. The whole of PropertyValue is written in its
		/// place, however many characters it has.
		/// </summary>
		public override string ReplaceRegEx
		{
			get{return "${tag}" + PropertyValue;}
		}
	}

	/// <summary>
	/// The indexes are fixed from 1 to 20, matching the alert description handlers.
	/// </summary>
	public class AlertMailMode1ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode1ParameterHandler(IParameter parameter) : base (1, parameter){}}
	public class AlertMailMode2ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode2ParameterHandler(IParameter parameter) : base (2, parameter){}}
	public class AlertMailMode3ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode3ParameterHandler(IParameter parameter) : base (3, parameter){}}
	public class AlertMailMode4ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode4ParameterHandler(IParameter parameter) : base (4, parameter){}}
	public class AlertMailMode5ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode5ParameterHandler(IParameter parameter) : base (5, parameter){}}
	public class AlertMailMode6ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode6ParameterHandler(IParameter parameter) : base (6, parameter){}}
	public class AlertMailMode7ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode7ParameterHandler(IParameter parameter) : base (7, parameter){}}
	public class AlertMailMode8ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode8ParameterHandler(IParameter parameter) : base (8, parameter){}}
	public class AlertMailMode9ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode9ParameterHandler(IParameter parameter) : base (9, parameter){}}
	/// <summary>
	/// From index 10 the key has two digits, e.g. 'mailMode10=', but the value is still one digit.
	/// </summary>
	public class AlertMailMode10ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode10ParameterHandler(IParameter parameter) : base (10, parameter){}}
	public class AlertMailMode11ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode11ParameterHandler(IParameter parameter) : base (11, parameter){}}
	public class AlertMailMode12ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode12ParameterHandler(IParameter parameter) : base (12, parameter){}}
	public class AlertMailMode13ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode13ParameterHandler(IParameter parameter) : base (13, parameter){}}
	public class AlertMailMode14ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode14ParameterHandler(IParameter parameter) : base (14, parameter){}}
	public class AlertMailMode15ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode15ParameterHandler(IParameter parameter) : base (15, parameter){}}
	public class AlertMailMode16ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode16ParameterHandler(IParameter parameter) : base (16, parameter){}}
	public class AlertMailMode17ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode17ParameterHandler(IParameter parameter) : base (17, parameter){}}
	public class AlertMailMode18ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode18ParameterHandler(IParameter parameter) : base (18, parameter){}}
	public class AlertMailMode19ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode19ParameterHandler(IParameter parameter) : base (19, parameter){}}
	public class AlertMailMode20ParameterHandler : AlertMailModeParameterHandler{ public AlertMailMode20ParameterHandler(IParameter parameter) : base (20, parameter){}}
	
	#endregion

	#region SNMP Mode Controls
	
	/// <summary>
	/// This uses the same scheme as the mail mode handlers, for the "snmpModeN=" entry.
	/// </summary>
	public abstract class AlertSnmpModeParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// SNMP-mode index. As in the mail-mode handler, it only fills in the key name.
		/// </summary>
		private int _index = 1;

		/// <summary>
		/// Same contract as the other indexed handlers: the index is not range-checked, and the
		/// parameter goes to the base unchanged.
		/// </summary>
		public AlertSnmpModeParameterHandler(int index, IParameter parameter) : base (parameter)
		{
			_index = index;
		}

		/// <summary>
		/// With index 7 the pattern looks for 'snmpMode7=' and one digit. If a letter or nothing
		/// follows the '=', that entry does not match at all, because the digit is not optional.
		/// </summary>
		public override string CaptureRegEx
		{
			// Only a single digit is captured. "snmpMode1=" does not match inside "snmpMode12="
			// because '=' must follow the index.
			get{return String.Format(@"(?<tag>snmpMode{0}=)(?<value>\d)", _index.ToString());}
		}

		/// <summary>
		/// Same rewrite as the mail-mode handler: the tag is kept, the single digit is swapped for
		/// PropertyValue, and the text after it is left as it was.
		/// </summary>
		public override string ReplaceRegEx
		{
			get{return "${tag}" + PropertyValue;}
		}
	}

	/// <summary>
	/// One concrete SNMP-mode handler per index from 1 to 20. They differ only in the literal
	/// passed to the base constructor.
	/// </summary>
	public class AlertSnmpMode1ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode1ParameterHandler(IParameter parameter) : base (1, parameter){}}
	public class AlertSnmpMode2ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode2ParameterHandler(IParameter parameter) : base (2, parameter){}}
	public class AlertSnmpMode3ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode3ParameterHandler(IParameter parameter) : base (3, parameter){}}
	public class AlertSnmpMode4ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode4ParameterHandler(IParameter parameter) : base (4, parameter){}}
	public class AlertSnmpMode5ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode5ParameterHandler(IParameter parameter) : base (5, parameter){}}
	public class AlertSnmpMode6ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode6ParameterHandler(IParameter parameter) : base (6, parameter){}}
	public class AlertSnmpMode7ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode7ParameterHandler(IParameter parameter) : base (7, parameter){}}
	public class AlertSnmpMode8ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode8ParameterHandler(IParameter parameter) : base (8, parameter){}}
	public class AlertSnmpMode9ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode9ParameterHandler(IParameter parameter) : base (9, parameter){}}
	/// <summary>
	/// Index 10 gives the key 'snmpMode10=', and the captured value is still a single digit.
	/// </summary>
	public class AlertSnmpMode10ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode10ParameterHandler(IParameter parameter) : base (10, parameter){}}
	public class AlertSnmpMode11ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode11ParameterHandler(IParameter parameter) : base (11, parameter){}}
	public class AlertSnmpMode12ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode12ParameterHandler(IParameter parameter) : base (12, parameter){}}
	public class AlertSnmpMode13ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode13ParameterHandler(IParameter parameter) : base (13, parameter){}}
	public class AlertSnmpMode14ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode14ParameterHandler(IParameter parameter) : base (14, parameter){}}
	public class AlertSnmpMode15ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode15ParameterHandler(IParameter parameter) : base (15, parameter){}}
	public class AlertSnmpMode16ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode16ParameterHandler(IParameter parameter) : base (16, parameter){}}
	public class AlertSnmpMode17ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode17ParameterHandler(IParameter parameter) : base (17, parameter){}}
	public class AlertSnmpMode18ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode18ParameterHandler(IParameter parameter) : base (18, parameter){}}
	public class AlertSnmpMode19ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode19ParameterHandler(IParameter parameter) : base (19, parameter){}}
	public class AlertSnmpMode20ParameterHandler : AlertSnmpModeParameterHandler{ public AlertSnmpMode20ParameterHandler(IParameter parameter) : base (20, parameter){}}

	#endregion
	#region Subject

	/// <summary>
	/// Handles the single "EmailConfigISub=" entry, which has no index.
	/// </summary>
	public class SmtpSubjectParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// No index is needed, so the parameter is passed on directly and the key text in the
		/// pattern is a constant.
		/// </summary>
		public SmtpSubjectParameterHandler(IParameter parameter) : base (parameter) {}
		#region ParameterHandlerBase Members
		/// <summary>
		/// Any character outside the allowed set ends the value. 'EmailConfigISub=Alarm: pump'
		/// captures only 'Alarm', because ':' is not allowed, so a rewrite replaces that part and
		/// leaves ': pump' in place. Unlike the alert description pattern, parentheses end the
		/// value here, while '%' and apostrophes do not.
		/// </summary>
		public override string CaptureRegEx
		{
			// Allowed subject characters are letters, digits, underscore, '+', '-', '%',
			// apostrophe and plain space. Tabs and line breaks are excluded, so the value ends at
			// the line end. An empty subject still matches.
			get{return @"(?<tag>EmailConfigISub=)(?<value>[\w\+\-\%'\x20]*)";}
		}
		/// <summary>
		/// The fixed 'EmailConfigISub=' tag is kept and the new subject takes the place of whatever
		/// was captured. This holds even when the old subject was empty, since the pattern still
		/// matches.
		/// </summary>
		public override string ReplaceRegEx
		{
			get{return "${tag}" + PropertyValue;}
		}
		#endregion

	}

	#endregion

}
