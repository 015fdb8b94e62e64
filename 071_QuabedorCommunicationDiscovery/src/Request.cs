/*
 * Holds one SNMP get query: the target address, port, community and object identifier, the answer
 * value, and the retry and expiry bookkeeping that SnmpEngine drives. Subclasses fix ObjectId in
 * their constructors and supply CreateUnicastRequestClone, which the engine calls to split a
 * broadcast answer into per-device requests. The engine assigns Id before each send and calls
 * IncreaseRetryCount to count the send and stamp its time. It sets Status when a reply is handled.
 */
using System;

namespace Quabedor.Communication.Discovery
{
    public abstract class Request
    {
        string _ipAddress;
        string _readCommunity;
        int _id;
        int _retryCount;
        long _timeStamp;
        RequestType _requestType;
        string _objectId;
        Request _broadcastOrigin;
        object _tag;

        object _objectValue;
        object _objectValueType;
        string _adapterIpAddress = null;

        public abstract Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType);

        /// <summary>
        /// Chains to the three-argument constructor first, then replaces the default port with the
        /// given one.
        /// </summary>
        public Request(string ipAddress, RequestType queryType, int port, string readCommunity)
            : this(ipAddress,queryType, readCommunity)
        {
            this._port = port;
        }

        /// <summary>
        /// These defaults hold unless a constructor or setter changes them: port 161, a retry limit
        /// of 2, a ten-second expiry window, and Status.NotSet until a reply is handled.
        /// </summary>
        int _port = 161;
        int _maxRetryAttempts = 2;
        int _expirationTime = 10;
        Status _status = Status.NotSet;

        public Request(string ipAddress, RequestType requestType, string readCommunity)
        {
            this._ipAddress = ipAddress;
            this._readCommunity = readCommunity;
            this._requestType = requestType;
        }

        /// <summary>
        /// Used by clones built from a reply, so the answer value and its type arrive already
        /// filled in.
        /// </summary>
        protected Request(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            : this(ipAddress, queryType, port, readCommunity)
        {
            this._objectValue = objectValue;
            this._objectValueType = objectType;
        }

        #region Public Properties

        public string AdapterIpAddress
        {
            get { return _adapterIpAddress; }
            set { _adapterIpAddress = value; }
        }

        public virtual string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public virtual int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        internal void SetStatus(Status status)
        {
            this._status = status;
        }

        public virtual Status Status
        {
            get { return _status; } 
        }



        public virtual string ReadCommunity
        {
            get { return _readCommunity; }
            set { _readCommunity = value; }
        }

        protected internal string ObjectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        public virtual object Value
        {
            get
            {
                return this._objectValue;
            }
            set
            {
                this._objectValue = value;
            }
        }

        public int Id { get { return _id; } }

        public RequestType RequestType
        {
            get { return _requestType; }
        }

        public Request BroadcastOrigin
        {
            get { return _broadcastOrigin; }
        }

        public void SetId(int id)
        {
            this._id = id;
        }

        #endregion

        #region Expiration/Retry

        internal virtual int MaxRetryAttempts
        {
            get { return _maxRetryAttempts; }
            set { _maxRetryAttempts = value; }
        }

        internal int RetryCount { get { return _retryCount; } }

        internal int ExpirationTime { get { return _expirationTime; } }

        /// <summary>
        /// Compares the wall-clock ticks since the last IncreaseRetryCount with ExpirationTime in
        /// seconds. A request stamped 12 seconds ago is expired, while one stamped exactly 10
        /// seconds ago is not. Before any send the stamp is zero, so the difference is huge and the
        /// result is true.
        /// </summary>
        internal bool IsExpired()
        {
            long difference = System.DateTime.Now.Ticks - _timeStamp;
            TimeSpan diffTimeSpan = new TimeSpan(difference);
            bool isExpired = false;
            if (diffTimeSpan.TotalSeconds > _expirationTime)
            {
                isExpired = true;
            }
            return isExpired;
        }

        internal long TimeStamp
        {
            get { return _timeStamp; }
        }

        /// <summary>
        /// SnmpEngine.ProcessQuery calls this once per send, so RetryCount equals the number of
        /// sends so far and TimeStamp marks the latest one.
        /// </summary>
        internal void IncreaseRetryCount()
        {
            _retryCount++;
            _timeStamp = System.DateTime.Now.Ticks;
        }

        #endregion
        public object Tag { get { return this._tag; } set { _tag = value; } }
    }
}
