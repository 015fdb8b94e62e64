/*
 * Drives a request and response exchange with a device over an IConnection, and parses the listing
 * text that comes back. Command subscribes to the connection's receive, sent and error events for
 * the length of each Execute or SendFile call. Incoming data collects in a shared Buffer, which
 * Execute polls until it matches the request's expected pattern, the response timer fires, or
 * Abort sets the shared abort flag. Opening, closing and sending block in sleep loops that watch
 * flags set by event handlers, so those events must be raised on another thread.
 * FileSystemListParser turns an ls-style listing into FileSystemItem records, tracking the current
 * directory from header lines.
 */
using System;
using System.Collections;
using Quabedor.Communication;
using Quabedor.Shared.Progress;
using Quabedor.Communication.Connection2;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Exceptions;

using System.IO;


using PortOpenHandler = Quabedor.Communication.Connection2.PortOpenHandler;
using PortCloseHandler = Quabedor.Communication.Connection2.PortCloseHandler;
using USBConnection = Quabedor.Communication.Connection2.USBConnection;
using DataReceiveHandler = Quabedor.Communication.Connection2.DataReceiveHandler;
using DataSendHandler = Quabedor.Communication.Connection2.DataSendHandler;
using ErrorHandler = Quabedor.Communication.Connection2.ErrorHandler;
namespace Quabedor.ESCP.Core.Proxy
{
	public class Command : IProgressProvider, IDisposable
	{
		public struct DeviceInterpretatorError
		{
			public readonly int ErrCode;
			public readonly int ErrLine;
			public readonly string Description;
			public readonly string OriginalMessage;

			public DeviceInterpretatorError(string fingerprintErrorMessage)
			{
				Match match = Regex.Match(fingerprintErrorMessage, @"Error\s+(\d+)(?:\sin\sline\s(\d+))*:\s+(.+)");

				if (match.Success)
				{
					OriginalMessage = match.Groups[0].Value;
					ErrCode = int.Parse(match.Groups[1].Value);
					ErrLine = 0;
					if (match.Groups[2].Value.Length > 0)
					{
						ErrLine = int.Parse(match.Groups[2].Value);
					}
					Description = match.Groups[3].Value;
				}
				else
				{
					// Input that does not match throws, so a struct built by this constructor
					// always has every field set from the message.
					throw new CommandException("Failed to parse Fingerprint error message");
				}
			}
		}
		#region Class: Data Buffer
		/// <summary>
		/// Accumulates received text as a StringBuilder. Append and Clear lock the builder because
		/// data arrives from connection events while Execute reads it.
		/// </summary>
		internal class Buffer
		{
			private System.Text.StringBuilder _buffer;

			#region Constructor(s)
			internal Buffer()
			{
				_buffer = new System.Text.StringBuilder();
				// Reserves 16384 characters up front, so typical responses do not force the
				// builder to grow.
				_buffer.EnsureCapacity(16384);
			}
			#endregion
			#region Public Properties
			public int Length
			{
				get
				{
					return _buffer.Length;
				}
			}
			#endregion

			#region Public Methods
			public virtual void Append(string data)
			{
				lock (_buffer)
				{
					_buffer.EnsureCapacity(_buffer.Length + data.Length);
					_buffer.Append(data);
				}
			}
			public virtual void Append(byte[] data)
			{
				// Bytes are decoded as ASCII, so any byte above 127 becomes '?' rather than its
				// original value.
				string _stringData = System.Text.Encoding.ASCII.GetString(data);
				lock (_buffer)
				{
					_buffer.EnsureCapacity(_buffer.Length + _stringData.Length);
					_buffer.Append(_stringData);
				}
			}
			public virtual void Remove(int length)
			{
				// Removes characters from the front only. A length greater than the current Length
				// throws ArgumentOutOfRangeException.
				_buffer.Remove(0, length);
			}
			public virtual void Clear()
			{
				lock (_buffer)
				{
					_buffer.Remove(0, _buffer.Length);
				}
			}

			public char this[int index]
			{
				get
				{
					return _buffer[index];
				}
				set
				{
					_buffer[index] = value;
				}
			}

