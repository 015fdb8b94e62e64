/*
 * Provides capture and replacement patterns for emulation mode, COM settings, CPU board and
 * language entries. Most use the comma form, where "${tag}," is written back before PropertyValue.
 * The CPU and language handlers put their separator, a space or a line break, inside the tag
 * group, so their replacements add PropertyValue with no separator of their own.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class EmulationParameterHandler : ParameterHandlerBase
    {
        public EmulationParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return "(?<tag>EMULATION,MODE),(?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class ComInterfaceParameterHandler : ParameterHandlerBase
    {
        public ComInterfaceParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The value must be exactly two words with one space between them. Unlike the timer
            // handlers, a single word does not match.
            get { return "(?<tag>COM,INTERFACE),(?<value>\\w+ \\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class CPUBoardRevParameterHandler : ParameterHandlerBase
    {
        public CPUBoardRevParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The tag holds the trailing space, so the replacement adds none. The value is one
            // word character, a hyphen, then one or more word characters, e.g. "A-12".
            get { return "(?<tag>CPU )(?<value>\\w-[\\w]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }

    public class LanguagesParameterHandler : ParameterHandlerBase
    {
        public LanguagesParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // The tag spans "LANGUAGES:" plus one line break (CRLF, LF or CR), so the value is
            // read from the next line. It needs at least two comma-separated words, e.g.
            // "EN,DE,FR". A single entry does not match.
            get { return "(?<tag>LANGUAGES:(\\r\\n|\\n|\\r))(?<value>\\w+(,\\w+)+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + PropertyValue; }
        }
    }

    public class UsbKeyboardParameterHandler : ParameterHandlerBase
    {
        public UsbKeyboardParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            // Shares the COM, prefix with the interface handler. The different key text keeps the
            // two on separate lines.
            get { return "(?<tag>COM,USB KEYBOARD),(?<value>\\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
