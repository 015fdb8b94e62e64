// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for TrapEnableStatusParameter.
    /// </summary>
	public class TrapEnableStatusParameter : StringBaseParameter
	{
		public TrapEnableStatusParameter() : base() { init();	}
		public TrapEnableStatusParameter(string expression) : base(expression) { init();	}
		public TrapEnableStatusBaseParameter TrapEnableStatus1 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus2 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus3 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus4 = new TrapEnableStatusBaseParameter("deleted");
		/// <summary>
		/// The stored text is split into the four statuses before subscribing; each part must be
		/// "deleted", "enabled" or "disabled".
		/// </summary>
		private void init()
		{
			FromString(base.ToString());
			TrapEnableStatus1.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus2.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus3.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus4.Change += new ParameterEventHandler(Setting_Change);
		}
		private void Setting_Change(object sender, ParameterEventArgs e)
		{
			FromString(ToString());
		}
		public override string ToString()
		{
			return (TrapEnableStatus1.ToString()
				+ ", "
				+ TrapEnableStatus2.ToString()
				+ ", "
				+ TrapEnableStatus3.ToString()
				+ ", "
				+ TrapEnableStatus4.ToString());
		}
		/// <summary>
		/// Same four-part rule as the other trap lists; a bad or missing status ends as
		/// ArgumentOutOfRangeException.
		/// </summary>
		public override void FromString(string expression)
		{
			string expTemp = expression.Replace(", ", ",");
			try
			{
				TrapEnableStatus1.FromString(expTemp.Split(',')[0]);
				TrapEnableStatus2.FromString(expTemp.Split(',')[1]);
				TrapEnableStatus3.FromString(expTemp.Split(',')[2]);
				TrapEnableStatus4.FromString(expTemp.Split(',')[3]);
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
				return (TrapEnableStatus1.ToString()
					+ ", "
					+ TrapEnableStatus2.ToString()
					+ ", "
					+ TrapEnableStatus3.ToString()
					+ ", "
					+ TrapEnableStatus4.ToString());
			}
		}
    }
}
