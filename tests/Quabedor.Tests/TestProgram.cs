using System;
using System.Threading;

namespace Quabedor.Tests
{
	/// <summary>
	/// What the printer families' tests share: the program's classes started as Main starts them
	/// (without the main window), and the window loop kept running while a device works.
	/// </summary>
	internal static class TestProgram
	{
		internal static Quabedor.Application StartProgram()
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			app.Init();
			app.Save();
			return app;
		}

		/// <summary>Starts a job of the device once its worker is free (TBusy: the core's "worker busy" exception).</summary>
		internal static void Idle<TBusy>(Action start) where TBusy : Exception
		{
			while (true)
			{
				try
				{
					start();
					return;
				}
				catch (TBusy)
				{
					Pump(100);
				}
			}
		}

		internal static void Pump(int ms)
		{
			System.Windows.Forms.Application.DoEvents();
			Thread.Sleep(ms);
		}
	}
}
