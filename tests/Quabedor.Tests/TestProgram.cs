using System;
using System.Reflection;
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

		/// <summary>
		/// Starts a job of the device once its worker thread has ended, and waits for the job's thread
		/// to end. A job frees the device's slot before it hands its result on, so a job started in
		/// that gap would have its result handler taken by the one ending.
		/// </summary>
		internal static void Idle<TBusy>(object device, Action start) where TBusy : Exception
		{
			Join(device);
			Idle<TBusy>(start);
			Join(device);
		}

		internal static void Join(object device)
		{
			FieldInfo slot = null;
			for (Type type = device.GetType(); slot == null; type = type.BaseType)
				slot = type.GetField("_workerThread", BindingFlags.NonPublic | BindingFlags.Instance);
			Thread worker = (Thread)slot.GetValue(device);
			while (worker != null && !worker.Join(100))
				System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>The printer family's device inside the program's device (Device keeps it private).</summary>
		internal static Quabedor.Shared.IDevice Inner(Quabedor.Device device)
		{
			return (Quabedor.Shared.IDevice)typeof(Quabedor.Device).GetField("_innerDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device);
		}

		internal static void Pump(int ms)
		{
			System.Windows.Forms.Application.DoEvents();
			Thread.Sleep(ms);
		}
	}
}
