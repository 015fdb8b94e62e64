/*
 * Spreads SNMP requests over four engines and turns their callbacks into manager-level events.
 * QueueQuery puts requests on a shared queue. A 10 ms timer drains that queue round-robin into the
 * engines and also starts a notification thread, which raises OnReplyReceived one reply at a time.
 * Engines report when they are busy and idle; when all are idle, a 6 second watch timer is armed.
 * If no new work arrives before it fires and the queue is empty, SnmpManagerCompleted is raised.
 * Setting Enabled starts or stops the timer and all engines together.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Timers;
using nsoftware.IPWorks;

namespace Quabedor.Communication.Discovery
{
    public class SnmpManager : IDisposable
    {
        /// <summary>
        /// Fixes the engine count; both _startedEngines and the round-robin in GetNextEngine are
        /// sized by it.
        /// </summary>
        private const int ENGINE_COUNT = 4;
        public event ReplyReceivedHandler OnReplyReceived;
        public event ExpiredRequestHandler OnExpiredRequest;
        public event EventHandler SnmpManagerCompleted;

        private ArrayList _engines = new ArrayList( ENGINE_COUNT );
        private System.Timers.Timer _processTimer = new Timer(10.0);
        private System.Timers.Timer _watchTimer = new Timer();
        private int _nextEngineToUse = 0;
        private Queue _queryQueue = new Queue();
        /// <summary>
        /// A busy flag for each engine, indexed by EngineId; all false means every engine has
        /// reported idle.
        /// </summary>
        private bool[] _startedEngines = new bool[ENGINE_COUNT];
        private System.Threading.Thread _notificationThread = null;
        /// <summary>
        /// Replies waiting to be raised on the notification thread.
        /// </summary>
        private Queue _notificationQueue = new Queue();
        private readonly object _notificationThreadLock = new object();

        public SnmpManager()
        {
            this._processTimer.Elapsed += new ElapsedEventHandler(_processTimer_Elapsed);
            this._watchTimer.Elapsed += new ElapsedEventHandler(_watchTimer_Elapsed);

            this.SetupEngines();
        }

        #region Setup Engines

        private void SetupEngines()
        {
            for (int iCount = 0; iCount < ENGINE_COUNT; iCount++)
            {
                // Each engine's id equals its index in _engines, and the idle and busy handlers
                // rely on this to index _startedEngines.
                SnmpEngine snmpEngine = new SnmpEngine(iCount, false);
                this._engines.Add(snmpEngine);

                //attach all the snmp engine events
                snmpEngine.OnReplyReceived += new ReplyReceivedHandler(snmpEngine_OnReplyReceived);
                snmpEngine.OnExpiredRequest += new ExpiredRequestHandler(snmpEngine_OnExpiredRequest);
                snmpEngine.EngineStarted += new EventHandler(snmpEngine_EngineStarted);
                snmpEngine.EngineStopped += new EventHandler(snmpEngine_EngineStopped);
                snmpEngine.EngineIdle += new EventHandler(snmpEngine_EngineIdle);
                snmpEngine.EngineBusy += new EventHandler(snmpEngine_EngineBusy);
            }
        }

        /// <summary>
        /// Starts all the engines running.
        /// </summary>
        private void StartEngines()
        {
            if (this._engines.Count > 0)
            {
                for (int iCount = 0; iCount < ENGINE_COUNT; iCount++)
                {
                    SnmpEngine snmpEngine = (SnmpEngine)this._engines[iCount];
                    snmpEngine.Start();
                }
            }
        }

        /// <summary>
        /// Stops all the engines.
        /// </summary>
        private void StopEngines()
        {
            if (this._engines.Count > 0)
            {
                for (int iCount = 0; iCount < ENGINE_COUNT; iCount++)
                {
                    SnmpEngine snmpEngine = (SnmpEngine)this._engines[iCount];
                    snmpEngine.Stop();
                }
            }

            // The notification thread is aborted so that the next process timer tick creates a
            // fresh one.
            if (this._notificationThread != null)
            {
                this._notificationThread.Abort();
                this._notificationThread = null;
            }

            // Both queues are cleared, so replies not yet raised and requests not yet handed to an
            // engine are dropped.
            lock (this._notificationQueue.SyncRoot)
            {
                this._notificationQueue.Clear();
            }
            lock (this._queryQueue.SyncRoot)
            {
                this._queryQueue.Clear();
            }
        }

        #region Public Methods

        /// <summary>
        /// Starts or stops the process timer that feeds
        /// SNMP queries.
        /// </summary>
        public bool Enabled
        {
            get { return this._processTimer.Enabled; }
            set
            {
                if (value == true)
                {
                    // The timer starts before the engines, so its first tick can already hand
                    // queries to them.
                    this._processTimer.Start();
                    this.StartEngines();
                }
                else
                {
                    this._processTimer.Stop();
                    this.StopEngines();
                }
            }
        }

        /// <summary>
        /// Queues a query for submission do the Snmp engines.
        /// </summary>
        /// <param name="request"></param>
        public void QueueQuery( Request request )
        {
            lock ( this._queryQueue.SyncRoot )
            {
                try
                {
                    this._queryQueue.Enqueue(request);
                }
                catch (System.Exception __ex)
                {
                    Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpManager: error . " + __ex.Message);
                }
            }
        }

        #endregion Public Methods

        #endregion Setup Engines

        #region Snmp Engine Processing

        /// <summary>
        /// Handles processing of the query queue and feeds queries to
        /// the snmp engines.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _processTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The notification thread is created here when it is needed, and again after the watch
            // timer or StopEngines aborts it.
            lock (this._notificationThreadLock)
            {
                if (this._notificationThread == null)
                {
                    System.Threading.ThreadStart start = new System.Threading.ThreadStart(this.InvokeNotify);
                    this._notificationThread = new System.Threading.Thread(start);
                    this._notificationThread.Name = "Discovery Notification";
                    this._notificationThread.Start();
                }
            }

            while (this._queryQueue.Count > 0)
            {
                // Checked on each pass so that disabling the manager stops handing out queries
                // partway through the drain.
                if (!this._processTimer.Enabled)
                {
                    return;
                }

                try
                {
                    SnmpEngine _snmpEngine;
                    lock (this._engines.SyncRoot)
                    {
                        // Engines are used in turn, regardless of how much work each one already
                        // has.
                        _snmpEngine = (SnmpEngine)this._engines[this.GetNextEngine()];
                    }

                    Request _snmpQuery;
                    lock (this._queryQueue.SyncRoot)
                    {
                        if (this._queryQueue.Count == 0)
                        {
                            return;
                        }
                        _snmpQuery = (Request)this._queryQueue.Dequeue();
                    }
                    // The engine assigns the request's Id here.
                    _snmpEngine.AddQuery(_snmpQuery);
                }
                catch(System.Exception __ex)
                {
                    Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpManager: unable to queue query. - " + __ex.Message);
                }
            }
        }


        #region Event handling

        private void snmpEngine_OnEngineIdle(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Called when a query response is received from a snmp engine.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void snmpEngine_OnReplyReceived(object sender, ReplyReceivedEventArgs e)
        {
            SnmpEngine __receivingEngine = (SnmpEngine)sender;

            lock (this._notificationQueue.SyncRoot)
            {
                // Replies arrive on thread-pool threads from the engines; queuing them lets one
                // thread raise OnReplyReceived in order, one at a time.
                this._notificationQueue.Enqueue(new ReplyReceivedEventArgs(e.Request));
            }
        }

        /// <summary>
        /// Checks the queue every 100 ms and raises OnReplyReceived for each waiting reply, with 10
        /// ms between replies, until the thread is aborted.
        /// </summary>
        private void InvokeNotify()
        {
            try
            {
                int iResponseCount = 0;
                while(true)
                {
                    lock (this._notificationQueue.SyncRoot)
                    {
                        iResponseCount = this._notificationQueue.Count;
                    }

                    while (iResponseCount > 0)
                    {
                        // With no subscriber, nothing is dequeued, and replies wait until one is
                        // attached.
                        if (this.OnReplyReceived != null)
                        {
                            lock (this._notificationQueue.SyncRoot)
                            {
                                // The handler runs inside the queue lock, so engines delivering
                                // new replies wait until it returns.
                                this.OnReplyReceived(this, (ReplyReceivedEventArgs)this._notificationQueue.Dequeue());
                            }
                        }

                        System.Threading.Thread.Sleep(10);

                        lock (this._notificationQueue.SyncRoot)
                        {
                            iResponseCount = this._notificationQueue.Count;
                        }
                    }

                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, "SnmpManager: notification thread aborted.");
            }
        }

        #region Unused Code

        private void EngineCallback(System.IAsyncResult ar)
        {
        }

        #endregion Unused Code

        public void ReplyReceivedFinished(System.IAsyncResult ar)
        {
        }

        #endregion Event handling

        /// <summary>
        /// Gets the next engine in the cycle
        /// </summary>
        /// <returns></returns>
        private int GetNextEngine()
        {
            // Advances before returning, so with four engines the order is 1, 2, 3, 0, 1, and the
            // first query goes to engine 1.
            if (this._nextEngineToUse == (ENGINE_COUNT - 1))
            {
                this._nextEngineToUse = 0;
            }
            else
            {
                this._nextEngineToUse++;
            }

            return this._nextEngineToUse;
        }

        /// <summary>
        /// Expirations are raised straight away on the engine's thread-pool thread, not through the
        /// notification thread, so they may reach subscribers out of step with replies.
        /// </summary>
        private void snmpEngine_OnExpiredRequest(object sender, ExpiredRequestEventArgs e)
        {
            SnmpEngine __expiredEngine = (SnmpEngine)sender;
            Debug.WriteLineIf(DebugSwitches.coreDiscoverySwitch.Enabled, string.Format("Snmp manager: Request {0} expired.", e.Request.Id));

            if (this.OnExpiredRequest != null)
            {
                this.OnExpiredRequest(this, new ExpiredRequestEventArgs(e.Request));
            }
        }

        #endregion Snmp Engine Processing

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
                    for (int iEngines = 0; iEngines < ENGINE_COUNT; iEngines++)
                    {
                            ((SnmpEngine)this._engines[iEngines]).Dispose();
                    }

                    if (this._notificationThread != null)
                    {
                        this._notificationThread.Abort();
                    }

                    this.Enabled = false;

                    if (null != this._processTimer)
                    {
                        this._processTimer.Enabled = false;
                        this._processTimer.Dispose();
                    }

                    if (null != this._watchTimer)
                    {
                        this._watchTimer.Enabled = false;
                        this._watchTimer.Dispose();
                    }
                }
            }
            this.disposed = true;
        }

        ~SnmpManager() //Destructor
        {
            this.Dispose(false);
        }

        #endregion IDisposable implementation

        #region Engine events

        private void snmpEngine_EngineStarted(object sender, EventArgs e)
        {
        }

        private void snmpEngine_EngineStopped(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the watch timer elapses.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _watchTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // While replies are still waiting to be raised the timer stays armed and checks again.
            if (this._notificationQueue.Count != 0)
                return;

            //set the check engine flag to false because we don't
            //need to get called again since we retrieved the 
            //complete flag
            this._watchTimer.Enabled = false;

            //if all the snmp engines are complete then we stop the
            //timer and raise the complete status to all listeners.
            if ((this.SnmpManagerCompleted != null) && (this._queryQueue.Count == 0))
            {
                this.SnmpManagerCompleted(this, new System.EventArgs());
                lock (this._notificationQueue.SyncRoot)
                lock (this._notificationThreadLock)
                {
                    if (this._notificationThread != null)
                    {
                        // Replies still queued when this thread is aborted stay in the queue, and the
                        // thread that the next process timer tick creates raises them.
                        this._notificationThread.Abort();
                        this._notificationThread = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the complete flags on each snmp engine so that when
        /// the watch timer elaapses we can determine if all engines are
        /// completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void snmpEngine_EngineIdle(object sender, EventArgs e)
        {
            SnmpEngine _snmpEngine = (SnmpEngine)sender;

            lock (this._startedEngines.SyncRoot)
            {
                try
                {
                    //Mark engine as complete
                    this._startedEngines[_snmpEngine.EngineId] = false;

                    // Returns while any engine is still flagged busy. Because the flags start
                    // false, the first idle report after start already arms the timer.
                    for (int iCount = 0; iCount < this._startedEngines.Length; iCount++)
                    {
                        if (this._startedEngines[iCount])
                        {
                            return;
                        }
                    }

                    //Restart watch timer
                    this._watchTimer.Interval = 6000;
                    // The 6 second wait gives engines time to pick up queries that are still being
                    // handed out, and any EngineBusy before then disables the timer again.
                    this._watchTimer.Enabled = true;
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void snmpEngine_EngineBusy(object sender, EventArgs e)
        {
            SnmpEngine _snmpEngine = (SnmpEngine)sender;
            // Disarming the timer here cancels a pending completion as soon as any engine takes
            // new work.
            this._watchTimer.Enabled = false;

            lock (this._startedEngines.SyncRoot)
            {
                this._startedEngines[_snmpEngine.EngineId] = true;
            }			
        }
        #endregion Engine events
    }
}
