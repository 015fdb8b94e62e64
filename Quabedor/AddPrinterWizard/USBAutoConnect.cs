/*
 * Queries a list of USB printers one by one on a background thread and reports each result through
 * ConnectedEvent. Run starts the thread. For every entry, DetectPrinters opens a USBPort by
 * Windows printer name and sends a lock command, then an RQ_CONN request, a SYSTEMINFO request and
 * END_CONN. It copies the model, serial number, firmware and language from the parsed reply into
 * the same ConnectedEventArgs object it was given. Replies arrive through usbPort_DataReceive,
 * which appends decoded text to _response while SendQuery waits, so the two share _response and
 * _decoder.
 */
using System;
using System.Collections;
using System.Threading;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration;

namespace Quabedor.AddPrinterWizard
{
	public class USBAutoConnect
	{
		/// <summary>
		/// The message and title are looked up once, at construction, and shown when a printer
		/// reports an empty serial number.
		/// </summary>
		string strError = Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part3");
		string strTitle = Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning");

		public event ConnectedEventHandler ConnectedEvent;
		private USBPort usbPort;
		private ConnectedEventArgs _currPrinter;
		private Thread _readThread;
		/// <summary>
		/// The caller's list of ConnectedEventArgs; DetectPrinters updates its entries in place.
		/// </summary>
		private ArrayList _printers;
		private string _response;
		private System.Text.Decoder _decoder = System.Text.Encoding.UTF8.GetDecoder();

		public USBAutoConnect(ArrayList printers)
		{
			_printers = printers;
		}

		/// <summary>
		/// Aborts the probe thread if it is still running; DetectPrinters clears _readThread when
		/// it finishes, so a call after that does nothing.
		/// </summary>
		public void Dispose()
		{
			if (_readThread != null)
			{
				_readThread.Abort();
			}
		}

		public void Run()
		{
			_readThread = new Thread(DetectPrinters);
			_readThread.Name = "Usb AutoConnect";
			_readThread.Start();
		}

		private void DetectPrinters()
		{
			foreach (ConnectedEventArgs cea in _printers)
			{
				try
				{
					_currPrinter = cea;
					// Results are cleared first, so a printer whose probe fails part-way is
					// reported with empty fields and Connected false.
					_currPrinter.Model = string.Empty;
					_currPrinter.SerialNo = string.Empty;
					_currPrinter.Firmware = string.Empty;
					_currPrinter.Connected = false;

					usbPort = null;
					usbPort = new USBPort(_currPrinter.WindowsPrinterName);
					usbPort.DataReceive += new DataReceiveHandler(usbPort_DataReceive);
					usbPort.Open();
					usbPort.SendTimeout = 15000; //15 secs
					usbPort.ReceiveStartTimeout = 10000; //10 secs
					usbPort.ReceiveIntervalTimeout = 8000; //8 secs

					bool locked = false;
					string strDeviceLocked = "\x1b{_CLC:HCD}\r\n";
					// The lock command is tried up to three times; if no reply contains
					// "Connected", locked stays false and no further query is sent.
					for (int i = 0; i < 3; i++)
					{
						string str = SendQuery(strDeviceLocked, ".*Connected");     // CLC:HCD
						if (str.Contains("Connected"))
						{
							locked = true;
							break;
						}
					}

					if (locked)
					{
						string query = "<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
						string query_match = "<DevInfo Action=\"ACK_CONN\" Status=\".+\"></DevInfo>";

						string inDevice = SendQuery(query, query_match);
						// RQ_CONN is sent a second time when the first reply is not an OK
						// acknowledgement; a second failure skips SYSTEMINFO but still ends the
						// session.
						if (!Regex.Match(inDevice, "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>").Success)
						{
							inDevice = SendQuery(query, query_match);
						}
						if (Regex.Match(inDevice, "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>").Success)
						{
							query = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
							query_match = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";

							inDevice = SendQuery(query, query_match);
							// Singleline lets .+ span the line breaks inside the SYSTEMINFO body.
							System.Text.RegularExpressions.Match si = Regex.Match(inDevice, query_match, RegexOptions.Singleline);
							if (si.Success)
							{
								SystemInfo systeminfo = new SystemInfo();
								if (systeminfo.Read(inDevice))
								{
									_currPrinter.Model = systeminfo[SystemInfoType.ModelName];
									_currPrinter.SerialNo = systeminfo[SystemInfoType.SerialNumber];
									_currPrinter.Firmware = systeminfo[SystemInfoType.FirmwareVersion];
									_currPrinter.Language = systeminfo[SystemInfoType.CommandLanguage];
									_currPrinter.Connected = true;
									// An empty serial number still counts as connected; only a
									// warning is shown.
									if (_currPrinter.SerialNo == "")
									{
										CustomMessageBox1.ShowBox(strError, strTitle, "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
									}
								}
							}
						}

						// END_CONN is sent whenever the lock succeeded, whatever the outcome of
						// the queries in between.
						query = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
						query_match = "<Dev.+\\s+Status=\".+\"></DevInfo>";

						inDevice = SendQuery(query, query_match);
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					if (usbPort != null)
					{
						usbPort.Close();
						usbPort.DataReceive -= new DataReceiveHandler(usbPort_DataReceive);
					}

					// Reports every printer, including failures. If the USBPort constructor threw,
					// usbPort is null and no port is closed.
					OnResult(this, _currPrinter);
				}
			}
			_readThread = null;
		}

		protected virtual void OnResult(object sender, ConnectedEventArgs e)
		{
			if (ConnectedEvent != null)
			{
				// BeginInvoke runs each handler on a thread-pool thread, so subscribers must
				// marshal to the UI thread themselves. A copy of the arguments is passed because
				// _currPrinter is reused for the next printer.
				foreach (ConnectedEventHandler handler in ConnectedEvent.GetInvocationList())
					handler.BeginInvoke(sender, new ConnectedEventArgs(e), new AsyncCallback(ScanResultReceived), null);
			}
		}

		private void ScanResultReceived(IAsyncResult ar)
		{
		}

		private void usbPort_DataReceive(object sender, DataReceiveEventArgs e)
		{
			// Chunks are appended until SendQuery resets the buffer. The stateful decoder keeps the
			// bytes of a multi-byte UTF-8 character split at a chunk boundary until the rest arrives.
			char[] chars = new char[_decoder.GetCharCount(e.Data, 0, e.Data.Length)];
			_decoder.GetChars(e.Data, 0, e.Data.Length, chars, 0);
			_response += new string(chars);   // Under Win 7 64 bit OS use UTF8 to process returning string.
		}

		/// <summary>
		/// Clears the buffer and decoder state, hands the expected pattern to the port, sends the
		/// query and waits a fixed 500 ms. It then returns whatever text has arrived by then, which
		/// may be empty. Send failures are swallowed, so callers see them only as a reply that does
		/// not match.
		/// </summary>
		private string SendQuery(string query, string responsePattern)
		{
			_response = string.Empty;
			_decoder.Reset();
			try
			{
				usbPort.ResponsePattern = responsePattern;
				usbPort.Send(query);
				System.Threading.Thread.Sleep(500);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return _response;
		}
	}
}
