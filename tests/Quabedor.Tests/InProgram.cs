using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Quabedor.Tests
{
	/// <summary>
	/// Runs a test's body in a process of its own started from the tests' executable, as the program
	/// is started by hand: the program finds its Resources folder beside the executable and its
	/// plug-ins in its application base, which under the test host would be the host's folder.
	/// The test assembly is that executable: Main runs the one test it is given.
	/// </summary>
	public static class InProgram
	{
		private const string TestVariable = "QUABEDOR_TEST";

		/// <summary>
		/// In the test host, starts this assembly on the calling test and fails with its output
		/// unless it ends well; in that process, runs the body. Tests that share a home see each
		/// other's saved settings and devices, as two starts of the program do.
		/// </summary>
		public static void Run(Action body, string home = null)
		{
			if (Environment.GetEnvironmentVariable(TestVariable) != null)
			{
				body();
				return;
			}
			MethodBase test = new StackFrame(1).GetMethod();
			ProcessStartInfo start = new ProcessStartInfo("mono", "--debug \"" + typeof(InProgram).Assembly.Location + "\" " + test.DeclaringType.FullName + " " + test.Name);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.EnvironmentVariables[TestVariable] = "1";
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			start.EnvironmentVariables["XDG_CONFIG_HOME"] = home ?? NewHome();
			// Mono's file dialog opens in the current (or ~/.mono/mwf_config's last) folder; where that folder
			// holds images, its thumbnail thread can deadlock with the Open button. Each start gets its own.
			start.EnvironmentVariables["HOME"] = start.WorkingDirectory = start.EnvironmentVariables["XDG_CONFIG_HOME"];
			using (Process process = Process.Start(start))
			{
				// Read while waiting: a read to the end would return only when the child ends, so a hung child
				// would never reach the timed wait.
				System.Text.StringBuilder output = new System.Text.StringBuilder();
				process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				if (!process.WaitForExit(300000))
				{
					process.Kill();
					lock (output) throw new TimeoutException(test.Name + " did not end within 5 minutes.\n" + output);
				}
				process.WaitForExit();
				if (process.ExitCode != 0)
					lock (output) throw new Xunit.Sdk.XunitException(test.Name + " failed:\n" + output);
			}
		}

		/// <summary>
		/// A fresh folder for the program's per-user data (settings.xml, devices.xml, Devices/).
		/// </summary>
		public static string NewHome()
		{
			string home = Path.Combine(Path.GetTempPath(), "quabedor-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			return home;
		}

		public static int Main(string[] args)
		{
			try
			{
				object fixture = Activator.CreateInstance(Type.GetType(args[0], true));
				fixture.GetType().GetMethod(args[1]).Invoke(fixture, null);
				return 0;
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				return 1;
			}
		}
	}
}
