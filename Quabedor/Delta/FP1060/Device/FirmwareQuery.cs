/*
 * Reuses the FP1010 firmware query unchanged under the FP1060 namespace.
 */
using Quabedor.Delta.FP1010.Device;

namespace Quabedor.Delta.FP1060.Device
{
    public class FirmwareQuery : Quabedor.Delta.FP1010.Device.FirmwareQuery
    {
        public FirmwareQuery()
        {
        }
    }
}
