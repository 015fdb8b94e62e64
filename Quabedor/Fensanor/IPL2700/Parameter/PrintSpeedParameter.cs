/*
 * Integer print speed with a default of 5 and a range that starts at 4 to 12. Unlike the other
 * integer parameters, its range can be changed for each instance through the MinValue and MaxValue
 * setters.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class PrintSpeedParameter : IntegerBaseParameter
    {
        #region member variables
        private int _min = 4;
        private int _max = 12;
        #endregion
        #region methods
        public PrintSpeedParameter() { }
        public PrintSpeedParameter(int expression) : base(expression) { }
        public PrintSpeedParameter(string expression) : base(expression) { }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return 5; }
        }
        #endregion
        #region properties
        public override int MinValue
        {
            get { return this._min; }
            // Setting one bound does not change the other bound or DefaultValue, which stays 5.
            set { this._min = value; }
        }
        public override int MaxValue
        {
            get { return this._max; }
            set { this._max = value; }
        }
        #endregion
    }
}
