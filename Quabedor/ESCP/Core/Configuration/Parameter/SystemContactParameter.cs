/*
 * Defines a string configuration parameter whose default value and validation expression are both
 * empty, which is neither protected nor read-only, and which converts implicitly to string.
 */
using System.ComponentModel;

using Quabedor.ESCP.Core.Configuration;

namespace Quabedor.ESCP.Core.Configuration.Parameter{
	public class SystemContactParameter : StringParameterBase {

		public SystemContactParameter() {
		}

		public SystemContactParameter(string expression) : base(expression) {
		}

		public override string DefaultValue {
			get {
				return "";
			}
		}

		public override string ValidateExp {
			get {
				return "";
			}
		}
		public override bool Protected  {
			get {
				return false;
			}
		}
		public override bool ReadOnly {
			get {
				return false;
			}
		}

		/// <summary>
		/// Converting a null reference throws NullReferenceException, because ToString is called on
		/// it directly.
		/// </summary>
		public static implicit operator string(SystemContactParameter parameter) {
			return parameter.ToString();
		}
	}
}
