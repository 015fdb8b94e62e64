/*
 * A writable, unprotected string parameter on StringParameterBase. Both its default and its
 * validation expression are empty strings.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class SystemContactParameter : StringParameterBase
	{
		public SystemContactParameter()
		{
		}

		public SystemContactParameter(string expression) : base(expression)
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
		/// The conversion goes through ToString, so a null instance throws a
		/// NullReferenceException.
		/// </summary>
		public static implicit operator string(SystemContactParameter parameter)
		{
			return parameter.ToString();
		}
	} //SystemContactParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
