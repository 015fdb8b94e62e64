namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The media, paper and print settings of the setup listing ("MEDIA,MEDIA SIZE,WIDTH,448"): the
    /// tag is the line's key, the value follows the last comma.
    /// </summary>
    public class WidthParameterHandler : ParameterHandlerBase
    {
        public WidthParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,MEDIA SIZE,WIDTH),(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class LengthParameterHandler : ParameterHandlerBase
    {
        public LengthParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,MEDIA SIZE,LENGTH),(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class MediaTypeParameterHandler : ParameterHandlerBase
    {
        public MediaTypeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        /// <summary>
        /// The value may hold spaces and parentheses, e.g. "LABEL (w GAPS)".
        /// </summary>
        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,MEDIA TYPE),(?<value>[\w\x20\(\)]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class LabelOffsetParameterHandler : ParameterHandlerBase
    {
        public LabelOffsetParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,PAPER TYPE,TRANSFER,LABEL OFFSET),(?<value>-?\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class ContrastParameterHandler : ParameterHandlerBase
    {
        public ContrastParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,CONTRAST),(?<value>[+-]\d+%)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class TestfeedModeParameterHandler : ParameterHandlerBase
    {
        public TestfeedModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,TESTFEED MODE),(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class LenSlowModeParameterHandler : ParameterHandlerBase
    {
        public LenSlowModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>MEDIA,LEN\(SLOW MODE\)),(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class PrintspeedParameterHandler : ParameterHandlerBase
    {
        public PrintspeedParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>PRINT DEFS,PRINT SPEED),(?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class StartAdjustParameterHandler : ParameterHandlerBase
    {
        public StartAdjustParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>FEEDADJ,STARTADJ),(?<value>-?\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }

    public class StopAdjustParameterHandler : ParameterHandlerBase
    {
        public StopAdjustParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>FEEDADJ,STOPADJ),(?<value>-?\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
