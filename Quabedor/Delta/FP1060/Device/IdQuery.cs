/*
 * Reuses the FP1010 id query unchanged under the FP1060 namespace.
 */
using Quabedor.Delta.FP1010.Device;

namespace Quabedor.Delta.FP1060.Device
{
    public class IdQuery : Quabedor.Delta.FP1010.Device.IdQuery
    {
        public IdQuery()
        {
        }
    }
}
