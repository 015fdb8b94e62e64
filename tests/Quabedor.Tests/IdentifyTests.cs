using System.Linq;
using System.Net.Sockets;
using Quabedor.NetworkAutoConnect;
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.StandIn.Printer;
using Xunit;

namespace Quabedor.Tests
{
	public class IdentifyTests
	{
		/// <summary>
		/// The hello queries of every printer model the program knows (aliases left out, as the
		/// wizard leaves them out) find the Fingerprint printer on the raw port; the model's query
		/// set then reads model, firmware and serial number through AutoConnect, as the wizard's
		/// RunAutoConnect reads the id.
		/// </summary>
		[Fact]
		public void APrinterOnTheRawPortIsIdentifiedByModelFirmwareAndSerialNumber()
		{
			InProgram.Run(() =>
			{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.Init();
			var printer = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.241", "--serial", "C4711", "--snmp-port", "0", "--ftp-port", "0" }));
			printer.Start();
			var manager = new IdentificationManager(new NetworkInfo("127.0.0.241", 9100));
			manager.LoadIdentificationList(app.SupportedDevices.GetAllInnerDevices().Where(d => !(d is IDeviceInfoAlias)).ToArray());
			MultiQueryCol answered = manager.SendHelloQueries(manager.GetHelloQueries());
			MultiQuery fingerprint = answered.Cast<MultiQuery>().Single();
			Assert.StartsWith("\nIMMEDIATEON:", fingerprint.Command);
			IIdentification pf2i = fingerprint.Cast<Query>().Select(q => q.Origin).Single(o => o.GetType() == typeof(Quabedor.Fensanor.FP860.Device.PF2iInfo));

			IdentificationQuerySet queries = pf2i.QuerySet;
			using (var autoConnect = new AutoConnect("127.0.0.241", 9100))
			{
				Assert.Equal("PF2i", autoConnect.SendQuery(queries.ModelQuery).Value);
				Assert.Equal("Fingerprint 8.60", autoConnect.SendQuery(queries.FirmwareQuery).Value);
				Assert.Equal("C4711", autoConnect.SendQuery(queries.IdQuery).Value);
			}
			printer.Stop();
			});
		}

		/// <summary>
		/// Nothing listens on the port: the query fails (the wizard then says the printer is not
		/// responding) and the hello round finds no language.
		/// </summary>
		[Fact]
		public void AClosedPortFailsTheQueryAndAnswersNoHello()
		{
			InProgram.Run(() =>
			{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.Init();
			IIdentification pf2i = (IIdentification)app.SupportedDevices.GetAllInnerDevices().First(d => d is Quabedor.Fensanor.FP860.Device.PF2iInfo);
			using (var autoConnect = new AutoConnect("127.0.0.242", 9100))
				Assert.Throws<SocketException>(() => autoConnect.SendQuery(pf2i.QuerySet.IdQuery));
			var manager = new IdentificationManager(new NetworkInfo("127.0.0.242", 9100));
			manager.LoadIdentificationList(new[] { (IDeviceInfo)pf2i });
			Assert.Equal(0, manager.SendHelloQueries(manager.GetHelloQueries()).Count);
			});
		}
	}
}
