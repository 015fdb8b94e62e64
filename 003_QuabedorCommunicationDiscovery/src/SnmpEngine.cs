/*
 * Runs one worker thread that sends SNMP v1 get requests one at a time, and a timer that tracks
 * the requests still waiting for replies. AddQuery puts a request on the in queue; the worker
 * dequeues it, and ProcessQuery moves it into the pending table and sends it. The library's
 * OnResponse callback fills in the request and places it on the out queue. Every 100 ms the timer
 * resends or expires stale entries, then hands replies and expirations to subscribers
 * asynchronously. Idle and busy events tell the owner when all four collections have drained or
 * when work has resumed.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using nsoftware.IPWorks;

namespace Quabedor.Communication.Discovery
{
    #region SnmpEngine

    /// <summary>
    /// Implements a single snmp processing engine.  
    /// </summary>
    public class SnmpEngine : IDisposable
    {
        #region Events

        public event ReplyReceivedHandler OnReplyReceived;
        public event ExpiredRequestHandler OnExpiredRequest;
        public event EventHandler EngineStopped;
        public event EventHandler EngineStarted;
        /// <summary>
        /// EngineIdle is raised once each time the four collections empty out, and EngineBusy once
        /// when work next arrives; the owner uses this pair to detect completion.
        /// </summary>
        public event EventHandler EngineIdle;
            public event EventHandler EngineBusy;

        #endregion Events

        #region Public Methods

        /// <summary>
        /// Gets the next snmp processing id.
        /// </summary>
        /// <returns></returns>
        public static int GetNextID()
        {
            int Id;
            // The counter is static and locked, so ids are unique across all engines in the
            // process; starting at Int32.MinValue leaves the whole int range to use before the
            // counter wraps.
            lock (_sync)
            {
                Id = _currentRequestID++;
            }
            return Id;
        }

        #region Constructors

        /// <summary>
        /// Creates snmp processing engine.
        /// </summary>
        /// <param name="engineId">The engine id.</param>
        /// <param name="singleQueryEngine">if set to <c>true</c> [single query engine].</param>
        public SnmpEngine( int engineId, bool singleQueryEngine )
        {
            this._engineId = engineId;
            // A local port of 0 lets the system pick a free port.
            this._snmp.LocalPort = 0;
            // A timeout of zero makes the component return at once instead of blocking, so answers
            // arrive only through OnResponse.
            this._snmp.Timeout = 0;
            this._snmp.LocalHost = System.Net.Dns.GetHostName();
            this._snmp.ObjCount = 1;
            this._snmp.SNMPVersion = SnmpmgrSNMPVersions.snmpverV1;
            this._snmp.OnResponse += new nsoftware.IPWorks.Snmpmgr.OnResponseHandler(_snmp_OnResponse);
            this._snmp.OnError += new nsoftware.IPWorks.Snmpmgr.OnErrorHandler(_snmp_OnError);

            // The timer is created stopped; ProcessQuery starts it when the first request becomes
            // pending.
            this._timer = new System.Timers.Timer((double)this._processingInterval);
            this._timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        }
        #endregion Constructors

        #region Queue

        /// <summary>
        /// Queues a query for submission to SNMP agent.
        /// </summary>
        public int AddQuery( Request request )
        {
            //Create internal identifier
            int __iId = GetNextID();
            // The id set here is also used as the SNMP request id, which is how a reply is matched
            // back to this object.
            request.SetId(__iId);

            //Add query to queue
            lock ( this._inQueue.SyncRoot )
            {
                this._inQueue.Enqueue(request);
            }
            return __iId;
        }
        #endregion Queue

        #region Start / Stop Engine

        /// <summary>
        /// Starts the snmp engine.
        /// </summary>
        public void Start()
        {
            // Calling Start a second time while the thread exists does nothing.
            if (this._workerThread == null)
            {
                ThreadStart __start = new ThreadStart(this.StartEngine);
                this._workerThread = new Thread(__start);
                this._workerThread.Name = "Discoverer worker #" + this.EngineId;
                this._workerThread.Start();
            }
        }

        /// <summary>
        /// Starts the SNMP query worker thread.  This thread continues to run checking for
        /// query items in the query queue.  It will run until the thread is aborted by the
        /// caller or the user calls the stop method.
        /// </summary>
        private void StartEngine()
        {
            this._stop = false;
            // Records whether EngineIdle has been raised, so idle and busy events alternate
            // instead of repeating on every pass.
            bool __bIdleEventFired = false;

            //Raise a start engine event.
            if (this.EngineStarted != null)
            {
                this.EngineStarted(this, new System.EventArgs());
            }

            try
            {
                #region Loop

                while (!this._stop)
                {
                    // This pause spaces out sends, because each pass sends at most one request.
                    System.Threading.Thread.Sleep(50);
                    //Check query queue
                    if (this._inQueue.Count > 0)
                    {
                        // EngineBusy is raised only after an EngineIdle, so the first work after
                        // start raises no busy event.
                        if (__bIdleEventFired && this.EngineBusy != null)
                        {
                            this.EngineBusy(this, new System.EventArgs());
                        }

                        __bIdleEventFired = false;

                        Request __requestToProcess;
                        lock (this._inQueue.SyncRoot)
                        {
                            __requestToProcess = (Request)this._inQueue.Dequeue();
                        }

                        try
                        {
                            ProcessQuery(__requestToProcess);
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            // Rethrown so that an abort skips the requeue below and reaches the
                            // outer handler, which clears the queues.
                            throw;
                        }
                        catch (System.Exception __ex)
                        {
                            System.Diagnostics.Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Query Processing exception:\r\n{0}", __ex.ToString()));

                            __requestToProcess.IncreaseRetryCount();
                            if (__requestToProcess.RetryCount < __requestToProcess.MaxRetryAttempts)
                            {
                                lock (this._inQueue.SyncRoot)
                                {
                                    // A request whose processing threw goes to the back of the in
                                    // queue and is tried again on a later pass, until its attempts
                                    // run out and it is reported as expired.
                                    this._inQueue.Enqueue(__requestToProcess);
                                }
                            }
                            else
                            {
                                lock (this._expiredQueue.SyncRoot)
                                {
                                    this._expiredQueue.Enqueue(__requestToProcess);
                                }
                                lock (this._workingQueue.SyncRoot)
                                {
                                    if (!this._timer.Enabled)
                                    {
                                        this._timer.Start();
                                    }
                                }
                            }
                        }

                        // Skips the idle check, because the queue may still hold work.
                        continue;
                    }

                    // Idle means nothing is waiting to be sent, nothing is waiting for a reply,
                    // and nothing is left to report.
                    if ((this._inQueue.Count == 0) && (this._workingQueue.Count == 0) && (this._outQueue.Count == 0) && (this._expiredQueue.Count == 0))
                    {
                        if (!__bIdleEventFired)
                        {
                            __bIdleEventFired = true;
                            if (this.EngineIdle != null)
                            {
                                this.EngineIdle(this, new System.EventArgs());
                            }

                            System.Threading.Thread.Sleep(200);
                        }
                    }


                }

                #endregion Loop

            }
            catch (System.Threading.ThreadAbortException)
            {
                // An abort comes from Stop or Dispose, and all pending work is dropped.
                this.ResetQueues();

                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + ": Worker thread aborted.");
            }
            catch (Exception)
            {
                this.ResetQueues();

                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + ": Worker thread aborted.");
            }

            this._stop = true;
            if (this._workerThread == System.Threading.Thread.CurrentThread)
            {
                this._workerThread = null;
            }
        }

        /// <summary>
        /// Stops SNMP queries.
        /// </summary>
        public void Stop()
        {
            // The flag is set before the abort so that a loop running on this thread also ends.
            this._stop = true;

            if (this._workerThread != null)
            {
                //Only abort forein thread contexts
                if (this._workerThread != System.Threading.Thread.CurrentThread)
                {
                    this._workerThread.Abort();
                    this._workerThread = null;
                }
            }

            if (this.EngineStopped != null)
            {
                this.EngineStopped(this, new System.EventArgs());
            }

            // Clears every queue, so queued and pending requests are neither sent nor reported as
            // expired.
            this.ResetQueues();
        }

        #endregion Start / Stop Engine

        #region Process Query

        /// <summary>
        /// Processes a single query.
        /// </summary>
        /// <param name="request"></param>
        public void ProcessQuery( Request request )
        {
            // One component is reused for every request, so its state is reset before the new
            // target and object are loaded.
            this._snmp.Reset();
            System.Threading.Thread.Sleep(10);

            this._snmp.Community = request.ReadCommunity;
            this._snmp.ObjCount = 1;
            // Slot 1 is the only object slot in use, and _snmp_OnResponse reads the reply value
            // back from the same slot.
            this._snmp.ObjId[1] = request.ObjectId;
            this._snmp.RemotePort = request.Port;
            this._snmp.RemoteHost = request.IpAddress;
            // Using the request's Id as the SNMP request id lets OnResponse find the request in
            // the pending table.
            this._snmp.RequestId = request.Id;
            this._snmp.ObjValue[1] = "";

            try
            {
                // Records the send time and counts this attempt before sending; these are the
                // values the timer's expiry and retry checks read.
                request.IncreaseRetryCount();
                lock ( this._workingQueue.SyncRoot )
                {
                    // Added before the send so that a reply arriving at once already finds its
                    // entry. If the send below throws, the entry stays and the timer later retries
                    // or expires it.
                    this._workingQueue.Add(request.Id, request);
                    // The timer runs only while something is pending, and it stops itself once the
                    // table and the out queue are empty.
                    if (!this._timer.Enabled)
                    {
                        this._timer.Start();
                    }
                }

                this._snmp.SendGetRequest();

                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Request {0}.  Remote IP: {1}  OID: {2}.", request.Id, request.IpAddress, request.ObjectId));
            }
            catch (nsoftware.IPWorks.IPWorksException ex)
            { // This just means we sent something out bad.
                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + "error:  " + ex.Message);
            }
            catch (Exception ex)
            {
                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + "error:  " + ex.Message);
            }
        }

        #region running

        /// <summary>
        /// Gets a value indicating whether the snmp engine is running.
        /// </summary>
        /// <value><c>true</c> if running; otherwise, <c>false</c>.</value>
        public bool Running
        {
            get { return !this._stop; }
        }

        internal int EngineId
        {
            get { return _engineId; }
        }
        #endregion running

        #endregion Process Query

        #endregion Public Methods

        #region Private Methods

        private void ResetQueues()
        {
            lock (this._inQueue.SyncRoot) { this._inQueue.Clear(); }
            lock (this._outQueue.SyncRoot) { this._outQueue.Clear(); }
            lock (this._workingQueue.SyncRoot) { this._workingQueue.Clear(); }
            lock (this._expiredQueue.SyncRoot) { this._expiredQueue.Clear(); }
        }

        /// <summary>
        /// Called when a response is received.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _snmp_OnResponse( object sender, nsoftware.IPWorks.SnmpmgrResponseEventArgs e )
        {
            Request __foundRequest = null;
            try
            {
                // An id that is not in the table, such as a reply arriving after expiry, gives
                // null; SetStatus then throws, and the catch below drops that reply.
                __foundRequest = (Request)this._workingQueue[e.RequestId];
                if (e.ErrorStatus != 0)
                {
                    __foundRequest.SetStatus(Status.NoSuchName);
                }
                else
                {
                    __foundRequest.SetStatus(Status.Success);
                }
            }
            catch
            {
                return;
            }
            try
            {
                Request __newRequest;

                switch (__foundRequest.RequestType)
                {
                    // A unicast request is complete after one reply, so it moves from the pending
                    // table to the out queue.
                    case RequestType.Unicast:
                        Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Received unicast response for request {0}.", e.RequestId));

                        __foundRequest.Value = this._snmp.ObjValue[1];
                        lock ( this._outQueue.SyncRoot )
                        {
                            this._outQueue.Enqueue(__foundRequest);
                        }

                        lock ( this._workingQueue.SyncRoot )
                        {
                            this._workingQueue.Remove(e.RequestId);
                        }

                        break;
                    // A broadcast may be answered by many agents. Each reply becomes a unicast
                    // clone for the source address, and the broadcast itself stays pending until
                    // the timer drops it after expiry.
                    case RequestType.Broadcast:
                        __newRequest = __foundRequest.CreateUnicastRequestClone(e.SourceAddress, this._snmp.ObjValue[1], this._snmp.ObjType[1]);

                        lock ( this._outQueue.SyncRoot )
                        { // if we dont lock here problems.
                            this._outQueue.Enqueue(__newRequest);
                        }
                        break;
                }
            }
            catch (System.Exception __ex)
            {
                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + "SNMP Response (error):  " + __ex.Message);
            }
        }

        /// <summary>
        /// Checks the query queue, when items are added to the queue
        /// the snmp engine is invoked and the query is turned into a 
        /// query and submitted to the remote agent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Elapsed( object sender, ElapsedEventArgs e )
        {
            // Ids are collected first and the table is changed only after the scan, because a
            // Hashtable cannot be modified while it is being enumerated.
            ArrayList __requestsToRemove = new ArrayList();
            ArrayList __requestsToRetry = new ArrayList();
            ArrayList __requestsExpired = new ArrayList();

            lock ( this._workingQueue.SyncRoot )
            {
                foreach ( object __entry in this._workingQueue )
                {
                    Request __query = null;
                    try
                    {
                        DictionaryEntry __context = (DictionaryEntry)__entry;
                        __query = (Request)__context.Value;
                    }
                    catch (Exception)
                    {
                    }

                    if (__query.IsExpired())
                    {
                        // Broadcasts are never resent or reported as expired; once expired they
                        // are simply removed.
                        if (__query.RequestType == RequestType.Unicast)
                        {
                            // Example with the defaults of 2 attempts and 10 seconds: after the
                            // first send RetryCount is 1, so an expired entry is resent. After the
                            // second send RetryCount is 2, equal to the limit, so the request is
                            // reported as expired.
                            if (__query.MaxRetryAttempts == __query.RetryCount)
                            {
                                // queue for removal
                                __requestsToRemove.Add(__query.Id);
                                __requestsExpired.Add(__query.Id);
                            }
                            else if(__query.MaxRetryAttempts > __query.RetryCount)
                            {
                                // queue for removal
                                __requestsToRemove.Add(__query.Id);
                                __requestsToRetry.Add(__query.Id);
                            }
                        }
                        else
                        {
                            //queue for removal
                            __requestsToRemove.Add(__query.Id);
                        }
                    }
                }

                for (int iRetryCount = 0; iRetryCount < __requestsToRetry.Count; iRetryCount++)
                {
                    lock (this._inQueue.SyncRoot)
                    {
                        Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Requeuing request {0}.", (int)__requestsToRetry[iRetryCount]));
                        // The request is read from the table before the removal loop below.
                        // ProcessQuery adds it again under the same id when it is resent, which
                        // works because it has been removed by then.
                        this._inQueue.Enqueue(this._workingQueue[(int)__requestsToRetry[iRetryCount]]);
                    }
                }

                for (int iRetryCount = 0; iRetryCount < __requestsExpired.Count; iRetryCount++)
                {
                    lock (this._expiredQueue.SyncRoot)
                    {
                        Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Expiring request {0}.", (int)__requestsExpired[iRetryCount]));
                        this._expiredQueue.Enqueue(this._workingQueue[(int)__requestsExpired[iRetryCount]]);
                    }
                }

                // Removal runs last because the two loops above still look requests up in the
                // table.
                for (int iRetryCount = 0; iRetryCount < __requestsToRemove.Count; iRetryCount++)
                {
                    this._workingQueue.Remove((int)__requestsToRemove[iRetryCount]);
                }
            }

            // Replies are handed out with BeginInvoke, so subscribers run on thread-pool threads
            // and this tick does not wait for them.
            lock ( this._outQueue.SyncRoot )
            {
                while (this._outQueue.Count > 0)
                {
                    object __response = this._outQueue.Dequeue();
                    if (__response is Request)
                    {
                        Request __responseRequest = (Request)__response;
                        if (this.OnReplyReceived != null)
                        {
                            foreach (ReplyReceivedHandler __handler in this.OnReplyReceived.GetInvocationList())
                            {
                                __handler.BeginInvoke(this, new ReplyReceivedEventArgs(__responseRequest), new AsyncCallback(this.ReplyReceivedFinished), null);
                            }
                        }
                    }
                }
            }

            lock (this._expiredQueue.SyncRoot)
            {
                while (this._expiredQueue.Count > 0)
                {
                    object __response = this._expiredQueue.Dequeue();
                    if (__response is Request)
                    {
                        Request __responseRequest = (Request)__response;
                        if (this.OnExpiredRequest != null)
                        {
                            foreach (ExpiredRequestHandler __handler in this.OnExpiredRequest.GetInvocationList())
                            {
                                __handler.BeginInvoke(this, new ExpiredRequestEventArgs(__responseRequest), new AsyncCallback(this.ReplyReceivedFinished), null);
                            }
                        }
                    }
                }
            }

            // With nothing pending and no reply left, the timer stops until ProcessQuery starts it
            // again. EngineStopped is raised only if the in queue is empty as well.
            bool __timerStopped = false;
            lock (this._workingQueue.SyncRoot)
            {
                if ((this._outQueue.Count == 0) && (this._workingQueue.Count == 0) && (this._expiredQueue.Count == 0))
                {
                    this._timer.Stop();
                    __timerStopped = true;
                }
            }
            if (__timerStopped && (this.EngineStopped != null) && (this._inQueue.Count == 0))
            {
                this.EngineStopped(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Called when an error is raised by the underlying SNMP library.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _snmp_OnError( object sender, nsoftware.IPWorks.SnmpmgrErrorEventArgs e )
        {
        }

        #endregion Private Methods

        #region AsyncCallBack

        public void ReplyReceivedFinished( System.IAsyncResult ar )
        {
            try
            {
                object __delegate = ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                if (__delegate is ReplyReceivedHandler)
                {
                    ((ReplyReceivedHandler)__delegate).EndInvoke(ar);
                }
                else if (__delegate is ExpiredRequestHandler)
                {
                    ((ExpiredRequestHandler)__delegate).EndInvoke(ar);
                }
            }
            catch (Exception __ex)
            {
                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpEngine #" + this.EngineId + " handler error:  " + __ex.Message);
            }
        }

        #endregion AsyncCallBack

        #region IDisposable implementation

        private bool disposed = false;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);	//Take this object off the finalization queue and prevent finalization code for this object from executing a second time.
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)	//To detect redundant calls
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    this._stop = true; //assume we are stopping
                    System.Threading.Thread.Sleep(25);

                    if (null != this._workerThread)
                    {
                        this._workerThread.Abort();
                        this._workerThread = null;
                    }
                    // The component and the timer are released only on an explicit Dispose; the
                    // finalizer path only marks the object as disposed.
                    this._snmp.Dispose();
                    this._timer.Dispose();
                }
            }
            this.disposed = true;
        }

        ~SnmpEngine() //Destructor
        {
            this.Dispose(false);
        }

        #endregion IDisposable implementation

        #region Globals

        private Thread _workerThread = null;
        private Snmpmgr _snmp = new Snmpmgr ();
        private int _processingInterval = 100;
        private System.Timers.Timer _timer = null;
        private int _engineId = 0;
        private bool _stop = false;
        /// <summary>
        /// Requests waiting for the worker thread; AddQuery, retries and failed processing all
        /// enqueue here.
        /// </summary>
        private Queue _inQueue = new Queue();
        /// <summary>
        /// Finished replies and broadcast clones waiting for the timer to report them.
        /// </summary>
        private Queue _outQueue = new Queue();
        private Queue _expiredQueue = new Queue();
        /// <summary>
        /// Requests that have been sent and are waiting for a reply, keyed by Id; both OnResponse
        /// and the timer sweep read this table.
        /// </summary>
        private Hashtable _workingQueue = new Hashtable();
        private static int _currentRequestID = System.Int32.MinValue;
        private static object _sync = new object();

        #endregion Globals
    }
    #endregion SnmpEngine
}
