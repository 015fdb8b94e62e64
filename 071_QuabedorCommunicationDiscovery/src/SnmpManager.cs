/*
 * Spreads queued Request objects over a fixed pool of engines, suppresses duplicate reads and
 * delivers replies on a dedicated thread. Callers enqueue requests, and a 100 ms timer drains them
 * into idle engines. A repeat of an already answered object and address is answered from a cache,
 * and a request whose object, address and adapter are already in flight is parked. Engine
 * callbacks cache replies, release parked matches and push every reply onto a notification queue,
 * which a background thread raises as OnReplyReceived. A 2000 ms watchdog raises
 * SnmpManagerCompleted once nothing has been queued, notified or running for three ticks.
 */
using System;
using System.Collections;
using System.Threading;
using System.Timers;

namespace Quabedor.Communication.Discovery
{
  /// <summary>
  /// Summary description for SnmpManager.
  /// </summary>
  public class SnmpManager : IDisposable 
  {
    /// <summary>
    /// Fixed pool size: SetupEngines, StopEngines and Dispose all index engines 0 to
    /// ENGINE_COUNT-1, and GetNextEngine's result is used as an index into _engines.
    /// </summary>
    private const int ENGINE_COUNT = 8;
    private ArrayList _engines = new ArrayList(ENGINE_COUNT);
    /// <summary>
    /// Dispatch tick. Its Enabled state is also the manager's Enabled property, and clearing it
    /// ends the drain loop partway through a batch.
    /// </summary>
    private System.Timers.Timer _processTimer = new System.Timers.Timer(100);
    /// <summary>
    /// Idle watchdog; StartEngines sets its interval to _idleCnt_max.
    /// </summary>
    private System.Timers.Timer _watchTimer = new System.Timers.Timer();
    private Queue _queryQueue = new Queue();
    private Queue _notificationQueue = new Queue();
    private int _nextEngineToUse;
    private bool[] _startedEngines = new bool[ENGINE_COUNT];
    private Thread _notificationThread = null;
    /// <summary>
    /// Reply cache keyed by ObjectId + IpAddress, so a later request for the same object on the
    /// same device is answered without a read, whichever adapter it names.
    /// </summary>
    private Hashtable _alreadyReadQueue = new Hashtable();
    /// <summary>
    /// Requests handed to an engine, keyed by ObjectId + IpAddress + AdapterIpAddress; a second
    /// request with the same key is parked instead of sent again.
    /// </summary>
    private Hashtable _readingQueue = new Hashtable();
    /// <summary>
    /// Parked duplicates waiting on an in-flight request. This list and both tables are guarded
    /// together by _alreadyReadQueue.SyncRoot, and the list is replaced by a filtered copy rather
    /// than edited in place.
    /// </summary>
    private ArrayList _readingArray = new ArrayList();
    public event ReplyReceivedHandler OnReplyReceived;
    public event ExpiredRequestHandler OnExpiredRequest;
    public event EventHandler SnmpManagerCompleted;

    public SnmpManager()
    {
      _processTimer.Elapsed+=new ElapsedEventHandler(_processTimer_Elapsed);
      _watchTimer.Elapsed+=new ElapsedEventHandler(_watchTimer_Elapsed);
      SetupEngines();
    }

    /// <summary>
    /// Engine reply and expiry events feed the dedupe tables and the notification queue.
    /// </summary>
    private void SetupEngines()
    {
      for (int i = 0; i < ENGINE_COUNT; i++)
      {
        SnmpEngine snmpEngine = new SnmpEngine(i);
        _engines.Add(snmpEngine);

        snmpEngine.OnReplyReceived+=new ReplyReceivedHandler(snmpEngine_OnReplyReceived);
        snmpEngine.OnExpiredRequest+=new ExpiredRequestHandler(snmpEngine_OnExpiredRequest);
      }
    }

