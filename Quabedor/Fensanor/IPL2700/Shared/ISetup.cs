using System.Reflection;

using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.ParameterHandler;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for ISetup.	
	/// </summary>
	public interface ISetup
	{
		/// <summary>
		///  Get the class properties.
		/// </summary>
		/// <returns></returns>
		PropertyInfo[] GetProperties();

		/// <summary>
		/// Converts the settings objects in a string
		/// </summary>
		/// <returns></returns>
		string ToString();
	}	
}
