/*
 * Extends the earlier release's parameter collection with the clip default setting, which is held
 * as a single instance for the lifetime of the collection.
 */
namespace Quabedor.Fensanor.FP8710.Configuration.Parameter
{
    public class ParameterCol : Quabedor.Fensanor.FP8701.Configuration.Parameter.ParameterCol
    {
        #region Fields (1)

        private Parameter.ClipDefaultParameter _clipDefault = new ClipDefaultParameter();

        #endregion Fields

        #region Properties (1)

        public ClipDefaultParameter ClipDefault
        {
            get
            {
                // There is no setter, so callers change the value on this object.
                return _clipDefault;
            }
        }

        #endregion Properties
    }
}
