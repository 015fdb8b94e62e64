// Stand-in printer for tests and manual runs (it replaces a real printer): the printer's FTP
// server, passive mode only, keeping what is uploaded in the printer's FileStore. Commands: USER
// PASS SYST FEAT OPTS PWD CWD CDUP TYPE MODE STRU PASV EPSV STOR APPE RETR LIST NLST MLSD MLST
// SIZE MDTM DELE MKD RMD RNFR RNTO REST ALLO NOOP ABOR QUIT. Active mode (PORT, EPRT) is refused.
// Every user and password is accepted unless --ftp-user is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quabedor.StandIn.Printer.Ftp
{
    public class FtpServer : IDisposable
    {
        readonly StandInPrinter _printer;
        readonly FileStore _store;
        readonly List<TcpClient> _clients = new List<TcpClient>();
        TcpListener _listener;
        Thread _thread;
        IPAddress _address;
        volatile bool _stopping;

        public FtpServer(StandInPrinter printer, FileStore store)
        {
            _printer = printer;
            _store = store;
            _store.Root = printer.Options.FtpRoot;
        }

        public void Start(IPAddress address, int port)
        {
            _address = address;
            TcpService.EnsureFree(address, port);
            _listener = new TcpListener(address, port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            _thread = new Thread(Accept) { IsBackground = true, Name = "stand-in printer FTP " + address + ":" + port };
            _thread.Start();
        }

        void Accept()
        {
            while (!_stopping)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (_stopping) return;
                    continue;
                }
                if (!IPAddress.IsLoopback(((IPEndPoint)client.Client.RemoteEndPoint).Address))
                {
                    client.Close();
                    continue;
                }
                lock (_clients) _clients.Add(client);
                var t = new Thread(() =>
                {
                    try { new Session(this, client).Run(); }
                    catch (Exception ex) { _printer.Trace("ftp", "!!", ex.Message); }
                    finally
                    {
                        lock (_clients) _clients.Remove(client);
                        client.Close();
                    }
                }) { IsBackground = true, Name = "stand-in printer FTP session" };
                t.Start();
            }
        }

        public void Dispose()
        {
            _stopping = true;
            try { _listener?.Stop(); } catch { }
            lock (_clients)
            {
                foreach (TcpClient c in _clients)
                {
                    try { c.Close(); } catch { }
                }
                _clients.Clear();
            }
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(2000);
        }

        /// <summary>One control connection.</summary>
        sealed class Session
        {
            readonly FtpServer _server;
            readonly TcpClient _client;
            readonly StreamReader _reader;
            readonly Stream _stream;
            string _cwd = "/";
            string _user;
            bool _loggedIn;
            TcpListener _passive;
            string _renameFrom;
            long _restart;

            public Session(FtpServer server, TcpClient client)
            {
                _server = server;
                _client = client;
                _stream = client.GetStream();
                _reader = new StreamReader(_stream, new UTF8Encoding(false));
            }

            PrinterOptions Options { get { return _server._printer.Options; } }

            void Send(string line)
            {
                _server._printer.Trace("ftp", "<<", line);
                byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
                _stream.Write(bytes, 0, bytes.Length);
            }

            public void Run()
            {
                Send("220 " + Options.ProductName + " FTP server ready");
                while (!_server._stopping)
                {
                    string line = _reader.ReadLine();
                    if (line == null)
                        break;
                    _server._printer.Trace("ftp", ">>", line.StartsWith("PASS", StringComparison.OrdinalIgnoreCase) ? "PASS ****" : line);
                    int sp = line.IndexOf(' ');
                    string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                    string arg = sp < 0 ? "" : line.Substring(sp + 1);
                    if (cmd.Length == 0)
                        continue;
                    if (!Command(cmd, arg))
                        break;
                }
                ClosePassive();
            }

            string Path(string arg)
            {
                return FileStore.Resolve(_cwd, arg);
            }

            /// <summary>One command; false ends the session.</summary>
            bool Command(string cmd, string arg)
            {
                switch (cmd)
                {
                    case "USER":
                        _user = arg;
                        _loggedIn = false;
                        Send("331 Password required for " + arg);
                        return true;
                    case "PASS":
                        if (Options.FtpUser == null || (_user == Options.FtpUser && arg == (Options.FtpPassword ?? "")))
                        {
                            _loggedIn = true;
                            Send("230 User logged in");
                        }
                        else
                        {
                            Send("530 Login incorrect");
                        }
                        return true;
                    case "QUIT":
                        Send("221 Goodbye");
                        return false;
                    case "NOOP":
                        Send("200 OK");
                        return true;
                    case "SYST":
                        Send("215 UNIX Type: L8");
                        return true;
                    case "FEAT":
                        Send("211-Features:");
                        Send(" SIZE");
                        Send(" MDTM");
                        Send(" EPSV");
                        Send(" PASV");
                        Send(" REST STREAM");
                        Send(" UTF8");
                        Send("211 End");
                        return true;
                    case "OPTS":
                        Send("200 OK");
                        return true;
                }
                if (!_loggedIn)
                {
                    Send("530 Please log in with USER and PASS");
                    return true;
                }
                _server._printer.RecordCommand("ftp", cmd + (arg.Length > 0 ? " " + arg : ""));
                switch (cmd)
                {
                    case "PWD":
                    case "XPWD":
                        Send("257 \"" + _cwd + "\" is the current directory");
                        break;
                    case "CWD":
                    case "XCWD":
                        {
                            string p = Path(arg);
                            if (_server._store.IsFolder(p))
                            {
                                _cwd = p;
                                Send("250 Directory changed to " + p);
                            }
                            else
                                Send("550 " + arg + ": no such directory");
                        }
                        break;
                    case "CDUP":
                    case "XCUP":
                        _cwd = Path("..");
                        Send("250 Directory changed to " + _cwd);
                        break;
                    case "TYPE":
                        Send("200 Type set to " + arg);
                        break;
                    case "MODE":
                    case "STRU":
                        Send("200 OK");
                        break;
                    case "ALLO":
                        Send("202 No storage allocation necessary");
                        break;
                    case "REST":
                        long.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out _restart);
                        Send("350 Restarting at " + _restart);
                        break;
                    case "PASV":
                        {
                            int port = OpenPassive();
                            byte[] a = _server._address.GetAddressBytes();
                            Send(string.Format("227 Entering Passive Mode ({0},{1},{2},{3},{4},{5})", a[0], a[1], a[2], a[3], port >> 8, port & 0xFF));
                        }
                        break;
                    case "EPSV":
                        Send(string.Format("229 Entering Extended Passive Mode (|||{0}|)", OpenPassive()));
                        break;
                    case "PORT":
                    case "EPRT":
                        Send("502 Active mode is not supported; use PASV");
                        break;
                    case "STOR":
                    case "APPE":
                        {
                            string p = Path(arg);
                            if (!DataTransfer(s =>
                            {
                                var ms = new MemoryStream();
                                s.CopyTo(ms);
                                _server._store.Put(p, ms.ToArray(), cmd == "APPE" || _restart > 0);
                                _server._printer.Trace("ftp", "==", "stored " + p + " (" + ms.Length + " bytes)");
                            }))
                                break;
                            Send("226 Transfer complete");
                        }
                        break;
                    case "RETR":
                        {
                            string p = Path(arg);
                            byte[] data = _server._store.Get(p);
                            if (data == null)
                            {
                                Send("550 " + arg + ": no such file");
                                break;
                            }
                            long from = Math.Min(_restart, data.Length);
                            if (!DataTransfer(s => s.Write(data, (int)from, data.Length - (int)from)))
                                break;
                            Send("226 Transfer complete");
                        }
                        break;
                    case "LIST":
                    case "NLST":
                    case "MLSD":
                        {
                            string target = arg.StartsWith("-") ? "" : arg;
                            string p = Path(target);
                            var text = new StringBuilder();
                            if (_server._store.IsFolder(p))
                            {
                                foreach (Tuple<string, bool, long> e in _server._store.List(p))
                                    text.Append(ListLine(cmd, e.Item1, e.Item2, e.Item3, _server._store.Time(FileStore.Resolve(p, e.Item1)))).Append("\r\n");
                            }
                            else if (_server._store.Get(p) != null)
                            {
                                text.Append(ListLine(cmd, p.Substring(p.LastIndexOf('/') + 1), false, _server._store.Get(p).Length, _server._store.Time(p))).Append("\r\n");
                            }
                            else if (cmd == "MLSD")
                            {
                                Send("550 " + arg + ": no such directory");
                                break;
                            }
                            byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
                            if (!DataTransfer(s => s.Write(bytes, 0, bytes.Length)))
                                break;
                            Send("226 Transfer complete");
                        }
                        break;
                    case "MLST":
                        {
                            string p = Path(arg);
                            byte[] data = _server._store.Get(p);
                            if (data == null && !_server._store.IsFolder(p))
                            {
                                Send("550 " + arg + ": no such file");
                                break;
                            }
                            Send("250-Listing " + arg);
                            Send(" " + ListLine("MLSD", p, data == null, data == null ? 0 : data.Length, _server._store.Time(p)));
                            Send("250 End");
                        }
                        break;
                    case "SIZE":
                        {
                            byte[] data = _server._store.Get(Path(arg));
                            Send(data == null ? "550 " + arg + ": no such file" : "213 " + data.Length);
                        }
                        break;
                    case "MDTM":
                        {
                            DateTime? t = _server._store.Time(Path(arg));
                            Send(t == null ? "550 " + arg + ": no such file" : "213 " + t.Value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                        }
                        break;
                    case "DELE":
                        Send(_server._store.Delete(Path(arg)) ? "250 Deleted" : "550 " + arg + ": no such file");
                        break;
                    case "MKD":
                    case "XMKD":
                        _server._store.MakeFolder(Path(arg));
                        Send("257 \"" + Path(arg) + "\" created");
                        break;
                    case "RMD":
                    case "XRMD":
                        Send(_server._store.RemoveFolder(Path(arg)) ? "250 Removed" : "550 " + arg + ": cannot remove");
                        break;
                    case "RNFR":
                        _renameFrom = Path(arg);
                        Send(_server._store.Get(_renameFrom) != null ? "350 Ready for RNTO" : "550 " + arg + ": no such file");
                        break;
                    case "RNTO":
                        Send(_renameFrom != null && _server._store.Rename(_renameFrom, Path(arg)) ? "250 Renamed" : "550 Rename failed");
                        _renameFrom = null;
                        break;
                    case "ABOR":
                        ClosePassive();
                        Send("226 Aborted");
                        break;
                    default:
                        Send("502 " + cmd + " not implemented");
                        break;
                }
                if (cmd != "REST")
                    _restart = 0;
                return true;
            }

            static string ListLine(string cmd, string name, bool folder, long size, DateTime? time)
            {
                DateTime t = time ?? DateTime.UtcNow;
                if (cmd == "NLST")
                    return name;
                if (cmd == "MLSD")
                    return string.Format(CultureInfo.InvariantCulture, "type={0};size={1};modify={2}; {3}",
                        folder ? "dir" : "file", size, t.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), name);
                return string.Format(CultureInfo.InvariantCulture, "{0} 1 printer printer {1,10} {2} {3}",
                    folder ? "drwxr-xr-x" : "-rw-r--r--", size, t.ToString("MMM dd HH:mm", CultureInfo.InvariantCulture), name);
            }

            int OpenPassive()
            {
                ClosePassive();
                _passive = new TcpListener(_server._address, 0);
                _passive.Start(1);
                return ((IPEndPoint)_passive.LocalEndpoint).Port;
            }

            void ClosePassive()
            {
                if (_passive != null)
                {
                    try { _passive.Stop(); } catch { }
                    _passive = null;
                }
            }

            /// <summary>Takes the data connection the client opened after PASV/EPSV and runs transfer on it.</summary>
            bool DataTransfer(Action<Stream> transfer)
            {
                if (_passive == null)
                {
                    Send("425 Use PASV or EPSV first");
                    return false;
                }
                TcpListener listener = _passive;
                _passive = null;
                try
                {
                    IAsyncResult pending = listener.BeginAcceptTcpClient(null, null);
                    Send("150 Opening data connection");
                    if (!pending.AsyncWaitHandle.WaitOne(15000))
                    {
                        Send("425 No data connection");
                        return false;
                    }
                    using (TcpClient data = listener.EndAcceptTcpClient(pending))
                    using (NetworkStream s = data.GetStream())
                    {
                        transfer(s);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Send("426 Transfer failed: " + ex.Message);
                    return false;
                }
                finally
                {
                    try { listener.Stop(); } catch { }
                }
            }
        }
    }
}
