/*
 * Sends printer commands over an IConnection and collects their framed replies. Execute wraps a
 * command between a header echo and a trailer echo tagged with the message ID, starts two timers,
 * and sends the text piece by piece through Send. It then polls until the message is marked
 * responded, a timer fires or Abort is called. Incoming bytes reach _comm_DataReceive on the
 * connection's event thread and join _recBuffer. ProcessBuffer and GetBufferStatus then parse them
 * into the message's ResponseText and LeadingGarbage. Boolean flags set by event handlers and
 * timers carry state back to the polling loops.
 */
using System;
using System.Collections;
using Quabedor.Shared.Progress;
using Quabedor.Communication.Connection2;
using Quabedor.Fensanor.IPL2700.PrinterCore;


namespace Quabedor.Fensanor.IPL2770.PrinterCore
{
	/// <summary>
	/// A class implementing a messagqing protocol over an encapsulated transport
	/// layer protocol
	/// </summary>
	internal class ProtocolHandler : IProgressProvider
	{
		/// <summary>
		/// Each marker is three characters, and the +3 offsets in ProcessBuffer rely on that. A
		/// reply is framed as SOH, "CMD", a two-digit ID and STX, then ETX, "CMD", the ID and EOT,
		/// for example "!!%CMD07!%!" … "!%%CMD07%!!".
		/// </summary>
		const string  _constSOH			= "!!%";
		const string  _constSTX			= "!%!";
		const string  _constETX			= "!%%";
		const string  _constEOT			= "%!!";
        const string _constRS = "%!%";
		const char	  _constESC			= '\u0011';
		const char	  _constRSChar		= '\u001E';
	/// <summary>
	/// Raised by Send after each piece, with the running byte total for that call.
	/// </summary>
	public event WriteEventHandler OnTransfer;


		#region private members

		#region types
		private enum enumBufferStatus
		{
			NoMessage,
			HeaderPending,
			HeaderReady,
			MessagePending,
			MessageReady,
            Restarted,
		}
		#endregion

		private FifoBuffer _recBuffer = new FifoBuffer();
		/// <summary>
		/// Replaced at the start of each Execute, so a reply can only match the current message's
		/// ID.
		/// </summary>
		private Queue _Queue = new Queue();
		private IConnection _comm;
		/// <summary>
		/// One-shot 1500 ms timer started just before sending. GetBufferStatus stops it once a
		/// header with a known ID is seen, so it bounds only the wait for a reply to begin.
		/// </summary>
		private System.Timers.Timer	_responseTimer = new System.Timers.Timer(1500);
		/// <summary>
		/// One-shot 200000 ms timer started after sending; it bounds the whole reply.
		/// </summary>
		private System.Timers.Timer	_messTimer = new System.Timers.Timer(200000);
		private Message msgObj;
        private bool _abort;
        private bool _responseTimout;
        private bool _messTimout;
        private bool _error;
        private bool _datasent;
		/// <summary>
		/// Set and cleared by _comm_DataReceive from incoming control characters; while it is true,
		/// Send holds back the next piece.
		/// </summary>
		private bool _bufferFull;
		/// <summary>
		/// Reset to true after every Execute, whether it returns or throws, so
		/// ExecuteAndForget affects a single call only.
		/// </summary>
		bool _WaitForAnswaer=true;
		/// <summary>
		/// Chosen per piece in Send; while it is false, _comm_DataReceive keeps the characters it
		/// would otherwise use for _bufferFull.
		/// </summary>
		bool _stripCommControlChars;
        /// <summary>
        /// While true, a received "Hello" counts as a restart; Execute sets it back to false when
        /// it ends.
        /// </summary>
        public bool Reboot;
		#endregion
		#region c'tor/d'tor

		public ProtocolHandler(IConnection Comm) : base()
		{
			_comm = Comm;
			init();
		}
		
