/*
 * A read-only integer setting with a default of 0; MinValue and MaxValue are not overridden, so
 * its range comes from IntegerParameterBase.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DownloadFlashFreeParameter.
	/// </summary>
	public class DownloadFlashFreeParameter : IntegerParameterBase
	{
		public DownloadFlashFreeParameter()
		{
		}


		public DownloadFlashFreeParameter(int expression) : base(expression)
		{
		}


		/// <summary>
		/// The string constructor passes its text to IntegerParameterBase unchanged; this class
		/// does no parsing of its own.
		/// </summary>
		public DownloadFlashFreeParameter(string expression) : base(expression)
		{
		}
		

		public override int DefaultValue
		{
			get{ return 0; }
		}


		public override bool Protected
		{
			get{ return false; }
		}
		 

		public override bool ReadOnly
		{
			get{ return true; }
		}


		public static implicit operator string( DownloadFlashFreeParameter properties )
		{
			return properties.ToString();
		}
	}
}
