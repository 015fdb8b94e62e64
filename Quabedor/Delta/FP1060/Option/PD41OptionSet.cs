/*
 * Extends the FP1010 PD41 option set with a wireless network interface. The constructor registers
 * a NicBoardHolder, the holder type the wireless option names. GetSupportedOptions appends that
 * option to the base list. ManageParameters applies the base rules first, then turns FP1060
 * parameters on or off, many of them following IsLanActive and IsWlanActive.
 */
using System;

using Quabedor.Delta.FP1010.Option;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Delta.FP1060.Option
{
    public class PD41OptionSet : Quabedor.Delta.FP1010.Option.PD41OptionSet
    {
        public PD41OptionSet()
        {
            OptionHolders.Add(new NicBoardHolder());
        }

        public override IOption[] GetSupportedOptions()
        {
            // Starts from the base options and appends the wireless option after them.
            OptionsList list = new OptionsList(base.GetSupportedOptions());

            list.Add(new WirelessNetworkInterface());

            return (IOption[])list.ToArray();
        }

        public override void ManageParameters(ParameterCol parameters)
        {
            // Base rules run first, so every assignment below overrides whatever flag the base
            // set.
            base.ManageParameters(parameters);

            #region String

            parameters.Languages.Active = true;
            parameters.DTOnly.Active = true;

            #endregion
            #region Integer
            
            parameters.CPUBoardRev.Active = true;
            parameters.NetworkType.Active = IsWlanActive;
            parameters.LastNetworkType.Active = IsWlanActive;
            parameters.UsbKeyboard.Active = true;
            parameters.ComInterface.Active = true;

            #endregion
            #region Wlan

            // Remote host settings apply to either wired or wireless networking.
            parameters.RemoteHostName.Active = IsLanActive || IsWlanActive;
            parameters.RemoteHostPort.Active = IsLanActive || IsWlanActive;
            parameters.Ipv6Address.Active = true;
            parameters.Ipv6NameServer.Active = true;
            parameters.Ipv6Selection.Active = true;

            bool doEnable = false;

            doEnable = IsWlanActive;
            // These follow IsWlanActive, so with WLAN off, Channel through Region2 are all
            // inactive; RegionUnlockCode stays off either way.
            parameters.Channel.Active = doEnable;
            parameters.AdHoc.Active = doEnable;
            parameters.Wpa2Enable.Active = doEnable;
            parameters.RegionUnlockCode.Active = false;
            parameters.WepOnOff.Active = doEnable;
            parameters.PACAction.Active = doEnable;
            parameters.PACPath.Active = doEnable;
            parameters.PACPassword.Active = doEnable;
            parameters.PACName.Active = doEnable;
            parameters.PACValidation.Active = doEnable;
            parameters.Region2.Active = doEnable;

            #endregion
        }
    }
}
