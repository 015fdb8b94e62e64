/*
 * Immutable value describing one scan attempt on a port: the option strings tried, which one
 * matched, the printer's reply and the details taken from it. Only code in this assembly can build
 * one, through the internal constructor, and every property is read-only.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.SerialAutoConnect
{
	/// <summary>
	/// Holds information for a single scan result.
	/// </summary>
	public struct ScanResult
	{
		private string _commportName;
		/// <summary>
		/// Comma-separated setting strings. AutoConnect splits the entry at ScanSettingsIndex into
		/// baud, parity, data bits, stop bits and flow-control fields.
		/// </summary>
		private string[] _scanSettings;
		private int _scanSettingsIndex;
		private string _handshake;
		private string _responseText;
		private string _firmware;
		private string _model;
		private string _serialno;
		/// <summary>
		/// Copies of the struct share this Match and the settings array, since both are reference
		/// types.
		/// </summary>
		private Match _matchObj;

		/// <summary>
		/// As a struct, a default ScanResult has null references and ScanSettingsIndex 0, not -1,
		/// so AutoConnect would treat it as a found setting.
		/// </summary>
		internal ScanResult(string commportName, string[] scanSettings, int scanSettingsIndex, string handshake, string responseText, string firmware, string model, string serialno, Match matchObj)
		{
			_commportName = commportName;
			_scanSettings = scanSettings;
			_scanSettingsIndex = scanSettingsIndex;
			_handshake = handshake;
			_responseText = responseText;
			_firmware = firmware;
			_model = model;
			_serialno = serialno;
			_matchObj = matchObj;
		}

		/// <summary>
		/// The name of the comport to scan.
		/// </summary>
		public string CommportName
		{
			get{return _commportName;}
		}

		/// <summary>
		/// Printer setting options matching handshake.
		/// </summary>
		public string[] ScanSettings
		{
			get{return _scanSettings;}
		}

		/// <summary>
		/// Index to last printer setting option to tested.
		/// </summary>
		public int ScanSettingsIndex
		{
			get{return _scanSettingsIndex;}
		}

		public string HandShake
		{
			get{return _handshake;}
		}

		/// <summary>
		/// Printer response for last setting tested.
		/// </summary>
		public string ResponseText
		{
			get{return _responseText;}
		}

		/// <summary>
		/// Firmware version of the printer (i.e.: 1.4.1.16)
		/// </summary>
		public string Firmware
		{
			get {return _firmware;}
		}

		/// <summary>
		/// The printer model (i.e. DS2000-3-DP-R or AT-MP-MDL).
		/// </summary>
		public string Model
		{
			get {return _model;}
		}
		
		/// <summary>
		/// The printer serial number
		/// </summary>
		public string SerialNo
		{
			get {return _serialno;}
		}

		/// <summary>
		/// The regular expression match object for the last scan.
		/// </summary>
		public Match MatchObj
		{
			get {return _matchObj;}
		}

	}
}
