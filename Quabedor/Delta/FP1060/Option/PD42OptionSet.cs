/*
 * Extends the FP1010 PD42 option set by registering a NIC board holder, appending a wireless
 * network interface to the supported options, and adjusting which parameters are active. The base
 * rules run first, then language, IPv6 and CPU board parameters are forced on and
 * wireless-specific parameters follow the base class's WLAN state.
 */
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Delta.FP1060.Option
{
    public class PD42OptionSet : Quabedor.Delta.FP1010.Option.PD42OptionSet
    {
         public PD42OptionSet()
         {
            OptionHolders.Add(new NicBoardHolder());
         }

        public override IOption[] GetSupportedOptions()
        {
            // Seeds the list with the base options so the wireless interface ends up last.
            OptionsList options = new OptionsList(base.GetSupportedOptions());
            options.Add(new WirelessNetworkInterface());
            return (IOption[])options.ToArray();
        }

        public override void ManageParameters(ParameterCol parameters)
        {
            // Runs first so every assignment below overrides what the base set.
            base.ManageParameters(parameters);
            parameters.Languages.Active = true;
            parameters.MultiNetConnection.Active = true;
            parameters.DTOnly.Active = true;
        
            parameters.CPUBoardRev.Active = true;
            parameters.NetworkType.Active = base.IsWlanActive;
            parameters.LastNetworkType.Active = base.IsWlanActive;
            // Remote host settings apply when either wired or wireless networking is active.
            parameters.RemoteHostName.Active = base.IsLanActive || base.IsWlanActive;
            parameters.RemoteHostPort.Active = base.IsLanActive || base.IsWlanActive;

            parameters.Ipv6Address.Active = true;
            parameters.Ipv6NameServer.Active = true;
            parameters.Ipv6Selection.Active = true;

            bool isWlanRestricted = base.IsWlanActive;
        
            parameters.Channel.Active = isWlanRestricted;
            parameters.AdHoc.Active = isWlanRestricted;		
            parameters.Wpa2Enable.Active = isWlanRestricted;
            // Stays off whatever the WLAN state.
            parameters.RegionUnlockCode.Active = false;
            parameters.WepOnOff.Active = isWlanRestricted;
            parameters.PACAction.Active = isWlanRestricted;
            parameters.PACPath.Active = isWlanRestricted;
            parameters.PACPassword.Active = isWlanRestricted;
            parameters.PACName.Active = isWlanRestricted;
            parameters.PACValidation.Active = isWlanRestricted;
            parameters.Region2.Active = isWlanRestricted;
        }
    }
}
