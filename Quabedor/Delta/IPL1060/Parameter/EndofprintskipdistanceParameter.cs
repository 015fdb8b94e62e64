// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/EndofprintskipdistanceParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Accepts 0..9999, a four-digit field; 0 is the default.
    /// </summary>
    public class EndofprintskipdistanceParameter : IntegerBaseParameter
    {
        #region methods
        public EndofprintskipdistanceParameter() { }
        public EndofprintskipdistanceParameter(int expression) : base(expression) { }
        public EndofprintskipdistanceParameter(string expression) : base(expression) { }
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
            get { return 9999; }
        }
        #endregion
    }
}
