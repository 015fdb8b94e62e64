using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// The trap friendly name of the four trap destinations, kept as TrapFriendlyName1..4 and written as one
    /// comma-separated text, like TrapCommunityParameter.
    /// </summary>
    public class TrapFriendlyNameParameter : StringBaseParameter
    {
        public TrapFriendlyNameParameter()
            : base()
        {
            init();
        }
        public TrapFriendlyNameParameter(string expression)
            : base(expression)
        {
            init();
        }
        public TagFriendlyNameBaseParameter TrapFriendlyName1 = new TagFriendlyNameBaseParameter("");
        public TagFriendlyNameBaseParameter TrapFriendlyName2 = new TagFriendlyNameBaseParameter("");
        public TagFriendlyNameBaseParameter TrapFriendlyName3 = new TagFriendlyNameBaseParameter("");
        public TagFriendlyNameBaseParameter TrapFriendlyName4 = new TagFriendlyNameBaseParameter("");

        private void init()
        {
            FromString(base.ToString());
            TrapFriendlyName1.Change += new ParameterEventHandler(Setting_Change);
            TrapFriendlyName2.Change += new ParameterEventHandler(Setting_Change);
            TrapFriendlyName3.Change += new ParameterEventHandler(Setting_Change);
            TrapFriendlyName4.Change += new ParameterEventHandler(Setting_Change);
        }
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            return (TrapFriendlyName1.ToString()
                + ", "
                + TrapFriendlyName2.ToString()
                + ", "
                + TrapFriendlyName3.ToString()
                + ", "
                + TrapFriendlyName4.ToString());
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
                TrapFriendlyName1.FromString(expTemp.Split(',')[0]);
                TrapFriendlyName2.FromString(expTemp.Split(',')[1]);
                TrapFriendlyName3.FromString(expTemp.Split(',')[2]);
                TrapFriendlyName4.FromString(expTemp.Split(',')[3]);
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
                return (TrapFriendlyName1.ToString()
                    + ", "
                    + TrapFriendlyName2.ToString()
                    + ", "
                    + TrapFriendlyName3.ToString()
                    + ", "
                    + TrapFriendlyName4.ToString());
            }
        }
    }
}
