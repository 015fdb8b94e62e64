/*
 * Carries the outcome of one scanned setting from the scan engine to its subscribers: the fields
 * of a ScanResult, the whole result collection, whether a device was found, whether the user broke
 * off, and whether scanning should go on. ScanResultEventHandler is the delegate type of
 * ScanEngineBase.ScanResultEvent.
 */
using System;

namespace Quabedor.SerialAutoConnect
{
	public class ScanResultEventArgs : EventArgs 
	{
		private string _commport = "";
		private string _serialSettings = "";
		private string _model = "";
		private string _printerVersion = "";
		private string _firmwareVersions = "";
		private string _customizationTag = "";
		private string _serialNo = "";
		private string _stationID = "";
		private bool _detectedPrinter = false;
		private bool _continueScan = true;
		private ScanResultCol _scanResultCol = null;

		/// <summary>
		/// Copies the result's fields into its own fields; SerialSettings is taken from
		/// ResponseText and FirmwareVersions from Firmware, while the collection is stored for
		/// LastScanResult.
		/// </summary>
		public ScanResultEventArgs(
			bool scanToContinue, 
			ScanResult scanResult,
			ScanResultCol scanResultCol,
			bool userBreak,
			bool detectedPrinter)
		{
			_continueScan = scanToContinue;
			_commport = scanResult.CommportName;			
			_serialSettings = scanResult.ResponseText;
			_model = scanResult.Model;

			_printerVersion = scanResult.PrinterVersion;;
			_firmwareVersions = scanResult.Firmware;;
			_customizationTag = scanResult.CustomizationTag;;
			_serialNo = scanResult.SerialNo;;
			_stationID = scanResult.StationID;

			_detectedPrinter = detectedPrinter;
			_scanResultCol = scanResultCol;
			UserBreak = userBreak;
		}

		public string Commport
		{
			set {_commport = value;}
			get {return _commport;}
		}

		public string SerialSettings
		{
			set {_serialSettings = value;}
			get {return _serialSettings;}
		}

		public string Model
		{
			set {_model = value;}
			get {return _model;}
		}

		public string FirmwareVersions
		{
			set { _firmwareVersions = value; }
			get { return _firmwareVersions; }
		}

		public string PrinterVersion
		{
			set { _printerVersion = value; }
			get { return _printerVersion; }
		}

		public string CustomizationTag 
		{
			set { _customizationTag = value; }
			get { return _customizationTag; }
		}

		public string SerialNo 
		{
			set { _serialNo = value; }
			get { return _serialNo; }
		}

		public string StationID
		{
			set { _stationID = value; }
			get { return _stationID; }
		}

		/// <summary>
		/// True only in the event that Scan raises after obtaining a model; AutoConnect branches on
		/// it.
		/// </summary>
		public bool PrinterFound
		{
			set {_detectedPrinter = value;}
			get {return _detectedPrinter;}
		}

		/// <summary>
		/// Set from the constructor's first argument; Scan reads it back after raising its final
		/// no-device event.
		/// </summary>
		public bool ContinueScan 
		{
			set {_continueScan = value;}
			get {return _continueScan;}
		}

		/// <summary>
		/// Returns the collection's last entry, which in each event raised by ScanEngineBase is the
		/// result just added; the collection must hold at least one entry.
		/// </summary>
		public ScanResult LastScanResult
		{
			get
			{
				return (ScanResult)(_scanResultCol[_scanResultCol.Count-1]);
			}
		}

		public bool UserBreak
		{
			set;
			get;
		}
	}


	public delegate void ScanResultEventHandler(object sender, ScanResultEventArgs e);
}
