// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/RibbonEndAlertParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Keeps the ribbon-out alert as one text of four comma-joined parts: a setting, a repeat count, a
 * delay unit and a message. FromString splits the text into the parts and saves the whole string
 * in the base. ToString joins the parts again. Every part's Change event runs Setting_Change,
 * which pushes the rejoined text back through FromString so the base string stays in step with the
 * parts.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class RibbonEndAlertParameter : StringBaseParameter
    {
        /// <summary>
        /// Initialized before any constructor body runs. Here the setting starts as "enabled",
        /// while the message starts as the out-of-ribbon text.
        /// </summary>
        public AlertsSettingParameter Setting = new AlertsSettingParameter("enabled");
        public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(1);
        public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
        public AlertsMessageParameter Message = new AlertsMessageParameter("Error - Out of Ribbon");

        public RibbonEndAlertParameter()
        {
            init();
        }

        public RibbonEndAlertParameter(string expression)
            : base(expression)
        {
            init();
        }

        private void init()
        {
            // Loads the base's stored text into the parts before the Change handlers are attached,
            // so this initial parse cannot trigger Setting_Change.
            this.FromString(base.ToString());
            this.Setting.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayRepeat.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayUnit.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.Message.Change += new Shared.ParameterEventHandler(Setting_Change);
        }

        void Setting_Change(object sender, Shared.ParameterEventArgs e)
        {
            // Round-trips the current parts through FromString so the base text reflects an edit
            // made on a single part.
            this.FromString(this.ToString());
        }

        public override string ToString()
        {
            return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message;
        }

        public override void FromString(string expression)
        {
            try
            {
                Setting.FromString(expression.Split(new char[] { ',' })[0]);
                DelayRepeat.FromString(expression.Split(new char[] { ',' })[1]);
                DelayUnit.FromString(expression.Split(new char[] { ',' })[2]);
                // The text is split into at most four pieces, so the last piece holds the whole
                // message, commas included.
                Message.FromString(expression.Split(new char[] { ',' }, 4)[3]);

                base.FromString(expression);
            }
            catch
            {
                // Missing fields or a part that rejects its text end here as an
                // ArgumentOutOfRangeException. Parts parsed before the failure keep their new
                // values, and the base keeps its old text.
                throw new System.ArgumentOutOfRangeException();
            }
        }

        public override string DefaultValue
        {
            get
            {
                // Getting this value resets every part to its default, so reading it changes the
                // instance before the joined default text is returned.
                Setting.SetDefault();
                DelayRepeat.SetDefault();
                DelayUnit.SetDefault();
                Message.SetDefault();

                return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message;
            }
        }
    }
}
