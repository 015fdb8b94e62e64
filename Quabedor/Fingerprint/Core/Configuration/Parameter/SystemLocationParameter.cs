/*
 * A string parameter on StringParameterBase with an empty default and an empty validation
 * expression. It is writable and unprotected.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class SystemLocationParameter : StringParameterBase
	{
		public SystemLocationParameter()
		{
		}

		public SystemLocationParameter(string expression) : base(expression)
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
		/// The conversion calls ToString on the instance, so converting a null reference throws.
		/// </summary>
		public static implicit operator string(SystemLocationParameter parameter)
		{
			return parameter.ToString();
		}
	} //SystemLocationParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
