/*
 * Holds one SNMP get for a single object: the target address, port, read community and object id,
 * plus the value and status that are filled in when a reply arrives. Subclasses fix the object id.
 * The engine assigns the Id, stamps each send through IncreaseRetryCount, and reads IsExpired and
 * RetryCount to choose between resending and giving up. A broadcast request is never completed
 * itself; instead, each reply to it becomes a unicast clone built by CreateUnicastRequestClone.
 */
using System;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Defines the operation status of a query.
    /// </summary>
    public enum Status
    {
        // Summary:
        //     Status not set
        NotSet = 0,
        /// <summary>
        /// The engine sets only two outcomes, Success and NoSuchName, and any nonzero error status
        /// in a reply becomes NoSuchName.
        /// </summary>
        Success = 1,
        AuthorizationFailure = 2,
        NoSuchName = 3,
        BadRevision = 4,
        BliindMibAre = 5,
        BlindMIBAccessRestricted = 6
    }

    #region Request

    /// <summary>
    /// Summary description for Request.
    /// </summary>
    public abstract class Request
    {
        /// <summary>
        /// Chains to the three-argument constructor first, so address, community and type are set
        /// before the port replaces the default of 161.
        /// </summary>
        public Request(string ipAddress, RequestType queryType, int port, string readCommunity)
            : this(ipAddress, queryType, readCommunity)
        {
            this._port = port;
        }

        public Request(string ipAddress, RequestType requestType, string readCommunity)
        {
            this._ipAddress = ipAddress;
            this._readCommunity = readCommunity;
            this._requestType = requestType;
        }

        /// <summary>
        /// Used by subclasses to build unicast clones that already carry the value taken from a
        /// broadcast reply.
        /// </summary>
        protected Request(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            : this(ipAddress, queryType, readCommunity)
        {
            this._port = port;
            this._objectValue = objectValue;
            this._objectValueType = objectType;
        }

        /// <summary>
        /// Sets the Ip Address
        /// </summary>
        public virtual string IpAddress
        {
            get { return _ipAddress; }
            set { this._ipAddress = value; }
        }

        /// <summary>
        /// Sets the Port
        /// </summary>
        private int _port = 161;

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public virtual int Port
        {
            get { return _port; }
            set { this._port = value; }
        }

        /// <summary>
        /// Operation status of the query.
        /// </summary>
        private Status _status = Status.NotSet;

        /// <summary>
        /// Internally sets the query status.
        /// </summary>
        /// <param name="status"></param>
        internal void SetStatus(Status status)
        {
            this._status = status;
        }

        /// <summary>
        /// Gets the result of the operation.
        /// </summary>
        public virtual Status Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Gets or sets the SNMP Read Community.
        /// </summary>
        public virtual string ReadCommunity
        {
            get { return this._readCommunity; }
            set { this._readCommunity = value; }
        }

        protected internal string ObjectId
        {
            get { return this._objectId; }
            set { _objectId = value; }
        }

        public virtual object Value
        {
            get { return this._objectValue; }
            set { this._objectValue = value; }
        }

        #region Private members

        /// <summary>
        /// The resend limit, which the engine's timer compares with RetryCount; it is 2 by default.
        /// </summary>
        private int _maxRetryAttempts = 2;
        private int _retryCount = 0;
        /// <summary>
        /// Ticks of the last send; it stays zero until IncreaseRetryCount first runs.
        /// </summary>
        private long _timeStamp = 0;
        /// <summary>
        /// The number of seconds after the last send that IsExpired checks against.
        /// </summary>
        private int _expirationTime = 10;
        private Request _broadcastOrigin = null;
        private int _id;
        private string _ipAddress;
        private string _readCommunity;
        private RequestType _requestType;
        private string _objectId;
        private object _tag;
        private object _objectValue;
        private object _objectValueType;

        #endregion Private members

        #region Internal members

        public int Id
        {
            get { return this._id; }
        }

        public RequestType RequestType
        {
            get { return this._requestType; }
        }

        public Request BroadcastOrigin
        {
            get { return this._broadcastOrigin; }
        }

        /// <summary>
        /// The engine calls this when it queues a request, and clones call it to keep the
        /// broadcast's id, so the Id is always the key into the engine's pending table.
        /// </summary>
        public void SetId(int id)
        {
            this._id = id;
        }

        internal virtual int MaxRetryAttempts
        {
            get { return this._maxRetryAttempts; }
            set { this._maxRetryAttempts = value; }
        }

        internal int RetryCount
        {
            get { return this._retryCount; }
        }

        internal int ExpirationTime
        {
            get { return this._expirationTime; }
        }

        /// <summary>
        /// Takes the ticks since the last send and compares the TimeSpan's total seconds with
        /// _expirationTime. For example, 12 seconds after a send gives 12 &gt; 10, so true, while
        /// exactly 10 seconds gives false.
        /// </summary>
        internal bool IsExpired()
        {
            long __ticks = DateTime.Now.Ticks - this._timeStamp;
            TimeSpan __timeSpan = new TimeSpan(__ticks);
            bool __bResult = false;
            if (__timeSpan.TotalSeconds > this._expirationTime)
            {
                __bResult = true;
            }
            return __bResult;
        }

        internal long TimeStamp
        {
            get { return this._timeStamp; }
        }

        /// <summary>
        /// Counts the attempt and restarts the expiry clock in one step, so it must run once per
        /// send, just before the request is transmitted.
        /// </summary>
        internal void IncreaseRetryCount()
        {
            this._retryCount++;
            this._timeStamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Stores application specific data.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { this._tag = value; }
        }

        #endregion Internal members

        /// <summary>
        /// Each subclass returns its own type as a unicast request to the replying address,
        /// carrying the reply value and keeping the original Id and Tag.
        /// </summary>
        public abstract Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType);
    }

    #endregion Request
}
