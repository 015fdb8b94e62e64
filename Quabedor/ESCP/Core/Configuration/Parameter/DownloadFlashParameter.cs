/*
 * A read-only integer setting that defaults to 0 and inherits its range, as it overrides only
 * DefaultValue, Protected and ReadOnly.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DownloadFlashParameter.
	/// </summary>
	public class DownloadFlashParameter : IntegerParameterBase
	{
		public DownloadFlashParameter()
		{
		}


		public DownloadFlashParameter(int expression) : base(expression)
		{
		}


		public DownloadFlashParameter(string expression) : base(expression)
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
		

		/// <summary>
		/// This throws on a null reference, since the conversion calls ToString on the argument.
		/// </summary>
		public static implicit operator string( DownloadFlashParameter properties )
		{
			return properties.ToString();
		}
	}
}
