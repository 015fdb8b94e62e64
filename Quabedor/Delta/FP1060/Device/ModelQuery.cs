/*
 * Reuses the FP1010 model query unchanged under the FP1060 namespace.
 */
using Quabedor.Delta.FP1010.Device;

namespace Quabedor.Delta.FP1060.Device
{
    public class ModelQuery : Quabedor.Delta.FP1010.Device.ModelQuery
    {
        public ModelQuery()
        {
        }
    }
}
