/*
 * Runs one SNMP v1 GET at a time through its own Snmpmgr component and reports the outcome through
 * two events raised asynchronously. ProcessQuery stores the request in _request, gives it a fresh
 * id, sends it and arms _timer. _snmp_OnResponse and _timer_Elapsed then read that same _request,
 * so ProcessQuery must be called before either can do any work. All three take _stateLock, and
 * _stop is the shared end-of-request flag: the response handler sets it after a unicast reply, the
 * timer sets it when a broadcast window closes or the retries run out, and Running reports its
 * inverse. A broadcast collects every reply within its window and passes each responder on as a
 * unicast clone.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using nsoftware.IPWorksSSNMP;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// The snmp engine.
	/// </summary>
	public class SnmpEngine : IDisposable
	{
		/// <summary>
		/// Shared by every engine, so ids stay distinct across all of them while the counter runs;
		/// the first id handed out is Int32.MinValue and each call adds one.
		/// </summary>
		private static		Int32			 _currentRequestID	= Int32.MinValue;
		private static		Object			 _sync				= new object();
						
		/// <summary>
		/// Backing delegates for the custom event accessors below. They are invoked through
		/// BeginInvoke, which accepts only a delegate with a single target; SnmpManager subscribes
		/// exactly one handler per engine.
		/// </summary>
		private				ReplyReceivedHandler	 ReplyReceived;
						
		private				ExpiredRequestHandler	 ExpiredRequestEvent;
						
		/// <summary>
		/// Owned by this engine and reused for every request; ProcessQuery resets and reconfigures
		/// it each time, and Dispose releases it.
		/// </summary>
		private				Snmpmgr			         _snmp	= new Snmpmgr();

		/// <summary>
		/// Drives retries and expiry, because the component itself is given no timeout; its
		/// interval is set per request in ProcessQuery.
		/// </summary>
		private				System.Timers.Timer	     _timer;
					
		private				int				         _engineId;

		/// <summary>
		/// Set when the current request is finished, whether by reply, expiry, the end of a
		/// broadcast window, Stop or Dispose; cleared by ProcessQuery. Both handlers ignore their
		/// event while it is set.
		/// </summary>
		private				bool			         _stop;

		private readonly	Object			         _stateLock	= new object();

							bool				     disposed;

		/// <summary>
		/// The request in flight, replaced on each ProcessQuery; a retry passes the same object
		/// back in.
		/// </summary>
		private				Request			         _request;

		/// <summary>
		/// When arg(true) a broad cast was specified 
		/// </summary>
		public				bool			         BroadCastType;

		/// <summary>
		/// The <see cref="ReplyReceivedHandler"/> event handler.
		/// </summary>
		public event ReplyReceivedHandler OnReplyReceived
		{
			// Synchronized locks on the engine instance, so concurrent subscribe and unsubscribe
			// calls do not lose each other's delegates.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ReplyReceived += value;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ReplyReceived -= value;
			}
		}

		/// <summary>
		/// The <see cref="ExpiredRequestHandler"/> event handler.
		/// </summary>
		public event ExpiredRequestHandler OnExpiredRequest
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ExpiredRequestEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ExpiredRequestEvent -= value;
			}
		}

		/// <summary>
		/// Returns the next id available.
		/// </summary>
		public static Int32 GetNextID()
		{
			Int32 requestID;
			Monitor.Enter(_sync);
			try
			{
				// Post-increment returns the old value: the first call gets Int32.MinValue and the
				// next gets MinValue + 1. Past Int32.MaxValue the addition wraps back to MinValue
				// in the default unchecked context.
				requestID = _currentRequestID++;
			}
			finally
			{
				Monitor.Exit(_sync);
			}
			return requestID;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SnmpEngine"/> class.
		/// </summary>
		/// <param name="engineId">The engine id</param>
		public SnmpEngine(Int32 engineId)
		{
			_engineId			    = engineId;
			// Zero leaves the choice of local port to the system.
			_snmp.LocalPort         = 0;
			_snmp.Timeout           = 0; // set the timer to zero and let the snmp method return immediately
            _snmp.SNMPVersion       = SnmpmgrSNMPVersions.snmpverV1;
            _snmp.OnResponse        += _snmp_OnResponse;
            _snmp.OnError           += _snmp_OnError;
			_snmp.OnBadPacket		+= _snmp_OnBadPacket;
            _snmp.OnPacketTrace		+= _snmp_OnPacketTrace;

			// No interval yet; ProcessQuery sets it before enabling the timer.
			_timer				= new System.Timers.Timer();
			_timer.Elapsed		+= _timer_Elapsed;

			Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
				Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " Created");
		}

		/// <summary>
		/// Stops the engine
		/// </summary>
		public void Stop()
		{
			_stop = true;
		}

		/// <summary>
		/// Process's queries passed
		/// </summary>
		/// <param name="request">The request to process</param>
		public void ProcessQuery(Request request)
		{
			Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
				Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " Processing Request " + 
						request.Id + ", ip: " + request.IpAddress + ", object: " +	request.ObjectId +  ", RetryCount: " + request.RetryCount);
			// Monitor locks are reentrant, which matters because _timer_Elapsed calls this method
			// for a retry while it already holds _stateLock.
			lock(_stateLock)
			{
			_stop				= false;
			_request			= request;
			// Read by SnmpManager.GetNextEngine, which hands out no work at all while a broadcast
			// engine is running.
			BroadCastType		= request.RequestType == RequestType.Broadcast;
			// Every call, retries included, takes a new id. A late reply to an earlier attempt
			// therefore carries the old id and is turned away by the id check in _snmp_OnResponse.
			var requestId		= GetNextID();
			request.SetId(requestId);
			// Clears what the previous request left on the component, so that after the Add below,
			// Objects[0] in the response handler is this request's object.
			_snmp.Reset();
			_snmp.Community     = request.ReadCommunity;
			_snmp.Objects.Add(new SNMPObject(request.ObjectId));
			_snmp.RemotePort    = request.Port;
			_snmp.RemoteHost	= request.IpAddress;			
			_snmp.LocalHost		= request.AdapterIpAddress;
			IPAddress ipAddress;
			// Only a literal address selects the IP family; a host name that does not parse skips
			// both Config calls.
			if (IPAddress.TryParse(_snmp.RemoteHost, out ipAddress))
			{
				if(ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
				{
					_snmp.Config("UseIPv6=True");
				}
				else
				{
					_snmp.Config("UseIPv6=False");
				}
			}
			_snmp.RequestId		= request.Id;
			try
			{
				// Counts this send and restamps the time; the first send makes RetryCount 1.
				request.IncreaseRetryCount();
				if(request.RequestType == RequestType.Broadcast)
				{
					// give this a little bit of extra time, because the request is a broadcast
					_timer.Interval	= 5000;
				}
				else
				{
					// A unicast attempt waits 3 s; a broadcast gets 5 s to collect replies.
					_timer.Interval = 3000;
				}
				// Armed before sending, so a send that throws still reaches _timer_Elapsed and is
				// retried or expired like an unanswered one.
				_timer.Enabled = true;
				_snmp.SendGetRequest();
				if(request.BroadcastOrigin != null)
				{
					Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
						Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + ", sent snmp broadcast request, IpAddress: " + _snmp.RemoteHost + 
						", Id: " + _request.Id + " ObjectId: " + _request.ObjectId);
				}
				else
				{					
					Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
						Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + ", sent snmp request, IpAddress: " + _snmp.RemoteHost + 
						", Id: " + _request.Id + " ObjectId: " + _request.ObjectId + ", RetryCount: " + _request.RetryCount);
				}
			}
			catch(nsoftware.IPWorks.IPWorksException ipWorksException)
			{
				// Failures are only logged; the armed timer decides what happens next.
				Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
					Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine-Exception:" + _engineId + ", ip: " + request.IpAddress + ", object: " + 
					request.ObjectId + " Exception : " + ipWorksException.Message);
			}
			catch
			{
			}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the engine is running
		/// </summary>
		public bool Running
		{
			get 
			{ 
				return !_stop;
			}
		}

		/// <summary>
		/// Gets the engine id
		/// </summary>
		internal Int32 EngineId
		{
			get 
			{ 
				return _engineId;
			}
		}

		private void _snmp_OnResponse(object sender, nsoftware.IPWorksSSNMP.SnmpmgrResponseEventArgs e)
		{
			lock(_stateLock)
			{
			// Replies that arrive after the request has finished, or after Stop, are dropped.
			if(_stop)
				return;

			RequestType requestType = _request.RequestType;

			Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
				Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " OnResponse Id : " + e.RequestId + " - " + _request.Id);

			// A reply whose id is not the current attempt's only marks the status and returns.
			// _stop stays false, so the timer keeps the request alive for a later reply or a
			// retry.
			if(_request.Id != e.RequestId)
			{
				_request.SetStatus(Status.NoSuchName);
				return;
			}
			
			_request.SetStatus(Status.Success);
			try
			{
				if(requestType == RequestType.Unicast)
				{
					// The value of the single requested object is stored on the request itself,
					// and that request is what the handler receives.
					_request.Value = _snmp.Objects[0].Value;
					Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
						Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " Received Reply, IpAddress: " + e.SourceAddress + ", Id: " + _request.Id + " ObjectId: " + e.ObjectId);

					if(ReplyReceived != null)
					{
						// Runs the handler on a thread-pool thread so the component's event thread
						// is not held; ReplyReceivedFinished completes the call with EndInvoke.
						ReplyReceived.BeginInvoke(this, new ReplyReceivedEventArgs(_request), new AsyncCallback(ReplyReceivedFinished), null);
					
					}

					// A unicast request ends on its first matching reply; later timer ticks return
					// at the _stop check.
					_stop = true;
				}
				else if(requestType == RequestType.Broadcast)
				{
					Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
						Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " BroadCast , IpAddress: " + e.SourceAddress);

					// Each responder becomes its own unicast request carrying the responder's
					// address, value and type, plus the original's id and tag. _stop stays false,
					// so further replies are collected until the timer closes the window.
					Request clonedRequest	= _request.CreateUnicastRequestClone(e.SourceAddress, _snmp.Objects[0].Value, _snmp.Objects[0].ObjectType);
					
					if(ReplyReceived != null)
					{
						ReplyReceived.BeginInvoke(this, new ReplyReceivedEventArgs(clonedRequest), new AsyncCallback(ReplyReceivedFinished), null);
					}
				}	
			}
			catch(Exception)
			{
			}
			}
		}

		private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
				Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " _timer_Elapsed, _stop =" + _stop);

			lock(_stateLock)
			{
			if(_stop)
				return;

			// Stopped so the tick does not repeat; a retry re-enables it in ProcessQuery.
			_timer.Stop();

			if(_request.RequestType == RequestType.Broadcast)
			{
				// A broadcast gets one window only, with no retry and no expired event.
				_stop				 = true;
				Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled, 
					Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " stopping the engine, broadcast is over.");
				return;
			}

			// With the default MaxRetryAttempts of 2: the first send sets RetryCount to 1; the
			// first tick sees 2 > 1 and resends, making RetryCount 2; the second tick sees 2 > 2
			// as false and expires the request. A silent unicast host therefore gets two sends and
			// expires about 6 s after the first.
			if (_request.MaxRetryAttempts > _request.RetryCount)
			{
				Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
					Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " Request Not Expired Id: " + _request.Id + " ObjectId " + 
					_request.ObjectId + " retry count " + _request.RetryCount);
				ProcessQuery(_request);

			}
			else
			{
				Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled, 
					Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " Request Expired Id: " + _request.Id + " ObjectId " + 
					_request.ObjectId + " retry count " + _request.RetryCount);
				if(ExpiredRequestEvent != null)
				{
					// Raised asynchronously like replies; the shared callback tells the two
					// delegate types apart.
					ExpiredRequestEvent.BeginInvoke(this, new ExpiredRequestEventArgs(_request), new AsyncCallback(ReplyReceivedFinished), null);
				}
				_stop				 = true;
			}
			}
		}

		private void _snmp_OnError(object sender, nsoftware.IPWorksSSNMP.SnmpmgrErrorEventArgs e)
		{

		}

		private void _snmp_OnBadPacket(object sender, nsoftware.IPWorksSSNMP.SnmpmgrBadPacketEventArgs e)
		{
			Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
				Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine :" + _engineId + " OnBadPacket Id : " + e.RequestId);
		}

		private void _snmp_OnPacketTrace(object sender, nsoftware.IPWorksSSNMP.SnmpmgrPacketTraceEventArgs e)
		{
			switch(e.Direction)
			{
				case 1: // packet in
					break;
				case 2: // packet out
					break;
			}
		}

		/// <summary>
		/// DiscoveryReplyReceived method
		/// </summary>
		/// <param name="ar">The async result</param>
		public void ReplyReceivedFinished(System.IAsyncResult ar)
		{
			try
			{
				// The IAsyncResult returned by a delegate's BeginInvoke is an AsyncResult whose
				// AsyncDelegate is the invoked delegate. EndInvoke rethrows any exception from the
				// handler, and that exception is logged here.
				object handler = ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				if (handler is ReplyReceivedHandler)
					((ReplyReceivedHandler)handler).EndInvoke(ar);
				else if (handler is ExpiredRequestHandler)
					((ExpiredRequestHandler)handler).EndInvoke(ar);
			}
			catch (Exception ex)
			{
				Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
					Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " snmpEngine: " + _engineId + " handler error: " + ex.Message);
			}
		}
		#region Cleanup

		/// <summary>
		/// The dispose method
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the disposing path touches managed members; the finalizer path just marks the
		/// engine disposed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// Release the managed resources
					_stop		= true;
					// Disposes the component and timer that this engine created in its field
					// initializer and constructor.
					_snmp.Dispose();
					_timer.Dispose();
				}
			}
			disposed = true;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~SnmpEngine()
		{
			Dispose(false);
		}

		#endregion
	}
}