    /// <summary>
    /// Resets per-run state before a new batch: clears the cache and in-flight tracking, zeroes the
    /// idle count and arms the watchdog. It does not touch the engines.
    /// </summary>
    private void StartEngines()
    {
      _readingArray.Clear();
      _readingQueue.Clear();
      _alreadyReadQueue.Clear();
      _idleCnt = 0;
      _watchTimer.Interval = _idleCnt_max;
      _watchTimer.Enabled = true;
    }

    /// <summary>
    /// Halts every engine and ends the notification thread, so the next dispatch tick creates a
    /// fresh one. Queued queries and undelivered notifications are dropped.
    /// </summary>
    private void StopEngines()
    {
      if (_engines.Count > 0)
      {
        for (int i = 0; i < ENGINE_COUNT; i++)
        {
          SnmpEngine snmpEngine = (SnmpEngine)_engines[i];
          snmpEngine.Stop();
        }
      }//end if

      if (_notificationThread != null)
      {
        _notificationThread.Abort();
        _notificationThread = null;
      }//end if

      _notificationQueue.Clear();
      _queryQueue.Clear();
    }
    public bool Enabled
    {
      get
      {
        return _processTimer.Enabled;
      }
      set
      {
        if (value)
        {
          _processTimer.Start();
          StartEngines();
        }//end if
        else
        {
          _processTimer.Stop();
          StopEngines();
        }
      }
    }
    /// <summary>
    /// Callable from any thread; requests wait for the next dispatch tick, and any exception from
    /// Enqueue is ignored.
    /// </summary>
    public void QueueQuery(Request request)
    {
      lock (_queryQueue.SyncRoot)
      {
        try
        {
          _queryQueue.Enqueue(request);
        }
        catch (Exception)
        {
        }//end if
      }//end lock
    }
    /// <summary>
    /// lock(this) keeps overlapping timer ticks from draining the queue at the same time. The first
    /// tick after a start or stop also creates the notification thread.
    /// </summary>
    private void _processTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      lock (this)
      {
        if (_notificationThread == null)
        {
          ThreadStart notificationThreadStart = new ThreadStart(InvokeNotify);

          _notificationThread = new Thread(notificationThreadStart);
          _notificationThread.Name = "Discovery Notification";
          _notificationThread.Start();
        }//end if

        // The reset flag is cleared while the idle count is zero and set below when a request is
        // dispatched while it is nonzero, so the next watchdog tick restarts the count.
        if (_idleCnt == 0) _resetIdleCnt = false;

        while (_queryQueue.Count > 0 )
        {
          if(!_processTimer.Enabled)
          {
            break;
          }

          if(_idleCnt != 0)
          {
            _resetIdleCnt = true;
          }
		      try 
		      {
            SnmpEngine engine;
            Request req;
            lock (_queryQueue.SyncRoot)
            {
              // Peek comes before Dequeue, so when no engine is free the request stays at the head
              // and the loop ends until the next tick.
              int engineNumber = GetNextEngine(((Request)_queryQueue.Peek()).RequestType);
              if (engineNumber == -1)
                break;
              engine = (SnmpEngine)_engines[engineNumber];
              req = ((Request)_queryQueue.Dequeue());
            }

            bool readReplyReceivedFromNetwork = false;
            lock(_alreadyReadQueue.SyncRoot)
            {
              // Example: with a cached reply for object O on device D, a new request for O on D
              // through any adapter is notified at once; without a cached reply, a request whose
              // full key is in flight is parked.
              if (_alreadyReadQueue.ContainsKey(req.ObjectId + req.IpAddress))
              {
                req.Value = ((Request)_alreadyReadQueue[req.ObjectId + req.IpAddress]).Value;
                lock(_notificationQueue.SyncRoot)
                {
                  _notificationQueue.Enqueue(new ReplyReceivedEventArgs(req));
                }
              }
              else if(!_readingQueue.ContainsKey(req.ObjectId + req.IpAddress + req.AdapterIpAddress))
              {
                _readingQueue.Add(req.ObjectId + req.IpAddress + req.AdapterIpAddress, req);

                readReplyReceivedFromNetwork = true;

              }
              else
              {
                _readingArray.Add(req);
              }//end if
            }//end lock

            // The engine call runs outside the tracking lock, so engine callbacks that take that
            // lock can proceed meanwhile.
            if(readReplyReceivedFromNetwork)
            {
              try
              {
                engine.ProcessQuery(req);
              }
              catch (Exception)
              {
                // A failed send is handled as an expiry. Otherwise its key would stay in
                // _readingQueue, and later twins would park with nothing to release them.
                snmpEngine_OnExpiredRequest(engine, new ExpiredRequestEventArgs(req));
              }
            }
          }
          catch (Exception)
          {
          }
		    }//end while
      }//end lock
    }

