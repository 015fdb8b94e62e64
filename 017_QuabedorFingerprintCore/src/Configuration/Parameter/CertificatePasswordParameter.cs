/*
 * Holds a protected certificate password that defaults to empty and is limited in length by its
 * pattern.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class CertificatePasswordParameter : StringParameterBase
	{
		public CertificatePasswordParameter()
		{
		}

		public CertificatePasswordParameter(string expression) : base(expression)
		{
		}
		
		public override string DefaultValue
		{
			get{return "";}
		}
		
		/// <summary>
		///Implements the virtual ValidateExp property.
		/// </summary>
		/// <value>A regular expression to restrict the length of the password
		/// string between 0 and 96 characters</value>
		/// <remarks>Restrict a password to be between 0 and 96 characters in length</remarks>
		public override string ValidateExp
		{
			// Anchored so the whole value is checked: 96 characters pass, and 97 make FromString
			// throw ArgumentException.
			get{return "^.{0,96}$";}
		}

		/// <summary>
		/// Overrides the Protected property.
		/// </summary>
		/// <value>True</value>
		public override bool Protected
		{
			get{return true;}
		}

		/// <summary>
		/// Overrides the ReadOnly property.
		/// </summary>
		/// <value>False</value>
		public override bool ReadOnly
		{
			get{return false;}
		}

		/// <summary>
		/// Returns the stored password text wherever a string is expected; a null reference throws.
		/// </summary>
		public static implicit operator string(CertificatePasswordParameter properties)
		{
			return properties.ToString();
		}
	}
}
