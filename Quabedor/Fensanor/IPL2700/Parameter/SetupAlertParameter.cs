/*
 * Holds the setup alert as a comma-separated string of Setting, DelayRepeat, DelayUnit and
 * Message, kept in four public sub-parameters that start as "disabled", 1, "occurrences" and
 * "Setup Mode". Parsing fills the parts and then the base text, and joining rebuilds the text from
 * the parts. Change handlers on every part keep the base text in step with direct edits to those
 * fields.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class SetupAlertParameter : StringBaseParameter
    {
        #region Member Variables
        public AlertsSettingParameter Setting = new AlertsSettingParameter("disabled");
        public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(1);
        public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
        public AlertsMessageParameter Message = new AlertsMessageParameter("Setup Mode");
        #endregion
        #region Methods
        public SetupAlertParameter() { this.init(); }

        public SetupAlertParameter(string expression) : base(expression) { this.init(); }

        private void init()
        {
            // The base text is parsed first and the handlers are wired afterwards, so this initial
            // parse cannot trigger Setting_Change.
            this.FromString(base.ToString());
            this.Setting.Change += new ParameterEventHandler(this.Setting_Change);
            this.DelayRepeat.Change += new ParameterEventHandler(this.Setting_Change);
            this.DelayUnit.Change += new ParameterEventHandler(this.Setting_Change);
            this.Message.Change += new ParameterEventHandler(this.Setting_Change);
        }

        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            // Round-trips the current parts through ToString and FromString, which rewrites the
            // base string to match them.
            this.FromString(this.ToString());
        }

        public override string ToString()
        {
            return this.Setting.ToString() + "," + this.DelayRepeat.ToString() + "," + this.DelayUnit.ToString() + "," + this.Message;
        }

        public override void FromString(string expression)
        {
            try
            {
                // For "disabled,1,occurrences,Setup Mode", Setting gets "disabled", DelayRepeat
                // "1", DelayUnit "occurrences" and Message "Setup Mode".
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
                // Missing pieces, a null string or a part that rejects its text all end here as
                // ArgumentOutOfRangeException, and the original exception is discarded.
                throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
        #region Properties
        public override string DefaultValue
        {
            get
            {
                // Each part is reset through SetDefault before its text is read, so getting this
                // value also resets the object's current parts.
                this.Setting.SetDefault();
                this.DelayRepeat.SetDefault();
                this.DelayUnit.SetDefault();
                this.Message.SetDefault();
                return this.Setting.ToString() + "," + this.DelayRepeat.ToString() + "," + this.DelayUnit.ToString() + "," + this.Message;
            }
        }
        #endregion
    }
}
