using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// The trap port number of the four trap destinations, kept as TrapPort1..4 and written as one
    /// comma-separated text, like TrapCommunityParameter.
    /// </summary>
    public class TrapPortParameter : StringBaseParameter
    {
        public TrapPortParameter()
            : base()
        {
            init();
        }
        public TrapPortParameter(string expression)
            : base(expression)
        {
            init();
        }
        public TagPortBaseParameter TrapPort1 = new TagPortBaseParameter(162);
        public TagPortBaseParameter TrapPort2 = new TagPortBaseParameter(162);
        public TagPortBaseParameter TrapPort3 = new TagPortBaseParameter(162);
        public TagPortBaseParameter TrapPort4 = new TagPortBaseParameter(162);

        private void init()
        {
            FromString(base.ToString());
            TrapPort1.Change += new ParameterEventHandler(Setting_Change);
            TrapPort2.Change += new ParameterEventHandler(Setting_Change);
            TrapPort3.Change += new ParameterEventHandler(Setting_Change);
            TrapPort4.Change += new ParameterEventHandler(Setting_Change);
        }
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            return (TrapPort1.ToString()
                + ", "
                + TrapPort2.ToString()
                + ", "
                + TrapPort3.ToString()
                + ", "
                + TrapPort4.ToString());
        }
        /// <summary>
        /// The text must hold four comma-separated parts; otherwise ArgumentOutOfRangeException
        /// is thrown.
        /// </summary>
        public override void FromString(string expression)
        {
            string expTemp = expression.Replace(", ", ",");
            try
            {
                TrapPort1.FromString(expTemp.Split(',')[0]);
                TrapPort2.FromString(expTemp.Split(',')[1]);
                TrapPort3.FromString(expTemp.Split(',')[2]);
                TrapPort4.FromString(expTemp.Split(',')[3]);
                base.FromString(expression);
            }
            catch
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
        public override string DefaultValue
        {
            get
            {
                return (TrapPort1.ToString()
                    + ", "
                    + TrapPort2.ToString()
                    + ", "
                    + TrapPort3.ToString()
                    + ", "
                    + TrapPort4.ToString());
            }
        }
    }
}
