/*
 * Extends the earlier parameter collection with one authentication setting, created along with the
 * collection and exposed without a setter, so every caller gets the same instance and option sets
 * change its Active flag in place.
 */
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP8720.Configuration.Parameter
{
	public class ParameterCol : Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol
	{
		#region member declarations
    #region private collections
    private AuthenticationParameter _authentication = new AuthenticationParameter();
		#endregion
		#endregion //member declarations

		#region constructors

		public ParameterCol() : base()
		{}
		#endregion //constructors

		#region public properties

    public AuthenticationParameter Authentication
    {
      get { return _authentication; }
    }

		#endregion //public properties

	}
}
