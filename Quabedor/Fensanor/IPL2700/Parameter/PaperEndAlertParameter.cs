// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/PaperEndAlertParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Holds the paper-end alert as one comma-separated value built from four child parameters:
 * setting, delay count, delay unit and message. Any child Change event rebuilds the text from the
 * children and parses it back.
 */
using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class PaperEndAlertParameter : StringBaseParameter
	{
		public AlertsSettingParameter Setting = new AlertsSettingParameter("enabled");
		public AlertsDelayRepeatParameter DelayRepeat = new AlertsDelayRepeatParameter(1);
		public AlertsDelayUnitParameter DelayUnit = new AlertsDelayUnitParameter("occurrences");
		public AlertsMessageParameter Message = new AlertsMessageParameter("Error - Out of Paper");

		public PaperEndAlertParameter()
		{
			init();
		}

		public PaperEndAlertParameter(string expression) : base(expression)
		{
			init();
		}

		private void init()
		{
			// This parse runs before the handlers are attached, so it can't call Setting_Change.
			this.FromString(base.ToString());
			Setting.Change +=new Shared.ParameterEventHandler(Setting_Change);
			DelayRepeat.Change +=new Shared.ParameterEventHandler(Setting_Change);
			DelayUnit.Change +=new Shared.ParameterEventHandler(Setting_Change);
			Message.Change +=new Shared.ParameterEventHandler(Setting_Change);
		}

		private void Setting_Change(object sender, Shared.ParameterEventArgs e)
		{
			this.FromString(this.ToString());
		}

		public override string ToString()
		{
			return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message.ToString();
		}

		public override void FromString(string expression)
		{
			try
			{
				Setting.FromString(expression.Split(',')[0]);
				DelayRepeat.FromString(expression.Split(',')[1]);
				DelayUnit.FromString(expression.Split(',')[2]);
				// The text is split into at most four pieces, so the last piece holds the whole
				// message, commas included.
				Message.FromString(expression.Split(new char[] { ',' }, 4)[3]);
				base.FromString(expression);
			}
			catch
			{
				// Any failure, such as fewer than three commas, becomes
				// ArgumentOutOfRangeException.
				throw new ArgumentOutOfRangeException();
			}
		}

		public override string DefaultValue
		{
			get
			{
				// Reading this property resets all four children to their defaults.
				Setting.SetDefault();
				DelayRepeat.SetDefault();
				DelayUnit.SetDefault();
				Message.SetDefault();
				return Setting.ToString() + "," + DelayRepeat.ToString() + "," + DelayUnit.ToString() + "," + Message.ToString();
			}
		}
	}
}
