/*
 * Keeps the ESCP1130 PW50 info as it is, except for the firmware pattern, which is replaced with
 * one for interpreter version 11.3.2.
 */
using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Identification;


namespace Quabedor.Carnival.ESCP1132.Device
{
    public class PW50Info : Quabedor.Carnival.ESCP1130.Device.PW50Info
    {
        public PW50Info()
            : base()
        {
        }

        public override string GetFirmware()
        {
            return @"ESC/P\s+11.3.2";
        }
    }
}
