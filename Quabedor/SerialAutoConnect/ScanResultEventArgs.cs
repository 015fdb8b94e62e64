/*
 * Carries one scan step from the engine: the latest ScanResult, a results collection, a continue
 * flag and a user-break flag. Handlers can change ContinueScan and UserBreak, while the result and
 * the collection are read-only. Because ScanResult is a struct, LastScanResult returns a copy.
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

		#region PROPERTIES

		public bool ContinueScan
		{
			get { return _continueScan; }
			set { _continueScan = value; }
		}

		public ScanResult LastScanResult
		{
			get { return _lastScanResult; }
		}

		public ScanResultCol ScanResults
		{
			get { return _scanResults; }
		}

		public bool UserBreak {
		    get { return _userBreak; }
		    set { _userBreak = value; }
		}
		#endregion PROPERTIES
	}
}
