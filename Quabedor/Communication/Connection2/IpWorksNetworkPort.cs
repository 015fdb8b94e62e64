/*
 * Adapts an IPWorks Ipport TCP component to INetworkPort, with every endpoint and Linger property
 * passing straight through to that component. The constructor subscribes to the component's
 * events, sets host, port and a Timeout of 5, and turns on IPv6 only when the host is a literal
 * IPv6 address. Open and Close toggle the component's Connected flag and set the Opening or
 * Closing state; the connect and disconnect callbacks then set Open or Closed and raise PortOpen
 * or PortClose. Send blocks its caller, polling every 25 ms until the component reports every byte
 * sent, and Abort sets a flag that ends that wait and makes Send throw.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Quabedor.Communication.Connection2
{	
	public class IpWorksNetworkPort : INetworkPort
	{	
		/// <summary>
		/// Owned by this instance; IsOpen and the endpoint properties read it directly instead of
		/// keeping their own copies.
		/// </summary>
		private nsoftware.IPWorks.Ipport _networkPort = new nsoftware.IPWorks.Ipport();
		/// <summary>
		/// When enabled through configuration under this name, the Debug traces in Send and in the
		/// connection-status handler are written.
		/// </summary>
		private static System.Diagnostics.BooleanSwitch coreNetworkCommunicationSwitch = 
			new System.Diagnostics.BooleanSwitch("coreNetworkCommunicationSwitch", "coreNetworkCommunicationSwitch");

		/// <summary>
		/// Only stored and returned here; neither buffer size is handed to the component.
		/// </summary>
		private int _inBufferSize	= 8192;
		private int _outBufferSize	= 8192;
		private int _bytesSent;
		/// <summary>
		/// True while Send runs, so a second Send throws "Port is busy"; Send's finally and Close
		/// both clear it.
		/// </summary>
		private bool _isBusy	= false;
		/// <summary>
		/// Set only by Abort while busy; Send checks it in its wait loop and after it, then resets
		/// it so the next Send starts clean.
		/// </summary>
		private bool _abort		= false;
		/// <summary>
		/// Open and Close set the transitional Opening or Closing value synchronously, and the
		/// component callbacks later replace it.
		/// </summary>
		private PortStates _portState = PortStates.Closed;

		#region Event Members
		public event DataReceiveHandler		DataReceive;
		public event PortOpenHandler		PortOpen;
		public event PortCloseHandler		PortClose;
		public event ErrorHandler			Error;	
		// IPort "Send Success" event 
		public event System.EventHandler	ReadyToSend;		
		#endregion

		public IpWorksNetworkPort(string remoteHost, int remotePort)
		{
			_networkPort.OnConnected			+= new nsoftware.IPWorks.Ipport.OnConnectedHandler(_networkPort_OnConnected);
			_networkPort.OnDisconnected			+= new nsoftware.IPWorks.Ipport.OnDisconnectedHandler(_networkPort_OnDisconnected);
			_networkPort.OnDataIn				+= new nsoftware.IPWorks.Ipport.OnDataInHandler(_networkPort_OnDataIn);
			_networkPort.OnReadyToSend			+= new nsoftware.IPWorks.Ipport.OnReadyToSendHandler(_networkPort_OnReadyToSend);	// ReadyToSend
			_networkPort.OnError				+= new nsoftware.IPWorks.Ipport.OnErrorHandler(_networkPort_OnError);
			_networkPort.OnConnectionStatus		+= new nsoftware.IPWorks.Ipport.OnConnectionStatusHandler(_networkPort_OnConnectionStatus);

			
			_networkPort.RemoteHost				= remoteHost;
			_networkPort.RemotePort				= remotePort;
			_networkPort.Timeout				= 5;

			//if the user requests to connect to an IPv6 address, we notify the component as such
			IPAddress ipAddress = null;
			bool res = IPAddress.TryParse(remoteHost, out ipAddress);
			if (res && ipAddress.AddressFamily == AddressFamily.InterNetworkV6) 
			{
				_networkPort.Config("UseIPv6=True");
			}
		}

		#region INetworkPort Members

		public string RemoteHost
		{
			get{ return _networkPort.RemoteHost; }
			set{ _networkPort.RemoteHost = value; }
		}

		public int RemotePort
		{
			get{ return _networkPort.RemotePort; }
			set{ _networkPort.RemotePort = value; }
		}
		
		public string LocalHost
		{
			get{ return _networkPort.LocalHost; }
			set{ _networkPort.LocalHost = value; }
		}
		
		public int LocalPort
		{
			get{ return _networkPort.LocalPort; }
			set{ _networkPort.LocalPort = value; }
		}
		
		public int BytesSent
		{
			get{ return _bytesSent; }
		}

		public bool Linger
		{
			get{ return _networkPort.Linger; }
			set{ _networkPort.Linger = value; }
		}
		
		/// <summary>
		/// PortState stays Opening on success until OnConnected sets Open; a failure restores
		/// Closed and wraps the cause as the inner exception.
		/// </summary>
		public void Open()
		{
			if(_networkPort.Connected == true)
			{
				throw new Exception("Port is already open");
			}
			try 
			{
				_portState = PortStates.Opening;
				_networkPort.Connected = true;
			}
			catch (Exception e) 
			{
				_portState = PortStates.Closed;
				//had to change the casting to exception
				throw new Exception("Port failed to open", e);
			}
		}
				
		/// <summary>
		/// A failed disconnect restores Open, and the finally block clears _isBusy in every case,
		/// even while a Send is still waiting.
		/// </summary>
		public void Close()
		{
			try 
			{
				_portState = PortStates.Closing;
				_networkPort.Connected = false;
			} 
			catch (Exception e) 
			{
				_portState = PortStates.Open;
				throw new NetworkPortException("Port failed to close", 1, e);
			}
			finally
			{
				_isBusy = false;
			}
		}
		
		public bool IsOpen()
		{
			return _networkPort.Connected;
		}

		public bool IsBusy()
		{
			return _isBusy;
		}

		/// <summary>
		/// Only sleeps 25 ms on the calling thread; no messages are pumped.
		/// </summary>
		public void DoEvents() 
		{	
			System.Threading.Thread.Sleep(25);
		}				

		public void Send(string dataToSend)
		{			
			// Encoding.Default is the platform's default code page, so non-ASCII characters depend
			// on machine settings.
			byte[] postString = System.Text.Encoding.Default.GetBytes(dataToSend);
			try 
			{				
				Send(postString);
			} 
			catch (Exception e) 
			{
				throw new NetworkPortException(e.Message, 0, e); 
			}
		}

		/// <summary>
		/// Blocks until the component reports every byte handed over, raises ReadyToSend, then
		/// clears the busy flag; an abort is reported only after that cleanup.
		/// </summary>
		public void Send(byte[] dataToSend)
		{
			if(_isBusy == true)
			{
				throw new NetworkPortException("Port is busy", 0, null);
			}

			long before, after;
			DateTime beforeTime	= DateTime.Now;
			before = beforeTime.Ticks;
						
			try
			{				
				_isBusy = true;

				//_networkPort.Send sends the array for us, but don't continue until _networkPort.BytesSent = dataToSend.Length					
				_networkPort.Send(dataToSend);									
				// Only the component's BytesSent count or Abort ends this wait; for example, a
				// 1000-byte array keeps looping while BytesSent is still 600.
				while(_networkPort.BytesSent < dataToSend.Length && !_abort)
				{
					System.Threading.Thread.Sleep(25);
				}			
				
				//ok, *really* done
				if(!_abort)
				{
					// Subscribers can also receive ReadyToSend from the component's own
					// OnReadyToSend relay below, so they may see it twice.
					if(ReadyToSend != null) 
					{
						ReadyToSend(this, new EventArgs());
					//waiting until have enough bytes to tie off this thread until the send has completed
					//otherwise you hear the click and CORE immediately proceeds
					}	
				}
			}
			catch(Exception e)
			{
				// An exception thrown by a ReadyToSend subscriber is also caught and wrapped here.
				throw new NetworkPortException("Port failure", 0, e);
			}
			finally
			{
				_isBusy = false;
			}
			// Runs after the finally, so _isBusy is already false; the abort surfaces as an
			// ApplicationException, not a NetworkPortException.
			if(_abort)
			{
				_isBusy = false;
				_abort = false;
				throw new ApplicationException("Abort by user");
			}
			after = DateTime.Now.Ticks;
			// The tick difference becomes a TimeSpan; for example, 2,500,000 ticks traces as
			// 00:00:00.2500000.
			TimeSpan timeSpentToSend = TimeSpan.FromTicks(after - before);
			System.Diagnostics.Debug.WriteLineIf(coreNetworkCommunicationSwitch.Enabled, "timeSpentToSend: " + timeSpentToSend.ToString());
			System.Diagnostics.Debug.WriteLineIf(coreNetworkCommunicationSwitch.Enabled, "Done sending!!!");
		}
		
		/// <summary>
		/// A call while idle does nothing, so it cannot cancel a Send that starts later.
		/// </summary>
		public void Abort()
		{
			if (_isBusy == true)
			{
				_abort = true;
			}
		}

		public int InBufferSize
		{
			get{ return _inBufferSize; }
			set{ _inBufferSize = value; }
		}
		
		public int OutBufferSize
		{
			get{ return _outBufferSize; }
			set{ _outBufferSize = value; }
		}
		
		public PortStates PortState
		{
			get{ return _portState; }			
		}

		#endregion 

		/// <summary>
		/// This is the point where PortState becomes Open after Open() has set Opening.
		/// </summary>
		private void _networkPort_OnConnected(object sender, nsoftware.IPWorks.IpportConnectedEventArgs e)
		{
			_portState = PortStates.Open;
			int statusCode = e.StatusCode;
			if(PortOpen != null)
			{
				PortOpen(this, new EventArgs());
			}
		}

		/// <summary>
		/// Also runs when the remote side drops the connection, so PortClose can fire without a
		/// Close call.
		/// </summary>
		private void _networkPort_OnDisconnected(object sender, nsoftware.IPWorks.IpportDisconnectedEventArgs e)
		{
			_portState = PortStates.Closed;
			int statusCode = e.StatusCode;
			if(PortClose != null)
			{
				PortClose(this, new EventArgs());
			}
		}

		private void _networkPort_OnDataIn(object sender, nsoftware.IPWorks.IpportDataInEventArgs e)
		{
			if(DataReceive != null) 
			{
				// Each chunk the component delivers becomes its own event; a message split across
				// chunks arrives in several events.
				DataReceive(this, new DataReceiveEventArgs(e.TextB));
			}
		}

		private void _networkPort_OnReadyToSend(object sender, nsoftware.IPWorks.IpportReadyToSendEventArgs e)
		{
			if(ReadyToSend != null) 
			{
				ReadyToSend(this, new EventArgs());
			}
		}

		private void _networkPort_OnError(object sender, nsoftware.IPWorks.IpportErrorEventArgs e)
		{
			int errorCode = e.ErrorCode;		
			if(Error != null) 
			{
				// Subscribers see only the component's description text, wrapped in a plain
				// Exception.
				Error(this, new ErrorEventArgs(new Exception(e.Description)));
			}
		}

		private void _networkPort_OnConnectionStatus(object sender, nsoftware.IPWorks.IpportConnectionStatusEventArgs e)
		{
			//this can be used to do low-level tcp/ip connection messages
			System.Diagnostics.Debug.WriteLineIf(coreNetworkCommunicationSwitch.Enabled, "StatusCode: " + e.StatusCode.ToString() + ", description: " + e.Description);
		}
	}
}
