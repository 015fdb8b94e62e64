/*
 * Reuses the FP1010 HelloFPQuery unchanged under the FP1060 namespace.
 */
using Quabedor.Delta.FP1010.Device;

namespace Quabedor.Delta.FP1060.Device
{
    public class HelloFPQuery : Quabedor.Delta.FP1010.Device.HelloFPQuery
    {
        public HelloFPQuery()
        {
        }
    }
}
