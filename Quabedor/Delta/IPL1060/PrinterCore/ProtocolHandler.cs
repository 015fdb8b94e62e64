// Joined from 038_QuabedorTALRETORIPL1000/src/PrinterCore/ProtocolHandler.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using System.Collections;
using System.Text;
using System.Threading;
using Quabedor.Communication.Connection2;
using Quabedor.Shared.Progress;

namespace Quabedor.Delta.IPL1060.PrinterCore
{
	internal class ProtocolHandler : IProgressProvider
	{
		/// <summary>
		/// Text markers the printer echoes back around each reply: SOH, CMD, two-digit ID, STX, the
		/// output, ETX, CMD, ID, EOT. The parser requires exactly 8 characters from the start of
		/// SOH to the start of STX.
		/// </summary>
		private const string _constSOH = "!!%";
		private const string _constSTX	= "!%!";
		private const string _constETX = "!%%";
		private const string _constEOT = "%!!";
		private const string _constRS = "%!%";
		private const char _constESC = (char)0x11;
		private const char _constRSChar = (char)0x1E;
		/// <summary>
		/// Shared by the receive handler and ProcessBuffer; received text builds up here until a
		/// whole framed reply is found.
		/// </summary>
		private FifoBuffer _recBuffer = new FifoBuffer();
		/// <summary>
		/// Outstanding messages, looked up by ID when a reply header arrives. Execute replaces it
		/// on every call, so only the current command's reply can match.
		/// </summary>
		private Queue _Queue = new Queue();
		private IConnection _comm;
		/// <summary>
		/// One-shot 2-second limit, armed before sending. GetBufferStatus stops it once a header
		/// with a known ID arrives, so it only bounds the wait for the first sign of a reply.
		/// </summary>
		private System.Timers.Timer _responseTimer = new System.Timers.Timer(2000);
		/// <summary>
		/// One-shot 5-minute limit on the whole exchange, armed after sending completes.
		/// </summary>
		private System.Timers.Timer _messTimer = new System.Timers.Timer(5*60*1000);
		private Message msgObj = null;
		private bool _abort = false;
		private bool _responseTimout = false;
		private bool _messTimout = false;
		/// <summary>
		/// ExecuteAndForget sets this false so Execute's wait loop makes one pass and returns
		/// without a reply; Execute sets it back to true whenever it returns or throws.
		/// </summary>
		private bool _WaitForAnswaer = true;
		private bool _error = false;
		private bool _datasent = false;
		/// <summary>
		/// When true, a buffered "Hello" counts as a printer restart and completes the last
		/// message. Execute clears it on every exit, so it must be set again before each call that
		/// expects a restart.
		/// </summary>
		public bool Reboot = false;

		public event WriteEventHandler OnTransfer;	//Event for file transfers to update their status in the main form

		public ProtocolHandler(IConnection Comm)
		{
			_comm=Comm;
			init();
		}

		/// <summary>
		/// Unhooks handlers, disposes the timers and nulls the fields, so the instance cannot be
		/// used afterwards.
		/// </summary>
		public void Dispose()
		{
			_responseTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this._responseTimer_Elapsed);
			_messTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this._messTimer_Elapsed);
			_comm.DataReceive -= new DataReceiveHandler(this._comm_DataReceive);
			_comm.Error -= new ErrorHandler(this._comm_Error);
			_comm.DataSent -= new DataSendHandler(this._comm_DataSent);
			_messTimer.Dispose();
			_responseTimer.Dispose();

