/*
 * Tracks one device's secure-channel setting by polling it, and reports a change together with a
 * port value. A 5000 ms timer sends a secure-channel request through a private engine. The reply
 * handler compares the answer with the last known state. On a change, it stores the new state
 * under the device id and requests the port, whose reply raises DeviceManagementChangedEvent.
 * Polling starts in the constructor and runs until Dispose.
 */
using System;
using System.Collections;
using System.Threading;
using System.Timers;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Summary description for SnmpDeviceManagementManager.
	/// </summary>
	public class SnmpDeviceManagementManager
	{
    public const string SECURE_CHANEL_ENABLED = "1";
    public const string SECURE_CHANEL_DISABLE  = "2";
    public const string SECURE_CHANEL_UNSUPPORTED = "Unsupported";

    public const int SECURE_PORT_DISABLE      = 0;
    public const int SECURE_PORT_UNSUPPORTED  = -1;

    public delegate void DeviceManagementChanged(object sender, DeviceManagementChangeEventArgs e);

    public event DeviceManagementChanged DeviceManagementChangedEvent;

		// Private variable
		private string _ipAddress;
    private string _deviceId;

		private SnmpEngine _snmpEngine;

    private object lockObject = new object ();

    //deviceId / secured channel state
    private Hashtable _secureChannelList = new Hashtable();
    /// <summary>
    /// Last known state for the current device: empty before the first reply,
    /// SECURE_CHANEL_UNSUPPORTED after an empty reply, otherwise the reply text.
    /// </summary>
    private string _secureChannel = string.Empty;

    private System.Timers.Timer _pollingTimer = new System.Timers.Timer(5000);

    public SnmpDeviceManagementManager(string ipAddress, string deviceId)
    {
      _ipAddress = ipAddress;
      _deviceId = deviceId;

      // Wrapped because the table is written from callers' threads through StoreSecureChannel and
      // from reply callbacks.
      _secureChannelList = Hashtable.Synchronized(_secureChannelList);
      _snmpEngine = new SnmpEngine(0); 
			_snmpEngine.OnReplyReceived += new ReplyReceivedHandler(OnSnmpEngineMgr_OnReplyReceived);

      StartPolling();
    }//end ctor()

    public string IpAddress
    {
      get { return _ipAddress; }
      set { _ipAddress = value; }
    }

    public string DeviceId
    {
      get { return _deviceId; }
      set 
      {
        _deviceId = value; 
        // Switching device reloads that device's stored state, or empty if there is none, so
        // change detection resumes from what was last seen for it.
        _secureChannel = GetStoredSecureChannel();
      }
    }

    public void StoreSecureChannel (string deviceId, string value)
    {
      if (deviceId == null)
        return;

      _secureChannelList[deviceId] = value;
    }

    private string GetStoredSecureChannel()
    {
      if (_deviceId == null)
        return string.Empty;

      if (_secureChannelList.ContainsKey(_deviceId))
        return _secureChannelList[_deviceId].ToString();

      return string.Empty;
    }

    private void StartPolling()
    {
      _pollingTimer.Elapsed += new ElapsedEventHandler(PollingTimer_Elapsed);
      _pollingTimer.Start();
    }//end StartPolling()

    private void PollingTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      // Elapsed can still be raised after the timer is disabled; such ticks are dropped here.
      if (!_pollingTimer.Enabled)
        return;

      _snmpEngine.ProcessQuery(new SecuredChannelCloneRequest(_ipAddress, RequestType.Unicast, "public"));
    } // end PollingTimer_Elapsed()

    /// <summary>
    /// Stops polling and releases the engine in both modes; only clearing the stored-state table
    /// depends on disposing.
    /// </summary>
    public void Dispose(bool disposing)
    {
      if (_snmpEngine != null)
        _snmpEngine.Dispose();
     
      if (_pollingTimer != null)
      {
        _pollingTimer.Enabled = false;
        _pollingTimer.Dispose();
      }

      if (disposing)
      {
        _secureChannelList.Clear();
      }        
    }//end Dispose()
        
    /// <summary>
    /// Handles replies to both requests, one at a time under lockObject. Example: with empty state,
    /// a reply of "1" is adopted silently. A later "2" differs, so the state becomes "2", is stored
    /// for the device and a port request is sent. The port reply then raises the event with channel
    /// "2".
    /// </summary>
    private void OnSnmpEngineMgr_OnReplyReceived(object sender, ReplyReceivedEventArgs e)
    {
      lock (lockObject)
      {
        if (SecuredChannelCloneRequest.OBJECT_ID.Equals(e.Request.ObjectId))
        {
          string secureChannel = e.Request.Value.ToString();
          // An empty reply becomes Unsupported; the port is still queried the first time this
          // state appears.
          if (secureChannel == null || secureChannel.Length == 0 )
          {
            secureChannel = SECURE_CHANEL_UNSUPPORTED;
            
            if (!_secureChannel.Equals(secureChannel))
            {
              _secureChannel = secureChannel;
              // go to the HCD to read the secure port
              _snmpEngine.ProcessQuery(new HCDPortNumberCloneRequest(_ipAddress, RequestType.Unicast, "public"));
              StoreSecureChannel(_deviceId, _secureChannel);
            }
            return;
          }

          // A move from empty or Unsupported to a real value is adopted without storing it or
          // querying the port.
          if (_secureChannel.Equals(string.Empty) || _secureChannel.Equals(SECURE_CHANEL_UNSUPPORTED))
          {
            _secureChannel = secureChannel;
            return;
          }
          else if (!_secureChannel.Equals(secureChannel))
          {
            _secureChannel = secureChannel;
            // go to the HCD to read the secure port
            _snmpEngine.ProcessQuery(new HCDPortNumberCloneRequest(_ipAddress, RequestType.Unicast, "public"));
            StoreSecureChannel(_deviceId, _secureChannel);
          }
        }
        else if (HCDPortNumberCloneRequest.OBJECT_ID.Equals(e.Request.ObjectId))
        {
          // The event carries _secureChannel as it stands when the port reply arrives.
          string port = e.Request.Value.ToString();
          if (DeviceManagementChangedEvent != null)
            DeviceManagementChangedEvent(this, new DeviceManagementChangeEventArgs(e.Request.IpAddress, _secureChannel, port));          
        }       
           
      }
    }// end OnSnmpEngineMgr_OnReplyReceived

	}//end SnmpDeviceManagementManager class
}
