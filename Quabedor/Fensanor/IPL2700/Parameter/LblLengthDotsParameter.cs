/*
 * Integer label length setting ranging from 0 to 9999 with a default of 1200, all reported to
 * IntegerBaseParameter; the constructors pass their int or string straight to the base.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class LblLengthDotsParameter : IntegerBaseParameter
    {
        #region methods
        public LblLengthDotsParameter() { }
        public LblLengthDotsParameter(int expression) : base(expression) { }
        public LblLengthDotsParameter(string expression) : base(expression) { }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return 1200; }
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
