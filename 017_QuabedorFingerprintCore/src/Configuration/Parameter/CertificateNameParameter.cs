/*
 * Holds a read-only certificate name that accepts any text and defaults to empty.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class CertificateNameParameter : StringParameterBase
	{
		public CertificateNameParameter()
		{
		}

		public CertificateNameParameter(string expression) : base(expression)
		{
		}
		
		public override string DefaultValue
		{
			get{return "";}
		}
		
		/// <summary>
		///Implements the virtual ValidateExp property.
		/// </summary>
		/// <value>Returns empty string</value>
		public override string ValidateExp
		{
			// An empty pattern makes IsValid accept every string, including the empty one.
			get{return "";}
		}

		/// <summary>
		/// Overrides the Protected property.
		/// </summary>
		/// <value>False</value>
		public override bool Protected
		{
			get{return false;}
		}
		
		/// <summary>
		/// Overrides the ReadOnly property.
		/// </summary>
		/// <value>True</value>
		public override bool ReadOnly
		{
			get{return true;}
		}

		/// <summary>
		/// Converts through ToString, yielding the stored name; a null reference throws.
		/// </summary>
		public static implicit operator string(CertificateNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
