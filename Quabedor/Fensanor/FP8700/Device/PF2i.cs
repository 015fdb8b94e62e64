/*
 * Exposes the FP860 PF2i device type under the FP8700 namespace; it adds no members and inherits
 * all behaviour from the base.
 */
namespace Quabedor.Fensanor.FP8700.Device
{
    public class PF2i : Quabedor.Fensanor.FP860.Device.PF2i
    {
        public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {

        }
        /// <summary>
        /// Same as the two-argument form but also hands connectionInfo to the base constructor.
        /// </summary>
        public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
    }
}
