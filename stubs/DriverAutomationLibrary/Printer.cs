// Stand-in for DriverAutomationLibrary (Printer, IPrinter, the printer's port, QueryCommand,
// QueryResponse), written from this project's callers (the two USBPort classes and
// USBFileTransfer); not the vendor's code.
//
// The real library reaches a USB printer through its Windows driver. Here a "USB printer" is a
// TCP endpoint on the loopback (a stand-in printer): the environment variable
// QUABEDOR_USB_<NAME> = host:port names it, where NAME is the printer name in capitals with
// every character other than A-Z and 0-9 made '_' (printer "Fensanor PD42 (USB)" is
// QUABEDOR_USB_FENSANOR_PD42__USB_). Without it the printer is 127.0.0.1:9100. Addresses
// that are not loopback are refused.
//
// A query opens a connection, sends the command, and reads the answer on a background thread:
// the first byte within ReceiveStartTimeout, each next one within ReceiveIntervalTimeout, until
// ResponsePattern (a regular expression, "." also matching line ends) matches, the printer closes the connection or the
// interval passes. SendFile opens a connection and sends the file's bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DriverAutomationLibrary
{
    public interface IPrinter
    {
        /// <summary>Selects the printer by name; throws when its endpoint setting is wrong.</summary>
        void Initialize(string printerName);

        PrinterPort Port { get; }

        /// <summary>Sends the file's bytes to the printer as a job named documentName.</summary>
        void SendFile(string fileName, string documentName);
    }

    public class Printer : IPrinter
    {
        PrinterPort _port;

        public void Initialize(string printerName)
        {
            if (string.IsNullOrEmpty(printerName))
                throw new ArgumentException("No printer name.", "printerName");
            _port = new PrinterPort(Endpoint(printerName));
        }

        /// <summary>The printer's port; null before Initialize.</summary>
        public PrinterPort Port
        {
            get { return _port; }
        }

        public void SendFile(string fileName, string documentName)
        {
            if (_port == null)
                throw new InvalidOperationException("Printer.Initialize was not called.");
            byte[] data = File.ReadAllBytes(fileName);
            using (TcpClient client = _port.Connect(30000))
            {
                NetworkStream stream = client.GetStream();
                stream.WriteTimeout = 60000;
                stream.Write(data, 0, data.Length);
                client.Client.Shutdown(SocketShutdown.Send);
            }
        }

        internal static IPEndPoint Endpoint(string printerName)
        {
            StringBuilder name = new StringBuilder();
            foreach (char c in printerName.ToUpperInvariant())
                name.Append((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') ? c : '_');
            string setting = Environment.GetEnvironmentVariable("QUABEDOR_USB_" + name);
            if (string.IsNullOrEmpty(setting))
                return new IPEndPoint(IPAddress.Loopback, 9100);
            int colon = setting.LastIndexOf(':');
            int port;
            if (colon <= 0 || !int.TryParse(setting.Substring(colon + 1), out port))
                throw new ArgumentException("QUABEDOR_USB_" + name + " must be host:port, not " + setting);
            string host = setting.Substring(0, colon);
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
            {
                address = null;
                foreach (IPAddress a in Dns.GetHostAddresses(host))
                    if (IPAddress.IsLoopback(a))
                        address = a;
            }
            if (address == null || !IPAddress.IsLoopback(address))
                throw new ArgumentException("QUABEDOR_USB_" + name + " must name a loopback address, not " + host);
            return new IPEndPoint(address, port);
        }
    }

    /// <summary>The printer's connection: queries and their answers.</summary>
    public class PrinterPort
    {
        readonly IPEndPoint _endpoint;
        readonly Dictionary<int, QueryResponse> _queries = new Dictionary<int, QueryResponse>();
        int _nextId;
        bool? _disconnected;

        internal PrinterPort(IPEndPoint endpoint)
        {
            _endpoint = endpoint;
        }

        /// <summary>True when the printer does not take a connection (tried once, 2 s).</summary>
        public bool IsDisconnected
        {
            get
            {
                if (_disconnected == null)
                {
                    try
                    {
                        using (Connect(2000)) { }
                        _disconnected = false;
                    }
                    catch (Exception)
                    {
                        _disconnected = true;
                    }
                }
                return _disconnected.Value;
            }
        }

        /// <summary>Starts the query; its answer comes from GetQueryResponse with the id returned.</summary>
        public int StartQuery(QueryCommand command)
        {
            QueryResponse response = new QueryResponse();
            response.Pending = true;
            int id;
            lock (_queries)
            {
                id = _nextId++;
                _queries[id] = response;
            }
            byte[] data = command.Binary ?? new byte[0];
            int sendTimeout = command.SendTimeout;
            int startTimeout = command.ReceiveStartTimeout;
            int intervalTimeout = command.ReceiveIntervalTimeout;
            string pattern = command.ResponsePattern;
            Thread worker = new Thread(delegate()
            {
                RunQuery(response, data, sendTimeout, startTimeout, intervalTimeout, pattern);
            });
            worker.IsBackground = true;
            worker.Name = "USB query " + id;
            worker.Start();
            return id;
        }

        /// <summary>The query's state now; an unknown id gives a failed response.</summary>
        public QueryResponse GetQueryResponse(int id)
        {
            lock (_queries)
            {
                QueryResponse response;
                if (!_queries.TryGetValue(id, out response))
                {
                    QueryResponse unknown = new QueryResponse();
                    unknown.Failed = true;
                    return unknown;
                }
                lock (response)
                    return response.Copy();
            }
        }

        internal TcpClient Connect(int timeoutMilliseconds)
        {
            TcpClient client = new TcpClient(_endpoint.AddressFamily);
            IAsyncResult connecting = client.BeginConnect(_endpoint.Address, _endpoint.Port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(timeoutMilliseconds > 0 ? timeoutMilliseconds : Timeout.Infinite))
            {
                client.Close();
                throw new TimeoutException("The printer at " + _endpoint + " did not answer.");
            }
            try
            {
                client.EndConnect(connecting);
            }
            catch
            {
                client.Close();
                throw;
            }
            return client;
        }

        void RunQuery(QueryResponse response, byte[] data, int sendTimeout, int startTimeout,
            int intervalTimeout, string pattern)
        {
            MemoryStream received = new MemoryStream();
            bool failed = false;
            try
            {
                using (TcpClient client = Connect(sendTimeout))
                {
                    NetworkStream stream = client.GetStream();
                    stream.WriteTimeout = sendTimeout > 0 ? sendTimeout : Timeout.Infinite;
                    stream.Write(data, 0, data.Length);
                    Regex match = string.IsNullOrEmpty(pattern) ? null : new Regex(pattern, RegexOptions.Singleline);
                    byte[] buffer = new byte[4096];
                    while (true)
                    {
                        int timeout = received.Length == 0 ? startTimeout : intervalTimeout;
                        client.Client.ReceiveTimeout = timeout > 0 ? timeout : 0;
                        int n;
                        try
                        {
                            n = client.Client.Receive(buffer);
                        }
                        catch (SocketException e)
                        {
                            if (e.SocketErrorCode != SocketError.TimedOut && e.SocketErrorCode != SocketError.WouldBlock)
                                throw;
                            break; // no more within the time
                        }
                        if (n <= 0)
                            break; // the printer closed the connection
                        received.Write(buffer, 0, n);
                        lock (response)
                            response.Data = received.ToArray();
                        if (match != null && match.IsMatch(Encoding.Default.GetString(received.ToArray())))
                            break;
                    }
                }
            }
            catch (Exception)
            {
                failed = true;
            }
            lock (response)
            {
                response.Data = received.ToArray();
                response.Responded = received.Length > 0;
                // No answer at all counts as a failure, as does a connection that broke.
                response.Failed = failed || received.Length == 0;
                response.Pending = false;
            }
        }
    }

    public class QueryCommand
    {
        byte[] _binary;

        /// <summary>The bytes sent.</summary>
        public byte[] Binary
        {
            get { return _binary; }
            set { _binary = value; }
        }

        /// <summary>The bytes sent, as text of the system's default code page.</summary>
        public string Text
        {
            get { return _binary == null ? null : Encoding.Default.GetString(_binary); }
            set { _binary = value == null ? null : Encoding.Default.GetBytes(value); }
        }

        /// <summary>Milliseconds to connect and send.</summary>
        public int SendTimeout { get; set; }
        /// <summary>Milliseconds to wait for the first byte of the answer.</summary>
        public int ReceiveStartTimeout { get; set; }
        /// <summary>Milliseconds to wait for each next part of the answer.</summary>
        public int ReceiveIntervalTimeout { get; set; }
        /// <summary>A regular expression that ends the answer when it matches; empty waits the interval out.</summary>
        public string ResponsePattern { get; set; }
    }

    public class QueryResponse
    {
        internal byte[] Data = new byte[0];

        /// <summary>The query is still running.</summary>
        public bool Pending { get; internal set; }
        /// <summary>Some answer came.</summary>
        public bool Responded { get; internal set; }
        /// <summary>No answer came, or the printer could not be reached.</summary>
        public bool Failed { get; internal set; }

        /// <summary>The answer as text of the system's default code page.</summary>
        public string Text
        {
            get { return Encoding.Default.GetString(Data); }
        }

        /// <summary>The answer as hexadecimal digits, two a byte.</summary>
        public string Hexadecimal
        {
            get { return BitConverter.ToString(Data).Replace("-", ""); }
        }

        internal QueryResponse Copy()
        {
            QueryResponse copy = (QueryResponse)MemberwiseClone();
            copy.Data = (byte[])Data.Clone();
            return copy;
        }
    }
}
