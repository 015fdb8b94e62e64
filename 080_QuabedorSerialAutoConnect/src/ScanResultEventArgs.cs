/*
 * Declares the scan result event delegate and its arguments. They give a handler the latest
 * attempt, a result collection and a printer-found flag. ContinueScan and UserBreak are settable,
 * so a handler can write its choice back into the same object. The other values are read-only.
 */
using System;

namespace Quabedor.SerialAutoConnect
{
	public delegate void ScanResultEventHandler(object sender, ScanResultEventArgs e);

	/// <summary>
	/// ScanResultEventArgs is argument for ScanResult event.
	/// </summary>
	public class ScanResultEventArgs : System.EventArgs 
	{
		private bool _continueScan;
		private ScanResult _lastScanResult;
		/// <summary>
		/// The collection is a class held by reference, so the handler sees the very ScanResultCol
		/// the caller passed.
		/// </summary>
		private ScanResultCol _scanResults;
		private bool _userBreak;
		private bool _printerFound;

		public ScanResultEventArgs(bool continueScan, ScanResult lastScanResult, ScanResultCol scanResults, bool userBreak, bool printerFound)
		{
			_continueScan = continueScan;
			_lastScanResult = lastScanResult;
			_scanResults = scanResults;
			_userBreak = userBreak;
			_printerFound = printerFound;
		}

		public bool ContinueScan 
		{
			get
			{
				return _continueScan;
			}
			set
			{
				_continueScan = value;
			}
		}

		public ScanResult LastScanResult 
		{
			get
			{
				return _lastScanResult;
			}
		}

		public ScanResultCol ScanResults 
		{
			get
			{
				return _scanResults;
			}
		}

		public bool UserBreak 
		{
			get
			{
				return _userBreak;
			}
			set
			{
				_userBreak = value;
			}
		}

		public bool PrinterFound 
		{
			get
			{
				return _printerFound;
			}
		}
	}
}