			public override string ToString()
			{
				lock (_buffer)
				{
					return _buffer.ToString();
				}
			}
			public virtual string ToString(int length)
			{
				return _buffer.ToString(0, length);
			}
			public virtual string ToString(int startIndex, int length)
			{
				return _buffer.ToString(startIndex, length);
			}
			/// <summary>
			/// Moves the first length characters from sourceBuffer to the end of this buffer. For
			/// example, a source holding "ABCDE" with length 2 leaves this buffer ending in "AB"
			/// and the source holding "CDE".
			/// </summary>
			public virtual void MoveTo(Buffer sourceBuffer, int length)
			{
				_buffer.Append(sourceBuffer.ToString(length));
				sourceBuffer.Remove(length);
			}
			public Buffer Clone()
			{
				Buffer newbuffer = new Buffer();
				newbuffer.Append(_buffer.ToString());
				return newbuffer;
			}
			#endregion
			#region Finding functions
			/// <summary>
			/// Scans linearly, with lastIndex included, and returns the first matching index or -1.
			/// An index past the end throws from the indexer.
			/// </summary>
			public int FindChar(int firstIndex, int lastIndex, char singleChar)
			{
				for (int i = firstIndex; i <= lastIndex; i++)
				{
					if (_buffer[i] == singleChar)
						return i;
				}
				return -1;
			}
			public int FindChar(int firstIndex, char singleChar)
			{
				return FindChar(firstIndex, _buffer.Length - 1, singleChar);
			}
			public int FindString(int firstIndex, int lastIndex, string chars)
			{
				char[] test = chars.ToCharArray();
				// The upper bound keeps the whole pattern inside [firstIndex, lastIndex]. For
				// example, searching "xxOKy" for "OK" from 0 to 4 tries i = 0..3 and returns 2. An
				// empty pattern never reaches the return inside the inner loop, so it gives -1.
				for (int i = firstIndex; i <= lastIndex - test.Length + 1; i++)
				{
					for (int x = 0; x < test.Length; x++)
					{
						if (_buffer[i + x] != test[x])
							break;
						else
							if (x == test.Length - 1)
							return i;
					}
				}
				return -1;
			}
			public int FindString(int firstIndex, string chars)
			{
				return FindString(firstIndex, _buffer.Length - 1, chars);
			}
			#endregion
		}
		#endregion

		private Quabedor.Communication.Connection2.IConnection _conn;
		/// <summary>
		/// Set by the response timer's Elapsed handler and polled by Execute. It is cleared at the
		/// start of each Execute call.
		/// </summary>
		private bool _responseTimeout;
		/// <summary>
		/// Set by Abort and read by every wait loop. The loop that sees it resets it to false and
		/// then throws UserAbortException.
		/// </summary>
		private bool _userAbort;
		/// <summary>
		/// Mirrors the connection state as reported by the PortOpen and PortClose events. PortOpen
		/// and PortClose wait on it.
		/// </summary>
		private bool _portOpen;
		private bool _disposed;

		#region Send data tracking members
		/// <summary>
		/// Progress counters. Send and SendByte reset them, _conn_DataSent overwrites them, and the
		/// send loops wait until they are equal.
		/// </summary>
		private int _dataSent;
		private int _dataTotal;
		#endregion

		/// <summary>
		/// Holds the response text. It is cleared before each request and filled by
		/// _conn_DataReceive.
		/// </summary>
		private Command.Buffer _buffer = new Command.Buffer();

		#region Constructor(s)
		internal Command(Quabedor.Communication.Connection2.IConnection conn)
		{
			_conn = conn;
			// The port handlers stay subscribed for the object's lifetime so that _portOpen always
			// follows the connection. Dispose removes them.
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}
		public Command(Quabedor.Shared.IConnectionInfo connInfo)
		{
			// Converts the caller's connection info and then creates the concrete connection
			// through ConnectionManager.
			Quabedor.Shared.IConnectionInfo _ci = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
			_conn = Quabedor.Communication.Connection2.ConnectionManager.CreateConnection(_ci);
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}
		#endregion

