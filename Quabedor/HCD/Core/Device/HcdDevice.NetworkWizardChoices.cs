/*
 * Exposes network settings held in UserConfig.Parameters as plain string and string-array
 * properties, covering IPv4 and IPv6 assignment, band, wireless network type, channel, roaming,
 * power mode, hidden SSID, security, association, keys, credentials and server common name. Every
 * property turns a ParamType into a key with keyValueOf, indexes the parameter collection with
 * that key, casts the entry to EnumeratedParameterBase or StringParameterBase and reads or writes
 * one member of it. Most enumerated settings come as a matched set of properties on the same
 * entry: the choice values, field names, positions and a DisplayName string. Members differ in how
 * they handle a missing entry, so each group below states its fallback.
 */
using System;
using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.Shared.Progress;
using Quabedor;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Exception=System.Exception;
using Quabedor.WirelessWizard;

using Quabedor.HCD.Core.Device.Commands;

using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Quabedor.HCD.Core.Device{
         public abstract partial class HcdDevice : DeviceBase, IDialog, IProgressProvider, INotification, ILanguageWizard,IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {
    
      // IPV4 IPV6
        public string IPSelectionWireless
        {
            // Reads Value of the wireless IPv4 assignment parameter with no null test. The entry
            // must exist and be an EnumeratedParameterBase: a null entry makes the member access
            // throw NullReferenceException, and another type makes the cast throw
            // InvalidCastException.
            get { return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).Value; }
            // Writes straight into the parameter object held by UserConfig, so the next read of
            // this property, or of anything else reading that entry, sees the new Value.
            set { ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).Value = value; }
        }
        
        /// <summary>
        /// Ethernet IPv6 assignment choice, guarded against a missing parameter, unlike the IPv4
        /// wireless property above.
        /// </summary>
        public string IPv6Selection{
             get { 
                 // The key lookup and indexer call run twice, once for the null test and once for
                 // the read, because the result is not kept in a local.
                 if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))] != null) {
                     return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))]).Value;
                 } else {
                     // Returns an empty string when the entry is absent, so a caller cannot tell
                     // an absent parameter from one whose Value is empty.
                     return "";
                 }
             }
            set { 
                // When the entry is absent the assignment is silently dropped; a later read then
                // returns "" rather than the value just set.
                if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))] != null) {
                    ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))]).Value = value; 
                }
            }
        }


        /// <summary>
        /// Wireless IPv6 counterpart of IPv6Selection, keyed on IPAssignmentMethodWirelessIPv6,
        /// with the same "" fallback on read and silent no-op on write.
        /// </summary>
        public string IPv6SelectionWireless{
             get { 
                 if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))] != null) {
                     return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))]).Value;
                 } else {
                     return "";
                 }
             }
            set { 
                if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))] != null) {
                    ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))]).Value = value; 
                }
            }
        }

        /// <summary>
        /// The address is a free-text parameter, so this casts to StringParameterBase; the entry
        /// must be of that type or the cast throws even though the null test passed.
        /// </summary>
        public string IPv6Address{
          get{
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv6))] != null) {
              return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv6))]).Value;
            } else {
              return "";
            }
          }
          set{
            // As with the selection setters, writing while the parameter is absent does nothing
            // and raises no error.
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv6))] != null) {
              ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv6))]).Value = value;
            }
          }
        }
        /// <summary>
        /// Wireless IPv6 address, the same guarded read and write as IPv6Address on the
        /// IPAddressWirelessIPv6 key.
        /// </summary>
        public string IPv6AddressWireless{
          get{
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv6))] != null) {
              return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv6))]).Value;
            } else {
              return "";
            }
          }
          set{
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv6))] != null) {
              ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv6))]).Value = value;
            }
          }
        }

        /// <summary>
        /// The choice list of the Ethernet IPv6 assignment parameter; returns null, not an empty
        /// array, when the entry is absent, so callers that loop over it must test for null first.
        /// </summary>
        public string[] IPv6AssignmentMethods{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))]).EnumeratedValues;
              } else {
                return null;
              }
            }
        }

        /// <summary>
        /// Wireless IPv6 choice list, null when the wireless IPv6 assignment parameter is absent.
        /// </summary>
        public string[] IPv6AssignmentMethodsWireless{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))]).EnumeratedValues;
              } else {
                return null;
              }
            }
        }

       
        /// <summary>
        /// Field names come from the same entry as IPv6AssignmentMethods, so when the parameter
        /// exists the two arrays describe one parameter; both are null together when it does not.
        /// </summary>
        public string[] IPv6AssignmentMethodsFieldNames{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))]).EnumeratedFieldValues;
              } else {
                return null;
              }
            }
        }

        /// <summary>
        /// Wireless field names, null under the same condition as IPv6AssignmentMethodsWireless.
        /// </summary>
        public string[] IPv6AssignmentMethodsFieldNamesWireless{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))]).EnumeratedFieldValues;
              } else {
                return null;
              }
            }
        }

        /// <summary>
        /// Positions array of the Ethernet IPv6 assignment parameter, null when the entry is
        /// absent.
        /// </summary>
        public string[] IPv6AssignmentMethodsPositions{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6))]).Positions;
              } else {
                return null;
              }
            }
        }

        /// <summary>
        /// Positions of the wireless IPv6 assignment parameter, again null when it is absent.
        /// </summary>
        public string[] IPv6AssignmentMethodsPositionsWireless{
            get{
              if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))] != null) {
                return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6))]).Positions;
              } else {
                return null;
              }
            }
        }

        /// <summary>
        /// Reads DefaultValue rather than Value, so writes made through IPSelectionWireless or the
        /// IPv6 setters do not change what this returns. No null test: the Ethernet IPv4 assignment
        /// parameter must exist.
        /// </summary>
        public string IPv4DefaultSelection{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4))]).DefaultValue;}
        }

        /// <summary>
        /// Wireless IPv4 default; same precondition on the IPAssignmentMethodWirelessIPv4 entry,
        /// which IPSelectionWireless also reads without a guard.
        /// </summary>
        public string IPv4DefaultSelectionWireless{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).DefaultValue;}
        }

        /// <summary>
        /// The IPv4 group has no null tests at all, in contrast with the IPv6 group, so both IPv4
        /// assignment parameters must be present whenever any of these properties is read.
        /// </summary>
        public string[] IPv4AssignmentMethods{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4))]).EnumeratedValues;}
        }

        public string[] IPv4AssignmentMethodsWireless{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).EnumeratedValues;}
        }

        /// <summary>
        /// Field names for the Ethernet IPv4 choices, read from the same entry as
        /// IPv4AssignmentMethods.
        /// </summary>
        public string[] IPv4AssignmentMethodsFieldNames{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4))]).EnumeratedFieldValues;}
        }

        public string[] IPv4AssignmentMethodsFieldNamesWireless{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).EnumeratedFieldValues;}
        }

        /// <summary>
        /// Positions for the Ethernet IPv4 choices; the wireless variants below follow the same
        /// unguarded pattern.
        /// </summary>
        public string[] IPv4AssignmentMethodsPositions{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4))]).Positions;}
        }

        public string[] IPv4AssignmentMethodsPositionsWireless{
            get{return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4))]).Positions;}
        }


      // 'Band' related on parameter
        public string[] Band
        {get{
          // Band choices; null when the Band parameter is absent, matching the IPv6 groups rather
          // than the Roaming and PowerMode groups below.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))] != null) {
                return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))]).EnumeratedValues;
          } else {
                return null;
          }
        }
        }
        public string[] BandFieldNames{get{
          // Band field names, null under the same condition as Band.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))] != null) {
             return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))]).EnumeratedFieldValues;
          } else {
             return null;
          }
        }
        }
        public string[] BandPositions
      {
        get
        {
          // Band positions, null when the Band parameter is absent.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))] != null) {
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))]).Positions;
          } else {
            return null;
          }
        }
      }
      public string BandString
      {
        get
        {
          // BandString returns the parameter's DisplayName, as every property here whose name ends
          // in String does, and "" when the entry is absent.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))] != null) {
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Band))]).DisplayName;
          } else {
            return "";
          }
        }
      }
      
      //Wireless 
      
          public string[] NetworkType
      {
        get
        {
          // No null test: the NetworkType parameter must exist, and the same holds for its field
          // names, positions and NetworkTypeString.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkType))]).EnumeratedValues;
        }
      }
      public string[] NetworkTypeFieldNames
      {
        get
        {
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkType))]).EnumeratedFieldValues;
        }
      }
       public string[] NetworkTypePositions
      {
        get
        {
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkType))]).Positions;
        }
      }

      public string SSIDString
      {
        get
        {
          // Casts to StringParameterBase because the SSID is a text parameter, but still reads
          // DisplayName, not Value.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkNameSSID))]).DisplayName;
        }
      }

      public string NetworkTypeString
      {
        get
        {
          // Display name of the NetworkType parameter; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkType))]).DisplayName;
        }
      }

       public string[] Channel
      {
        get
        {
          // Unlike the other groups, Channel wraps the lookup in try/catch so that any exception
          // from the key lookup, the indexer or the cast is swallowed.
          try
          {
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))] != null)
            {
              // The only path that returns real data: the entry exists and the cast succeeds.
              return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))]).EnumeratedValues;
            }
          }
          catch (Exception){}
          {
            // This block is a plain statement after the empty catch, not part of it. Control
            // reaches it both when the entry is null and the if is skipped, and when an exception
            // was caught. Either way the caller gets a zero-length array, never null.
            return new string[0];
          }
        }
      }
      public string[] ChannelPositions
      {
        get
        {
          try
          {
            // Same try/catch shape as Channel, so positions fall back to a zero-length array in
            // the same cases and the two arrays stay the same length (0) on failure.
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))] != null)
            {
              return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))]).Positions;
            }
          }
          catch (Exception){}
          {
            // Reached when the Channel entry is null or any step in the try threw.
            return new string[0];
          }
        }
      }
      
       public string ChannelString
      {
        get
        {
          try
          {
            // Channel display name, with the same exception swallowing as the two Channel arrays.
            if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))] != null)
            {
              return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Channel))]).DisplayName;
            }
          }
          catch (Exception){}
          {
            // Empty string for a missing Channel parameter or for any exception inside the try.
            return "";
          }
        }
      }

      public string[] Roaming
      {
        get
        {
          // Roaming falls back to a one-element array holding "", not null and not an empty array:
          // Length is 1, so a loop over it runs once with an empty string.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))] != null) {
            return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))]).EnumeratedValues;
          } else {
            // Returning {""} here and in RoamingPositions keeps both arrays the same length (1)
            // when the parameter is missing, so an index taken from one still fits the other.
            return new string[]{""};
          }
        }
      }
       public string[] RoamingPositions
      {
        get
        {
           if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))] != null) {
            // Positions of the Roaming parameter, with the same one-element {""} fallback as
            // Roaming.
            return ((EnumeratedParameterBase) UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))]).Positions;
          } else {
            return new string[]{""};
          }
        }
      }
       public string RoamingString
      {
        get
        {
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))] != null) {
            // Roaming display name, or "" when the parameter is absent.
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Roaming))]).DisplayName;
          } else {
            return "";
          }
        }
      }
      
      //PowerMode
       public string[] PowerMode
      {
        get
        {
          // PowerMode uses the same one-element {""} fallback as Roaming, so a missing parameter
          // still yields an array of Length 1.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))] != null) {
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))]).EnumeratedValues;
          } else {
            return new string[] {""};
          }
        }
      }
      public string[] PowerModePositions
      {
        get
        {
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))] != null) {
            // Positions of the PowerMode parameter, with the matching {""} fallback so it pairs
            // with PowerMode by index.
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))]).Positions;
          } else {
            return new string[] {""};
          }
        }
      }
      
      public string PowerModeString
      {
        get
        {
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))] != null) {
            // PowerMode display name, or "" when the parameter is absent.
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PowerMode))]).DisplayName;
          } else {
            return  "";
          }
        }
      }
      
      //Hidden SSID
       public string[] HiddenSSID
      {
        get
        {
          // HiddenSSID returns null when absent, unlike Roaming and PowerMode just above, so
          // callers need a null test here but not there.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))] != null) {
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))]).EnumeratedValues;
          } else {
            return null;
          }
        }
      }
      public string[] HiddenSSIDPositions
      {
        get
        {
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))] != null) {
            // Positions of the HiddenSSID parameter, null under the same condition as HiddenSSID.
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))]).Positions;
          } else {
            return null;
          }
        }
      }
      public string HiddenSSIDString
      {
        get
        {
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))] != null) {
            // HiddenSSID display name, or "" when the parameter is absent.
            return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID))]).DisplayName;
          } else {
            return "";
          }
        }
      }
      
      //Authentication
      public string[] SecurityType
      {
        get
        {
          // The SecurityType group has no null tests; all four properties require the SecurityType
          // entry to exist and be an EnumeratedParameterBase.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.SecurityType))]).EnumeratedValues;
        }
      }
      
       public string[] SecurityTypeFieldNames
      {
        get
        {
          // Field names of the SecurityType parameter, read from the same entry as SecurityType.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.SecurityType))]).EnumeratedFieldValues;
        }
      }
      
       public string[] SecurityTypePositions
      {
        get
        {
          // Positions of the SecurityType parameter; same precondition as SecurityType.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.SecurityType))]).Positions;
        }
      }
       public string SecurityTypeString
      {
        get
        {
          // SecurityType display name; same precondition as SecurityType.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.SecurityType))]).DisplayName;
        }
      }


      //Association
      public string[] Association
      {
        get
        {
          // The Association group likewise reads with no null test, so the Association parameter
          // must be present.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Association))]).EnumeratedValues;
        }
      }
      
       public string[] AssociationFieldNames
      {
        get
        {
          // Field names of the Association parameter; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Association))]).EnumeratedFieldValues;
        }
      }
      
       public string[] AssociationPositions
      {
        get
        {
          // Positions of the Association parameter; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Association))]).Positions;
        }
      }
       public string AssociationString
      {
        get
        {
          // Association display name; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.Association))]).DisplayName;
        }
      }
      
      //PresharedKey
      public string PresharedKeyString
      {
        get
        {
          // Text parameter, so the cast is to StringParameterBase; it returns the display name,
          // not the key value, and requires the PreSharedKey entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.PreSharedKey))]).DisplayName;
        }
      }

      //NetworkKey
      public string NetworkKey1String
      {
        get
        {
          // Each of the four network key properties reads a different ParamType (NetworkKey1 to
          // NetworkKey4) with no guard, so each of those entries must be present.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKey1))]).DisplayName;
        }
      }
      
      //NetworkKey
      public string NetworkKey2String
      {
        get
        {
          // Display name of the NetworkKey2 text parameter; requires that entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKey2))]).DisplayName;
        }
      }
      
      //NetworkKey
      public string NetworkKey3String
      {
        get
        {
          // Display name of the NetworkKey3 text parameter; requires that entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKey3))]).DisplayName;
        }
      }
      
      //NetworkKey
      public string NetworkKey4String
      {
        get
        {
          // Display name of the NetworkKey4 text parameter; requires that entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKey4))]).DisplayName;
        }
      }
      
      public string IPv4SubnetMaskString
      {
        get
        {
          // Reads the SubnetMaskEthernet parameter, the Ethernet one, and returns its DisplayName;
          // requires the entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.SubnetMaskEthernet))]).DisplayName;
        }
      }


      //NetworkKeyIndex
       public string[] NetworkkeyIndex
      {
        get
        {
          // The key index group exposes values, positions and a display name but no field-names
          // array, unlike the SecurityType and Association groups.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKeyIndex))]).EnumeratedValues;
        }
      }

       public string[] NetworkkeyIndexPositions
      {
        get
        {
          // Positions of the NetworkKeyIndex parameter; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKeyIndex))]).Positions;
        }
      }
       public string NetworkkeyIndexString
      {
        get
        {
          // NetworkKeyIndex display name; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.NetworkKeyIndex))]).DisplayName;
        }
      }

      //Username
      public string UsernameString
      {
        get
        {
          // Wireless user name text parameter; returns its DisplayName and requires the entry to
          // exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.UserNameWireless))]).DisplayName;
        }
      }
      
    //Password
      public string PasswordString
      {
        get
        {
          // Wireless password text parameter; returns only the DisplayName, never Value, and
          // requires the entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.UserPasswordWireless))]).DisplayName;
        }
      }
      
       //Anonymousname
      public string AnonymousNameString
      {
        get
        {
          // AnonymousName text parameter; returns its DisplayName and requires the entry to exist.
          return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.AnonymousName))]).DisplayName;
        }
      }

       //Inner Authentication
       public string[] InnerAuthentication
      {
        get
        {
          // InnerAuthentication has no null test and no field-names property; values, positions
          // and display name all require the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.InnerAuthentication))]).EnumeratedValues;
        }
      }

       public string[] InnerAuthenticationPositions
      {
        get
        {
          // Positions of the InnerAuthentication parameter; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.InnerAuthentication))]).Positions;
        }
      }
       public string InnerAuthenticationString
      {
        get
        {
          // InnerAuthentication display name; requires the entry to exist.
          return ((EnumeratedParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.InnerAuthentication))]).DisplayName;
        }
      }


      //  Server Common Name
       public string ServerCommonName1String
      {
        get
        {
          // Unlike the other credential properties, this one checks for a missing
          // ServerCommonName1 entry before reading it.
          if (UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.ServerCommonName1))] != null) {
            return ((StringParameterBase)UserConfig.Parameters[(UserConfig.Parameters.keyValueOf(ParamType.ServerCommonName1))]).DisplayName;
          } else {
            // Empty string when the ServerCommonName1 parameter is absent, matching the other
            // guarded string properties.
            return "";
          }
        }
      }

    }// end of class




}// end of name space
