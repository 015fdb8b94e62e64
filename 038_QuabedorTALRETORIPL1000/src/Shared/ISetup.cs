/*
 * Setup object that exposes its properties through reflection and renders its parameters as a
 * string.
 */
namespace Quabedor.TALRETOR.IPL1000.Shared
{
	using System.Reflection;

	/// <summary>
	/// Summary description for ISetup.
	/// </summary>
	public interface ISetup
	{
		PropertyInfo[] GetProperties();
		
		/// <summary>
		/// Разобрать параметры в строку
		/// </summary>
		string ToString();
	}
}
