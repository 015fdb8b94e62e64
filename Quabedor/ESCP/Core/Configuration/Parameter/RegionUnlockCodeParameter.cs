namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Region unlock code. It is both protected and read-only, starts empty, and no pattern is
    /// applied.
    /// </summary>
    public class RegionUnlockCodeParameter : StringParameterBase
    {
        public RegionUnlockCodeParameter()
        {
        }
        public RegionUnlockCodeParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected
        {
            // Marked protected as well as read-only.
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(RegionUnlockCodeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
