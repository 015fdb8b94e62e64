// Stand-in printer for tests and manual runs (it replaces a real printer): the web pages of a
// PrireVex printer's print server, on port 80 (setting PrireVex.WebPort) of the printer's address.
// Pages, each read (GET) and written (POST, name=value&... as a form sends it):
//   /login.htm       POST username_value=admin&password_value=<PrireVex.AdminPassword, "pass">;
//                    a wrong password gets the login form again (it names both fields)
//   /filter.htm      the 20 alerts: a row each, "Error<n> <description>&nbsp;", the checkboxes
//                    mailMode<n> and snmpMode<n>; a POST lists the checked ones (the rest off)
//   /snmpconfig.htm  SNMPPort, TrapPort, SNMP_Community, SNMP_TrapCommunity, SNMP_TrapIP,
//                    SNMP_SysContact, SNMP_SysName, SNMP_SysLocation, SNMP_EnableAuthTrap
//   /emailconfig.htm EnableSMTP, SMTPServer, SMTPPort, EmailConfigISub, EmailConfigFrom, EmailConfigTo
//   /upgrade5.htm    the Ethernet firmware version (PrireVex.EthernetFirmware, "1.05")
//   /upgrade.htm     POST a file (multipart): kept as /firmware/Ethernet.bin
// The values are kept as PrireVex.Web.<field>. A POST other than the login before a good login
// gets the login form. It opens with the printer's first raw connection (PrireVexLanguage) and
// closes when the printer stops.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Quabedor.StandIn.Printer.Languages
{
    public class PrireVexWeb
    {
        public const string WebPrefix = "PrireVex.Web.";

        static readonly ConditionalWeakTable<StandInPrinter, PrireVexWeb> Servers = new ConditionalWeakTable<StandInPrinter, PrireVexWeb>();

        static readonly string[] Alerts =
        {
            "Syntax Error", "Object exceeds image buffer border", "Data Length Error", "Insufficient Memory to Store Data",
            "Memory Configuration Error", "Out of Media", "Form or image name duplicate", "Form or image not found",
            "Print Head Up (Cover Open)", "LTS-Detection Waiting", "No form was retrieved before", "Out of Ribbon",
            "Does not fit in area specified", "Data Length Too Long", "High Print Head Temp", "Flashing Not Completed",
            "Download Error", "Cutter Jammed or Not Installed", "Pause Printing Mode", "Other Errors",
        };

        static readonly string[] SnmpFields = { "SNMPPort", "TrapPort", "SNMP_Community", "SNMP_TrapCommunity", "SNMP_TrapIP", "SNMP_SysContact", "SNMP_SysName", "SNMP_SysLocation", "SNMP_EnableAuthTrap" };
        static readonly string[] MailFields = { "EnableSMTP", "SMTPServer", "SMTPPort", "EmailConfigISub", "EmailConfigFrom", "EmailConfigTo" };

        /// <summary>The pages' values as a new printer has them (setting name, value).</summary>
        public static IEnumerable<KeyValuePair<string, string>> Defaults()
        {
            var d = new Dictionary<string, string>
            {
                { "SNMPPort", "161" }, { "TrapPort", "162" }, { "SNMP_Community", "public" }, { "SNMP_TrapCommunity", "public" },
                { "SNMP_TrapIP", "0.0.0.0" }, { "SNMP_SysContact", "" }, { "SNMP_SysName", "" }, { "SNMP_SysLocation", "" },
                { "SNMP_EnableAuthTrap", "0" },
                { "EnableSMTP", "0" }, { "SMTPServer", "0.0.0.0" }, { "SMTPPort", "25" }, { "EmailConfigISub", "Printer alert" },
                { "EmailConfigFrom", "" }, { "EmailConfigTo", "" },
            };
            for (int i = 1; i <= Alerts.Length; i++)
            {
                d["mailMode" + i] = "0";
                d["snmpMode" + i] = "0";
            }
            return d.Select(p => new KeyValuePair<string, string>(WebPrefix + p.Key, p.Value));
        }

        readonly StandInPrinter _printer;
        TcpListener _listener;
        bool _loggedIn;

        PrireVexWeb(StandInPrinter printer)
        {
            _printer = printer;
        }

        /// <summary>Opens the printer's web server once (a later call for the same printer does nothing).</summary>
        public static void Open(StandInPrinter printer)
        {
            lock (Servers)
            {
                PrireVexWeb web;
                if (Servers.TryGetValue(printer, out web))
                    return;
                web = new PrireVexWeb(printer);
                Servers.Add(printer, web);
                int port = int.Parse(printer.GetSetting("PrireVex.WebPort") ?? "80", CultureInfo.InvariantCulture);
                IPAddress address = IPAddress.Parse(printer.Options.Address);
                TcpService.EnsureFree(address, port);
                web._listener = new TcpListener(address, port);
                web._listener.Start();
                new Thread(web.Accept) { IsBackground = true, Name = "stand-in printer web " + address + ":" + port }.Start();
            }
        }

        string Get(string field)
        {
            string v = _printer.GetSetting(WebPrefix + field);
            if (v != null)
                return v;
            return Defaults().First(p => p.Key == WebPrefix + field).Value;
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                if (!_printer.Running)
                {
                    client.Close();
                    _listener.Stop();
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] request = lines[0].Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string l in lines.Skip(1))
                    {
                        int colon = l.IndexOf(':');
                        if (colon > 0)
                            headers[l.Substring(0, colon).Trim()] = l.Substring(colon + 1).Trim();
                    }
                    byte[] body = new byte[0];
                    string length;
                    if (headers.TryGetValue("Content-Length", out length))
                    {
                        string expect;
                        if (headers.TryGetValue("Expect", out expect) && expect.IndexOf("100-continue", StringComparison.OrdinalIgnoreCase) >= 0)
                            Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                        body = ReadBody(stream, int.Parse(length, CultureInfo.InvariantCulture));
                    }
                    string path = request.Length > 1 ? request[1].Split('?')[0].ToLowerInvariant() : "/";
                    _printer.RecordCommand("http", request[0] + " " + path);
                    string page = Page(request[0].ToUpperInvariant(), path, headers, body);
                    if (page == null)
                    {
                        Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        return;
                    }
                    byte[] bytes = Encoding.ASCII.GetBytes(page);
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
            }
            catch (Exception e)
            {
                _printer.RecordCommand("http", "error " + e.Message);
            }
        }

        string Page(string method, string path, IDictionary<string, string> headers, byte[] body)
        {
            bool post = method == "POST";
            switch (path)
            {
                case "/login.htm":
                    if (post)
                    {
                        Dictionary<string, string> form = Form(body);
                        string user, password;
                        form.TryGetValue("username_value", out user);
                        form.TryGetValue("password_value", out password);
                        _loggedIn = user == "admin" && password == (_printer.GetSetting("PrireVex.AdminPassword") ?? "pass");
                        if (_loggedIn)
                            return Html("Logged in.");
                    }
                    return LoginForm();
                case "/filter.htm":
                    if (post)
                    {
                        if (!_loggedIn)
                            return LoginForm();
                        Dictionary<string, string> form = Form(body);
                        for (int i = 1; i <= Alerts.Length; i++)
                        {
                            foreach (string mode in new[] { "mailMode", "snmpMode" })
                            {
                                string v;
                                _printer.SetSetting(WebPrefix + mode + i, form.TryGetValue(mode + i, out v) && v == "1" ? "1" : "0");
                            }
                        }
                    }
                    return AlertsPage();
                case "/snmpconfig.htm":
                case "/emailconfig.htm":
                    {
                        string[] fields = path == "/snmpconfig.htm" ? SnmpFields : MailFields;
                        if (post)
                        {
                            if (!_loggedIn)
                                return LoginForm();
                            foreach (KeyValuePair<string, string> field in Form(body))
                            {
                                if (fields.Contains(field.Key))
                                    _printer.SetSetting(WebPrefix + field.Key, field.Value);
                            }
                        }
                        var sb = new StringBuilder("<form method=\"post\">\r\n");
                        foreach (string field in fields)
                        {
                            string v = Get(field);
                            if (field == "EnableSMTP")
                                sb.Append("<input type=\"checkbox\" name=\"EnableSMTP\"").Append(v == "1" ? " checked=\"checked\"" : "").Append(">\r\n");
                            else
                                sb.Append("<input type=\"text\" name=\"").Append(field).Append('"').Append(v.Length > 0 ? " value=\"" + v + "\"" : "").Append(">\r\n");
                        }
                        return Html(sb.Append("</form>").ToString());
                    }
                case "/upgrade5.htm":
                    return Html("<script>function checkfile(f){return f.value.length > 0;}</script>\r\n<p>Ethernet firmware version "
                        + (_printer.GetSetting("PrireVex.EthernetFirmware") ?? "1.05") + "</p>\r\n<form method=\"post\" action=\"upgrade.htm\" enctype=\"multipart/form-data\"><input type=\"file\" name=\"file\"></form>");
                case "/upgrade.htm":
                    if (!post)
                        return null;
                    if (!_loggedIn)
                        return LoginForm();
                    {
                        byte[] file = MultipartFile(headers, body);
                        _printer.Files.Put("/firmware/Ethernet.bin", file, false);
                        _printer.SetSetting("PrireVex.Firmware.Ethernet.bin", file.Length.ToString(CultureInfo.InvariantCulture));
                        return Html("Upgrade done. delay = 5");
                    }
            }
            return null;
        }

        static string Html(string content)
        {
            return "<html><body>\r\n" + content + "\r\n</body></html>\r\n";
        }

        static string LoginForm()
        {
            return Html("<form method=\"post\" action=\"login.htm\"><input type=\"text\" name=\"username_value\"><input type=\"password\" name=\"password_value\"></form>");
        }

        string AlertsPage()
        {
            var sb = new StringBuilder("<form method=\"post\"><table>\r\n");
            for (int i = 1; i <= Alerts.Length; i++)
            {
                sb.Append("<tr><td>Error").Append(i.ToString("00", CultureInfo.InvariantCulture)).Append(' ').Append(Alerts[i - 1]).Append("&nbsp;</td>");
                foreach (string mode in new[] { "mailMode", "snmpMode" })
                    sb.Append("<td><input type=\"checkbox\" name=\"").Append(mode).Append(i).Append('"').Append(Get(mode + i) == "1" ? " checked=\"checked\"" : "").Append("></td>");
                sb.Append("</tr>\r\n");
            }
            return Html(sb.Append("</table></form>").ToString());
        }

        /// <summary>name=value&amp;... with %XX decoded.</summary>
        static Dictionary<string, string> Form(byte[] body)
        {
            var form = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (string pair in Encoding.ASCII.GetString(body).Trim().Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return form;
        }

        /// <summary>The first file part of a multipart/form-data body.</summary>
        static byte[] MultipartFile(IDictionary<string, string> headers, byte[] body)
        {
            string type;
            headers.TryGetValue("Content-Type", out type);
            Match m = Regex.Match(type ?? "", "boundary=(?<b>[^;]+)");
            if (!m.Success)
                return body;
            string text = Encoding.GetEncoding(28591).GetString(body);
            string boundary = "--" + m.Groups["b"].Value.Trim('"');
            int start = text.IndexOf(boundary, StringComparison.Ordinal);
            int data = text.IndexOf("\r\n\r\n", start, StringComparison.Ordinal) + 4;
            int end = text.IndexOf("\r\n" + boundary, data, StringComparison.Ordinal);
            return Encoding.GetEncoding(28591).GetBytes(text.Substring(data, end - data));
        }

        static string ReadHead(Stream stream)
        {
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    break;
                sb.Append((char)b);
            }
            return sb.ToString().TrimEnd();
        }

        static byte[] ReadBody(Stream stream, int length)
        {
            var body = new byte[length];
            int at = 0;
            while (at < length)
            {
                int n = stream.Read(body, at, length - at);
                if (n <= 0)
                    break;
                at += n;
            }
            return body;
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