		/// <summary>
		/// Afterwards the fields are null, so any further call on this object throws
		/// NullReferenceException.
		/// </summary>
		public void Dispose()
		{
			_responseTimer.Elapsed -=new System.Timers.ElapsedEventHandler(_responseTimer_Elapsed);
			_messTimer.Elapsed -= new System.Timers.ElapsedEventHandler(_messTimer_Elapsed);
			_comm.DataReceive  -= new DataReceiveHandler(_comm_DataReceive);
			_comm.Error -= new ErrorHandler(_comm_Error);
			_comm.DataSent -= new DataSendHandler(_comm_DataSent);

			_messTimer.Dispose();
			_responseTimer.Dispose();

			_responseTimer = null;
			_messTimer = null;
			_Queue = null;
			_comm = null;
			_recBuffer = null;
		}
		#endregion

		#region init

		private void init()
		{
			_comm.DataReceive  += new DataReceiveHandler(_comm_DataReceive);
			
			_comm.Error += new ErrorHandler(_comm_Error);
			_comm.DataSent += new DataSendHandler(_comm_DataSent);

			_responseTimer.Elapsed +=new System.Timers.ElapsedEventHandler(_responseTimer_Elapsed);
			_messTimer.Elapsed +=new System.Timers.ElapsedEventHandler(_messTimer_Elapsed);
			
		}
		#endregion

		#region execute
		/// <summary>
		/// Sends the text as given, with no framing, timers or queue entry, and without opening the
		/// connection.
		/// </summary>
		public void ExecuteAndForgetNoProtocool(string Expression)
		{
			Send(Expression);
		}


		/// <summary>
		/// Execute still opens, frames and sends, but its poll loop makes one pass of about 410 ms
		/// and returns without waiting for the reply.
		/// </summary>
		public void ExecuteAndForget(string Expression)
		{
			_WaitForAnswaer=false;
			Execute(Expression);
		}
		public string ResponseText
		{
			get
			{
				string buf="";
				if (msgObj!=null)
				{
					buf=msgObj.LeadingGarbage+msgObj.ResponseText;
				}
				return buf;
			}
		}
		/// <summary>
		/// Executes a message request and returns when it has been responded. The
		/// command result is returned as the message object. The
		/// thread is active while wating for a response.
		/// </summary>
		/// <param name="Expression"></param>
        public Message Execute(string Expression)
		{
            _abort = false;
            // Remembered so that the connection is closed at the end only if this call opened it.
            bool wasalreadyopen=_comm.IsOpen();

			_Queue=null;
			_Queue = new Queue();
           
			msgObj = new Message();
					            
            try
            {
                if (!_comm.IsOpen())
                {
                    // Try to open port io 
                    _comm.Open();
                    if (!_comm.IsOpen()) // Port open attempt fails still closed
                    {
                        throw new InvalidOperationException("Can't open connection to Printer.");
                    }
                }

				// GetBufferStatus reads the ID as exactly two digits after "CMD", so IDStr must
				// yield that form for the reply to be recognised.
				msgObj.RequestText = AddProtocol(Expression).Replace("%%ID%%",msgObj.IDStr());
				
                MessageQueue.Add(msgObj);

				// The response timer starts before Send, so its 1.5 s includes the time spent
				// sending.
				_responseTimout = false;
				_responseTimer.AutoReset=false;
				_responseTimer.Enabled = true;
                Send(msgObj.RequestText);
				_messTimout = false;
				_messTimer.AutoReset=false;
				_messTimer.Enabled=true;

                // Polls every 10 ms. Abort is checked first, then the response timeout, then the
                // message timeout, and each ends the call with an exception.
                do
                {
					if (!_WaitForAnswaer)
					{
						System.Threading.Thread.Sleep(400);
					}
                    System.Threading.Thread.Sleep(10);

                    if (_abort)
                    {
                        throw new UserBreakException("User break");
                    }
                    if(_responseTimout)
                    {
                        _responseTimout = false;
                        throw new TimeoutException("Protocol timeout, Printer not responding.");
                    }
					if(_messTimout)
					{
						_messTimout = false;
						throw new TimeoutException("Message timeout, Printer not responding.");
					}
					
					
                } while (!msgObj.Responded&&_WaitForAnswaer);
				_WaitForAnswaer=true;
			    Reboot = false;
            }
            catch (UserBreakException even)
            {
                Reboot = false;
                if (wasalreadyopen==false) _comm.Close();
                throw even;
            }
            catch (TimeoutException toe)
            {
                Reboot = false;
                if (wasalreadyopen==false) _comm.Close();
                throw toe;
            }
            catch (Exception e)
            {
                Reboot = false;
                if (wasalreadyopen==false) _comm.Close();
                throw e;
            }
            finally
            {
                // Runs both on success and after every catch, stopping both timers and restoring
                // waiting mode for the next call.
                Reboot = false;
                if (wasalreadyopen==false) _comm.Close();
			    _responseTimer.Enabled = false;
			    _messTimer.Enabled=false;
			    _WaitForAnswaer=true;
			   
            }
            return msgObj;
		}		
		
