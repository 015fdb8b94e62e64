// Stand-in printer for tests and manual runs (it replaces a real printer): what the Fingerprint
// printer models add to their setup listing. The models' own parameters are read from
// these lines and written back by SETUP; each is listed with its default until SETUP keeps
// another value. Fingerprint.cs lists them before its own lines: the program's SSID pattern
// runs on over the lines after SSID up to a comma, so they stay ahead of it:
//   PB2x, PB3x, PB5x (AlnoVik, Carnival): DISPLAY,CONTRAST  DISPLAY,ORIENTATION
//                                         POWER,SLEEP TIMER  POWER,STANDBY TIMER
//   PD41, PD42 (Delta):                   EMULATION,MODE  COM,USB KEYBOARD  COM,INTERFACE
//   a wireless interface (setting Fingerprint.Interfaces holds WLAN, by default on the Carnival
//     PB50, PB51): AUTH  ROAM  and its
//     security (what the wireless wizard writes): WPA  PSK  EAP_TYPE  WEP_KEY; what the wireless
//     dialog shows: WEP1..WEP4  REGION  EAP_USER  EAP_PASS  TTLS_USER  INNER_AUTH
//     VALIDATE  SERVER_CN1  SERVER_CN2  ACQUIRE_PAC
//   a Bluetooth card on the Carnival PB50, PB51: # DEV_ADDR  DEV_NAME  CONNECT  DISCOVER  RESERVE
//     ENCRYPT  DEV_PASSKEY (its authentication is the AUTH line the wireless one uses)
//   an RFID module (setting Fingerprint.Interfaces holds RFID): RFID,MODE  RFID,FIELDSTRENGTH
//     RFID,RETRIES  RFID,TAGADJUST  RFID,VOIDTEXT
// The model's name (VERSION$(1), sysDescr), its printhead (SYSVAR(21)/(22)) and its firmware
// come from PrinterOptions (--model, --firmware and its model tables).
using System.Collections.Generic;

namespace Quabedor.StandIn.Printer.Languages
{
    public partial class FingerprintSession
    {
        /// <summary>A Delta model (PD41, PD42): its own setup lines, its wired interface eth0, its partinfo form.</summary>
        bool DeltaModel
        {
            get { string model = (Options.Model ?? "").ToUpperInvariant(); return model == "PD41" || model == "PD42"; }
        }

        /// <summary>A Carnival model (PB50, PB51): its one network interface is the wireless wi0.</summary>
        bool CarnivalModel
        {
            get { string model = (Options.Model ?? "").ToUpperInvariant(); return model == "PB50" || model == "PB51"; }
        }

        /// <summary>The setting "Fingerprint.Interfaces": LAN by default, WLAN on the Carnival models.</summary>
        string Interfaces
        {
            get { return Printer.GetSetting("Fingerprint.Interfaces") ?? (CarnivalModel ? "WLAN" : "LAN"); }
        }

        /// <summary>A Bluetooth card's setup lines (SETUP WRITE "bt","stdio:" lists them too).</summary>
        IEnumerable<string[]> BluetoothSetup()
        {
            return new[]
            {
                new[] { "# DEV_ADDR", Options.MacHex },
                new[] { "DEV_NAME", Options.Name ?? ("PR" + Options.Serial) },
                new[] { "CONNECT", "ENABLE" },
                new[] { "DISCOVER", "ENABLE" },
                new[] { "RESERVE", "DISABLE" },
                new[] { "ENCRYPT", "DISABLE" },
                new[] { "DEV_PASSKEY", "" },
            };
        }

        /// <summary>The setup lines this model adds, with their defaults.</summary>
        IEnumerable<string[]> ModelSetup()
        {
            string model = (Options.Model ?? "").ToUpperInvariant();
            var lines = new List<string[]>();
            if (model.StartsWith("PB2") || model.StartsWith("PB3") || model.StartsWith("PB5"))
            {
                lines.Add(new[] { "DISPLAY,CONTRAST", "MEDIUM" });
                lines.Add(new[] { "DISPLAY,ORIENTATION", "NORMAL" });
                lines.Add(new[] { "POWER,SLEEP TIMER", "20 SECONDS" });
                lines.Add(new[] { "POWER,STANDBY TIMER", "DISABLED" });
            }
            if (DeltaModel)
            {
                lines.Add(new[] { "EMULATION,MODE", "DISABLED" });
                lines.Add(new[] { "COM,USB KEYBOARD", "US" });
                lines.Add(new[] { "COM,INTERFACE", "IEEE 1284" });
            }
            if (Interfaces.Contains("WLAN"))
            {
                lines.Add(new[] { "AUTH", "SHARED" });
                lines.Add(new[] { "ROAM", "0" });
                lines.Add(new[] { "WPA", "OFF" });
                lines.Add(new[] { "PSK", "" });
                lines.Add(new[] { "EAP_TYPE", "OFF" });
                lines.Add(new[] { "WEP_KEY", "0" });
                lines.Add(new[] { "WEP1", "" });
                lines.Add(new[] { "WEP2", "" });
                lines.Add(new[] { "WEP3", "" });
                lines.Add(new[] { "WEP4", "" });
                lines.Add(new[] { "REGION", "USA (FCC)" });
                lines.Add(new[] { "EAP_USER", "anonymous" });
                lines.Add(new[] { "EAP_PASS", "" });
                lines.Add(new[] { "TTLS_USER", "anonymous" });
                lines.Add(new[] { "INNER_AUTH", "MSCHAPv2" });
                lines.Add(new[] { "VALIDATE", "ON" });
                lines.Add(new[] { "SERVER_CN1", "" });
                lines.Add(new[] { "SERVER_CN2", "" });
                lines.Add(new[] { "ACQUIRE_PAC", "ON" });
            }
            // The Carnival models' Bluetooth card (its authentication is read from the AUTH line).
            if (CarnivalModel)
                lines.AddRange(BluetoothSetup());
            // An RFID module (setting Fingerprint.Interfaces holds RFID; lsdev lists its RFIDUART).
            if (Interfaces.Contains("RFID"))
            {
                lines.Add(new[] { "RFID,MODE", "OFF" });
                lines.Add(new[] { "RFID,FIELDSTRENGTH", "72" });
                lines.Add(new[] { "RFID,RETRIES", "1" });
                lines.Add(new[] { "RFID,TAGADJUST", "0" });
                lines.Add(new[] { "RFID,VOIDTEXT", "VOID" });
            }
            return lines;
        }
    }
}
