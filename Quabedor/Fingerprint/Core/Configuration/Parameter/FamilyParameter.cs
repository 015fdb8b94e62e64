/*
 * A string configuration parameter built on StringParameterBase. Its default and validation
 * expression are both empty strings, and it reports itself as not protected but read-only.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class FamilyParameter : StringParameterBase
	{
		public FamilyParameter()
		{
		}

		public FamilyParameter(string expression) : base(expression)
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
				return true;
			}
		}

		/// <summary>
		/// The conversion calls ToString on the instance, so converting a null FamilyParameter
		/// throws a NullReferenceException.
		/// </summary>
		public static implicit operator string(FamilyParameter parameter)
		{
			return parameter.ToString();
		}
	} //FamilyParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