			_responseTimer = null;
			_messTimer = null;
			_Queue = null;
			_comm = null;
			_recBuffer = null;
		}

		/// <summary>
		/// Called once from the constructor; both Send overloads and Execute's wait loop depend on
		/// these handlers to set their flags.
		/// </summary>
		private void init()
		{
			_comm.DataReceive += new DataReceiveHandler(this._comm_DataReceive);
			_comm.Error += new ErrorHandler(this._comm_Error);
			_comm.DataSent += new DataSendHandler(_comm_DataSent);
			_responseTimer.Elapsed += new System.Timers.ElapsedEventHandler(_responseTimer_Elapsed);
			_messTimer.Elapsed +=new System.Timers.ElapsedEventHandler(_messTimer_Elapsed);
		}

		/// <summary>
		/// Sends the expression without echo framing or message tracking, so no reply is awaited or
		/// matched.
		/// </summary>
		public void ExecuteAndForgetNoProtocool(String Expression)
		{
			Send(Expression);
		}


		public void ExecuteAndForget(String Expression)
		{
			_WaitForAnswaer = false;
			Execute(Expression);
		}

		/// <summary>
		/// Text received before the reply header comes first, then the framed reply body; empty
		/// before the first Execute.
		/// </summary>
		public string ResponseText
		{
			get
			{
				string res="";

				if (msgObj !=null)
				{
					res = msgObj.LeadingGarbage + msgObj.ResponseText;
				}

				return res;
			}
		}

		/// <summary>
		/// Blocks the caller until the reply is matched. If the connection was closed on entry, it
		/// is opened here and closed again on exit. Throws UserBreakException on Abort,
		/// TimeoutException when either timer fires, and InvalidOperationException if the
		/// connection cannot be opened.
		/// </summary>
		public Message Execute(String Expression)
		{
			_abort = false;	//Had to reset here, since executeandforget catches and executes first
			bool WasOpen=_comm.IsOpen();
			// With a new queue, late replies to earlier commands match no outstanding ID and are
			// discarded as garbage.
			_Queue = null;
			_Queue = new Queue();
			msgObj = new Message();

			try
			{
				//Open the connection
				if (!_comm.IsOpen())
				{
					_comm.Open();

					if (!_comm.IsOpen())
					{
						throw new InvalidOperationException("Can't open connection to Printer.");
					}
				}

				//Assemble the message
				msgObj.RequestText = AddProtocol(Expression).Replace("%%ID%%", msgObj.IDStr());
				MessageQueue.Add(msgObj);

				//Start the timer that ensures we'll timeout if we've been waiting too long since the command started
				_responseTimout = false;
				_responseTimer.AutoReset = false;
				_responseTimer.Enabled = true;

				//Send the request
				Send(msgObj.RequestText);

				//Start the timer that ensures our process doesn't take too long
				_messTimout = false;
				_messTimer.AutoReset = false;
				_messTimer.Enabled = true;

				//Wait for the response
				do
				{

					// In fire-and-forget mode the loop condition is false after one pass, so this
					// pause is the only delay before returning.
					if (!_WaitForAnswaer)
					{
						System.Threading.Thread.Sleep(400);	//If 400 is too low, you may not have enough time to send the next message. Originally this was 1000 but it was slowing Name Tab down.
					}

					// The receive handler fills msgObj and thereby ends the loop; the abort and
					// timeout flags are checked every 10 ms.
					System.Threading.Thread.Sleep(10);

					if (_abort == true)
					{
						throw new UserBreakException("User break");
					}

					if (_responseTimout)
					{
						_responseTimout=false;
						throw new TimeoutException("Protocol timeout, Printer not responding.");
					}

					if (_messTimout)
					{
						_messTimout = false;
						throw new TimeoutException("Message timeout, Printer not responding.");
					}
				} while (!msgObj.Responded && _WaitForAnswaer);

				_WaitForAnswaer = true;
				Reboot = false;



			}
			catch (UserBreakException ex)
			{
				Reboot = false;

				if (!WasOpen)
				{
					_comm.Close();
				}
				throw ex;
			}
			catch (TimeoutException ex2)
			{
				Reboot = false;

				if (!WasOpen)
				{
					_comm.Close();
				}
				throw ex2;
			}
			catch (Exception ex3)
			{
				Reboot = false;

				if (!WasOpen)
				{
					_comm.Close();
				}
				throw ex3;
			}

			finally
			{
				Reboot = false;

				if (!WasOpen)
				{
					_comm.Close();
				}
				_responseTimer.Enabled = false;
				_messTimer.Enabled = false;
				_WaitForAnswaer = true;
			}

			return msgObj;
		}

		/// <summary>
		/// Sends bytes in chunks. After each chunk it waits for the connection to report the whole
		/// chunk sent and no longer busy. The first chunk is always 28 bytes. Later chunks are
		/// capped at 840 for serial links with hardware or both flow control and for other links,
		/// and at 560 for other serial links. For example, 2000 bytes on a hardware-flow serial
		/// port go as 28, 840, 840 and 292.
		/// </summary>
		private void Send(byte[] dataToSend)
		{
			bool isFirst = true;
			long sent = 0;
			long total = 0;
			long _charTimeOutSer = (120 * 7)/1; //max bytes allowed in serial buffer for flow control
			long _charTimeOutOther = (120 * 7)/1; //max bytes allowed in serial buffer for flow controll
			long _charTimeOutSerSoft = (80 * 7)/1; //max bytes allowed in serial buffer for flow controll none
			long _charTimeOut = 500;
			System.IO.MemoryStream ms = new System.IO.MemoryStream(dataToSend);
			total = ms.Length;

			try
			{
				if(_comm.Type().Equals(ConnectionTypes.Serial) == true)
				{
					SerialConnection sc = (SerialConnection)_comm;
					Quabedor.Shared.SerialInfo info = (Quabedor.Shared.SerialInfo)sc.GetSettings();
					if(info.FlowControl.Equals(Quabedor.Shared.FlowControl.Hardware) == true ||
						info.FlowControl.Equals(Quabedor.Shared.FlowControl.Both) == true)
					{
						_charTimeOut = _charTimeOutSer;
					}
					else
					{
						_charTimeOut = _charTimeOutSerSoft;
					}

				}
				else
				{
					_charTimeOut = _charTimeOutOther;
				}
			
				do
				{
					byte[] msg = null;
					long chunkSize = 0;
			
					if(isFirst == true)
					{
						chunkSize = 28;
						msg = new byte[chunkSize];
						ms.Read(msg, 0, (int)chunkSize);
						isFirst = false;
					}
					else
					{
						if(total - sent > _charTimeOut)
						{
							chunkSize = _charTimeOut;
							msg = new byte[chunkSize];
							ms.Read(msg, 0, (int)chunkSize);
						}
						else
						{
							chunkSize = total - sent;
							msg = new byte[chunkSize];
							ms.Read(msg, 0, (int)chunkSize);
						}
					}
			
					_datasent = false;
					_comm.Send(msg);
					// Setting Position explicitly keeps the next read right after this chunk and
					// keeps sent equal to the bytes handed over.
					ms.Position = sent + chunkSize;
					sent = ms.Position;

					while(_datasent == false)
					{
						if(_abort == true)
						{
							break;
						}

						Thread.Sleep(20);
					}

					while(_comm.IsBusy() == true)
					{
						if(_abort == true)
						{
							break;
						}

						Thread.Sleep(20);
					}

					// Abort only breaks the wait loops; the exception is raised here after the
					// current chunk, and the remaining bytes are not sent.
					if(_abort == true)
					{
						throw new UserBreakException("User break on send");
					}
				}while(sent < ms.Length);
			}
			catch
			{
				throw;
			}

		}

		/// <summary>
		/// Splits the text at char 3 and sends each piece with its char 3 restored, so each framed
		/// command from AddProtocol goes as a separate write. It waits out the busy state before
		/// and after each write, and waits for the DataSent event in between. OnTransfer gets the
		/// running character count: "ab", char 3, "cd" reports 3, then 6.
		/// </summary>
		private void Send(String dataToSend)
		{
			try
			{
				long sent = 0;

				string[] spDat = dataToSend.Split(new char[]{(char)3});
				
				foreach(string datp in spDat)
				{
					while(_comm.IsBusy() == true)	//for serial connection
					{
						if(_abort == true)
						{
							break;
						}

						Thread.Sleep(20);
					}
					// Both flags are cleared before the write, so only events from this piece are
					// counted.
					_error = false;
					_datasent = false;
					_comm.Send(datp+(char)3);
					sent = sent + datp.Length + 1;

					while(_datasent == false)
					{
						if(_abort == true || _error == true)
						{
							break;
						}

						Thread.Sleep(20);
					}

					while(_comm.IsBusy() == true)
					{
						if(_abort == true || _error == true)
						{
							break;
						}

						Thread.Sleep(20);
					}

					if(_abort == true)
					{
						throw new UserBreakException("User break on send");
					}

					// A connection error is also raised as UserBreakException, so callers handle
					// it like a break.
					if(_error == true)
					{
						throw new UserBreakException("Error on send");
					}

					if(OnTransfer != null)
					{
						OnTransfer(this, new WriteEventArgs(sent));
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
			StringBuilder prs = new StringBuilder();
			prs.Append((char)5);
			prs.Append((char)2);
			prs.Append((char)11);
			prs.Append((char)3);

			return prs.ToString();
		}
		
		/// <summary>
		/// Puts the message between two echo commands, each sent as char 2, escape, an echo command
		/// and char 3. The printer's echo of the first marks the start of the reply and the echo of
		/// the second marks its end.
		/// </summary>
		private string AddProtocol(string Message)
		{
			StringBuilder res = new StringBuilder();

			res.Append((char)2);
			res.Append((char)0x1b);
			res.Append(".x,echo '" + _constSOH	+ "CMD%%ID%%" + _constSTX + "'");	//PDT Change
			res.Append((char)3);
			res.Append(Message);
			res.Append((char)2);
			res.Append((char)0x1b);
			res.Append(".x,echo '" + _constETX	+ "CMD%%ID%%" + _constEOT + "'");	//PDT Change
			res.Append((char)3);

			return res.ToString();
		}

		private enum enumBufferStatus
		{
			NoMessage = 0,
			HeaderPending = 1,
			HeaderReady = 2,
			MessagePending = 3,
			MessageReady = 4,
			Restarted = 5
		}

		/// <summary>
		/// Classifies the buffer without removing anything. For ID 07 the expected text is
		/// !!%CMD07!%!, the output, then !%%CMD07%!!. With SOH at 0, STX must be at 8, CMD at 3 and
		/// the ID at 6.
		/// </summary>
		private enumBufferStatus GetBufferStatus(FifoBuffer buffer)
		{
			if (Reboot)
			{
				//Is this a Restart?
				int reboot = buffer.FindString(0, "Hello");
				if (reboot != -1)
				{
					return enumBufferStatus.Restarted;
				}
			}

			//Is there a message?
			int SOHPos = buffer.FindString(0, _constSOH);
			if (SOHPos == -1)
			{
				//They're not in this buffer yet
				return enumBufferStatus.NoMessage;
			}

			//If there's an SOH but not an STX then get out
			int STXPos = buffer.FindString(SOHPos, _constSTX);
			if (STXPos == -1)
			{
				// There is an SOH but no STX yet. If more than 15 characters are buffered, the
				// data is dropped as no message; with fewer, it waits for more data.
				if (buffer.Length > 15)
				{
					return enumBufferStatus.NoMessage;
				}
				//There isn't an STX yet, its still pending
				return enumBufferStatus.HeaderPending;
			}

			// The three marker characters, CMD and a two-digit ID must fill exactly 8 positions.
			if (STXPos - SOHPos != 8)
			{
				return enumBufferStatus.NoMessage;
			}
		
			//See if this is our Command Message
			string resprot = buffer.ToString(SOHPos + 3, 3);
			if (resprot.CompareTo("CMD")!=0)	//If its not CMD then its not our message
			{
				return enumBufferStatus.NoMessage;
			}
		
			//Check the message ID and strip it off
			int messID = 0;
			try
			{
				// A non-numeric ID makes Parse throw, and the catch treats the data as no message.
				messID= int.Parse(buffer.ToString(SOHPos + 6, 2));	//PD;
				if (messID < 1 || messID > 99)	//Message ID is out of range
				{
					return enumBufferStatus.NoMessage;
				}
			}
			catch	//Message isn't valid
			{
				return enumBufferStatus.NoMessage;
			}
			
			//Check to see if this message is in the outstanding queue
			if (MessageQueue.GetByID(messID)==null)
			{
				//Its not, throw it away
				return enumBufferStatus.NoMessage;
			}


			//Stop the response timeout since we're getting some response from the printer
			_responseTimer.Enabled = false;
			_responseTimout = false;

			//Look for the end of message sequence

			//Search for the message in the buffer
			int ETXPos = buffer.FindString(STXPos, _constETX.ToString() + resprot + messID.ToString("0#"));	//Pd
			if (ETXPos == -1)	//Message isn't all there yet
			{
				return enumBufferStatus.MessagePending;
			}
		
			//Search for the EOT
			int eotPos = buffer.FindString(ETXPos, _constEOT);
			if (eotPos == -1)
			{
				return enumBufferStatus.MessagePending;
			}
		
			return enumBufferStatus.MessageReady;
		}

		/// <summary>
		/// Runs a classification pass per received chunk, and again after dropping text up to a
		/// second header, and acts only on NoMessage, Restarted
		/// and MessageReady. Pending states leave the buffer untouched until more data arrives.
		/// </summary>
		private void ProcessBuffer(FifoBuffer buffer)
		{
			//Check for empty buffer
			if (buffer.Length == 0)
			{
				return;
			}

			FifoBuffer tempB = buffer;

			lock(tempB)
			{
				enumBufferStatus res;

				//Check the status of the data in the buffer
				res = GetBufferStatus(buffer);

				switch(res)
				{
					// With no header at all, everything buffered is appended to the last message's
					// LeadingGarbage and the buffer is emptied. With a header, text is dropped
					// only up to a second header, if one exists.
					case enumBufferStatus.NoMessage:
						//The buffer isn't a valid message, we should get rid of it
						//Lets just grab everything in the buffer up to the next SOH or the end of the buffer
						Message m = MessageQueue.GetLastMessage();
						int i = buffer.FindString(0, _constSOH);
						if (i == -1)
						{
							m.LeadingGarbage = m.LeadingGarbage + _recBuffer.ToString();
							_recBuffer.RemoveAll();
						}
						else
						{
							//Remove the buffer up to the next header
							int i2 = buffer.FindString(i + 1, _constSOH);
							if (i2 != -1)
							{
								_recBuffer.Remove(i2);
								ProcessBuffer(buffer);
							}
						}
						break;
					case enumBufferStatus.Restarted:
				
						Message lastMessage = MessageQueue.GetLastMessage();
						lastMessage.ResponseText = buffer.ToString();
						_recBuffer.Remove(_recBuffer.Length);

						break;
					case enumBufferStatus.MessageReady :
						//The message is in the buffer and ready to go
						int messStart = buffer.FindString(0, _constSOH);
						int realMessStart = buffer.FindString(messStart + 3, _constSTX);	//Find the _constSTX in the first 40 bytes
						string idString = buffer.ToString(messStart + 3, 5);
						int messEnd = buffer.FindString(realMessStart + 3, _constETX + idString);	//Find the _constETX in the rest of the message, I.E. Not the first 40 bytes

						//Check the eot position
						int eotPos = buffer.FindString(messEnd + 3, _constEOT);

						//Get the Message ID out of the other two characters so we can find the actual message
						int messID = int.Parse(buffer.ToString(messStart + 6, 2));	//PD;
						if (messID >= 1 || messID <= 99)
						{
							Message mess = MessageQueue.GetByID(messID);
							if (mess != null)
							{
								mess.LeadingGarbage =  mess.LeadingGarbage + buffer.ToString(messStart);
								mess.ResponseText = buffer.ToString(realMessStart + 3, messEnd - realMessStart - 3);
							}
						}

						// Drops the handled reply from the front of the buffer, up to and including
						// the EOT marker.
						_recBuffer.Remove(eotPos + _constEOT.Length);
						break;
				}
			}
		}

		private Queue MessageQueue
		{
			get
			{
				return _Queue;
			}
		}

		private void _responseTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_responseTimout = true;
		}

		private void _messTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_messTimout = true;
		}

		/// <summary>
		/// Bytes are decoded as ASCII, so any byte above 127 becomes '?' in the buffer.
		/// </summary>
		private void _comm_DataReceive(object sender, DataReceiveEventArgs e)
		{
			ASCIIEncoding ae = new ASCIIEncoding();

			_recBuffer.Append(ae.GetString(e.Data));
			//Process the data
			this.ProcessBuffer(_recBuffer);
		}

		private void _comm_Error(object sender, ErrorEventArgs e)
		{
			_error = true;
		}

		/// <summary>
		/// Partial progress reports are ignored; the flag is set only when the connection reports
		/// the whole write sent.
		/// </summary>
		private void _comm_DataSent(object sender, DataSendEventArgs e)
		{
			if(e.BytesSent == e.BytesTotal)
			{
				_datasent = true;
			}
		}

		/// <summary>
		/// Abort and Cancel only set the flag. The send loops notice it within about 20 ms and
		/// Execute within about 10 ms, and each then throws UserBreakException.
		/// </summary>
		public void Abort()
		{
			_abort = true;
		}

		public void Cancel()
		{
			_abort = true;
		}

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		protected void OnAddTask(Object sender, ProgressProviderEventArgs e)
		{
			if(AddTask != null)
			{
				AddTask.Invoke(sender, e);
			}
		}

		protected void OnKillTask(Object sender, ProgressProviderEventArgs e)
		{
			if(KillTask != null)
			{
				KillTask.Invoke(sender, e);
			}
		}
	}
}
