namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Integer limited to 0 or 1, with 0 as the default.
    /// </summary>
    public class SelfstripParameter : IntegerBaseParameter
    {
        #region methods
        public SelfstripParameter() { }
        public SelfstripParameter(int expression) : base(expression) { }
        public SelfstripParameter(string expression) : base(expression) { }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return 0; }
        }
        public override int MaxValue
        {
            get { return 1; }
        }
        #endregion
    }
}
