// Stand-in printer for tests and manual runs (it replaces a real printer): a TCP port of the
// printer (the raw port, the HCD port). Each connection gets its own language session; every
// byte received is also handed to the printer's record of that port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quabedor.StandIn.Printer.Languages;

namespace Quabedor.StandIn.Printer
{
    public class TcpService : IDisposable
    {
        readonly StandInPrinter _printer;
        readonly string _channel;
        readonly Func<Action<byte[]>, LanguageSession> _createSession;
        readonly List<TcpClient> _clients = new List<TcpClient>();
        TcpListener _listener;
        Thread _thread;
        volatile bool _stopping;

        public TcpService(StandInPrinter printer, string channel, Func<Action<byte[]>, LanguageSession> createSession)
        {
            _printer = printer;
            _channel = channel;
            _createSession = createSession;
        }

        public void Start(IPAddress address, int port)
        {
            EnsureFree(address, port);
            _listener = new TcpListener(address, port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            _thread = new Thread(Accept) { IsBackground = true, Name = "stand-in printer " + _channel + " " + address + ":" + port };
            _thread.Start();
        }

        /// <summary>
        /// Throws when something already listens on address:port (another stand-in printer, say).
        /// With ReuseAddress, Mono also sets SO_REUSEPORT, so a second listener would bind without
        /// error and the system would share the connections out between the two.
        /// </summary>
        public static void EnsureFree(IPAddress address, int port)
        {
            using (var probe = new TcpClient(address.AddressFamily))
            {
                bool connected;
                try
                {
                    connected = probe.ConnectAsync(address, port).Wait(500);
                }
                catch (AggregateException)
                {
                    connected = false;
                }
                if (connected)
                    throw new IOException("Something already listens on " + address + ":" + port + " (another printer on this address?).");
            }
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
                var remote = (IPEndPoint)client.Client.RemoteEndPoint;
                if (!IPAddress.IsLoopback(remote.Address))
                {
                    client.Close();
                    continue;
                }
                lock (_clients) _clients.Add(client);
                var t = new Thread(() => Serve(client)) { IsBackground = true, Name = "stand-in printer " + _channel + " connection" };
                t.Start();
            }
        }

        void Serve(TcpClient client)
        {
            _printer.Trace(_channel, "--", "connection from " + client.Client.RemoteEndPoint);
            try
            {
                NetworkStream stream = client.GetStream();
                object sendLock = new object();
                LanguageSession session = _createSession(bytes =>
                {
                    lock (sendLock)
                    {
                        try { stream.Write(bytes, 0, bytes.Length); }
                        catch (Exception) { }
                    }
                });
                var buffer = new byte[8192];
                while (!_stopping)
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    if (n <= 0)
                        break;
                    _printer.RecordData(_channel, buffer, n);
                    try
                    {
                        session.Feed(buffer, 0, n);
                    }
                    catch (Exception ex)
                    {
                        _printer.Trace(_channel, "!!", "session failed: " + ex);
                    }
                }
            }
            catch (Exception)
            {
                // The host closed or reset the connection.
            }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
                _printer.Trace(_channel, "--", "connection closed");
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
    }
}
