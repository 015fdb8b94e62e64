using System;
using System.Linq;
using System.Threading;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	/// <summary>
	/// Fingerprint printers (064/017 core, 027 models) as the program creates them: the model's
	/// Info and a NetworkInfo to a stand-in printer on TCP 9100, through Device.CreateDevice.
	/// Stand-ins listen on 127.0.0.140 .. 127.0.0.149.
	/// </summary>
	public class FingerprintTests
	{
		[Fact]
		public void IdentifiesAPF2iAndAPX4iAndDetectsTheirOptions()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.140", "PF2i", "--serial", "1111", "--firmware", "Fingerprint 8.60");
				StandInPrinter b = Printer("127.0.0.141", "PX4i", "--serial", "2222");
				b.SetSetting("Fingerprint.Interfaces", "WLAN");
				b.SetSetting("Fingerprint.Flash", "4096");
				b.SetSetting("Fingerprint.Printhead", "12 1322");
				b.SetSetting("Fingerprint.Ram", "8192");
				StartProgram();
				FpDevice da = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.140");
				FpDevice db = Add(new Quabedor.Fensanor.FP860.Device.PX4iInfo(), "127.0.0.141");

				Assert.Equal(new[] { "EasyCoder PF2i", "Fingerprint 8.60", "1111" }, new[] { da.Model, da.Firmware, da.Id });
				Assert.Equal(new[] { "EasyCoder PX4i", "Fingerprint 8.60", "2222" }, new[] { db.Model, db.Firmware, db.Id });
				Assert.Equal(new[] { "PrintheadPF2i200", "RamSimm16", "WiredNetworkInterface" }, Options(da));
				Assert.Equal(new[] { "FlashSimm4", "PrintheadPX4i300", "RamSimm8", "WirelessNetworkInterface" }, Options(db));
				a.Stop();
				b.Stop();
			});
		}

		[Fact]
		public void RefreshReadsMediaSerialAndLanValues()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.142", "PF2i", "--baud", "19200");
				a.SetSetting("MEDIA,MEDIA SIZE,XSTART", "40");
				a.SetSetting("NETWORK,NETMASK", "255.255.0.0");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.142");

				var p = d.UserConfig.Parameters;
				Assert.Equal("40", p.Xstart.ToString());
				Assert.Equal("127.0.0.142", p.IpAddress.ToString());
				Assert.Equal("255.255.0.0", p.Netmask.ToString());
				Assert.Equal("19200", p.Baudrate1.ToString());
				a.Stop();
			});
		}

		[Fact]
		public void AppliesEditedValuesAndRefusesOnesItsChecksRefuse()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.143", "PF2i");
				StartProgram();
				FpDevice d = Add(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), "127.0.0.143");

				var p = d.UserConfig.Parameters;
				Assert.Throws<ArgumentException>(() => p.Netmask.FromString("255.255.0.x"));
				Assert.Equal("255.255.255.0", p.Netmask.ToString());
				p.Xstart.FromString("30");
				p.Netmask.FromString("255.255.255.128");
				d.Accept();
				Idle(() => d.Apply());
				Refresh(d);
				Assert.Equal("30", a.GetSetting("MEDIA,MEDIA SIZE,XSTART"));
				Assert.Equal("255.255.255.128", a.GetSetting("NETWORK,NETMASK"));
				Assert.Equal("30", d.UserConfig.Parameters.Xstart.ToString());
				Assert.Equal("255.255.255.128", d.UserConfig.Parameters.Netmask.ToString());

				typeof(FpDevice).GetMethod("SendTestMail", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(d, new object[] { "0", "127.0.0.1", "25", "printer@example.com", "admin@example.com" });
				Assert.Equal("0,127.0.0.1,25,printer@example.com,admin@example.com", a.GetSetting("TestMail.Sent"));
				Assert.Equal("", a.GetSetting("lan1.SMTP_ADDR"));
				a.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--address", address,
				"--snmp-port", "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		static void StartProgram()
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			app.Init();
			app.Save();
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does and waits for the read the device starts
		/// when it is created, then reads it again.
		/// </summary>
		static FpDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			FpDevice fp = (FpDevice)typeof(Quabedor.Device).GetField("_innerDevice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(device);
			Refresh(fp);
			return fp;
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again.</summary>
		static void Refresh(FpDevice device)
		{
			AsyncResultEventArgs result = null;
			Idle(() => device.RefreshAsync((s, e) => result = e));
			DateTime end = DateTime.Now.AddSeconds(60);
			while (result == null)
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
			Assert.True(result.Result, result.Exception == null ? "" : result.Exception.ToString());
		}

		/// <summary>Starts a job of the device once its worker is free.</summary>
		static void Idle(Action start)
		{
			while (true)
			{
				try
				{
					start();
					return;
				}
				catch (MultipleThreadDeviceException)
				{
					Pump(100);
				}
			}
		}

		static void Pump(int ms)
		{
			System.Windows.Forms.Application.DoEvents();
			Thread.Sleep(ms);
		}

		/// <summary>The installed options' class names, sorted.</summary>
		static string[] Options(FpDevice device)
		{
			OptionHoldersList holders = device.UserConfig.Options.OptionHolders;
			return Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption())
				.Where(o => o != null).Select(o => o.GetType().Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}
	}
}
