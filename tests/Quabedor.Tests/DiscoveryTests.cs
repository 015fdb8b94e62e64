using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quabedor.Discovery;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	public class DiscoveryTests
	{
		/// <summary>
		/// The add-printer wizard's search (FindPrinters): the supported devices the program found,
		/// Cancel, then a unicast range. A Fingerprint PF2i and an HCD printer answer; the two
		/// addresses around them are silent.
		/// </summary>
		[Fact]
		public void ARangeScanFindsAFingerprintAndAnHcdPrinterAndNothingElse()
		{
			InProgram.Run(() =>
			{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.Init();
			var pf2i = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.231", "--name", "Shipping", "--ftp-port", "0" }));
			var hcd = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.232", "--hcd-port", "9300", "--firmware", "Fingerprint 10.11.0", "--name", "Dock", "--ftp-port", "0" }));
			pf2i.Start();
			hcd.Start();
			var found = new List<DeviceFoundInfo>();
			var completed = new ManualResetEvent(false);
			var discoverer = new DeviceDiscoverer();
			discoverer.SetSupportedDevices(app.SupportedDevices.GetAllInnerDevices());
			discoverer.OnDeviceFound += (s, e) => { lock (found) found.Add(e.DeviceInfo); };
			discoverer.DiscoveryCompleted += (s, e) => completed.Set();
			discoverer.Cancel();
			discoverer.GetDevices(new UnicastEndpointRange("127.0.0.230", "127.0.0.233", "public"));
			Assert.True(completed.WaitOne(60000));
			discoverer.Dispose();
			pf2i.Stop();
			hcd.Stop();

			Assert.Equal(new[] { "127.0.0.231", "127.0.0.232" }, found.Select(f => f.IpAddress).OrderBy(a => a).ToArray());
			Dictionary<InfoType, string> fp = Infos(found.Single(f => f.IpAddress == "127.0.0.231"));
			Assert.Equal("EasyCoder PF2i", fp[InfoType.Model]);
			Assert.Equal("Fingerprint 8.60", fp[InfoType.Firmware]);
			Assert.Equal("9100", fp[InfoType.TCPPort]);
			Assert.Equal("Shipping", fp[InfoType.Name]);
			Assert.IsType<Quabedor.Fensanor.FP860.Device.PF2iInfo>(found.Single(f => f.IpAddress == "127.0.0.231").Device);
			Dictionary<InfoType, string> pm = Infos(found.Single(f => f.IpAddress == "127.0.0.232"));
			Assert.Equal("PM43", pm[InfoType.Model]);
			Assert.Equal("Fingerprint 10.11.0", pm[InfoType.Firmware]);
			Assert.Equal("9100", pm[InfoType.TCPPort]);
			Assert.Equal("Dock", pm[InfoType.Name]);
			Assert.IsType<Quabedor.HCD.Core.Device.DeviceInfo>(found.Single(f => f.IpAddress == "127.0.0.232").Device);
			});
		}

		/// <summary>
		/// An IPv6 range row of the search (FindPrinters) whose last group has four hex digits: the
		/// counter keeps its leading zero, so every address of the range is queried.
		/// </summary>
		[Fact]
		public void AnIpv6RangeKeepsTheLeadingZeroOfItsLastGroup()
		{
			InProgram.Run(() =>
			{
			UnicastEndpoint[] endPoints = new UnicastEndpointRange("fe80::1a0e", "fe80::1a10", "public").ToArray();
			Assert.Equal(new[] { "fe80::1a0e", "fe80::1a0f", "fe80::1a10" }, endPoints.Select(p => p.UnicastAddress).ToArray());
			});
		}

		private static Dictionary<InfoType, string> Infos(DeviceFoundInfo info)
		{
			var infos = new Dictionary<InfoType, string>();
			for (int i = 0; i < info.Evaluations.Count; i++)
				infos[info.Evaluations.Item(i).InfoType] = info.Evaluations.Item(i).Message;
			return infos;
		}
	}
}
