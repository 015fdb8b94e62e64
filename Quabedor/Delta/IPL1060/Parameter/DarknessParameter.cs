// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/DarknessParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Signed range of -10..10 with 0 as the default.
    /// </summary>
    public class DarknessParameter : IntegerBaseParameter
    {
        #region methods
        public DarknessParameter() { }
        public DarknessParameter(int expression) : base(expression) { }
        public DarknessParameter(string expression) : base(expression) { }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return -10; }
        }
        public override int MaxValue
        {
            get { return 10; }
        }
        #endregion
    }
}
