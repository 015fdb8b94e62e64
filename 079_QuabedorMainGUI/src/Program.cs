using System;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// The program's start: loads the settings, opens the main window and saves on the way out.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			// The window subscribes to the device system before Init loads the saved devices.
			MainForm mainForm = new MainForm();
			app.Init();
			System.Windows.Forms.Application.Run(mainForm);
			app.Save();
		}
	}
}
