/*
 * Defines a string configuration parameter with an empty default value and an empty validation
 * expression; it is neither protected nor read-only and converts implicitly to string.
 */
using System.ComponentModel;

using Quabedor.ESCP.Core.Configuration;

namespace Quabedor.ESCP.Core.Configuration.Parameter{
	public class SystemLocationParameter : StringParameterBase {

		public SystemLocationParameter() {
		}

		public SystemLocationParameter(string expression) : base(expression) {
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
		/// A null parameter throws NullReferenceException here, since ToString is invoked on it
		/// directly.
		/// </summary>
		public static implicit operator string(SystemLocationParameter parameter) {
			return parameter.ToString();
		}
	}
}
