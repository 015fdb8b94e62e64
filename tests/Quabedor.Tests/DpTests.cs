using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quabedor.DALDEBEX.Core.Device;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Shared;
using Quabedor.StandIn.Printer;
using Xunit;

using static Quabedor.Tests.TestProgram;

namespace Quabedor.Tests
{
	/// <summary>
	/// DP printers (074 DALDEBEX core, 044 PD41/PD42) as the program creates them: found by the
	/// program's discovery or named by the model's Info, created through Device.CreateDevice with a
	/// NetworkInfo to a DaldeBex stand-in on TCP 9100. Stand-ins listen on 127.0.0.160 .. 127.0.0.169.
	/// </summary>
	public class DpTests
	{
		[Fact]
		public void APD41AndAPD42AreFoundAddedAndReadWithTheirOptions()
		{
			InProgram.Run(() =>
			{
				StandInPrinter pd41 = Printer("127.0.0.160", "PD41", true, "--language", "daldebex", "--serial", "4141", "--name", "Dock");
				pd41.SetSetting("DaldeBex.Flash", "8192");
				StandInPrinter pd42 = Printer("127.0.0.161", "PD42", true, "--serial", "4242", "--firmware", "DaldeBex 10.6.2");
				pd42.SetSetting("DaldeBex.Resolution", "300");
				pd42.SetSetting("DaldeBex.Flash", "4096");
				pd42.SetSetting("DaldeBex.Ram", "8192");
				StartProgram();

				var found = new List<DeviceFoundInfo>();
				var completed = new ManualResetEvent(false);
				var discoverer = new DeviceDiscoverer();
				discoverer.SetSupportedDevices(Quabedor.Application.Instance.SupportedDevices.GetAllInnerDevices());
				discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
				discoverer.DiscoveryCompleted += (s, e) => completed.Set();
				discoverer.Cancel();
				discoverer.GetDevices(new UnicastEndpointRange("127.0.0.160", "127.0.0.161", "public"));
				Assert.True(completed.WaitOne(60000));
				discoverer.Dispose();

				Assert.Equal(new[] { "127.0.0.160", "127.0.0.161" }, found.Select(f => f.IpAddress).OrderBy(a => a).ToArray());
				IDeviceInfo info41 = found.Single(f => f.IpAddress == "127.0.0.160").Device;
				IDeviceInfo info42 = found.Single(f => f.IpAddress == "127.0.0.161").Device;
				Assert.IsType<Quabedor.Delta.DALDEBEX1060.Device.PD41Info>(info41);
				Assert.IsType<Quabedor.Delta.DALDEBEX1060.Device.PD42Info>(info42);

				DALDEBEXDevice d41 = Add(info41, "127.0.0.160");
				DALDEBEXDevice d42 = Add(info42, "127.0.0.161");
				Assert.Equal(new[] { "TALRETOR", "DaldeBex 10.6.1", "4141", "Dock" }, new[] { d41.Model, d41.Firmware, d41.Id, d41.Text });
				Assert.Equal(new[] { "PD42", "DaldeBex 10.6.2", "4242", "PD42" }, new[] { d42.Model, d42.Firmware, d42.Id, d42.Text });
				Assert.Equal(new[] { "FlashSimm8", "PrintheadPD41PD42200", "RamSimm16", "WiredNetworkInterface" }, Options(d41));
				Assert.Equal(new[] { "FlashSimm4", "PrintheadPD41PD42300", "RamSimm8", "WiredNetworkInterface" }, Options(d42));
				Assert.Equal("1248", d42.UserConfig.Parameters.Width.ToString());
				pd41.Stop();
				pd42.Stop();
			});
		}

		[Fact]
		public void TheConfigurationIsReadIntoTheMediaSerialAndAlertsDialogs()
		{
			InProgram.Run(() =>
			{
				StandInPrinter pd42 = Printer("127.0.0.162", "PD42", false, "--baud", "19200", "--flow", "xon/xoff");
				pd42.SetSetting("MEDIA  ,DENSITY", "12");
				pd42.SetSetting("MEDIA  ,MEDIA TYPE", "TICKET (w MARK)");
				pd42.SetSetting("PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED", "4");
				pd42.SetSetting("headlifted", "enabled,3,occurrences,Error - Head Lifted");
				pd42.SetSetting("ALERT_SRV", "trap & mail");
				// A long trap community before an empty one is read without the read hanging.
				pd42.SetSetting("TRAP_COM", "warehousedockprintercommunitynumber7%2C+%2C+public%2C+public");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Delta.DALDEBEX1060.Device.PD42Info(), "127.0.0.162");

				Assert.Equal(new[] { "mediaSubsystem", "serialcommSubsystem", "alertsSubsystem", "apply", "refresh" }, d.GetUiElements().Select(e => e.Name).ToArray());
				Assert.Equal(new[] { "12", "Ticket (w Mark)", "4", "832" }, Dialog(d, "mediaSubsystem", "Density", "MediaType", "PrintSpeed", "LabelWidth"));
				Assert.Equal(new[] { "19200", "XON/XOFF" }, Dialog(d, "serialcommSubsystem", "Baudrate", "HostHandshake"));
				Assert.Equal(new[] { "True", "3", "Error - Head Lifted" }, Dialog(d, "alertsSubsystem", "chkEnabled", "txtRepeat", "txtText"));
				// Opening the dialog leaves the notification method as it was read.
				Assert.Equal("trap & mail", d.UserConfig.Parameters.AlertNotificationMethod.ToString());
				pd42.Stop();
			});
		}