		#region IDisposable implementation
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// An open connection is aborted and closed, the port handlers are unhooked, and the
		/// reference is dropped. Any exception is swallowed. The finalizer path, with disposing
		/// false, never touches _conn, but it still marks the object disposed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					try
					{
						if (_conn != null)
						{
							if (_conn.IsOpen())
							{
								_conn.Abort();
								_conn.Close();
							}

							this._conn.PortOpen -= new PortOpenHandler(_conn_PortOpen);
							this._conn.PortClose -= new PortCloseHandler(_conn_PortClose);
							_conn = null;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			this._disposed = true;
		}

		//This finalizer will run only if the Dispose method does not get called.
		//It gives your base class the opportunity to finalize.
		//Do not provide finalize methods in types derived from this class.
		~Command()
		{
			Dispose(false);
		}
		#endregion

		#region Public Properties
		internal Quabedor.Communication.Connection2.IConnection Connection
		{
			get
			{
				return _conn;
			}
		}

		#endregion
		#region Public Methods
		public Response Execute(Request request)
		{
			// The wait limit starts at 7000 ms, or 2000 ms for a USBConnection, and
			// ExtendedTimeout replaces it only when it is larger. For example, USB with
			// ExtendedTimeout 5000 gives 5000, while any other connection with 5000 keeps 7000.
			int _timeout = 7000;

			if (_conn.GetType() == typeof(USBConnection))
				//usb communication, we need faster response
				_timeout = 2000;

			if (_conn.GetType() == typeof(USBConnection))
			{
				if (request.ExtendedTimeout > 2000)
					_timeout = request.ExtendedTimeout;
			}
			else if (request.ExtendedTimeout > 7000)
				_timeout = request.ExtendedTimeout;

			// The response timer allows 1000 ms beyond the wait limit. With the 7000 ms default,
			// DeviceNotResponsdingException can come after about 8000 ms.
			int _responseTimeout = _timeout + 1000;
			//if the response timer elapse, we will close the port and raise a communication error

			System.Timers.Timer _responseTimer = null;
			bool _preOpenned = false;

			Response response = new Response();
			try
			{
				_responseTimer = new System.Timers.Timer(_responseTimeout);
				// The timer is one-shot and stays disabled until the request has been sent.
				_responseTimer.AutoReset = false;
				_responseTimer.Enabled = false;
				_responseTimer.Elapsed += new System.Timers.ElapsedEventHandler(_responseTimer_Elapsed);
				this._responseTimeout = false;

				// A USB connection also receives the wait limit and the expected-response pattern
				// directly.
				if (_conn.GetType() == typeof(USBConnection))
					((USBConnection)_conn).TimeOut = _timeout;

				//use try ... finally to make sure we release resources
				_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent += new DataSendHandler(_conn_DataSent);
				_conn.Error += new ErrorHandler(_conn_Error);

				// Execute opens the port only if it was closed, and the finally block closes it
				// only in that case. A port the caller already opened stays open.
				_preOpenned = _conn.IsOpen();
				if (_preOpenned == false)
					this.PortOpen();

				// Clearing the buffer before sending keeps leftover data from an earlier exchange
				// from matching this request's pattern.
				_buffer.Clear();
				if (_conn.GetType() == typeof(USBConnection))
				{
					if (request.ExpectedResponse != string.Empty)
						((USBConnection)_conn).ResponsePattern = request.ExpectedResponse;
					else
						((USBConnection)_conn).ResponsePattern = string.Empty;
				}
				
				if (request.Text != null)
					Send(request.Text);
				else
					Send(request.Data);
				//start the response timer after data have been sent otherwise the response elapse timer was not correct
				_responseTimer.Enabled = true;

				do
				{
					System.Threading.Thread.Sleep(50);

					// "*" returns whatever has arrived after the first 50 ms pause. An empty
					// ExpectedResponse returns an empty Response after a further 200 ms without
					// reading the buffer. Any other value is used as a regex, with Singleline so
					// that "." spans line breaks.
					if (request.ExpectedResponse.Length != 0)
					{
						if (request.ExpectedResponse.ToString().CompareTo("*") == 0)
						{
							response.Text = this._buffer.ToString(); ;
							return response;
						}
						else
						{
							Match _valid = System.Text.RegularExpressions.Regex.Match(this._buffer.ToString(), request.ExpectedResponse, RegexOptions.Singleline);

							if (_valid.Success)
							{
								response.Text = this._buffer.ToString();
								return response;
							}
						}
					}
					else
					{
						System.Threading.Thread.Sleep(200);
						return response;
					}

					// The timeout is checked only after the match test, so a response that arrives
					// just before the timer fires still succeeds.
					if (this._responseTimeout)
						throw new DeviceNotResponsdingException();
				} while (!this._userAbort);

				// Resetting the flag keeps the next call from aborting at once.
				this._userAbort = false;
				throw new UserAbortException(String.Format("Command aborted."));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Removing a newly built delegate works because delegates compare equal by target
				// and method. Without these removals, each call would add another subscription.
				_conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new DataSendHandler(_conn_DataSent);
				_conn.Error -= new ErrorHandler(_conn_Error);
				_responseTimer.Dispose();

				if (!_preOpenned)
					this.PortClose();
			}
		}

		public void SendFile(string filename)
		{
			bool _preOpenned = false;
			// The file is opened before the try block, so a failed open skips the finally block
			// and the port handling.
			FileStream _file = new FileStream(filename, FileMode.Open);

			try
			{
				//use try ... finally to make sure we release resources
				_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent += new DataSendHandler(_conn_DataSent);
				_conn.Error += new ErrorHandler(_conn_Error);

				_preOpenned = _conn.IsOpen();
				if (_preOpenned == false)
					this.PortOpen();

				int _bufferSize = 1024;
				byte[] _buffer = new byte[_bufferSize];
				int _num;
				// The file is read in chunks of 1024 bytes. Chunks are sent only when the
				// connection is a SerialConnection; with any other type, the loop reads the file
				// to the end without sending it.
				while ((_num = _file.Read(_buffer, 0, _bufferSize)) > 0)
				{
					//stream data to  the device if it is a serial communication
					if (_conn.GetType() == typeof(Communication.Connection2.SerialConnection))
					{
						// A final partial chunk is copied into an array of its exact size, so
						// SendByte waits for just those bytes. For example, a 2500-byte file is
						// sent as 1024, 1024 and 452 bytes.
						if (_num == _bufferSize)
							SendByte(_buffer);
						else
						{
							byte[] _dataBuf = new byte[_num];
							System.Buffer.BlockCopy(_buffer, 0, _dataBuf, 0, _num);
							SendByte(_dataBuf);
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				_conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new DataSendHandler(_conn_DataSent);
				_conn.Error -= new ErrorHandler(_conn_Error);
				_file.Close();

				if (_preOpenned == false)
					this.PortClose();
			}

		}

		#endregion

		#region Communication Events Handlers
		void _conn_PortOpen(object sender, EventArgs e)
		{
			// Re-reads IsOpen rather than assuming the port is open from the event alone.
			this._portOpen = _conn.IsOpen();
		}
		void _conn_PortClose(object sender, EventArgs e)
		{
			this._portOpen = _conn.IsOpen();
		}
		void _conn_DataReceive(object sender, Quabedor.Communication.Connection2.DataReceiveEventArgs e)
		{
			_buffer.Append(e.Data);
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Polls every 200 ms until the PortOpen event sets _portOpen. There is no time limit; only
		/// Abort ends the wait early.
		/// </summary>
		internal void PortOpen()
		{
			_conn.Open();
			while (this._portOpen == false)
			{
				System.Threading.Thread.Sleep(200);
				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("PortOpen aborted"));
				}
			}
		}
		/// <summary>
		/// Waits in 20 ms steps until the PortClose event clears _portOpen. Only Abort ends the
		/// wait early.
		/// </summary>
		internal void PortClose()
		{
			_conn.Close();
			while (this._portOpen == true)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("PortClose aborted."));
				}
			}
		}

