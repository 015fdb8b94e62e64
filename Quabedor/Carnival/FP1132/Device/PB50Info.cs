/*
 * Inherits device information unchanged except for the firmware pattern, a regular expression
 * matching Fingerprint, then whitespace, then 11.3.2.
 */
using FP1130 = Quabedor.Carnival.FP1130;

namespace Quabedor.Carnival.FP1132.Device
{
    public class PB50Info : FP1130.Device.PB50Info
    {
        public PB50Info() { }

        public override string GetFirmware()
        {
            return ("Fingerprint\\s+11.3.2");
        }
    }
}
