using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quabedor.AddPrinterWizard;
using Quabedor.Discovery;
using Quabedor.DeviceInfoCollector;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Identification;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// The Fingerprint printer models: Fensanor FP8700 .. FP800, Carnival FP1120 ..
	/// FP1152, Delta FP1010/FP1060, AlnoVik FP1200 .. FP1240. Stand-ins listen on 127.0.0.215 ..
	/// 127.0.0.229 and 127.0.0.234 .. 127.0.0.239.
	/// </summary>
	public class FpModelTests
	{
		/// <summary>
		/// A stand-in of each model family is found by the add-printer wizard's search, which
		/// picks the family's own Info class; the wizard's next steps (CreateAlias from the model
		/// and firmware found, the id query, the hand-over to the main window) create the device
		/// with that plug-in, and it reads the printer (its options, its printhead).
		/// </summary>
		[Fact]
		public void EachModelFamilyIsDiscoveredAndAddedWithItsOwnPlugIn()
		{
			InProgram.Run(() =>
			{
				var models = new[]
				{
					new Model("127.0.0.215", "PF2i", "Fingerprint 8.70.0", typeof(Quabedor.Fensanor.FP8700.Device.PF2i)),
					new Model("127.0.0.216", "PM4i", "Fingerprint 8.70.1", typeof(Quabedor.Fensanor.FP8701.Device.PM4i)),
					new Model("127.0.0.217", "PX4i", "Fingerprint 8.71.0", typeof(Quabedor.Fensanor.FP8710.Device.PX4i)),
					new Model("127.0.0.218", "PX6i", "Fingerprint 8.72.0", typeof(Quabedor.Fensanor.FP8720.Device.PX6i)),
					new Model("127.0.0.219", "PF4i", "Fingerprint 8.74.0", typeof(Quabedor.Fensanor.FP8740.Device.PF4i)),
					new Model("127.0.0.220", "PF2i", "Fingerprint 8.77.0", typeof(Quabedor.Fensanor.FP8770.Device.PF2i)),
					new Model("127.0.0.221", "PX4i", "Fingerprint 8.00", typeof(Quabedor.Fensanor.FP800.Device.PX4i)),
					new Model("127.0.0.222", "PB50", "Fingerprint 11.2.0", typeof(Quabedor.Carnival.FP1120.Device.PB50)),
					new Model("127.0.0.223", "PB50", "Fingerprint 11.3.0", typeof(Quabedor.Carnival.FP1130.Device.PB50)),
					new Model("127.0.0.224", "PB51", "Fingerprint 11.3.2", typeof(Quabedor.Carnival.FP1132.Device.PB51)),
					new Model("127.0.0.225", "PB50", "Fingerprint 11.5.2", typeof(Quabedor.Carnival.FP1152.Device.PB50)),
					new Model("127.0.0.226", "PD42", "Fingerprint 10.1.0", typeof(Quabedor.Delta.FP1010.Device.PD42)),
					new Model("127.0.0.227", "PD41", "Fingerprint 10.6.0", typeof(Quabedor.Delta.FP1060.Device.TALRETOR)),
					new Model("127.0.0.228", "PB32", "Fingerprint 12.0.0", typeof(Quabedor.AlnoVik.FP1200.Device.PB32)),
					new Model("127.0.0.229", "PB22", "Fingerprint 12.3.0", typeof(Quabedor.AlnoVik.FP1230.Device.PB22)),
					new Model("127.0.0.234", "PB31", "Fingerprint 12.4.0", typeof(Quabedor.AlnoVik.FP1240.Device.PB31)),
				};
				var printers = models.Select(m => Printer(m.Address, m.Name, "--firmware", m.Firmware, "--serial", "S" + m.Address.Split('.')[3])).ToList();
				var failures = new List<string>();
				try
				{
					Quabedor.Application app = StartProgram();

					List<DeviceFoundInfo> found = Discover(app, new UnicastEndpointRange("127.0.0.215", "127.0.0.229", "public"), new UnicastEndpointRange("127.0.0.234", "127.0.0.234", "public"));
					var added = new List<KeyValuePair<Model, IDeviceInfo>>();
					foreach (Model m in models)
					{
						DeviceFoundInfo f = found.SingleOrDefault(i => i.IpAddress == m.Address);
						if (f == null)
						{
							failures.Add(m.Address + " " + m.Name + " " + m.Firmware + ": not found");
							continue;
						}
						Dictionary<InfoType, string> infos = Infos(f);
						// The wizard's FindPrinters: the Info for the model and firmware found.
						IDeviceInfo info = AliasFactory.CreateAlias(infos[InfoType.Firmware].Replace("FP", "Fingerprint"), infos[InfoType.Model], app.SupportedDevices);
						if (info == null)
							failures.Add(m.Address + " " + m.Firmware + ": found " + f.Device.GetType() + ", no plug-in for " + infos[InfoType.Model] + " " + infos[InfoType.Firmware]);
						else
							added.Add(new KeyValuePair<Model, IDeviceInfo>(m, info));
					}
					// Then its id query and the hand-over to the main window.
					foreach (KeyValuePair<Model, IDeviceInfo> c in added)
					{
						IdentificationQuerySet queries = ((IIdentification)c.Value).QuerySet;
						using (var autoConnect = new Quabedor.NetworkAutoConnect.AutoConnect(c.Key.Address, 9100))
							autoConnect.SendQuery(queries.IdQuery);
						MainForm.AddDevice(new AddDeviceEventArgs { DeviceInfo = c.Value, ConnectionInfo = new NetworkInfo(c.Key.Address, 9100), Signature = queries.IdQuery.Value });
					}

					// Each device reads its printer (options, printhead, setup) when it is created; the
					// reads run side by side and each is then read again.
					Quabedor.Device[] devices = app.DeviceSystem.ManagedDevices.Cast<Quabedor.Device>().ToArray();
					Assert.Equal(added.Count, devices.Length);
					var results = new AsyncResultEventArgs[devices.Length];
					for (int i = 0; i < devices.Length; i++)
					{
						int n = i;
						Idle(() => ((FpDevice)Inner(devices[n])).RefreshAsync((s, e) => results[n] = e));
					}
					for (DateTime end = DateTime.Now.AddSeconds(90); results.Any(r => r == null); Pump(50))
						Assert.True(DateTime.Now < end, "timed out");
					for (int i = 0; i < devices.Length; i++)
					{
						Model m = added[i].Key;
						FpDevice fp = (FpDevice)Inner(devices[i]);
						string shown = devices[i].Model + " / " + devices[i].Firmware + " / " + fp.Id;
						string expected = added[i].Value.Model + " / " + m.Firmware + " / S" + m.Address.Split('.')[3];
						if (fp.GetType() != m.Device || shown != expected || !results[i].Result)
							failures.Add(m.Address + " " + m.Firmware + ": " + fp.GetType() + " " + shown + " " + results[i].Exception);
					}
				}
				finally
				{
					printers.ForEach(p => p.Stop());
				}
				Assert.True(failures.Count == 0, string.Join("\n", failures));
			});
		}

		/// <summary>
		/// Fensanor FP8720 (a wireless PF2i): the authentication its parameter collection and its
		/// option set add for a wireless interface is read, changed, applied and read back.
		/// </summary>
		[Fact]
		public void AFensanorFP8720KeepsTheAuthenticationItAddsForWireless()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.235", "PF2i", "--firmware", "Fingerprint 8.72.0", "--snmp-port", "0");
				a.SetSetting("Fingerprint.Interfaces", "WLAN");
				try
				{
					StartProgram();
					FpDevice d = Add(new Quabedor.Fensanor.FP8720.Device.PF2iInfo(), "127.0.0.235");
					Assert.Equal("SHARED", Change(d, a, "AUTH", "OPEN",
						p => ((Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol)p).Authentication));
				}
				finally
				{
					a.Stop();
				}
			});
		}

		/// <summary>Carnival FP1120 (PB50): the display contrast its option set turns on.</summary>
		[Fact]
		public void ACarnivalFP1120KeepsTheDisplayContrastItsOptionSetTurnsOn()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.236", "PB50", "--firmware", "Fingerprint 11.2.0", "--snmp-port", "0");
				try
				{
					StartProgram();
					FpDevice d = Add(new Quabedor.Carnival.FP1120.Device.PB50Info(), "127.0.0.236");
					Assert.Equal("MEDIUM", Change(d, a, "DISPLAY,CONTRAST", "HIGH", p => p.DisplayContrast));
				}
				finally
				{
					a.Stop();
				}
			});
		}

		/// <summary>
		/// Carnival FP1130 (PB50, wireless and Bluetooth): an Apply sends only the changed settings,
		/// so the wireless authentication, whose AUTH line the Bluetooth one reads as well, stays;
		/// the Bluetooth card's name is read and written; a pass code or WEP key, never read, is written
		/// when set back to its default or cleared.
		/// </summary>
		[Fact]
		public void ACarnivalFP1130SendsOnlyTheChangedSettings()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.239", "PB50", "--firmware", "Fingerprint 11.3.0", "--snmp-port", "0", "--name", "Belt");
				try
				{
					StartProgram();
					FpDevice d = Add(new Quabedor.Carnival.FP1130.Device.PB50Info(), "127.0.0.239");
					Change(d, a, "SYS_LOC", "Lab6", p => p.SystemLocation);
					Assert.Null(a.GetSetting("AUTH"));
					Assert.Equal("Belt", Change(d, a, "DEV_NAME", "Belt2", p => p.BTDeviceName));
					Change(d, a, "DEV_PASSKEY", "5678", p => p.BTPassKey);
					Change(d, a, "DEV_PASSKEY", "1234", p => p.BTPassKey);
					Change(d, a, "WEP1", "0xA1B2C3D4E5", p => p.Wep1);
					Change(d, a, "WEP1", "", p => p.Wep1);
				}
				finally
				{
					a.Stop();
				}
			});
		}

		/// <summary>Delta FP1010 (PD42): the emulation its option set turns on.</summary>
		[Fact]
		public void ADeltaFP1010KeepsTheEmulationItsOptionSetTurnsOn()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.237", "PD42", "--firmware", "Fingerprint 10.1.0", "--snmp-port", "0");
				a.SetSetting("Fingerprint.Flash", "8192");
				try
				{
					StartProgram();
					FpDevice d = Add(new Quabedor.Delta.FP1010.Device.PD42Info(), "127.0.0.237");
					Quabedor.Fingerprint.Core.Configuration.Option.OptionHoldersList holders = d.UserConfig.Options.OptionHolders;
					Assert.Contains("FlashSimm8", Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption()).Where(o => o != null).Select(o => o.GetType().Name));
					Assert.Equal("DISABLED", Change(d, a, "EMULATION,MODE", "E4", p => p.Emulation));
				}
				finally
				{
					a.Stop();
				}
			});
		}

		/// <summary>AlnoVik FP1240 (PB31): the sleep timer its option set turns on.</summary>
		[Fact]
		public void AnAlnoVikFP1240KeepsTheSleepTimerItsOptionSetTurnsOn()
		{
			InProgram.Run(() =>
			{
				StandInPrinter a = Printer("127.0.0.238", "PB31", "--firmware", "Fingerprint 12.4.0", "--snmp-port", "0");
				try
				{
					StartProgram();
					FpDevice d = Add(new Quabedor.AlnoVik.FP1240.Device.PB31Info(), "127.0.0.238");
					Assert.Equal("20 SECONDS", Change(d, a, "POWER,SLEEP TIMER", "30 SECONDS", p => p.SleepTimer));
				}
				finally
				{
					a.Stop();
				}
			});
		}

		// ---- helpers ----

		class Model
		{
			public Model(string address, string name, string firmware, Type device)
			{
				Address = address;
				Name = name;
				Firmware = firmware;
				Device = device;
			}
			public string Address, Name, Firmware;
			public Type Device;
		}

		static StandInPrinter Printer(string address, string model, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--language", "fingerprint", "--address", address,
				"--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>The wizard's search over ranges of addresses, one after the other, as FindPrinters runs it.</summary>
		static List<DeviceFoundInfo> Discover(Quabedor.Application app, params UnicastEndpointRange[] ranges)
		{
			var found = new List<DeviceFoundInfo>();
			foreach (UnicastEndpointRange range in ranges)
			{
				var completed = new ManualResetEvent(false);
				var discoverer = new DeviceDiscoverer();
				discoverer.SetSupportedDevices(app.SupportedDevices.GetAllInnerDevices());
				discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
				discoverer.DiscoveryCompleted += (s, e) => completed.Set();
				// Find Now cancels a search that may still run before it starts one.
				discoverer.Cancel();
				discoverer.GetDevices(range);
				Assert.True(completed.WaitOne(60000));
				discoverer.Dispose();
			}
			return found;
		}

		static Dictionary<InfoType, string> Infos(DeviceFoundInfo info)
		{
			var infos = new Dictionary<InfoType, string>();
			for (int i = 0; i < info.Evaluations.Count; i++)
				infos[info.Evaluations.Item(i).InfoType] = info.Evaluations.Item(i).Message;
			return infos;
		}

		/// <summary>
		/// Reads the parameter the device's configuration holds (it must be active), sets it to
		/// value, applies it, checks that the printer keeps it under its setup name and that a
		/// refresh reads it back; returns the value first read.
		/// </summary>
		static string Change(FpDevice d, StandInPrinter printer, string setupName, string value, Func<Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol, Quabedor.Fingerprint.Core.IParameter> parameter)
		{
			Quabedor.Fingerprint.Core.IParameter p = parameter(d.UserConfig.Parameters);
			Assert.True(p.Active, setupName + " is not active");
			string read = p.ToString();
			p.FromString(value);
			d.Accept();
			Idle(() => d.Apply());
			Assert.Null(Refresh(d));
			Assert.Equal(value, printer.GetSetting(setupName));
			Assert.Equal(value, parameter(d.UserConfig.Parameters).ToString());
			return read;
		}

		/// <summary>Adds the printer as the add-printer wizard does and waits for the read the device starts when it is created.</summary>
		static FpDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			FpDevice fp = (FpDevice)Inner(device);
			Assert.Null(Refresh(fp));
			return fp;
		}

		/// <summary>Waits for the device's worker to end, then reads the printer again; null when the read went well.</summary>
		static string Refresh(FpDevice device)
		{
			AsyncResultEventArgs result = null;
			Idle<MultipleThreadDeviceException>(device, () => device.RefreshAsync((s, e) => result = e));
			DateTime end = DateTime.Now.AddSeconds(60);
			while (result == null)
			{
				Assert.True(DateTime.Now < end, "timed out");
				Pump(50);
			}
			return result.Result ? null : result.Exception == null ? "failed" : result.Exception.ToString();
		}

		/// <summary>Starts a job of the device once its worker is free.</summary>
		static void Idle(Action start)
		{
			Idle<MultipleThreadDeviceException>(start);
		}

	}
}
