/*
 * Represents the setup alert as one comma-joined string of four parts: a setting, a repeat count,
 * a delay unit and a message. FromString divides the string among the parts and then records it in
 * the base. ToString reassembles the parts. Change events from any part call Setting_Change, which
 * re-parses the reassembled string, so the base value follows changes made through the part
 * fields.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class SetupAlertParameter : StringBaseParameter
    {
        /// <summary>
        /// These initializers run before the constructors, so init always finds four ready parts.
        /// The setting starts as "disabled" and the message as "Setup Mode".
        /// </summary>
        public AlertsSettingParameter Setting = new AlertsSettingParameter("disabled");
        public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(1);
        public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
        public AlertsMessageParameter Message = new AlertsMessageParameter("Setup Mode");
        public SetupAlertParameter()
        {
            init();
        }

        public SetupAlertParameter(string expression)
            : base(expression)
        {
            init();
        }

        private void init()
        {
            // Parses the base's current text into the parts first. The handlers are subscribed
            // only afterwards, so Change events from this parse are not handled.
            this.FromString(base.ToString());
            this.Setting.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayRepeat.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.DelayUnit.Change += new Shared.ParameterEventHandler(Setting_Change);
            this.Message.Change += new Shared.ParameterEventHandler(Setting_Change);
        }

        void Setting_Change(object sender, Shared.ParameterEventArgs e)
        {
            // Keeps the base string consistent with the parts by parsing their freshly joined
            // text.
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
                // The message starts right after the third comma and keeps any later commas.
                // Example: "disabled,1,occurrences,Setup Mode" gives "Setup Mode". The text is
                // split into at most four pieces, so the last piece holds the whole message.
                Message.FromString(expression.Split(new char[] { ',' }, 4)[3]);

                base.FromString(expression);
            }
            catch
            {
                // All errors, including a short text with too few commas, surface as
                // ArgumentOutOfRangeException. The base is updated last, so it still holds its old
                // text.
                throw new System.ArgumentOutOfRangeException();
            }
        }

        public override string DefaultValue
        {
            get
            {
                // Reading the property resets all four parts to their defaults before their joined
                // text is built and returned.
                this.Setting.SetDefault();
                this.DelayRepeat.SetDefault();
                this.DelayUnit.SetDefault();
                this.Message.SetDefault();

                return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message;
            }
        }
    }
}
