/*
 * Presents the device's network, wireless and certificate settings as string and bool properties
 * that read and write entries in UserConfig.Parameters. Each accessor looks its entry up afresh by
 * ParamType through keyValueOf and casts it to StringParameterBase for free text or
 * EnumeratedParameterBase for choice lists, so apart from the _wwAsyncResultEvent delegate the
 * file holds no state of its own. A few accessors test the lookup for null and then fall back to
 * "" or skip the write; the rest dereference it directly and so expect the parameter to exist in
 * the current configuration. AcquirePAC translates between a stored position string and the
 * "On"/"Off" labels, and the WWAsyncResultEvent pair relays scan results to subscribers
 * asynchronously.
 */
using System;

namespace Quabedor.HCD.Core.Device
{
	using Quabedor.HCD.Core.Configuration.Parameter;
	using Quabedor.Shared;
	using Quabedor.Shared.Async;
	using Quabedor.Shared.Progress;



	public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification,
		ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
	{
		#region IFactoryDefaultWizard members
		/// <summary>
		/// Exposes an enumerated parameter as a bool by comparing its label with "On"; the stored
		/// Value is a position string, not the label itself.
		/// </summary>
		public bool AcquirePAC
		{
			get
			{
				// The same keyValueOf lookup and cast are repeated on every line instead of being
				// held in a local, so each line goes through the indexer again.
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)] != null)
				{
					string auto = ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Value;
					// Positions and EnumeratedFieldValues are used as parallel arrays, where one
					// index links a stored position to its label; a Value absent from Positions
					// gives index -1, which the array access rejects with
					// IndexOutOfRangeException.
					int i = Array.IndexOf(((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Positions, auto);
					// Example: with Positions {"0","1"} and EnumeratedFieldValues {"Off","On"}, a
					// stored Value of "1" gives i = 1, the label "On", and so true; a Value of "0"
					// gives "Off" and false.
					if (((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).EnumeratedFieldValues[i] == "On")
					{
						return true;
					}
					else
					{
						return false;
					}
				}

				// When the configuration has no AcquirePAC entry, the getter reports true rather
				// than false.
				return true;
			}
			set
			{
				// Without the entry the setter does nothing, so a later read returns the default
				// true whatever was assigned.
				if(UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)] != null)
				{
					// The setter runs the getter's mapping backwards, from label to position; both
					// the "On" and "Off" positions are resolved before branching, so both labels
					// must be present even though only one of them is written.
					int i = Array.IndexOf(((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).EnumeratedFieldValues, "On");
					string on = ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Positions[i];
					int j = Array.IndexOf(((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).EnumeratedFieldValues, "Off");
					string off = ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Positions[j];
						
					// Only the chosen position string is stored, which keeps Value inside
					// Positions and readable by the getter's IndexOf.
					if (value == true)
					{
						((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Value = on;
					}
					else
					{
						((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AcquirePAC)]).Value = off;
					}
				}
				
			}
		}

		/// <summary>
		/// The raw string goes straight into the enumerated parameter without being checked against
		/// its positions or labels.
		/// </summary>
		public string WirelessInnerAuthentication
		{
			set 
			{
				( (EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.InnerAuthentication)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.InnerAuthentication)]).Value;
			}
		}

