namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	public class AlertDescriptionParameter : StringParameterBase
	{
		public AlertDescriptionParameter() : base() {}

		public AlertDescriptionParameter(string expression) : base(expression) {}

    /// <summary>
    /// get the default value
    /// </summary>
    public override string DefaultValue {
			get {
				return "";
			}
		}

    /// <summary>
    /// Regular expression
    /// </summary>
		public override string ValidateExp {
			get {
				return "";
			}
		}

    /// <summary>
    /// protected data
    /// </summary>
		public override bool Protected {
			get { return false; }
		}
		/// <summary>
		/// readonly
		/// </summary>
		public override bool ReadOnly {
			// ReadOnly is only reported here; the value setter does not enforce it.
			get { return true; }
		}

    /// <summary>
    /// operator override
    /// </summary>
    /// <param name="parameter"></param>
    /// <returns></returns>
    public static implicit operator string(AlertDescriptionParameter parameter){
			// A null parameter throws here instead of turning into a null string.
			return parameter.ToString();
		}
	}
}
