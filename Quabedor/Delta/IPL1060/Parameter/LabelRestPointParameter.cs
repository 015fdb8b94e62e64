// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LabelRestPointParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Free integer from -30 to 30, unlike LblRestPointParameter, which allows only the listed
    /// steps.
    /// </summary>
    public class LabelRestPointParameter : IntegerBaseParameter
    {
        #region methods
        public LabelRestPointParameter() { }
        public LabelRestPointParameter(int expression) : base(expression) { }
        public LabelRestPointParameter(string expression) : base(expression) { }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return 0; }
        }
        public override int MinValue
        {
            get { return -30; }
        }
        public override int MaxValue
        {
            get { return 30; }
        }
        #endregion
    }
}
