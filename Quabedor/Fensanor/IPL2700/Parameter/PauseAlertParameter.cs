// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/PauseAlertParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Keeps the pause alert as one comma-joined text made of four parts: a setting, a repeat count, a
 * delay unit and a message. FromString splits the text into the parts and then stores the whole
 * string in the base. ToString joins the parts back together. Each part's Change event goes to
 * Setting_Change, which re-parses the joined text, so the base string follows edits made directly
 * on a part.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class PauseAlertParameter : StringBaseParameter
    {
        /// <summary>
        /// Field initializers run before any constructor body, so all four parts already hold their
        /// pause-alert defaults when init parses into them.
        /// </summary>
        public AlertsSettingParameter Setting = new AlertsSettingParameter("disabled");
        public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(1);
        public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
        public AlertsMessageParameter Message = new AlertsMessageParameter("Pause Mode");

        public PauseAlertParameter()
        {
            init();
        }

        public PauseAlertParameter(string expression)
            : base(expression)
        {
            init();
        }

        private void init()
        {
            // Copies the base's stored text into the parts. The handlers are attached only after
            // this first parse, so any Change raised during it never reaches Setting_Change.
            this.FromString(base.ToString());
            this.Setting.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayRepeat.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayUnit.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.Message.Change += new Shared.ParameterEventHandler(Setting_Change);
        }

        void Setting_Change(object sender, Shared.ParameterEventArgs e)
        {
            // Rebuilds the joined text from the parts and feeds it through FromString, so the base
            // string matches the part that just changed.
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
                // Any failure, such as fewer than three commas, becomes an
                // ArgumentOutOfRangeException. Parts already parsed keep their new values, while
                // the base keeps its previous text.
                throw new System.ArgumentOutOfRangeException();
            }
        }

        public override string DefaultValue
        {
            get
            {
                // Reading this property resets all four parts to their defaults as a side effect,
                // then returns their joined text.
                Setting.SetDefault();
                DelayRepeat.SetDefault();
                DelayUnit.SetDefault();
                Message.SetDefault();

                return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message;
            }
        }
    }
}
