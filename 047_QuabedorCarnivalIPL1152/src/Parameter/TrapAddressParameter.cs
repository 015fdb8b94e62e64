using System;
using Quabedor.Carnival.IPL1152.Shared;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the address where events trap get sent to.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>	
	public class TrapAddressParameter : StringBaseParameter
	{
		/// <summary>
		/// The four sub-addresses hold the real data. The combined string is built from them and is
		/// never the source of truth.
		/// </summary>
		public TrapAddressBaseParameter TrapAddress1 = new TrapAddressBaseParameter("0.0.0.0");
		public TrapAddressBaseParameter TrapAddress2 = new TrapAddressBaseParameter("0.0.0.0");
		public TrapAddressBaseParameter TrapAddress3 = new TrapAddressBaseParameter("0.0.0.0");
		public TrapAddressBaseParameter TrapAddress4 = new TrapAddressBaseParameter("0.0.0.0");


		public TrapAddressParameter() : base()
		{
			init();
		}

		public TrapAddressParameter(string expression) : base(expression)
		{
			init();
		}

		private void init()
		{
			// Copies the string the base constructor stored into the four sub-addresses and back
			// into the base value.
			this.FromString(base.ToString());
	
			TrapAddress1.Change += new ParameterEventHandler(Setting_Change);
			TrapAddress2.Change += new ParameterEventHandler(Setting_Change);
			TrapAddress3.Change += new ParameterEventHandler(Setting_Change);
			TrapAddress4.Change += new ParameterEventHandler(Setting_Change);
		}

		/// <summary>
		/// Keeps the combined base value in step when any sub-address changes on its own.
		/// </summary>
		private void Setting_Change(object sender, ParameterEventArgs e)
		{
			this.FromString(this.ToString());
		}


		public override string ToString()
		{
			return TrapAddress1.ToString()+", "+TrapAddress2.ToString()+", "+TrapAddress3.ToString()+", "+TrapAddress4.ToString();
		}

		public override void FromString(string expression)
		{
			// Both "a, b" and "a,b" are accepted. Fewer than four parts raise IndexOutOfRange,
			// which is rethrown as ArgumentOutOfRangeException.
			string expr=expression.Replace(", ",",");
			try
			{
				// Sub-addresses are set one by one, after all four parts have been checked on
				// spare instances, so a bad part changes none of them.
				string[] parts=expr.Split(',');
				for (int i=0;i<4;i++)
					new TrapAddressBaseParameter("0.0.0.0").FromString(parts[i]);
				TrapAddress1.FromString(expr.Split(',')[0]);
				TrapAddress2.FromString(expr.Split(',')[1]);
				TrapAddress3.FromString(expr.Split(',')[2]);
				TrapAddress4.FromString(expr.Split(',')[3]);
				// Each sub-address change above already re-entered FromString through
				// Setting_Change. The base value stores the caller's original text.
				base.FromString(expression);
			}
			catch
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Built from the current sub-addresses rather than a constant, so SetDefault keeps the
		/// current values.
		/// </summary>
		public override string DefaultValue 
		{
			get 
			{
				return  TrapAddress1.ToString()+", "+TrapAddress2.ToString()+", "+TrapAddress3.ToString()+", "+TrapAddress4.ToString();
			}
		}
	}
}
