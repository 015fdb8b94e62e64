/*
 * Sends one SNMP version 1 get request at a time through the IPWorks Snmpmgr component. It turns
 * the component's replies and a 500 ms timer into OnReplyReceived and OnExpiredRequest events.
 * ProcessQuery stores the current Request, gives it a fresh process-wide ID, arms the timer and
 * sends. OnResponse matches each reply's ID against that request, and the timer either resends,
 * raises the expiry event or ends a broadcast. All three paths take _engineSync and share _request
 * and _stop, and handlers run through BeginInvoke with ReplyReceivedFinished completing each call.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Timers;

using nsoftware.IPWorksSSNMP;
using nsoftware.IPWorks;

namespace Quabedor.Communication.Discovery
{
    public class SnmpEngine : IDisposable
    {
        /// <summary>
        /// Static, so every engine draws IDs from one sequence; the first call returns
        /// Int32.MinValue and each later call returns one more.
        /// </summary>
        private static int _currentRequestID = Int32.MinValue;
        private static object _sync = new object();

        Snmpmgr _snmp = new Snmpmgr();
        ReplyReceivedHandler _replyReceivedHandler;
        ExpiredRequestHandler _expiredRequestHandler;
        System.Timers.Timer _timer;
        int _engineId;
        bool _stop;
        bool disposed = false;
        private readonly object _engineSync = new object();
        Request _request;
        /// <summary>
        /// True while the current request is a broadcast; every ProcessQuery call resets it.
        /// </summary>
        public bool BroadCastType;


        /// <summary>
        /// Only wires the events and creates the timer; nothing is sent and no interval is set
        /// until ProcessQuery.
        /// </summary>
        public SnmpEngine(int engineId)
        {
            _engineId = engineId;
            _snmp.LocalPort = 0;
            _snmp.Timeout = 0;
            _snmp.SNMPVersion = SnmpmgrSNMPVersions.snmpverV1;
            _snmp.OnResponse += new Snmpmgr.OnResponseHandler(_snmp_OnResponse);
            _snmp.OnError += new Snmpmgr.OnErrorHandler(_snmp_OnError);
            _snmp.OnBadPacket += new Snmpmgr.OnBadPacketHandler(_snmp_OnBadPacket);
            _snmp.OnPacketTrace += new Snmpmgr.OnPacketTraceHandler(_snmp_OnPacketTrace);
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            
        }

        /// <summary>
        /// Adds and removes handlers without a lock. Each pass combines the handler with a snapshot
        /// of the field, and CompareExchange stores the result only if the field still holds that
        /// snapshot. Otherwise the loop retries with the newer value, so concurrent subscriptions
        /// are not lost.
        /// </summary>
        public event ReplyReceivedHandler OnReplyReceived
        {
            add
            {
                ReplyReceivedHandler replyReceivedHandler = _replyReceivedHandler;
                ReplyReceivedHandler comparand;
                do
                {
                    comparand = replyReceivedHandler;
                    ReplyReceivedHandler newValue = (ReplyReceivedHandler)Delegate.Combine(comparand,value);
                    replyReceivedHandler = System.Threading.Interlocked.CompareExchange<ReplyReceivedHandler>(ref _replyReceivedHandler, newValue, comparand);
                } while (replyReceivedHandler != comparand);
            }
            remove
            {
                ReplyReceivedHandler replyReceivedHandler = _replyReceivedHandler;
                ReplyReceivedHandler comparand;
                do
                {
                    comparand = replyReceivedHandler;
                    ReplyReceivedHandler source = (ReplyReceivedHandler)Delegate.Remove(comparand, value);
                    replyReceivedHandler = System.Threading.Interlocked.CompareExchange<ReplyReceivedHandler>(ref _replyReceivedHandler, source, comparand);
                } while (replyReceivedHandler != comparand);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap loop as OnReplyReceived, applied to the expiry handler.
        /// </summary>
        public event ExpiredRequestHandler OnExpiredRequest
        {
            add
            {
                ExpiredRequestHandler expiredRequestHandler = _expiredRequestHandler;
                ExpiredRequestHandler comparand;
                do
                {
                    comparand = expiredRequestHandler;
                    ExpiredRequestHandler newValue = (ExpiredRequestHandler)Delegate.Combine(comparand, value);
                    expiredRequestHandler = System.Threading.Interlocked.CompareExchange<ExpiredRequestHandler>(ref _expiredRequestHandler, newValue, comparand);
                } while (expiredRequestHandler != comparand);
            }
            remove 
            {
                ExpiredRequestHandler expiredRequestHandler = _expiredRequestHandler;
                ExpiredRequestHandler comparand;
                do
                {
                    comparand = expiredRequestHandler;
                    ExpiredRequestHandler source = (ExpiredRequestHandler)Delegate.Remove(comparand, value);
                    expiredRequestHandler = System.Threading.Interlocked.CompareExchange<ExpiredRequestHandler>(ref _expiredRequestHandler, source, comparand);
                } while (expiredRequestHandler != comparand);
            }
        }

        /// <summary>
        /// The lock stops two callers from reading the same value before the increment; the value
        /// from before the increment is returned.
        /// </summary>
        public static int GetNextID()
        {
            int result;
            lock (_sync)
            {
                result = _currentRequestID++;
            }
            return result;
        }
        
        /// <summary>
        /// Only sets the flag; later reply and timer callbacks then return early, and the next
        /// ProcessQuery clears it.
        /// </summary>
        public void Stop()
        {
            this._stop = true;
        }

        /// <summary>
        /// _timer_Elapsed also calls this for retries while holding _engineSync, which works
        /// because Monitor locks are reentrant on the same thread.
        /// </summary>
        public void ProcessQuery(Request request)
        {
            lock (_engineSync)
            {
            this._stop = false;
            this._request = request;
            BroadCastType = request.RequestType == RequestType.Broadcast;
            

            // Each send, retries included, gets a new ID, so a late reply to an earlier attempt no
            // longer matches and OnResponse marks the request NoSuchName.
            int id = SnmpEngine.GetNextID();
            request.SetId(id);

            _snmp.Reset();

            _snmp.Community = request.ReadCommunity;
            // This is the object whose answer OnResponse later reads through Objects[0].
            _snmp.Objects.Add(new SNMPObject(request.ObjectId));

            _snmp.RemotePort = request.Port;
            _snmp.RemoteHost = request.IpAddress;

            _snmp.LocalHost = request.AdapterIpAddress;
            IPAddress x;
            // The IPv6 setting is changed only when RemoteHost parses as a literal address; a host
            // name skips this step.
            if (IPAddress.TryParse(_snmp.RemoteHost, out x))
            {
               
                if (x.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    _snmp.Config("UseIPv6=True");
                }
                else
                {
                    _snmp.Config("UseIPv6=False");
                }
            }
            _snmp.RequestId = request.Id;
            try
            {
                // Counts this send before arming the timer, so after the first send RetryCount is
                // 1 when _timer_Elapsed compares it with MaxRetryAttempts.
                request.IncreaseRetryCount();
                if (request.RequestType == RequestType.Broadcast)
                {
                    _timer.Interval = 500;
                }
                else
                {
                    _timer.Interval = 500;
                }

                // The timer is armed before SendGetRequest, so if the send throws, the swallowed
                // exception still leaves the timer to drive a resend or expiry.
                _timer.Enabled = true;
                _snmp.SendGetRequest();
            }
            catch (IPWorksException ex)
            {
            }
            catch
            {
            }
            }
        }

        public bool Running
        {
            get { return !_stop; }
        }

        internal int EngineId
        {
            get { return _engineId; } 
        }

        /// <summary>
        /// Under _engineSync, this ignores replies once the engine has stopped, then checks the ID.
        /// A unicast reply copies the value into the request, raises OnReplyReceived and stops the
        /// engine. A broadcast reply becomes a unicast clone aimed at e.SourceAddress and the
        /// engine keeps listening, so several devices can each produce an event until the timer
        /// ends the broadcast.
        /// </summary>
        private void _snmp_OnResponse(object sender, SnmpmgrResponseEventArgs e)
        {
            lock (_engineSync)
            {
            if (_stop)
            {
                return;
            }

            if (_request.Id != e.RequestId)
            {
                _request.SetStatus(Status.NoSuchName);
                return;
            }
            _request.SetStatus(Status.Success);

            try
            {
                if (_request.RequestType == RequestType.Unicast)
                {
                    _request.Value = _snmp.Objects[0].Value;
                    if (_replyReceivedHandler != null)
                    {
                        _replyReceivedHandler.BeginInvoke(this, new ReplyReceivedEventArgs(_request), new AsyncCallback(ReplyReceivedFinished), null);
                    }
                    _stop = true;
                }
                else if (_request.RequestType == RequestType.Broadcast)
                {
                    Request request = _request.CreateUnicastRequestClone(e.SourceAddress, _snmp.Objects[0].Value, _snmp.Objects[0].ObjectType);
                    if((_replyReceivedHandler != null) && (request != null))
                    {
                        _replyReceivedHandler.BeginInvoke(this, new ReplyReceivedEventArgs(request), new AsyncCallback(ReplyReceivedFinished), null);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            }
        }

        /// <summary>
        /// With the default limit of 2, a unicast request is sent at most twice. After the first
        /// send RetryCount is 1, and 2 &gt; 1 triggers a resend; after the second, 2 &gt; 2 fails
        /// and OnExpiredRequest is raised. A broadcast is never resent, and its first tick simply
        /// stops it.
        /// </summary>
        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (_engineSync)
            {
            if (_stop)
            {
                return;
            }
            // Stopping the timer keeps it from ticking again while this tick decides; ProcessQuery
            // re-enables it for a resend.
            _timer.Stop();

            if (_request.RequestType == RequestType.Broadcast)
            {
                _stop = true;
                return;
            }

            if (_request.MaxRetryAttempts > _request.RetryCount)
            {
                ProcessQuery(_request);
            }
            else
            {
                if (_expiredRequestHandler != null)
                {
                    // ReplyReceivedFinished handles both delegate types, so the expiry call is
                    // completed there too.
                    _expiredRequestHandler.BeginInvoke(this, new ExpiredRequestEventArgs(_request), new AsyncCallback(ReplyReceivedFinished), null);
                }
                _stop = true;
                return;
            }
            }
        }

       void _snmp_OnError(object sender, SnmpmgrErrorEventArgs e)
        {
        }

        void _snmp_OnBadPacket(object sender, SnmpmgrBadPacketEventArgs e)
        {
        }

        /// <summary>
        /// Direction 1 and 2 are marked as in and out, and neither branch takes any action.
        /// </summary>
        void _snmp_OnPacketTrace(object sender, SnmpmgrPacketTraceEventArgs e)
        {
            switch (e.Direction)
            {
                case 1: // IN
                    {
                        break;
                    }
                case 2: // OUT
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Casts the result to the remoting AsyncResult to recover the delegate that BeginInvoke
        /// ran, then calls its EndInvoke, which rethrows any exception the handler threw. That
        /// exception is written to debug output with the engine ID instead of leaving the callback.
        /// </summary>
        public void ReplyReceivedFinished(IAsyncResult ar)
        {
            try
            {
                object handler = ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                if (handler is ReplyReceivedHandler)
                    ((ReplyReceivedHandler)handler).EndInvoke(ar);
                else if (handler is ExpiredRequestHandler)
                    ((ExpiredRequestHandler)handler).EndInvoke(ar);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("snmpEngine: " + _engineId + " handler error: " + ex.Message);
            }
        }

        //Implement IDisposable.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops; the component and timer are released
        /// only on the Dispose path, not from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    _stop = true;
                    _snmp.Dispose();
                    _timer.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        // Use C# destructor syntax for finalization code.
        ~SnmpEngine()
        {
            // Simply call Dispose(false).
            Dispose (false);
        }
    }
}
