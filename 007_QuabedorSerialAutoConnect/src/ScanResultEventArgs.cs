/*
 * Event data the scan engine sends for each result: the latest ScanResult, the collection of all
 * results, and two flags that handlers may change. AutoConnect reads only LastScanResult and
 * UserBreak. LastScanResult is a copy of the struct taken at construction.
 */
using System;

namespace Quabedor.SerialAutoConnect
{
	public class ScanResultEventArgs : EventArgs
	{
		private bool _continueScan;
		private ScanResult _lastScanResult;
		private ScanResultCol _scanResults;
		private bool _userBreak;

		public ScanResultEventArgs(bool continueScan, ScanResult lastScanResult, ScanResultCol scanResults, bool userBreak)
		{
			_continueScan = continueScan;
			_lastScanResult = lastScanResult;
			_scanResults = scanResults;
			_userBreak = userBreak;
		}

		/// <summary>
		/// Indicates whether scanning should continue.
		/// </summary>
		public bool ContinueScan
		{
			get{return _continueScan;}
			set{_continueScan = value;}
		}

		/// <summary>
		/// Details about the result.
		/// </summary>
		public ScanResult LastScanResult
		{
			get{return _lastScanResult;}
		}

		/// <summary>
		/// Holds all the scan results.
		/// </summary>
		public ScanResultCol ScanResults
		{
			get{return _scanResults;}
		}
		/// <summary>
		/// Indicates whether the user pressed the Break button.
		/// </summary>
		public bool UserBreak
		{
			get{return _userBreak;}
			set{_userBreak = value;}
		}
	}
}
