/*
 * Spreads queued SNMP requests over eight SnmpEngine instances, answers repeated questions without
 * sending them again, and reports when a batch has gone quiet. Setting Enabled to true starts a
 * 100 ms process timer that takes requests from _queryQueue and hands them to a free engine; on
 * its first tick it also starts a background thread that raises OnReplyReceived from
 * _notificationQueue. Engine replies arrive on thread-pool threads; they fill the reply cache,
 * release waiting duplicates and queue notifications, while expiries are raised straight away as
 * OnExpiredRequest. A 2 s watch timer raises SnmpManagerCompleted after about 6 s with no queued
 * work, no pending notifications and no running engine. The three dedup tables are guarded by
 * _alreadyReadQueue.SyncRoot, and each queue by its own SyncRoot.
 */
using System;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Summary description for GarbenorSnmp.
    /// </summary>
    public class SnmpManager : IDisposable
    {
        #region Members

        /// <summary>
        /// Engine ids run from 0 to ENGINE_COUNT - 1 and equal each engine's index in _engines,
        /// which GetNextEngine relies on when it returns an id that is used as an index.
        /// </summary>
        private const int ENGINE_COUNT = 8;

        /// <summary>
        /// Dispatch tick, fixed at 100 ms.
        /// </summary>
        private readonly Timer _processTimer = new Timer(100);
        /// <summary>
        /// Idle detector; StartEngines gives it a 2000 ms interval and starts it.
        /// </summary>
        private readonly Timer _watchTimer = new Timer();
        private readonly ArrayList _engines = new ArrayList(ENGINE_COUNT);
        /// <summary>
        /// Queue is not thread-safe; Enqueue, Peek, Dequeue and Clear all happen under its
        /// SyncRoot.
        /// </summary>
        private readonly Queue _queryQueue = new Queue();
        /// <summary>
        /// Holds ReplyReceivedEventArgs waiting for the notification thread, so OnReplyReceived
        /// subscribers see one reply at a time on that thread.
        /// </summary>
        private readonly Queue _notificationQueue = new Queue();

        private int _nextEngineToUse;
        /// <summary>
        /// Created on the first process tick and set back to null when stopped or when a batch
        /// completes, so the next tick starts a fresh thread.
        /// </summary>
        private Thread _notificationThread;

        /// <summary>
        /// An array to indicate that a particular engine has been started
        /// </summary>
        private readonly bool[] _startedEngines  = new bool[ENGINE_COUNT];

        /// <summary>
        /// Stores requests that have been already accessed
        /// </summary>
        private Hashtable _alreadyReadQueue = new Hashtable(); 
        
        /// <summary>
        /// Stores requests that are currently being processed
        /// </summary>
        private Hashtable _readingQueue = new Hashtable();

        /// <summary>
        /// Stores requests that duplicate queryQueue requests need after processing
        /// </summary>
        private ArrayList _readingArray = new ArrayList();

        #endregion

        /// <summary>
        /// Raised one at a time on the notification thread, for sent requests, cache hits and
        /// released duplicates alike.
        /// </summary>
        public event ReplyReceivedHandler OnReplyReceived;
        /// <summary>
        /// Raised on the thread that ran the engine's asynchronous callback, not on the
        /// notification thread.
        /// </summary>
        public event ExpiredRequestHandler OnExpiredRequest;
        /// <summary>
        /// Raised on the watch timer's thread once a batch is found idle.
        /// </summary>
        public event EventHandler SnmpManagerCompleted;

        /// <summary>
        /// Constructor
        /// </summary>
        public SnmpManager()
        {
            _processTimer.Elapsed += _processTimer_Elapsed;
            _watchTimer.Elapsed += _watchTimer_Elapsed;
            // Each engine is created once here and reused for the life of the manager.
            SetupEngines();
        }

        /// <summary>
        /// Creates engine objects, designed for multiple engine capability
        /// </summary>
        private void SetupEngines()
        {
            for (var i = 0; i < ENGINE_COUNT; i++)
            {
                var snmpEngine = new SnmpEngine(i);
                _engines.Add(snmpEngine);
                // One handler per engine keeps each engine's event delegates single-target, as
                // their BeginInvoke calls require.
                snmpEngine.OnReplyReceived += snmpEngine_OnReplyReceived;
                snmpEngine.OnExpiredRequest += snmpEngine_OnExpiredRequest;
            }
        }

        /// <summary>
        /// Stars the engines
        /// </summary>
        private void StartEngines()
        {
            // Clearing the cache and the in-flight tables makes a new batch query every device
            // again, instead of answering from the previous batch's replies.
            _readingArray.Clear();
            _readingQueue.Clear();
            _alreadyReadQueue.Clear();
            _idleCnt = 0;

            // Three idle ticks of 2000 ms reach the 6000 ms threshold in _watchTimer_Elapsed.
            _watchTimer.Interval = 2000;
            _watchTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the engines
        /// </summary>
        private void StopEngines()
        {
            // Stop only marks each engine finished. A request already sent may still be answered,
            // but the engine's handlers return at the _stop check.
            if (_engines.Count > 0)
            {
                for (var i = 0; i < ENGINE_COUNT; i++)
                {
                    var snmpEngine = (SnmpEngine) _engines[i];
                    snmpEngine.Stop();
                }
            }
            if (_notificationThread != null)
            {
                // InvokeNotify catches the ThreadAbortException, and the notifications still
                // queued are discarded below instead of raised.
                _notificationThread.Abort();
                _notificationThread = null;
            }
            lock (_notificationQueue.SyncRoot)
            {
                _notificationQueue.Clear();
            }
            lock (_queryQueue.SyncRoot)
            {
                _queryQueue.Clear();
            }
        }

        /// <summary>
        /// Gets or sets whether the manager should be checking the engines for requests
        /// </summary>
        public bool Enabled
        {
            get { return _processTimer.Enabled; }
            set
            {
                // Starting arms both timers; stopping halts dispatch, ends the engines and the
                // notification thread, and drops all queued work.
                if (value)
                {
                    _processTimer.Start();
                    StartEngines();
                }
                else
                {
                    _processTimer.Stop();
                    StopEngines();
                }
            }
        }

        /// <summary>
        /// Add request to the queue
        /// </summary>
        /// <param name="request">The request</param>
        public void QueueQuery(Request request)
        {
            lock (_queryQueue.SyncRoot)
            {
                try
                {
                    // Requests are only queued here; sending waits for the next process tick.
                    _queryQueue.Enqueue(request);
                }
                catch (Exception)
                {
                }
            }
        }

        private void _processTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer can raise Elapsed again while a previous call is still running,
            // so this lock keeps dispatch to one thread at a time.
            lock (this)
            {
                if (_notificationThread == null)
                {
                    var notificationThread = new ThreadStart(InvokeNotify);
                    _notificationThread = new Thread(notificationThread);
                    _notificationThread.Name = "Discovery Notification";
                    _notificationThread.Start();
                }
                // Cleared once the idle count is back at zero and set when work is taken while an
                // idle count is running, so the watch timer restarts its count.
                if (_idleCnt == 0) _resetIdleCnt = false;
                while (_queryQueue.Count > 0)
                {
                    // Setting Enabled to false ends the drain even with requests left; StopEngines
                    // clears them.
                    if (!_processTimer.Enabled) break;
                    try
                    {
                        // Work taken while the watch timer is counting idle time marks the count
                        // for reset, so a batch that restarts is not reported complete partway
                        // through.
                        if (_idleCnt != 0)
                        {
                            _resetIdleCnt = true;
                        }

                        int nextEngine;
                        Request request;
                        lock (_queryQueue.SyncRoot)
                        {
                            // The head request is dequeued only once an engine is free. On -1 the
                            // tick ends and the request waits, in order, for the next tick.
                            nextEngine = GetNextEngine(((Request) _queryQueue.Peek()).RequestType);
                            if (nextEngine == -1) return;
                            request = (Request) _queryQueue.Dequeue();
                        }
                        var snmpEngine = (SnmpEngine) _engines[nextEngine];
                        
                        var sendRequest = false;
                        lock (_alreadyReadQueue.SyncRoot)
                        {
                            /////////////////////////////////////////////////////////////////////
                            // if the request has already been processed, just send it back
                            /////////////////////////////////////////////////////////////////////
                            if (_alreadyReadQueue.ContainsKey(request.ObjectId + request.IpAddress))
                            {
                                // Answered from the cache: the earlier reply's value is copied and
                                // the request is queued for notification without any SNMP traffic.
                                // The cache key is ObjectId + IpAddress, so a reply through one
                                // adapter answers the same question through any adapter.
                                request.Value = ((Request) _alreadyReadQueue[request.ObjectId + request.IpAddress]).Value;
                                lock (_notificationQueue.SyncRoot)
                                {
                                    _notificationQueue.Enqueue(new ReplyReceivedEventArgs(request));
                                }
                            }
                            else
                            {
                                // The in-flight key adds AdapterIpAddress, so the same object on
                                // the same device is sent once per adapter; a repeat through an
                                // adapter already in flight waits in _readingArray.
                                if (!_readingQueue.ContainsKey(request.ObjectId + request.IpAddress + request.AdapterIpAddress))
                                {
                                    _readingQueue.Add(request.ObjectId + request.IpAddress + request.AdapterIpAddress, request);
                                    sendRequest = true;
                                }
                                else
                                {
                                    /////////////////////////////////////////////////////////////////////
                                    // put the duplicate request that is currently processing on a
                                    // temporary array list
                                    /////////////////////////////////////////////////////////////////////
                                    _readingArray.Add(request);
                                }
                            }
                        }

                        if (sendRequest)
                        {
                            // Sent outside the table lock; a cached or waiting request leaves the
                            // chosen engine free for the next one.
                            snmpEngine.ProcessQuery(request);
                        }
                    }
                    catch (Exception exp)
                    {
                        // An exception after the dequeue drops that request, and the loop goes on
                        // with the next one.
                        Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
                            _queryQueue.SyncRoot + " got an exception : " + exp.Message + "\r\n" +
                            (exp.InnerException != null ? " inner exception : " + exp.InnerException.Message : ""));
                    }
                }
            }
        }

        private void snmpEngine_OnEngineIdle(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread through the engine's BeginInvoke, possibly for several
        /// engines at once, hence the lock over all three tables.
        /// </summary>
        private void snmpEngine_OnReplyReceived(object sender, ReplyReceivedEventArgs e)
        {
            Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
                Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " ReplyReceived");
            
            ///////////////////////////////////////////////////////////
            // If this request has not been received yet, then copy
            // a request to the alread reading queue, this will ensure
            // that this request is not sent again.
            ///////////////////////////////////////////////////////////
            lock (_alreadyReadQueue.SyncRoot)
            {
                // Only the first reply for a device and object is cached. A broadcast clone
                // carries the responder's address, so its reply caches an entry for that
                // responder.
                if (!_alreadyReadQueue.ContainsKey(e.Request.ObjectId + e.Request.IpAddress))
                {
                    _alreadyReadQueue.Add(e.Request.ObjectId + e.Request.IpAddress, e.Request);
                }

                // Frees the in-flight slot. For a broadcast clone the key holds the responder's
                // address, so it differs from the broadcast's own entry.
                if (_readingQueue.ContainsKey(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress))
                {
                    _readingQueue.Remove(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress);
                }

                /////////////////////////////////////////////////////////////////
                // Loop through the duplicate queue, find all of the requests
                // that have the same id and ip, distribute results to each.
                /////////////////////////////////////////////////////////////////
                ArrayList tempArrayList = new ArrayList();

                foreach (Request request in _readingArray)
                {
                    // Waiting duplicates match on ObjectId and IpAddress only, so one reply
                    // releases duplicates from every adapter.
                    if (request.ObjectId.Equals(e.Request.ObjectId) && request.IpAddress.Equals(e.Request.IpAddress))
                    {
                        request.Value = e.Request.Value;
                        lock (_notificationQueue.SyncRoot)
                        {
                            _notificationQueue.Enqueue(new ReplyReceivedEventArgs(request));
                        }
                    }
                    else
                    {
                        tempArrayList.Add(request);
                    }
                }
                // The list is replaced only when at least one duplicate was released.
                if (_readingArray.Count != tempArrayList.Count)
                {
                    _readingArray = tempArrayList;
                }
            }

            {
                lock (_notificationQueue.SyncRoot)
                {
                    // Queued after the released duplicates, so subscribers see those first.
                    _notificationQueue.Enqueue(new ReplyReceivedEventArgs(e.Request));
                }
            }
        }

        private void InvokeNotify()
        {
            // Runs until aborted: it polls the queue every 100 ms and, while items remain, raises
            // one every 10 ms. The handler runs while _notificationQueue.SyncRoot is held, so
            // other threads block on enqueueing until it returns. With no OnReplyReceived
            // subscriber nothing is dequeued, the inner loop keeps polling, and the watch timer
            // never sees the queue empty.
            try
            {
                while (true)
                {
                    int queueCount = 0;
                    lock (_notificationQueue.SyncRoot)
                    {
                        queueCount = _notificationQueue.Count;
                    }
                    while (queueCount > 0)
                    {
                        if (OnReplyReceived != null)
                        {
                            lock (_notificationQueue.SyncRoot)
                            {
                                OnReplyReceived(this, (ReplyReceivedEventArgs)_notificationQueue.Dequeue());
                            }
                        }
                        Thread.Sleep(10);
                        lock (_notificationQueue.SyncRoot)
                        {
                            queueCount = _notificationQueue.Count;
                        }
                    }
                    Thread.Sleep(100);
                }

            }
            catch (ThreadAbortException)
            {
            }
        }

        private void EngineCallback(IAsyncResult ar)
        {
            Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
                Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " SnmpManager : EngineCallback");
        }
        /// <summary>
        /// DiscoveryReplyReceived method
        /// </summary>
        /// <param name="ar">The async result</param>
        public void ReplyReceivedFinished(System.IAsyncResult ar)
        {
        }

        /// <summary>
        /// Determines the next engine object to send a request to
        /// </summary>
        /// <param name="requestType"></param>
        /// <returns></returns>
        private int GetNextEngine(RequestType requestType)
        {
            // Scans every engine: a running broadcast engine stops the scan with -1, running
            // unicast engines are skipped, and each idle engine overwrites the result, so the
            // highest idle id wins. For example, engines 0-2 running unicast and 3-7 idle gives 7,
            // and all eight running gives -1.
            _nextEngineToUse = -1;
            foreach (SnmpEngine nextEngine in _engines)
            {
                if (nextEngine.Running)
                {
                    if (nextEngine.BroadCastType)
                    {
                        return -1;
                    }
                    continue;
                }
                _nextEngineToUse = nextEngine.EngineId;
            }
            return _nextEngineToUse;
        }

        private void snmpEngine_OnExpiredRequest(object sender, ExpiredRequestEventArgs e)
        {
            var snmpEngine = (SnmpEngine)sender;
            var expired = new ArrayList();
            lock (_alreadyReadQueue.SyncRoot)
            {
                // Frees the in-flight slot so the same question can be sent again later.
                _readingQueue.Remove(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress);
                var remaining = new ArrayList();
                foreach (Request request in _readingArray)
                {
                    // Duplicates here must match the full key, adapter included, unlike the reply
                    // path, which ignores the adapter.
                    if ((request.ObjectId + request.IpAddress + request.AdapterIpAddress).Equals(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress))
                        expired.Add(request);
                    else
                        remaining.Add(request);
                }
                // Matching duplicates leave the waiting list even when no one is subscribed to
                // hear of their expiry.
                _readingArray = remaining;
            }
            if (OnExpiredRequest != null)
            {
                // Raised synchronously on this thread, outside the table lock: first for the
                // expired request, then for each of its duplicates.
                OnExpiredRequest(this, new ExpiredRequestEventArgs(e.Request));
                foreach (Request request in expired)
                {
                    OnExpiredRequest(this, new ExpiredRequestEventArgs(request));
                }
            }
        }
        #region Cleanup

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed;
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Engines are disposed before Enabled = false runs StopEngines, whose Stop
                    // calls only set each engine's flag.
                    for (int i = 0; i < ENGINE_COUNT; i++)
                    {
                        SnmpEngine engine = (SnmpEngine)_engines[i];
                        engine.Dispose();
                    }
                    if (_notificationThread != null)
                    {
                        // The field is not cleared here; StopEngines, reached through Enabled =
                        // false below, finds it still set, aborts again and clears it.
                        _notificationThread.Abort();
                    }
                    Enabled = false;
                    if (_processTimer != null)
                    {
                        _processTimer.Enabled = false;
                        _processTimer.Dispose();
                    }
                    if (_watchTimer != null)
                    {
                        _watchTimer.Enabled = false;
                        _watchTimer.Dispose();
                    }
                }
            }
            // Set on both paths, so a later Dispose call does nothing.
            disposed = true;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SnmpManager()
        {
            Dispose(false);
        }

        #endregion

        private void snmpEngine_EngineStarted(object sender, EventArgs e)
        {
        }

        private void snmpEngine_EngineStopped(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Milliseconds of continuous idleness counted by the watch timer.
        /// </summary>
        private int _idleCnt;
        /// <summary>
        /// Set by the process timer when it takes work while an idle count is running, and cleared
        /// by it once the count is back at zero.
        /// </summary>
        private bool _resetIdleCnt;
        private void _watchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The tick after a restart only zeroes the count, so counting starts over on the next
            // idle tick.
            if (_resetIdleCnt)
            {
                Debug.WriteIf(Quabedor.Communication.Discovery.DebugSwitches.coreDiscoverySwitch.Enabled,
                        Quabedor.Communication.Discovery.Utilities.GetTimeStamp() + " Manager: Batch restarted, set _idleCnt to 0");
                _idleCnt = 0;
                return;
            }

            // Replies still waiting to be raised count as activity, so completion follows them.
            if (_queryQueue.Count != 0 || _notificationQueue.Count != 0)
            {
                _idleCnt = 0;
                return;
            }

            // An engine still waiting on a reply or a retry counts as activity.
            foreach (SnmpEngine snmpEngine in _engines)
            {
                if (snmpEngine.Running)
                {
                    _idleCnt = 0;
                    return;
                }
            }

            // Each idle tick adds the interval, giving 2000, 4000, then 6000 ms, so completion
            // needs three idle ticks in a row, about 6 s.
            _idleCnt += (int) (_watchTimer.Interval);
            if (_idleCnt >= 6000)
            {
                // With no subscriber nothing happens and the count keeps growing, so the check
                // repeats on every later tick.
                if (SnmpManagerCompleted != null)
                {
                    SnmpManagerCompleted(this, new EventArgs());
                    // Ending the thread and the watch timer makes completion fire once. The next
                    // process tick starts a new notification thread, but the watch timer runs
                    // again only after Enabled is set true.
                    if (_notificationThread != null)
                    {
                        _notificationThread.Abort();
                        _notificationThread = null;
                    }
                    _watchTimer.Stop();
                }
            }
        }
    }

}
