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
			// An exception in an event handler shows Windows Forms' exception dialog, as on Windows
			// (Mono would leave Run): Continue goes on, Quit ends the program.
			System.Windows.Forms.Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { if (new System.Windows.Forms.ThreadExceptionDialog(e.Exception).ShowDialog() == System.Windows.Forms.DialogResult.Abort) System.Windows.Forms.Application.Exit(); };
			System.Windows.Forms.Application.Run(mainForm);
			app.Save();
		}
	}
}
