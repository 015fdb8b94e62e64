// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for TrapCommunityParameter.
    /// </summary>
    public class TrapCommunityParameter : StringBaseParameter
    {
        public TrapCommunityParameter()
            : base()
        {
            init();
        }
        public TrapCommunityParameter(string expression)
            : base(expression)
        {
            init();
        }
        public TrapCommunityBaseParameter TrapCommunity1 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity2 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity3 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity4 = new TrapCommunityBaseParameter("public");
        /// <summary>
        /// The stored expression is parsed before the handlers are attached, so this first parse
        /// raises no resync.
        /// </summary>
        private void init()
        {
            FromString(base.ToString());
            TrapCommunity1.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity2.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity3.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity4.Change += new ParameterEventHandler(Setting_Change);
        }
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            return (TrapCommunity1.ToString()
                + ", "
                + TrapCommunity2.ToString()
                + ", "
                + TrapCommunity3.ToString()
                + ", "
                + TrapCommunity4.ToString());
        }
        /// <summary>
        /// The text must hold at least four comma-separated parts; otherwise
        /// ArgumentOutOfRangeException is thrown, even if only a part failed.
        /// </summary>
        public override void FromString(string expression)
        {
            string expTemp = expression.Replace(", ", ",");
            try
            {
                TrapCommunity1.FromString(expTemp.Split(',')[0]);
                TrapCommunity2.FromString(expTemp.Split(',')[1]);
                TrapCommunity3.FromString(expTemp.Split(',')[2]);
                TrapCommunity4.FromString(expTemp.Split(',')[3]);
                base.FromString(expression);
            }
            catch
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Follows the current communities, which start as "public" each.
        /// </summary>
        public override string DefaultValue
        {
            get
            {
                return (TrapCommunity1.ToString()
                    + ", "
                    + TrapCommunity2.ToString()
                    + ", "
                    + TrapCommunity3.ToString()
                    + ", "
                    + TrapCommunity4.ToString());
            }
        }
    }
}
