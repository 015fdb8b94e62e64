/*
 * Sends one query at a time to a network host and waits for its reply before returning. SendQuery
 * connects the LWSocket if needed, writes the query, then polls two flags every 50 ms. The
 * socket's receive thread sets those flags through the DataAvailable and TimeOut events. The query
 * passed in is what gets returned, because the receive thread parses the reply into that same
 * object. The finally block disconnects after every call, so each query uses its own connection.
 */
using System;
using System.Text;

using Quabedor.Shared.Identification;
using Quabedor.Shared;

using System.Net;

namespace Quabedor.NetworkAutoConnect
{
	public class AutoConnect : IDisposable
	{
		private string _ipAddress = "";
		private int _port;
		private bool _timeOut;

		private LWSocket _lws;

		private StringBuilder _sb = new StringBuilder();

		private bool _commandCompleted = false;

		private Quabedor.Shared.Identification.IdentificationQuerySet _autoConnectQS;

		// disposal stuff
		private bool disposed = false;


		public AutoConnect(string host, int port)
		{
			_ipAddress = host;
			_port = port;

			_lws = new LWSocket(host, port);

			_lws.DataAvailable += new DataReceivedHandler(_lws_DataAvailable);
			_lws.TimeOut += new EventHandler(_lws_TimeOut);
		}

		public Quabedor.Shared.Identification.IdentificationQuerySet QuerySet
		{
			get
			{
				return _autoConnectQS;
			}
			set
			{
				_autoConnectQS = value;
			}
		}

		public HelloQuery SendHelloQuery(HelloQuery query)
		{
			try
			{
				return (HelloQuery)SendQuery(query);
			}
			catch
			{
				throw;
			}
		}

		public Query SendQuery(Query query)
		{
			try
			{
				if (!_lws.Connected)
				{
					_lws.Connect();
				}
				_lws.Send(query);
				// The wait ends when either event handler sets its flag. Both flags are reset
				// afterwards so the next call starts clear, and a timeout surfaces as an
				// ApplicationException.
				while (!_commandCompleted && !_timeOut)
				{ 
					System.Threading.Thread.Sleep(50);
				}
				_commandCompleted = false;
				if (_timeOut)
				{
					_timeOut = false;
					throw new ApplicationException("Time out");
				}
				return query;
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				_lws.Disconnect();
			}
		}

		public virtual string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				_ipAddress = value;
			}
		}

		public virtual int Port
		{
			get
			{
				return _port;
			}
			set
			{
				_port = value;
			}
		}

		private void _lws_DataAvailable(object sender, DataReceivedEventArgs e)
		{
			_commandCompleted = true;
		}

		private void _lws_TimeOut(object sender, EventArgs e)
		{
			_timeOut = true;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The socket is disconnected only on the explicit Dispose path; the finalizer passes false
		/// and leaves it untouched.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (_lws != null)
						_lws.Disconnect();
				}
			}
			disposed = true;
		}

		~AutoConnect()
		{
			Dispose(false);
		}

		#endregion
	}
}
