/*
 * A writable integer setting that defaults to 0, with a lower bound of -300 and an upper bound of
 * 300.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for EmulationAdjustStopParameter.
	/// </summary>
	public class EmulationAdjustStopParameter : IntegerParameterBase
	{
		public EmulationAdjustStopParameter()
		{
		}


		public EmulationAdjustStopParameter(int expression) : base(expression)
		{
		}


		public EmulationAdjustStopParameter(string expression) : base(expression)
		{
		}


		public override int DefaultValue
		{
			get{ return 0; }
		}


		/// <summary>
		/// The default of 0 lies between these bounds, so the default stays inside the declared
		/// range.
		/// </summary>
		public override int MinValue
		{
			get{ return -300; }
		}


		public override int MaxValue
		{
			get{ return 300; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( EmulationAdjustStopParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
