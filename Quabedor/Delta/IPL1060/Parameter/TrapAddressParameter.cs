// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for TrapAddressParameter.
    /// </summary>
    public class TrapAddressParameter : StringBaseParameter
    {
        public TrapAddressParameter()
            : base()
        {
            init();
        }
        public TrapAddressParameter(string expression)
            : base(expression)
        {
            init();
        }
        public TrapAddressBaseParameter TrapAddress1 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress2 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress3 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress4 = new TrapAddressBaseParameter("0.0.0.0");
        /// <summary>
        /// Runs after the base constructor stored the expression, so base.ToString() splits that
        /// stored text into the four parts before the change handlers are attached, and this first
        /// parse raises no resync.
        /// </summary>
        private void init()
        {
            FromString(base.ToString());
            TrapAddress1.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress2.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress3.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress4.Change += new ParameterEventHandler(Setting_Change);
        }
        /// <summary>
        /// A change to any part rebuilds the joined text and stores it in the base value, so both
        /// stay in step.
        /// </summary>
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            return (TrapAddress1.ToString()
                + ", "
                + TrapAddress2.ToString()
                + ", "
                + TrapAddress3.ToString()
                + ", "
                + TrapAddress4.ToString());
        }
        /// <summary>
        /// ", " is first shortened to "," so the split gives clean parts. Fewer than four parts, or
        /// a part the sub-parameter rejects, ends as ArgumentOutOfRangeException. Parts after the
        /// fourth are dropped from the sub-values but kept in the base value.
        /// </summary>
        public override void FromString(string expression)
        {
            string expTemp = expression.Replace(", ", ",");
            try
            {
                // All four parts are checked on spare instances first, so a bad part changes
                // none of the sub-values.
                string[] parts = expTemp.Split(',');
                for (int i = 0; i < 4; i++)
                    new TrapAddressBaseParameter("0.0.0.0").FromString(parts[i]);
                TrapAddress1.FromString(expTemp.Split(',')[0]);
                TrapAddress2.FromString(expTemp.Split(',')[1]);
                TrapAddress3.FromString(expTemp.Split(',')[2]);
                TrapAddress4.FromString(expTemp.Split(',')[3]);
                base.FromString(expression);
            }
            catch
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// The default is built from the current sub-values rather than a fixed value, so it
        /// changes as they change.
        /// </summary>
        public override string DefaultValue
        {
            get
            {
                return (TrapAddress1.ToString()
                    + ", "
                    + TrapAddress2.ToString()
                    + ", "
                    + TrapAddress3.ToString()
                    + ", "
                    + TrapAddress4.ToString());
            }
        }
    }
}