    private void snmpEngine_OnEngineIdle(object sender, EventArgs e) 
    {
    }

    /// <summary>
    /// Caches the first reply per object and device and frees the in-flight key. Every parked
    /// request with the same ObjectId and IpAddress, whatever its adapter, gets the value copied in
    /// and is released. Parked matches are notified before the original reply.
    /// </summary>
    private void snmpEngine_OnReplyReceived(object sender, ReplyReceivedEventArgs e) 
    {
      lock(_alreadyReadQueue.SyncRoot)
      {
        if (!_alreadyReadQueue.ContainsKey(e.Request.ObjectId + e.Request.IpAddress))
        {
          _alreadyReadQueue.Add(e.Request.ObjectId + e.Request.IpAddress, e.Request);
        }//end if

        if (_readingQueue.ContainsKey(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress))
        {
          _readingQueue.Remove(e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress);
        }

        ArrayList newArray = new ArrayList();
        foreach (object obj in _readingArray)
        {
          if (((Request)obj).ObjectId.Equals(e.Request.ObjectId) && ((Request)obj).IpAddress.Equals(e.Request.IpAddress))
          {
            ((Request)obj).Value = e.Request.Value;
            lock(_notificationQueue.SyncRoot)
            {
              _notificationQueue.Enqueue(new ReplyReceivedEventArgs((Request)obj));
            }
          }		
          else
          {
            newArray.Add(obj);
          }
        }

        // The list is swapped only when at least one request was released.
        if (_readingArray.Count != newArray.Count)
        {
          _readingArray = newArray;
        }
      }//end lock

      lock(_notificationQueue.SyncRoot)
      {
        _notificationQueue.Enqueue(new ReplyReceivedEventArgs(e.Request));
      }
    }

    /// <summary>
    /// Delivers queued replies one at a time every 10 ms and polls every 100 ms when the queue is
    /// empty; a ThreadAbortException ends it quietly. Subscribers run on this thread while the
    /// notification queue is locked, so engine callbacks that enqueue wait until the handler
    /// returns.
    /// </summary>
    private void InvokeNotify()
    {
      try
      {
        int queueCount = 0;
        while(true)
        {
          lock(_notificationQueue.SyncRoot)
          {
            queueCount = _notificationQueue.Count;
          }
          while(queueCount > 0)
          {
            if (OnReplyReceived != null)
            {
              lock(_notificationQueue.SyncRoot)
              {
                OnReplyReceived(this,(ReplyReceivedEventArgs) _notificationQueue.Dequeue());
              }
            }
            Thread.Sleep(10);

            lock(_notificationQueue.SyncRoot)
            {
              queueCount = _notificationQueue.Count;
            }
          }//while
          Thread.Sleep(100);
        }//while
      }//try
      catch(ThreadAbortException)
      {

      }//end catch
    }

    private void EngineCallback(IAsyncResult ar)
    {
    }

    public void ReplyReceivedFinished(IAsyncResult ar)
    {
    }

