/*
 * A writable integer setting with bounds of -300 and 300 and a default of 0, the middle of that
 * span.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for EmulationAdjustBaseParameter.
	/// </summary>
	public class EmulationAdjustBaseParameter : IntegerParameterBase
	{
		public EmulationAdjustBaseParameter()
		{
		}


		public EmulationAdjustBaseParameter(int expression) : base(expression)
		{
		}


		public EmulationAdjustBaseParameter(string expression) : base(expression)
		{
		}


		public override int DefaultValue
		{
			get{ return 0; }
		}


		/// <summary>
		/// The bounds are symmetric around zero, so a value such as -150 or 300 is within them
		/// while 301 is not.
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


		public static implicit operator string( EmulationAdjustBaseParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
