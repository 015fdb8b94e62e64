using Quabedor.Shared;

namespace Quabedor.FactoryDefaultWizard
{
	/// <summary>
	/// State shared by the pages of the Factory Default Wizard. FactoryDefaultWizard.GetForm sets
	/// gobjDevice before the form is created.
	/// </summary>
	public class Globals
	{
		// flag to determine last page, used in going back
		public static string LastPage;

		public static IFactoryDefaultWizard gobjDevice;

		public static string Username;
		public static string Password;

		/// <summary>
		/// Chosen on the welcome page and handed to the device before SetFactoryDefault: true keeps
		/// the network and serial settings so the printer can still be reached afterwards.
		/// </summary>
		public static bool KeepConnectionRelatedSettings = true;
	}
}