		public bool IsPortOpen()
		{
			return this._conn.IsOpen();
		}

		/// <summary>
		/// Waits until the connection is no longer busy, sends, and then waits until the last
		/// DataSent event reports BytesSent equal to BytesTotal. The initial _dataTotal is only a
		/// placeholder until the first event overwrites both counters.
		/// </summary>
		internal void Send(string text)
		{
			this._dataTotal = text.Length;
			this._dataSent = 0;

			while (_conn.IsBusy() == true)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}

			_conn.Send(text);

			while (_dataSent != _dataTotal)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}
		}

		/// <summary>
		/// Follows the same steps as Send(string) for raw bytes. Execute uses it when Request.Text
		/// is null.
		/// </summary>
		internal void Send(byte[] data)
		{
			this._dataTotal = data.Length;
			this._dataSent = 0;

			while (_conn.IsBusy() == true)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}

			_conn.Send(data);

			while (_dataSent != _dataTotal)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}
		}

		
		/// <summary>
		/// Has the same body as Send(byte[]). SendFile uses it for each file chunk.
		/// </summary>
		internal void SendByte(byte[] buffer)
		{
			this._dataTotal = buffer.Length;
			this._dataSent = 0;

			while (_conn.IsBusy() == true)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}

			_conn.Send(buffer);

			while (_dataSent != _dataTotal)
			{
				System.Threading.Thread.Sleep(20);

				if (this._userAbort)
				{
					this._userAbort = false;
					throw new UserAbortException(String.Format("Send aborted."));
				}
			}
		}

		#endregion

		#region DataTracking Events Handlers
		private void _conn_DataSent(object sender, Quabedor.Communication.Connection2.DataSendEventArgs e)
		{
			// Both counters come from the connection, so the send loops finish on its own count of
			// BytesTotal rather than on the length passed in.
			_dataSent = e.BytesSent;
			_dataTotal = e.BytesTotal;
		}
		#endregion

		#region Other Events Handlers
		/// <summary>
		/// This handler is subscribed during Execute and SendFile, but its body is empty, so error
		/// events do not end any of the wait loops.
		/// </summary>
		private void _conn_Error(object sender, Quabedor.Communication.Connection2.ErrorEventArgs e)
		{
		}

		private void _responseTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Runs on a timer thread. Execute checks the flag on its next 50 ms poll.
			_responseTimeout = true;
		}
		#endregion

		#region IProgressProvider Members

		/// <summary>
		/// AddTask and KillTask use explicit accessors over these private delegate fields, and
		/// OnAddTask and OnKillTask raise them when handlers exist.
		/// </summary>
		private ProgressProviderEventHandler AddTaskEvent;

		public event ProgressProviderEventHandler AddTask
		{
			add
			{
				AddTaskEvent += value;
			}
			remove
			{
				AddTaskEvent -= value;
			}
		}

		private ProgressProviderEventHandler KillTaskEvent;

		public event ProgressProviderEventHandler KillTask
		{
			add
			{
				KillTaskEvent += value;
			}

			remove
			{
				KillTaskEvent -= value;
			}
		}

		#endregion

		#region Interrupt Methods
		public void Abort()
		{
			// Abort only raises the flag, and a running wait loop acts on it. If no loop is
			// running, the flag stays set and the next loop that checks it aborts immediately.
			if (!_userAbort)
				this._userAbort = true;
		}
		#endregion

		#region Event Generators
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTaskEvent != null)
				AddTaskEvent(sender, e);
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTaskEvent != null)
				KillTaskEvent(sender, e);
		}
		#endregion
	}
	#region Parser class
	/// <summary>
	/// Parses the listing once in the constructor, and ItemArray returns that result.
	/// </summary>
	public class FileSystemListParser
	{
		public enum enumAccessPermissions
		{
			/// <summary>
			/// Each value is the sum of r = 4, w = 2 and x = 1, the same as one octal permission
			/// digit.
			/// </summary>
			AccessPermission_None = 0,
			AccessPermission_Execute = 1,
			AccessPermission_Write = 2,
			AccessPermission_WriteExecute = 3,
			AccessPermission_Read = 4,
			AccessPermission_ReadExecute = 5,
			AccessPermission_ReadWrite = 6,
			AccessPermission_ReadWriteExecute = 7
		} ;

		public struct FileSystemItem
		{
			public readonly string ItemType;
			public readonly string Name;
			public readonly string ParentDir;
			public readonly enumAccessPermissions UserAccessPermission;
			public readonly enumAccessPermissions GroupAccessPermission;
			public readonly enumAccessPermissions OthersAccessPermission;
			public readonly string Owner;
			public readonly string Group;
			public readonly string Date;
			public readonly int Links;
			public readonly int Size;


			internal FileSystemItem(string itemType,
									string name,
									string parentDir,
									enumAccessPermissions userAccessPermission,
									enumAccessPermissions groupAccessPermission,
									enumAccessPermissions othersAccessPermission,
									string owner,
									string group,
									string date,
									int links,
									int size)
			{
				this.ItemType = itemType;
				this.Name = name;
				this.ParentDir = parentDir;
				this.UserAccessPermission = userAccessPermission;
				this.GroupAccessPermission = groupAccessPermission;
				this.OthersAccessPermission = othersAccessPermission;
				this.Owner = owner;
				this.Group = group;
				this.Date = date;
				this.Links = links;
				this.Size = size;
			}
		}

		private FileSystemItem[] _items;

		public FileSystemListParser(string listing)
		{
			_items = Parse(listing);
		}

		public FileSystemItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}

		public static FileSystemItem[] Parse(string expression)
		{
			ArrayList _objetRetour = new ArrayList();

			string[] _tableau;
			// Lines are split on CRLF when any CRLF is present, and on LF otherwise.
			if (Regex.IsMatch(expression, @"\r\n"))
			{
				_tableau = Regex.Split(expression, @"\r\n");
			}
			else
			{
				_tableau = Regex.Split(expression, @"\n");
			}

			string _parentdir = @"/";
			foreach (string _chaine in _tableau)
			{
				// Any line containing "/...:" becomes the current directory. Matching is greedy
				// and unanchored, so "/usr/lib:" gives "/usr/lib". Entries that come before any
				// header get "/".
				Match _dirmatch = Regex.Match(_chaine, @"(/.*):"); //chercher si on a un directory
				if (_dirmatch.Success)
				{
					_parentdir = _dirmatch.Groups[1].Value;
				}
				else
				{
					// An entry line needs a type character, nine permission characters, and then
					// links, owner, group, size, a three-token date and the name. Lines that do
					// not fit, such as a "total" line, are skipped.
					Match _match = Regex.Match(_chaine, @"^(?<type>[\w\-])(?<perm>[rwx\-]{9})\s+(?<links>\d+)\s+(?<owner>\w+)\s+(?<group>\w+)\s+(?<size>\d+)\s+(?<date>\w+\s+\d+\s+\d+)\s+(?<name>.+)$"); //parser la valeur
					if (_match.Success)
					{
						switch (_match.Groups["name"].Value)
						{
							// The entries "./" and "../" are dropped, so the result holds only
							// real items.
							case "./":
							case "../":
								break;

							default:
								// The nine permission characters are split into user, group and
								// others triplets. A links or size value too large for int makes
								// int.Parse throw OverflowException.
								_objetRetour.Add(new FileSystemItem(_match.Groups["type"].Value,
																	_match.Groups["name"].Value,
																	_parentdir,
																	ParseAccessPermissions(_match.Groups["perm"].Value.Substring(0, 3)),
																	ParseAccessPermissions(_match.Groups["perm"].Value.Substring(3, 3)),
																	ParseAccessPermissions(_match.Groups["perm"].Value.Substring(6, 3)),
																	_match.Groups["owner"].Value,
																	_match.Groups["group"].Value,
																	_match.Groups["date"].Value,
																	int.Parse(_match.Groups["links"].Value),
																	int.Parse(_match.Groups["size"].Value)
																   )
												);
								break;
						}
					}
				}
			}
			return (FileSystemItem[])_objetRetour.ToArray(typeof(FileSystemItem));
		}

		private static enumAccessPermissions ParseAccessPermissions(string literals)
		{
			// Each input here is a three-character Substring, so the unanchored pattern checks the
			// whole triplet.
			if (!Regex.IsMatch(literals, @"[r-][w-][x-]"))
				throw new System.ApplicationException(String.Format("Parsing error on data '{0}'.", literals));

			string valeur = literals;
			// Letters are turned into digits and summed. For example, "rw-" becomes "420", which
			// sums to 6, giving AccessPermission_ReadWrite.
			valeur = valeur.Replace("-", "0");
			valeur = valeur.Replace("r", "4");
			valeur = valeur.Replace("w", "2");
			valeur = valeur.Replace("x", "1");

			char[] _valeurs = valeur.ToCharArray();
			int _result = 0;
			foreach (char _val in _valeurs)
				_result += int.Parse(_val.ToString());

			return (enumAccessPermissions)_result;
		}

	}
	#endregion
}
