/*
 * Holds a ribbon-low alert as one comma-separated string made of four sub-parameters: Setting,
 * DelayRepeat, DelayUnit and Message. FromString splits text into the four parts and then stores
 * the whole text in the base, and ToString joins the parts again. Each part's Change event runs
 * Setting_Change, which rebuilds and re-parses the string so the base text follows edits made
 * through the public fields.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class RibbonLowAlertParameter : StringBaseParameter
    {
        #region Member Variables

        public AlertsSettingParameter Setting = new AlertsSettingParameter("enabled");
        public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(10);
        public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
        public AlertsMessageParameter Message = new AlertsMessageParameter("Warning - Ribbon Low");

        #endregion
        #region Methods
        public RibbonLowAlertParameter()
        {
            this.init();
        }

        public RibbonLowAlertParameter(string expression)
            : base(expression)
        {
            this.init();
        }

        private void init()
        {
            // Parsing happens before the handlers are attached, so filling the sub-parameters here
            // does not call Setting_Change.
            this.FromString(base.ToString());
            this.Setting.Change += new ParameterEventHandler(this.Setting_Change);
            this.DelayRepeat.Change += new ParameterEventHandler(this.Setting_Change);
            this.DelayUnit.Change += new ParameterEventHandler(this.Setting_Change);
            this.Message.Change += new ParameterEventHandler(this.Setting_Change);
        }

        private void Setting_Change(object sender, ParameterEventArgs e)
        {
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
                // Any failure, such as fewer than four comma-separated pieces or a null string,
                // surfaces as ArgumentOutOfRangeException. Parts assigned before the failure keep
                // their new values, and the base string is only updated after all four parts are
                // accepted.
                throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
        #region Properties
        public override string DefaultValue
        {
            get
            {
                // Reading this property calls SetDefault on each part, so it changes the object's
                // parts as well as returning their joined text.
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
