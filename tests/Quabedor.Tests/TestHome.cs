using System;
using System.IO;

namespace Quabedor.Tests
{
	/// <summary>
	/// Points the program's per-user data (settings.xml, devices.xml, Devices/) at a fresh
	/// folder for this test run, before anything touches Quabedor.Application.
	/// </summary>
	internal static class TestHome
	{
		private static string _folder;

		public static string Folder
		{
			get
			{
				if (_folder == null)
				{
					_folder = Path.Combine(Path.GetTempPath(), "quabedor-tests-" + Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(_folder);
					Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);
					Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
				}
				return _folder;
			}
		}
	}
}