		public string WirelessPassword
		{
			set 
			{
                ( (StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.UserPasswordWireless)] ).Value = value;

			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.UserPasswordWireless)]).Value;
			}
		}

		/// <summary>
		/// Not backed by any parameter: writes are discarded and reads always yield "", so a value
		/// set here never reaches the configuration.
		/// </summary>
		public string IPNameServer
		{
			set
			{
				;
			}
			get
			{
				return "";
			}
		}
		/// <summary>
		/// Unlike ClientCertificate, ClientKey and PAC below, this accessor has no null guard and
		/// expects the CACertificate entry to exist.
		/// </summary>
		public string CACertificate 
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificate)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificate)]).Value;
			}
		}
		/// <summary>
		/// Both accessors are guarded: with no ClientCertificate entry a write is dropped and a
		/// read returns "", so callers cannot tell an empty value from a missing parameter.
		/// </summary>
		public string ClientCertificate
		{
			set
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificate)] != null)
				{
					((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificate)]).Value = value;
				}
			}
			get
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificate)] != null)
				{
					return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificate)]).Value;
				}
				else
				{
					return "";
				}
			}
		}
		/// <summary>
		/// Uses the same guarded pattern as ClientCertificate, applied to the ClientKey entry.
		/// </summary>
		public string ClientKey 
		{
			set
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKey)] != null)
				{
					((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKey)]).Value = value;
				}
			}
			get
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKey)] != null)
				{
					return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKey)]).Value;
				}
				else
				{
					return "";
				}
			}
		}
		/// <summary>
		/// Uses the same guarded pattern, applied to the PAC entry; AcquirePAC above is a separate
		/// parameter.
		/// </summary>
		public string PAC 
		{
			set
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PAC)] != null)
				{
					((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PAC)]).Value = value;
				}
			}
			get
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PAC)] != null)
				{
					return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PAC)]).Value;
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// Unguarded, like most of the remaining properties.
		/// </summary>
		public string AnonymousName
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AnonymousName)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.AnonymousName)]).Value;
			}
		}
		#endregion
		/// <summary>
		/// The accessors forward subscriptions straight to the _wwAsyncResultEvent delegate.
		/// </summary>
		public event AsyncResultEventHandler WWAsyncResultEvent
		{
			add
			{
				// Combining onto a null delegate yields the new handler itself, so the first
				// subscription needs no setup.
				_wwAsyncResultEvent += value;
			}
			remove
			{
				// Removing a handler that was never added leaves the delegate unchanged.
				_wwAsyncResultEvent -= value;
			}
		}

		/// <summary>
		/// Forwards a scan result to subscribers asynchronously through BeginInvoke, so the raising
		/// thread does not wait for handlers. ScanResultReceived runs when each handler's invocation
		/// completes. The null check skips the call when nobody is subscribed.
		/// </summary>
		private void onWWAsyncResultEvent(object sender, AsyncResultEventArgs e)
		{
			if (_wwAsyncResultEvent != null)
			{
				// Each target is invoked separately because BeginInvoke on a delegate with more
				// than one target throws ArgumentException; GetInvocationList also takes a
				// snapshot, so subscriptions changing during the loop do not affect this dispatch.
				foreach (AsyncResultEventHandler handler in _wwAsyncResultEvent.GetInvocationList())
				{
					// The state argument is null, so ScanResultReceived receives only the
					// IAsyncResult for the handler call that finished.
					handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
				}
			}
		}
		/// <summary>
		/// NetworkKey1 to NetworkKey4 each map to a separate string parameter; none of them reads
		/// WirelessNetworkkeyIndex.
		/// </summary>
		public string NetworkKey1
		{
			set 
			{
				( (StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey1)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey1)]).Value;
			}
		}
		public string NetworkKey2
		{
			set 
			{
				( (StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey2)]).Value = value;
			}
			get
			{
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey2)]).Value;
			}
		}
		public string NetworkKey3
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey3)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey3)]).Value;
			}
		}
		public string NetworkKey4
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey4)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKey4)]).Value;
			}
		}
		/// <summary>
		/// Stores whatever string is passed into the SecurityType enumeration; no mapping of the
		/// kind AcquirePAC uses is applied.
		/// </summary>
		public string WirelessSecurityType
		{
			set 
			{
				( (EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SecurityType)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SecurityType)]).Value;
			}
		}
		/// <summary>
		/// Maps to the Ethernet IPv4 address, while IPAddressWireless below maps to the wireless
		/// IPv4 address.
		/// </summary>
		public string IPAddress
		{
			set
			{
                ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv4)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv4)]).Value;
			}
		}
		public string IPAddressWireless
		{
			set
			{
                ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv4)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv4)]).Value;
			}
		}
		/// <summary>
		/// The three certificate and key passwords and PACPassword are separate unguarded string
		/// parameters, each paired with the matching certificate, key or PAC property.
		/// </summary>
		public string CACertificatePassword
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificatePassword)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificatePassword)]).Value;
			}
		}
		public string ClientCertificatePassword
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificatePassword)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificatePassword)]).Value;
			}
		}
		public string ClientKeyPassword
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyPassword)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyPassword)]).Value;
			}
		}
		public string PACPassword
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACPassword)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACPassword)]).Value;
			}
		}
		public string WirelessUsername
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.UserNameWireless)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.UserNameWireless)]).Value;
			}
		}
		/// <summary>
		/// The Ethernet default router; IPDefaultRouterWireless below is its wireless counterpart.
		/// </summary>
		public string IPDefaultRouter
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.DefaultRouterEthernet)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.DefaultRouterEthernet)]).Value;
			}
		}
		public string IPDefaultRouterWireless
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.DefaultRouterWireless)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.DefaultRouterWireless)]).Value;
			}
		}

		/// <summary>
		/// The path properties store strings only; nothing here opens or checks the files they
		/// name.
		/// </summary>
		public string CACertificatePath
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificatePath)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificatePath)]).Value;
			}
		}
		public string ClientCertificatePath
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificatePath)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificatePath)]).Value;
			}
		}
		public string ClientKeyPath
		{
			set 
			{
				( (StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyPath)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyPath)]).Value;
			}
		}
		public string PACPath
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACPath)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACPath)]).Value;
			}
		}
		/// <summary>
		/// The Action properties hold enumerated values for each credential item and pass strings
		/// through unchanged in both directions.
		/// </summary>
		public string CACertificateAction
		{
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificateAction)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.CACertificateAction)]).Value;
			}
		}
		public string ClientCertificateAction
		{
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificateAction)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientCertificateAction)]).Value;
			}
		}
		public string ClientKeyAction
		{
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyAction)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.ClientKeyAction)]).Value;
			}
		}
		public string PACAction
		{
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACAction)]).Value = value;
			}
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PACAction)]).Value;
			}
		}
		#region IPQWizard members
		/// <summary>
		/// Maps to the Ethernet subnet mask; IPNetmaskWireless maps to the wireless one.
		/// </summary>
		public string IPNetmask
		{
			set
			{
				( (StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SubnetMaskEthernet)]).Value = value;
			}
			get
			{
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SubnetMaskEthernet)]).Value;
			}
		}
		public string IPNetmaskWireless
		{
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SubnetMaskWireless)]).Value = value;
			}
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.SubnetMaskWireless)]).Value;
			}
		}
		#endregion
		/// <summary>
		/// The pre-shared key is read and written as plain text through the string parameter.
		/// </summary>
		public string PresharedKey
		{
			get
			{
				return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PreSharedKey)]).Value;
			}
			set
			{
				((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PreSharedKey)]).Value = value;
			}
		}
		public string WirelessChannel
		{
			get
			{
				// Any exception raised by the lookup or the cast is swallowed, so the getter
				// returns "" for a missing entry and for a failure alike.
				try
				{
					if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Channel)] != null)
					{
						return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Channel)]).Value;
					}
				}
				catch (Exception)
				{
				}
				return "";
			}
			// The setter has neither the try block nor the null check, so it relies on the Channel
			// entry existing.
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Channel)]).Value = value;
			}
		}
		public string WirelessRoaming
		{
			get
			{
				// Only the getter is guarded; the setter below dereferences the Roaming entry
				// directly.
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Roaming)] != null)
				{
					return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Roaming)]).Value;
				}
				else
				{
					return "";
				}
			}
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Roaming)]).Value = value;
			}
		}
		public string WirelessPowerMode
		{
			get
			{
				// Uses the same one-sided guard as WirelessRoaming: a missing PowerMode entry
				// reads as "" but fails on write.
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PowerMode)] != null)
				{
					return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PowerMode)]).Value;
				}
				else
				{
					return "";
				}
			}
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.PowerMode)]).Value = value;
			}
		}
		public string WirelessHiddenSSID
		{
			get
			{
				// HiddenSSID is guarded on both sides: a missing entry reads as "" and silently
				// ignores writes.
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID)] != null)
				{
					return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID)]).Value;
				}
				else
					return "";
			}
			set
			{
				if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID)] != null)
				{
					((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.HiddenSSID)]).Value = value;
				}
			}
		}
		/// <summary>
		/// Association and NetworkKeyIndex are unguarded enumerated parameters that pass strings
		/// through unchanged.
		/// </summary>
		public string WirelessAssociation
		{
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Association)]).Value;
			}
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.Association)]).Value = value;
			}
		}
		public string WirelessNetworkkeyIndex
		{
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKeyIndex)]).Value;
			}
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.NetworkKeyIndex)]).Value = value;
			}
		}
		/// <summary>
		/// Maps to the Ethernet IPv4 assignment method; no wireless counterpart is exposed in this
		/// part of the class.
		/// </summary>
		public string IPSelection
		{
			get
			{
				return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4)]).Value;
			}
			set
			{
				((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4)]).Value = value;
			}
		}
	}
}
