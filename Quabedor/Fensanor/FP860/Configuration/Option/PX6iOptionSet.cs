/*
 * Describes the PX6i slot layout: the constructor adds OptionHolders in a fixed order, mounts a
 * PrintheadPX6i200 in the first holder and then calls base.Init(). GetSupportedOptions narrows the
 * options found in the assembly to PX6i printheads plus every non-printhead option.
 * GetInstallableOptions matches that list against the free holders and against what is already
 * installed. ManageParameters then swaps parameter sets and sets Active flags from Is300dpi and
 * the IsUart, IsLan, IsWlan and IsRfid properties. Holder order is an invariant, because the
 * default printhead is installed at index 0, so the printhead holder must stay first.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;


namespace Quabedor.Fensanor.FP860.Configuration.Option
{
  /// <summary>
  /// Represents the current installation layout of PX6i devices
  /// </summary>
  public class PX6iOptionSet: OptionSetBase
  {
    #region constructor/destructor
    /// <summary>
    /// Create a new object.
    /// </summary>
    public PX6iOptionSet(): base()
    {
      // Printhead 1st row
      OptionHolders.Add( new PrintheadHolder() );

      // RAM SIMM 1st row
      OptionHolders.Add( new RamSimmHolder() );

      // Flash SIMM 1st row
      OptionHolders.Add( new FlashSimmHolder() );
      // Flash SIMM 2nd row
      OptionHolders.Add( new FlashSimmHolder() );

      // RTC 1st row
      OptionHolders.Add( new RtcHolder() );

      // NIC Board 1st Row
      OptionHolders.Add( new NicBoardHolder() );

      // Interface Board Slot 1st Row
      OptionHolders.Add( new InterfaceBoardHolder() );

      // Interface Board Slot 2nd Row
      _maxDualCards = 2;
      // This is the second InterfaceBoardHolder; together with _maxDualCards of 2 set just above,
      // it lets GetInstallableOptions keep offering DualSerialInterface until two are installed.
      OptionHolders.Add( new InterfaceBoardHolder() );

      // Mount default printhead
      OptionHolders[ 0 ].Install( new PrintheadPX6i200() );

      // Init all components in array
      base.Init();
    }
    #endregion

    /// <summary>
    /// Get all list of all supported options for this object
    /// </summary>
    /// <returns>Array of supported option object</returns>
    public override IOption[] GetSupportedOptions()
    {
      OptionsList list = new OptionsList();
      // all holds every option GetOptionsInNamespace returns; each one is tested once and kept in
      // that order.
      OptionsList all = GetOptionsInNamespace(typeof(PX6iOptionSet).Namespace);

      foreach( IOption opt in all )
      {
        if( opt is IPrinthead )
        {
          // A printhead is kept only when its type name contains PX6i, compared case-sensitively,
          // so other models' heads in the assembly are dropped, while the else branch keeps every
          // non-printhead option unfiltered.
          if( opt.GetType().Name.IndexOf( "PX6i" ) > -1 )
          {
            list.Add( opt );
          }
        }
        else
        {
          list.Add( opt );
        }
      }

      return (IOption[]) list.ToArray();
    }

    /// <summary>
    /// Calculate all posible options as a list for installation
    /// inside the current layout
    /// </summary>
    /// <returns>Array of "free installable" options</returns>
    public override IOption[] GetInstallableOptions()
    {
      IOption[] options = GetSupportedOptions();
      OptionsList installed = GetInstalledOptionsList();
      Hashtable compatible = new Hashtable();

      foreach( HolderBase holder in OptionHolders )
      {
        // Only free holders are asked what they accept, so a layout with every holder filled
        // yields an empty array.
        if( holder.IsFree )
        {
          // SelectCompatibleOptions decides which supported options fit this holder; the checks
          // below only limit how many of each type may be offered.
          foreach( IOption opt in holder.SelectCompatibleOptions( options ) )
          {
            OptionBase o = (OptionBase) opt;

            // compatible is keyed by type name, so an option type accepted by several free holders
            // appears once, as the first instance found.
            if( false == compatible.ContainsKey( o.GetType().Name ) )
            {
              // Memory options are offered whenever a free holder accepts them, however many of
              // that type are already installed.
              if( o is IMemory )
              {
                compatible.Add( o.GetType().Name, o );
              }
              else if( o is DualSerialInterface )
              {
                // Example: if Contains reports 1 for the type name, 1 is below _maxDualCards of 2
                // and the card is still offered; at 2 it is not.
                if( installed.Contains( o.GetType().Name ) < _maxDualCards )
                {
                  compatible.Add( o.GetType().Name, o );
                }
              }
              else if( !( o is RfidModule ) &&
                       installed.Contains( o.GetType().Name ) < 1 )
              {
                // Any other option is offered only when Contains reports none of its type
                // installed, and RfidModule options are never offered from here.
                compatible.Add( o.GetType().Name, o );
              }
            }
          }
        }
      }

      // Hashtable values come out in no defined order, so the array does not follow holder or
      // assembly order.
      IOption[] l = new IOption[ compatible.Values.Count ];
      compatible.Values.CopyTo( l, 0 );

      return l;
    }

    /// <summary>
    /// Manage all necessary changes in order to allow the right
    /// parameters to be editable or not
    /// </summary>
    /// <param name="parameters">A collection of parameters</param>
    public override void ManageParameters( ParameterCol parameters )
    {
      try
      {
        // The model number is the digit run after FP in DeviceInfo's type namespace, e.g. a
        // namespace containing FP860 gives 860; with no match it stays 0.
        int printerModel = 0;
        Match m = Regex.Match( DeviceInfo.GetType().Namespace,
                               "FP(\\d+)" );

        if( m.Success )
        {
          // The group matched only digits, so int.Parse fails only when the run is too long for an
          // int, and that overflow ends in the catch below.
          printerModel = int.Parse( m.Groups[ 1 ].Value );
        }

        #region label attributes
        // Is300dpi selects which of two parameter sets for length, width, Xstart and print speed
        // goes into the collection; every other case gets the 200 dpi set.
        if( Is300dpi )
        {
          parameters.SetLengtParameter( new Length_PX6i300dpiParameter() );
          parameters.SetWidthParameter( new Width_PX6i300dpiParameter() );
          parameters.SetXstartParameter( new Xstart_PX6i300dpiParameter() );
          parameters.SetPrintSpeedParameter( new Printspeed_PX6i300dpiParameter() );
        }
        else
        {
          parameters.SetLengtParameter( new Length_PX6i200dpiParameter() );
          parameters.SetWidthParameter( new Width_PX6i200dpiParameter() );
          parameters.SetXstartParameter( new Xstart_PX6i200dpiParameter() );
          parameters.SetPrintSpeedParameter( new Printspeed_PX6i200dpiParameter() );
        }
        #endregion

        #region communication ports
        // Each port block switches all eleven of its settings together from that port's own IsUart
        // flag, so a port's settings are editable only while the port is active.
        bool active = false;
        active = IsUart1Active;
        parameters.Baudrate1.Active = active;
        parameters.Parity1.Active = active;
        parameters.Databits1.Active = active;
        parameters.Stopbits1.Active = active;
        parameters.RtsCtsHandshake1.Active = active;
        parameters.EnqAckHandshake1.Active = active;
        parameters.XonXoffHandshakeFromHost1.Active = active;
        parameters.XonXoffHandshakeToHost1.Active = active;
        parameters.ReceiveBufferSize1.Active = active;
        parameters.TransmitBufferSize1.Active = active;
        parameters.Newline1.Active = active;

        active = IsUart2Active;
        parameters.Baudrate2.Active = active;
        parameters.Parity2.Active = active;
        parameters.Databits2.Active = active;
        parameters.Stopbits2.Active = active;
        parameters.RtsCtsHandshake2.Active = active;
        parameters.EnqAckHandshake2.Active = active;
        parameters.XonXoffHandshakeFromHost2.Active = active;
        parameters.XonXoffHandshakeToHost2.Active = active;
        parameters.ReceiveBufferSize2.Active = active;
        parameters.TransmitBufferSize2.Active = active;
        parameters.Newline2.Active = active;

        active = IsUart3Active;
        parameters.Baudrate3.Active = active;
        parameters.Parity3.Active = active;
        parameters.Databits3.Active = active;
        parameters.Stopbits3.Active = active;
        parameters.RtsCtsHandshake3.Active = active;
        parameters.EnqAckHandshake3.Active = active;
        parameters.XonXoffHandshakeFromHost3.Active = active;
        parameters.XonXoffHandshakeToHost3.Active = active;
        parameters.ReceiveBufferSize3.Active = active;
        parameters.TransmitBufferSize3.Active = active;
        parameters.Newline3.Active = active;

        active = IsUart4Active;
        parameters.Baudrate4.Active = active;
        parameters.Parity4.Active = active;
        parameters.Databits4.Active = active;
        parameters.Stopbits4.Active = active;
        parameters.RtsCtsHandshake4.Active = active;
        parameters.EnqAckHandshake4.Active = active;
        parameters.XonXoffHandshakeFromHost4.Active = active;
        parameters.XonXoffHandshakeToHost4.Active = active;
        parameters.ReceiveBufferSize4.Active = active;
        parameters.TransmitBufferSize4.Active = active;
        parameters.Newline4.Active = active;

        active = IsUart5Active;
        parameters.Baudrate5.Active = active;
        parameters.Parity5.Active = active;
        parameters.Databits5.Active = active;
        parameters.Stopbits5.Active = active;
        parameters.RtsCtsHandshake5.Active = active;
        parameters.EnqAckHandshake5.Active = active;
        parameters.XonXoffHandshakeFromHost5.Active = active;
        parameters.XonXoffHandshakeToHost5.Active = active;
        parameters.ReceiveBufferSize5.Active = active;
        parameters.TransmitBufferSize5.Active = active;
        parameters.Newline5.Active = active;

        // LowDiameter is active whatever ports are present.
        parameters.LowDiameter.Active = true;
        #endregion

        #region communication net
        // LAN and WLAN share every general network setting: either one being active enables the
        // whole block.
        active = ( IsLanActive || IsWlanActive );

        if( printerModel >= 870 )
        {
          parameters.HpJetAdmin.Active = active;
          parameters.SetupKey.Active = active;
        }
        else
        {
          parameters.HpJetAdmin.Active = false;
          parameters.SetupKey.Active = false;        
        }

        parameters.NewlineNet.Active = active;
        parameters.IpSelection.Active = active;
        parameters.IpAddress.Active = active;
        parameters.Netmask.Active = active;
        parameters.DefaultRouter.Active = active;
        parameters.NameServer.Active = active;
        parameters.SystemLocation.Active = active;
        parameters.TcpPort.Active = active;
        parameters.AlertMailToAddress.Active = active;
        parameters.IonClientEnable.Active = active;
        parameters.AvalancheAgentAddress.Active = active;
        parameters.AlertNotificationMethod.Active = active;
        parameters.SystemContact.Active = active;
        parameters.SmtpAddress.Active = active;
        parameters.SmtpFromDhcp.Active = active;
        parameters.SmtpPort.Active = active;
        parameters.PrinterName.Active = active;
        parameters.PrimaryWins.Active = active;
        parameters.SecondaryWins.Active = active;
        parameters.Family.Active = active;
        parameters.SnmpSystemName.Active = active;
        parameters.SnmpAutFailureTrap.Active = active;
        parameters.SnmpReadCommunity.Active = active;
        parameters.SnmpWriteCommunity.Active = active;
        parameters.AlertMailFromAddress.Active = active;
        parameters.AvalancheAgentMode.Active = active;
        parameters.AvalancheAgentPort.Active = active;
        parameters.AvalancheAgentPassword.Active = active;
        parameters.AvalancheAgentUser.Active = active;
        parameters.NetStatus.Active = active;
        parameters.DdnsAlias.Active = active;
        parameters.DdnsTsigkey.Active = active;
        parameters.DdnsTsigkeyname.Active = active;
        parameters.TimeServer.Active = active;
        parameters.DdnsZone.Active = active;
        parameters.DdnsRegistered.Active = active;
        parameters.DdnsMode.Active = active;
        // The four trap entries, each with enable, address, port, community and name, all follow
        // the same shared network flag.
        parameters.TrapEnable1.Active = active;
        parameters.TrapAddress1.Active = active;
        parameters.TrapPort1.Active = active;
        parameters.TrapCommunity1.Active = active;
        parameters.TrapName1.Active = active;
        parameters.TrapEnable2.Active = active;
        parameters.TrapAddress2.Active = active;
        parameters.TrapPort2.Active = active;
        parameters.TrapCommunity2.Active = active;
        parameters.TrapName2.Active = active;
        parameters.TrapEnable3.Active = active;
        parameters.TrapAddress3.Active = active;
        parameters.TrapPort3.Active = active;
        parameters.TrapCommunity3.Active = active;
        parameters.TrapName3.Active = active;
        parameters.TrapEnable4.Active = active;
        parameters.TrapAddress4.Active = active;
        parameters.TrapPort4.Active = active;
        parameters.TrapCommunity4.Active = active;
        parameters.TrapName4.Active = active;
        #endregion

        #region wireless lan
        // Wireless settings follow IsWlanActive alone, not LAN, and Speed stays inactive in every
        // case.
        active = IsWlanActive;
        parameters.Ssid.Active = active;
        parameters.Wep1.Active = active;
        parameters.Wep2.Active = active;
        parameters.Wep3.Active = active;
        parameters.Wep4.Active = active;
        parameters.WepActiveKey.Active = active;
        parameters.Channel.Active = active;
        parameters.ApMacAddress.Active = active;
        parameters.SignalStrength.Active = active;
        parameters.Speed.Active = false;
        parameters.Region.Active = active;
        parameters.RegionUnlockCode.Active = active;
        parameters.WpaPresharedKey.Active = active;
        parameters.WpaEnable.Active = active;
        parameters.Region.Active = active;
        parameters.WlanActive.Active = active;
        parameters.EapType.Active = active;
        parameters.EapUser.Active = active;
        parameters.EapPassword.Active = active;
        parameters.InnerAuthentication.Active = active;
        parameters.OuterName.Active = active;
        parameters.CertificateAction.Active = active;
        parameters.CertificatePath.Active = active;
        parameters.CertificatePassword.Active = active;
        parameters.CertificateName.Active = active;
        parameters.CertValidation.Active = active;
        parameters.ServerCommonName1.Active = active;
        parameters.ServerCommonName2.Active = active;
        parameters.AuthenticationState.Active = active;
        parameters.A8021xActive.Active = active;        
        #endregion

        #region RFID only
        // RFID settings are editable only while IsRfidActive is true.
        active = IsRfidActive;
        parameters.RfidEnable.Active = active;
        parameters.RfidRetries.Active = active;
        parameters.RfidTagAdjust.Active = active;
        parameters.RfidVoidText.Active = active;
        #endregion
      }
      catch( Exception ex )
      {
        // Any failure while switching parameters is rethrown as an ApplicationException whose
        // message is Error, a newline, then the full text of the original exception.
        throw new ApplicationException( string.Format( "Error\n{0}", ex.ToString() ) );
      }

      return;
    }
  }
}
