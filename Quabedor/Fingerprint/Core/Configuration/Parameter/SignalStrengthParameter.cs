namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    /// <summary>
    /// A whole number limited to 0 to 100.
    /// </summary>
    public class SignalStrengthParameter : IntegerParameterBase
    {
        public SignalStrengthParameter() { }
        public SignalStrengthParameter(int expression) : base(expression) { }
        public SignalStrengthParameter(string expression) : base(expression) { }

        public override int DefaultValue { get { return 0; } }
        public override int MinValue { get { return 0; } }
        public override int MaxValue { get { return 100; } }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// Read-only, so it is shown from the printer but never written back.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(SignalStrengthParameter parameter) { return parameter.ToString(); }
    }
}