    /// <summary>
    /// Returns the EngineId of the last idle engine in list order, or -1 when none is idle or any
    /// running engine has BroadCastType set, so a running broadcast blocks all new dispatches.
    /// Example: engines 0-2 running without broadcast and 3-7 idle yields engine 7's id.
    /// </summary>
    private int GetNextEngine(RequestType requestType)
    {
      _nextEngineToUse = -1;

      foreach (SnmpEngine snmpEngine in _engines)
      {
        if (!snmpEngine.Running)
        {
          _nextEngineToUse = snmpEngine.EngineId;
        }
        else if (snmpEngine.BroadCastType)
        {
          return -1;
        }
      }

      return _nextEngineToUse;
    }

    /// <summary>
    /// Handles OnExpiredRequest from engines and send failures from the dispatch loop. It removes
    /// the in-flight key and reports the request plus every parked request with the same full key,
    /// adapter included. Events are raised outside the tracking lock, and unlike a reply, nothing
    /// is cached.
    /// </summary>
    private void snmpEngine_OnExpiredRequest(object sender, ExpiredRequestEventArgs e)
    {
      SnmpEngine snmpEngine=(SnmpEngine)sender;

      ArrayList expired = new ArrayList();
      expired.Add(e.Request);
      lock(_alreadyReadQueue.SyncRoot)
      {
        object key = e.Request.ObjectId + e.Request.IpAddress + e.Request.AdapterIpAddress;
        _readingQueue.Remove(key);
        ArrayList newArray = new ArrayList();
        foreach (object obj in _readingArray)
        {
          Request parked = (Request)obj;
          object parkedKey = parked.ObjectId + parked.IpAddress + parked.AdapterIpAddress;
          if (parkedKey.Equals(key))
          {
            expired.Add(parked);
          }
          else
          {
            newArray.Add(obj);
          }
        }
        _readingArray = newArray;
      }//end lock

      if (OnExpiredRequest != null)
      {
        foreach (Request expiredRequest in expired)
        {
          OnExpiredRequest(this, new ExpiredRequestEventArgs(expiredRequest));
        }
      }
    }

    #region IDisposable

    public void Dispose() 
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose(false) from the finalizer only sets the flag; engines, the thread and the timers are
    /// released only by an explicit Dispose.
    /// </summary>
    private void Dispose(bool disposing) 
    {
      if (!disposed) 
      {
        if (disposing) 
        {
          for (int i = 0; i < ENGINE_COUNT; i++)
          {
            ((SnmpEngine)_engines[i]).Dispose();
          }

          if (_notificationThread != null) 
          {
            _notificationThread.Abort();
          }
            
          this.Enabled = false;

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
      disposed = true;
    }

    ~SnmpManager() 
    {
      Dispose(false);
    }

    #endregion

    private bool disposed = false;

    private void snmpEngine_EngineStarted(object sender, EventArgs e)
    {
    }

    private void snmpEngine_EngineStopped(object sender, EventArgs e)
    {
    }

    private int _idleCnt = 0;
    private const int _idleCnt_max = 2000;
    private bool _resetIdleCnt = false;
    /// <summary>
    /// A pending query or notification, a running engine or the reset flag zeroes the count;
    /// otherwise it grows by the interval. Example: three idle ticks give 2000, 4000 and 6000, and
    /// 6000 reaches _idleCnt_max * 3, so completion fires. With no SnmpManagerCompleted subscriber,
    /// the watchdog keeps running.
    /// </summary>
    private void _watchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      if(_resetIdleCnt)
      {
        _idleCnt = 0;
        return;
      }

      if(_queryQueue.Count != 0 || _notificationQueue.Count != 0)
      {
        _idleCnt = 0;
        return;
      }

      foreach(SnmpEngine snmpEngine in _engines)
      {
        if(snmpEngine.Running)
        {
          _idleCnt = 0;
          return;
        }
      }
      _idleCnt += (int)_watchTimer.Interval;
      if(_idleCnt < _idleCnt_max * 3)
      {
        return;
      }
     
      if(SnmpManagerCompleted != null)
      {
        SnmpManagerCompleted(this, new EventArgs());
        // The dispatch timer is not stopped here, so its next tick starts a new notification
        // thread.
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
