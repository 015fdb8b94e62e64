/*
 * Extends the core parameter collection with one Roaming parameter. It is created with the
 * collection, and the same instance is always returned.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class ParameterCol : Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol 
	{ 
		#region Contructors

		public ParameterCol() {}

		#endregion
		#region Roaming

		private RoamingParameter _roaming = new RoamingParameter();
		public RoamingParameter Roaming { get { return _roaming; } }

		#endregion
	}
}
