using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// An abstract base class. Inherit or override for specific SnmpEngine requests.
	/// </summary>
	public abstract class Request
	{
		/// <summary>
		/// Address of the device or broadcast target. The manager's cache keys join it directly to
		/// ObjectId.
		/// </summary>
		private string					_ipAddress;
		/// <summary>
		/// 161 is the standard SNMP agent port. Only the constructors that take a port replace it.
		/// </summary>
		private int						_port = 161;
		private string					_readCommunity;
		private int						_id;
		/// <summary>
		/// Counts sends, not retries. RetryCount reaches 1 on the first send, and the engine
		/// resends only while this is greater than RetryCount, so the default 2 allows two sends in
		/// all.
		/// </summary>
		private int						_maxRetryAttempts = 2;
		private int						_retryCount;
		/// <summary>
		/// In seconds, compared against TimeSpan.TotalSeconds in IsExpired.
		/// </summary>
		private int						_expirationTime = 10;
		/// <summary>
		/// DateTime.Now ticks of the latest send. It stays 0 until IncreaseRetryCount runs, so
		/// IsExpired is true for a request that was never sent.
		/// </summary>
		private Int64					_timeStamp;
		private Status					_status = Status.NotSet;
		private RequestType				_requestType;
		private string					_objectId;
		private Request					_broadcastOrigin;
		private object					_tag;
		private object					_objectValue;
		private object					_objectValueType;
		private string					_adapterIpAddress;

		/// <summary>
		/// Clone a Request for the UnicastRequestType.
		/// </summary>
		/// <param name="ipAddress">The IpAddress to clone with</param>
		/// <param name="objectValue">The object value</param>
		/// <param name="objectType">The object type</param>
		/// <returns></returns>
		public abstract Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType);

		/// <summary>
		/// Initializes a new instance of the <see cref="Request"/> class.
		/// </summary>
		/// <param name="ipAddress">The ip address</param>
		/// <param name="queryType">Query type of unicast or broadcast</param>
		/// <param name="port">The port</param>
		/// <param name="readCommunity">The read community</param>
		public Request (string ipAddress, RequestType queryType, int port, string readCommunity) : this(ipAddress, queryType, readCommunity)
		{
			// Runs after the chained constructor, so it replaces the default 161.
			_port = port;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Request"/> class.
		/// </summary>
		/// <param name="ipAddress">The ip address</param>
		/// <param name="requestType">Type of the request</param>
		/// <param name="readCommunity">The read community</param>
		public Request (string ipAddress, RequestType requestType, string readCommunity)
		{
			// ObjectId is not set here. Every subclass assigns it in its own constructor body, and
			// the engine sends whatever is in it.
			_ipAddress		= ipAddress;
			_readCommunity	= readCommunity;
			_requestType	= requestType;
		}
		
		/// <summary>
		/// Creates a clone of this class instance.
		/// </summary>
		/// <param name="ipAddress">The ip address</param>
		/// <param name="queryType">Query type of unicast or broadcast</param>
		/// <param name="port">The port</param>
		/// <param name="readCommunity">The read community</param>
		/// <param name="objectValue">The SNMP value type</param>
		/// <param name="objectType">The SNMP object type to get</param>
		protected Request(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : this(ipAddress, queryType, readCommunity)
		{
			// Used for clones built from a broadcast reply, so the clone already carries the value
			// and no new send is needed.
			_port				= port;
			_objectValue		= objectValue;
			_objectValueType	= objectType;
		}

		/// <summary>
		/// Gets and sets the adapter ip address
		/// </summary>
		public string AdapterIpAddress
		{
			get { return _adapterIpAddress; }
			set { _adapterIpAddress = value; }
		}

		/// <summary>
		/// Gets and sets the IpAddress for an engine request
		/// </summary>
		public virtual string IpAddress
		{ 
			get { return _ipAddress; }
			set { _ipAddress = value; }
		}

		/// <summary>
		/// Gets and sets the port for an engine request
		/// </summary>
		public virtual int Port
		{ 
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// Sets the status for an engine request
		/// </summary>
		internal void SetStatus(Status status)
		{
			// Internal so that only the engine records the outcome of a reply.
			_status = status;
		}

		/// <summary>
		/// Gets the status for an engine request
		/// </summary>
		public virtual Status Status
		{ 
			get { return _status; }
		}

		/// <summary>
		/// Gets and sets the read community for an engine request
		/// </summary>
		public virtual string ReadCommunity
		{ 
			get { return _readCommunity; }
			set { _readCommunity = value; }
		}

		/// <summary>
		/// Gets and sets the object id for an engine request
		/// </summary>
		protected internal string ObjectId
		{ 
			get { return _objectId; }
			set { _objectId = value; }
		}

		/// <summary>
		/// Gets and sets the value for an engine request
		/// </summary>
		public virtual object Value
		{ 
			get { return _objectValue; }
			set { _objectValue = value; }
		}
		
		/// <summary>
		/// Gets the id for this request
		/// </summary>
		public int Id
		{ 
			// ProcessQuery overwrites this with a new id on every send, retries included, so it
			// names only the latest attempt.
			get { return _id; }
		}

		/// <summary>
		/// Gets the request type
		/// </summary>
		public RequestType RequestType
		{ 
			get { return _requestType; }
		}

		/// <summary>
		/// Gets the broadcast origin
		/// </summary>
		public Request BroadcastOrigin
		{ 
			get { return _broadcastOrigin; }
		}

		/// <summary>
		/// Sets the id
		/// </summary>
		/// <param name="id">The id</param>
		public void SetId(int id)
		{
			_id = id;
		}

		/// <summary>
		/// Gets and sets the max retry attempts
		/// </summary>
		internal virtual int MaxRetryAttempts
		{ 
			get { return _maxRetryAttempts; }
			set { _maxRetryAttempts = value; }
		}

		/// <summary>
		/// Gets the retry count
		/// </summary>
		internal int RetryCount
		{ 
			get { return _retryCount; }
		}

		/// <summary>
		/// Gets the expiration time
		/// </summary>
		internal int ExpirationTime
		{
			get { return _expirationTime; }
		}
	
		/// <summary>
		/// Checks to see if more seconds than the expiration time have passed since this request was
		/// given a time stamp
		/// </summary>
		/// <returns></returns>
		internal bool IsExpired()
		{
			/*/////////////////////////////////////////////////////////////
			Get the current time in ticks and the original time stamp
			/////////////////////////////////////////////////////////////*/
			long currentTime = DateTime.Now.Ticks;

			// One second is 10,000,000 ticks. A stamp 15 s old gives 150,000,000 ticks, and 15 >
			// 10 means expired. Exactly 10 s is not expired because the test is strict.
			long timeDifferenceInTicks = currentTime - _timeStamp;

			TimeSpan timeSpan = new TimeSpan(timeDifferenceInTicks);

			bool expired = false;

			if (timeSpan.TotalSeconds > _expirationTime)
				expired = true;

			return expired;
		}
			
		/// <summary>
		/// Gets the time stamp for this engine request
		/// </summary>
		internal Int64 TimeStamp
		{
			get { return _timeStamp; }
		}

		/// <summary>
		/// Increments the number of times this particular engine request has been processed
		/// </summary>
		internal void IncreaseRetryCount()
		{
			// The count and the stamp change together, so TimeStamp marks the most recent attempt
			// rather than the first.
			_retryCount++;
			_timeStamp = DateTime.Now.Ticks;
		}

		/// <summary>
		/// Gets and sets the tag for this object
		/// </summary>
		public object Tag
		{ 
			get { return _tag; }
			set { _tag = value; }
		}
	}
}
