using System;
using Quabedor.Shared;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Network connection for callers of this namespace. The work is done by
	/// Quabedor.Communication.NetworkConnection; its events are re-raised here with this
	/// namespace's event types and this connection as sender.
	/// </summary>
	public class NetworkConnection : IConnection
	{
		private Quabedor.Communication.NetworkConnection _conn;

		public NetworkConnection(string remoteAddress, int remotePort)
		{
			_conn = new Quabedor.Communication.NetworkConnection(remoteAddress, remotePort);
			_conn.DataReceive += new Quabedor.Communication.DataReceiveHandler(_conn_DataReceive);
			_conn.DataSent += new Quabedor.Communication.DataSendHandler(_conn_DataSent);
			_conn.Error += new Quabedor.Communication.ErrorHandler(_conn_Error);
			_conn.PortOpen += new Quabedor.Communication.PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new Quabedor.Communication.PortCloseHandler(_conn_PortClose);
		}

		public string RemoteHost
		{
			get { return _conn.RemoteHost; }
			set { _conn.RemoteHost = value; }
		}

		public int RemotePort
		{
			get { return _conn.RemotePort; }
			set { _conn.RemotePort = value; }
		}

		/// <summary>
		/// Returns a Quabedor.Shared.NetworkInfo with the remote host and port.
		/// </summary>
		public IConnectionInfo GetSettings()
		{
			return _conn.GetSettings();
		}

		#region IConnection Members
		public event DataReceiveHandler DataReceive;
		public event DataSendHandler DataSent;
		public event ErrorHandler Error;
		public event PortOpenHandler PortOpen;
		public event PortCloseHandler PortClose;

		public bool IsBusy()
		{
			return _conn.IsBusy();
		}

		public void Open()
		{
			_conn.Open();
		}

		public void Close()
		{
			_conn.Close();
		}

		public void Abort()
		{
			_conn.Abort();
		}

		public ConnectionTypes Type()
		{
			return ConnectionTypes.Network;
		}

		public bool IsOpen()
		{
			return _conn.IsOpen();
		}

		/// <summary>
		/// Both PortStates enums list Open, Closed, Closing, Opening from 0, so the value carries over.
		/// </summary>
		public PortStates PortState
		{
			get { return (PortStates)_conn.PortState; }
		}

		public void Send(byte[] dataToSend)
		{
			_conn.Send(dataToSend);
		}

		public void Send(string dataToSend)
		{
			_conn.Send(dataToSend);
		}
		#endregion

		#region Event forwarding
		private void _conn_DataReceive(object sender, Quabedor.Communication.DataReceiveEventArgs e)
		{
			if (DataReceive != null)
				DataReceive(this, new DataReceiveEventArgs(e.Data));
		}

		private void _conn_DataSent(object sender, Quabedor.Communication.DataSendEventArgs e)
		{
			if (DataSent != null)
				DataSent(this, new DataSendEventArgs(e.BytesTotal, e.BytesSent));
		}

		private void _conn_Error(object sender, Quabedor.Communication.ErrorEventArgs e)
		{
			if (Error != null)
				Error(this, new ErrorEventArgs(e.Exception));
		}

		private void _conn_PortOpen(object sender, EventArgs e)
		{
			if (PortOpen != null)
				PortOpen(this, e);
		}

		private void _conn_PortClose(object sender, EventArgs e)
		{
			if (PortClose != null)
				PortClose(this, e);
		}
		#endregion
	}
}