		#endregion

		#region Send

		private void Send(string dataToSend)
		{

            try
            {
                _bufferFull = false;
                _responseTimout = false;


                long totalBytes = 0;
				string[] arrcommands;
				arrcommands = dataToSend.Split('\u0003');
                foreach (string commandstring in arrcommands)
                {
                    if (commandstring.Length > 0)
                    {
						if (commandstring.StartsWith('\u000B'.ToString())||commandstring.StartsWith("<VT>"))
						{
							_stripCommControlChars = false;
						}
						else
						{
							_stripCommControlChars = true;
						}
                        while (_comm.IsBusy() && !_abort)
                        {
                            System.Threading.Thread.Sleep(20);
                        }
                        _error = false;
                        _datasent = false;
                        // While received data has set _bufferFull, sends character 5 every 500 ms.
                        // It stops when the flag clears, or on abort, error or response timeout.
                        while (_bufferFull && !_abort && !_error && !_responseTimout)
                        {
                            System.Threading.Thread.Sleep(500);
                            _comm.Send(System.Char.ConvertFromUtf32(5));
                        }
                        _comm.Send(commandstring + System.Char.ConvertFromUtf32(3));
                        totalBytes += (commandstring.Length + 1);
                        // _datasent is set only when DataSent reports BytesSent equal to
                        // BytesTotal.
                        while (!_datasent && !_abort && !_error)
                        {
                            System.Threading.Thread.Sleep(20);
                            if (_responseTimout) break;
                        }

                        while (_comm.IsBusy() && !_abort && !_error && !_responseTimout)
                        {
                            System.Threading.Thread.Sleep(20);
                        }
                        if (_abort)
                        {
                            throw new UserBreakException("User break on send");
                        }
                        if (_error)
                        {
                            throw new UserBreakException("Error on send");
                        }
						if (OnTransfer!=null)	// null=no registered delegates
							OnTransfer(this, new WriteEventArgs(totalBytes));
                        // A response timeout skips the remaining pieces without an exception;
                        // Execute's poll loop then throws TimeoutException.
                        if (_responseTimout)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
		}

		private string PreSendString()
		{
			System.Text.StringBuilder _sendBuffer=new System.Text.StringBuilder();
			const char	_constENQ		=(char)(0x05);
			const char	_constSTX		=(char)(0x02);
			const char	_constVT		=(char)(0x0B);
			const char	_constETX		=(char)(0x03);
			_sendBuffer.Append(_constENQ);
			_sendBuffer.Append(_constSTX);
			_sendBuffer.Append(_constVT);
			_sendBuffer.Append(_constETX);
			return _sendBuffer.ToString();

		}

		private string AddProtocol(string Message)
		{
			System.Text.StringBuilder _sendBuffer=new System.Text.StringBuilder();
			_sendBuffer.Append("\u0002\u001B.y,echo '"+_constSOH.ToString()+"CMD%%ID%%"+_constSTX.ToString()+"'\u0003");
			_sendBuffer.Append(Message);
			_sendBuffer.Append("\u0002\u001B.y,echo '"+_constETX.ToString()+"CMD%%ID%%"+_constEOT.ToString()+"'\u0003");
			return _sendBuffer.ToString();
		}
		
		
		#endregion

		#region Buffer

		/// <summary>
		/// Classifies the buffer. Take "xx!!%CMD07!%!data!%%CMD07%!!" with message 7 queued. SOH is
		/// at 2 and STX at 10, a gap of 8. "CMD" and ID 7 parse. The trailer "!%%CMD07" at 17 and
		/// EOT at 25 give MessageReady. Without the trailer, the result is MessagePending.
		/// </summary>
		private enumBufferStatus GetBufferStatus(FifoBuffer buffer)
		{
            if (Reboot)
            {
                int retval=buffer.FindString(0, "Hello");
                if (retval != -1)
                    return enumBufferStatus.Restarted;
            }


			int sPos = buffer.FindString(0, _constSOH);
			if (sPos == -1) {return enumBufferStatus.NoMessage;}

			int stxPos = buffer.FindString(sPos, _constSTX);
			if (stxPos == -1)
			{
				// SOH found but no STX: more than 15 buffered characters count as no message, and
				// fewer as a header still arriving.
				if (buffer.Length > 15) 
				{
					// garbage
					return enumBufferStatus.NoMessage;
				}
				else
				{
					return enumBufferStatus.HeaderPending;
				}
			}
			
			// SOH (3), "CMD" (3) and a two-digit ID (2) put STX exactly 8 characters after SOH.
			if (stxPos - sPos!=8)
			{
				return enumBufferStatus.NoMessage;
			}

			
			string CMDStr = buffer.ToString(sPos+3, 3);

			if (CMDStr.CompareTo("CMD")!=0) 
				return enumBufferStatus.NoMessage;

			int id=0;

			try
			{
				id = int.Parse(buffer.ToString(sPos+6, 2));
				if (id < 1 || id > 99)
				{
					return enumBufferStatus.NoMessage;
				}
			}
			catch
			{
				return enumBufferStatus.NoMessage;
			}
			if (MessageQueue.GetByID(id) == null)
			{
				return enumBufferStatus.NoMessage;
			}

			// A valid header stops the response timer, so from here only the message timer limits
			// the wait.
			_responseTimer.Enabled = false;
			_responseTimout = false;
			

			int etxPos = buffer.FindString(stxPos, _constETX.ToString() + CMDStr + id.ToString("0#"));
			if (etxPos == -1) {return enumBufferStatus.MessagePending;}

			int eotPos = buffer.FindString(etxPos, _constEOT);
			if (eotPos == -1) {return enumBufferStatus.MessagePending;}

			return enumBufferStatus.MessageReady;
		}

		/// <summary>
		/// _comm_DataReceive passes _recBuffer, so buffer and _recBuffer are the same object here.
		/// The reentrant lock also covers the recursive calls.
		/// </summary>
		private void ProcessBuffer(FifoBuffer buffer)
		{
			if (buffer.Length == 0) 
				return;

			lock(buffer)
			{
				enumBufferStatus status = GetBufferStatus(buffer);
				switch (status)
				{
					case enumBufferStatus.NoMessage:

						Message lastmess = MessageQueue.GetLastMessage();
						int sPos = buffer.FindString(0, _constSOH);
						if (sPos == -1)
						{
							// Messagestart is not in buffer
							// Check if we alread have found the messagestart and temporarily buffered it 
							if (lastmess.LeadingGarbage.Length > 0)
							{
								// SOH may be split across arrivals, such as "!!" held as garbage
								// and "%CMD…" just received, so the two are joined and searched
								// again.
								FifoBuffer buff = new FifoBuffer();
								buff.Append(lastmess.LeadingGarbage + _recBuffer.ToString());
								sPos = buff.FindString(0, _constSOH);
								if (sPos != -1)
								{
									lastmess.LeadingGarbage = String.Empty;
									_recBuffer.RemoveAll();
									_recBuffer.Append(buff.ToString());
									sPos = _recBuffer.FindString(0, _constSOH);
								}
							}
							//Messagestart not found yet, move data to leading garbage for lastmess and wait for more data
							if (sPos == -1)
							{
									// No SOH anywhere, so all buffered text becomes garbage of the
									// last message and the buffer is emptied.
									lastmess.LeadingGarbage += _recBuffer.ToString();
									_recBuffer.RemoveAll();
							}

						}

						if(sPos != -1)
						{
							//Leading garbage from previous messageresponses
							//Could there be another _constSOH in buffer?
							int skipPos = buffer.FindString(sPos + 1, _constSOH);
							if(skipPos != -1)
							{
								//Is message ended before another _constSOH?
								int tmpPos = buffer.FindString(0, _constEOT);
								if(tmpPos != -1 && tmpPos < skipPos)
								{
									//Remove up to EOT from recbuffer
									_recBuffer.Remove(tmpPos + 3);
								}
								else
								{
									lastmess.LeadingGarbage += _recBuffer.ToString(skipPos);
									_recBuffer.Remove(skipPos);
								}
								ProcessBuffer(buffer);
							}
						}

						
						
						break;
					case enumBufferStatus.Restarted:
					    {
					        Message msg = MessageQueue.GetLastMessage();
					        msg.ResponseText =  buffer.ToString();
					        _recBuffer.Remove(_recBuffer.Length);
					    }
                        break;
                        
						
					// For "xx!!%CMD07!%!data!%%CMD07%!!", this gives LeadingGarbage "xx" and
					// ResponseText "data" (from 13 up to ETX at 17). It then removes 28
					// characters, through the EOT, leaving any later text buffered.
					case enumBufferStatus.MessageReady:
						
						//Find garbage
						sPos = buffer.FindString(0, _constSOH);
						
						int stxPos = buffer.FindString(sPos + 3, _constSTX);
						string CMDStr = buffer.ToString(sPos + 3, 5);
						int etxPos = buffer.FindString(stxPos + 3, _constETX.ToString() + CMDStr);
						int eotPos = buffer.FindString(etxPos + 3, _constEOT);
						
						int id = int.Parse(buffer.ToString(sPos + 6, 2));

						if(id >= 1 || id <= 99)
						{
							Message msgObj = MessageQueue.GetByID(id);

							if (msgObj != null)
							{
								msgObj.LeadingGarbage += buffer.ToString(sPos);
								msgObj.ResponseText = buffer.ToString(stxPos + 3, etxPos - stxPos - 3);
							}
						}

						_recBuffer.Remove(eotPos + 3);

						break;
				}
			}
		}

		#endregion

		#region Message Queue

		private Queue MessageQueue
		{
			get {return _Queue;}
		}

		#endregion

			
		#region Communication events
		/// <summary>
		/// Runs on a thread-pool thread and only sets a flag, which Execute's poll loop turns into
		/// a TimeoutException.
		/// </summary>
		private void _responseTimer_Elapsed(object sender,System.Timers.ElapsedEventArgs e) 
        {
            _responseTimout = true;
        }
		private void _messTimer_Elapsed(object sender,System.Timers.ElapsedEventArgs e) 
		{
			_messTimout = true;
		}

		/// <summary>
		/// Decodes the bytes as ASCII. When filtering is on, it drops characters 17 and 18
		/// (clearing _bufferFull) and 19, 20 and 0x1D (setting it). The rest is appended and
		/// parsed.
		/// </summary>
		private void _comm_DataReceive(object sender, DataReceiveEventArgs e)
		{
			System.Text.ASCIIEncoding m=new System.Text.ASCIIEncoding();
			string s = m.GetString(e.Data);
			string SegmentToBEAppended=string.Empty;
			for (int i=0;i<s.Length;i++)
			{
				if (_stripCommControlChars)
				{
					if ((int)(s[i])==17 || (int)(s[i])==18)
					{
						_bufferFull=false;
						continue;
					}
				}
				if (_stripCommControlChars)
				{
					if ((int)(s[i])==19 || (int)(s[i])==20 || (int)(s[i])==0x001D)
					{
						_bufferFull=true;
						continue;
					}
				}
				SegmentToBEAppended=SegmentToBEAppended+s[i];
			}
			_recBuffer.Append(SegmentToBEAppended);
			ProcessBuffer(_recBuffer);
		}

		private void _comm_Error(object sender, ErrorEventArgs e)
		{
			_error = true;
		}

		private void _comm_DataSent(object sender, DataSendEventArgs e)
		{
			if (e.BytesSent == e.BytesTotal)
			{
				_datasent = true;
			}
		}

		/// <summary>
		/// Abort and Cancel set the same flag; the waiting loops in Execute and Send then throw
		/// UserBreakException.
		/// </summary>
		public void Abort()
		{
			_abort = true;
		}

		public void Cancel()
		{
			_abort = true;
		}
		#endregion

		#region IProgressProvider Members

		public event ProgressProviderEventHandler AddTask;

		public event ProgressProviderEventHandler KillTask;

		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}

		#endregion
	}
}