		[Fact]
		public void EditedValuesAreAppliedAndReadBackAndARefusedOneIsReported()
		{
			InProgram.Run(() =>
			{
				StandInPrinter pd41 = Printer("127.0.0.163", "PD41", false, "--language", "daldebex");
				pd41.SetSetting("DaldeBex.PaperType", "DT");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Delta.DALDEBEX1060.Device.PD41Info(), "127.0.0.163");
				var messages = new List<string>();
				d.Message += (s, e) => messages.Add(e.Text);

				var p = d.UserConfig.Parameters;
				Assert.Equal("DIRECT THERMAL", p.PaperType.ToString());
				p.Density.FromString("14");
				p.MediaType.FromString("TICKET (w MARK)");
				p.Baudrate1.FromString("38400");
				p.HostHandshake1.FromString("RTS/CTS");
				p.PrinterName.FromString("Dock 7");
				d.Apply();
				d.WaitForWorker();
				Assert.Empty(messages);
				Assert.Equal(new[] { "14", "TICKET (w MARK)", "38400", "RTS/CTS", "Dock 7" }, new[] { pd41.GetSetting("MEDIA  ,DENSITY"),
					pd41.GetSetting("MEDIA  ,MEDIA TYPE"), pd41.GetSetting("Serial.Baudrate"), pd41.GetSetting("Serial.FlowControl"), pd41.GetSetting("PS_NAME") });
				pd41.SetSetting("MEDIA  ,DENSITY", "9");
				d.RefreshAsync();
				d.WaitForWorker();
				p = d.UserConfig.Parameters;
				Assert.Equal(new[] { "9", "TICKET (w MARK)", "38400", "RTS/CTS", "Dock 7" }, new[] { p.Density.ToString(), p.MediaType.ToString(),
					p.Baudrate1.ToString(), p.HostHandshake1.ToString(), d.Text });

				// The printer prints direct thermal only and refuses the transfer method.
				p.PaperType.FromString("TRANSFER");
				p.Density.FromString("11");
				d.Apply();
				d.WaitForWorker();
				Assert.Equal("11", pd41.GetSetting("MEDIA  ,DENSITY"));
				Assert.Equal("Invalid setup value TRANSFER (Error code:1022)", messages.Single().Replace("\r", "").Trim());
				Assert.Equal("This device has pending changes.", d.Status);
				pd41.Stop();
			});
		}

		/// <summary>
		/// A read that finds no printhead it knows, or another printer (serial number) behind the
		/// address, is reported to the user and the device keeps what it had.
		/// </summary>
		[Fact]
		public void AnUnknownPrintheadOrAnotherPrinterBehindTheAddressIsReported()
		{
			InProgram.Run(() =>
			{
				StandInPrinter pd42 = Printer("127.0.0.164", "PD42", false, "--serial", "5151");
				StartProgram();
				DALDEBEXDevice d = Add(new Quabedor.Delta.DALDEBEX1060.Device.PD42Info(), "127.0.0.164");
				var messages = new List<string>();
				d.Message += (s, e) => messages.Add(e.Text);

				pd42.SetSetting("DaldeBex.Resolution", "600");
				d.RefreshAsync();
				d.WaitForWorker();
				pd42.SetSetting("DaldeBex.Resolution", "203");
				pd42.Options.Serial = "6262";
				d.RefreshAsync();
				d.WaitForWorker();
				Assert.Equal(new[] { "Failed to detect Printhead option.", "Device serial number mismatch." }, messages.ToArray());
				Assert.Equal("5151", d.Id);
				pd42.Stop();
			});
		}

		// ---- helpers ----

		static StandInPrinter Printer(string address, string model, bool snmp, params string[] options)
		{
			StandInPrinter p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", model, "--address", address,
				"--snmp-port", snmp ? "161" : "0", "--ftp-port", "0" }.Concat(options).ToArray()));
			p.Start();
			return p;
		}

		/// <summary>
		/// Adds the printer as the add-printer wizard does and waits for the read the device starts
		/// when it is created.
		/// </summary>
		static DALDEBEXDevice Add(IDeviceInfo info, string address)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, new NetworkInfo(address, 9100));
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			DALDEBEXDevice dp = (DALDEBEXDevice)Inner(device);
			dp.WaitForWorker();
			return dp;
		}

		/// <summary>
		/// Opens the device's subsystem as the main window does (its tool shows the dialog through
		/// the device's ShowForm) and reads the named controls once the dialog has loaded: a check
		/// box's state, the others' text.
		/// </summary>
		internal static string[] Dialog(DeviceBase device, string subsystem, params string[] controls)
		{
			string[] texts = null;
			ShowFormHandler show = (s, e) =>
			{
				e.Form.Show();
				System.Windows.Forms.Application.DoEvents();
				texts = controls.Select(name => e.Form.Controls.Find(name, true).Single())
					.Select(c => c is System.Windows.Forms.CheckBox ? ((System.Windows.Forms.CheckBox)c).Checked.ToString() : c.Text).ToArray();
				e.Form.Close();
			};
			((INotification)device).ShowForm += show;
			device.GetUiElements().OfType<ISubsystem>().Single(x => x.Name == subsystem).Execute(null);
			((INotification)device).ShowForm -= show;
			return texts;
		}

		/// <summary>The installed options' class names, sorted.</summary>
		static string[] Options(DALDEBEXDevice device)
		{
			OptionHoldersList holders = device.UserConfig.Options.OptionHolders;
			return Enumerable.Range(0, holders.Count).Select(i => holders[i].GetInstalledOption())
				.Where(o => o != null).Select(o => o.GetType().Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}
	}
}
