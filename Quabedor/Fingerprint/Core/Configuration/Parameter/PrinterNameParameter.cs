/*
 * A writable string parameter on StringParameterBase. Its default and validation expression are
 * empty strings, and it is not protected.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class PrinterNameParameter : StringParameterBase
	{
		public PrinterNameParameter()
		{
		}

		public PrinterNameParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}

		public override string ValidateExp
		{
			get
			{
				return "";
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}
		
        public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The conversion goes through ToString, so a null instance throws on conversion.
		/// </summary>
		public static implicit operator string(PrinterNameParameter parameter)
		{
			return parameter.ToString();
		}
	} //PrinterNameParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
