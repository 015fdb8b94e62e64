/*
 * Exposes the FP860 PX6i device type under the FP8700 namespace; it adds no members and inherits
 * all behaviour from the base.
 */
namespace Quabedor.Fensanor.FP8700.Device
{
    public class PX6i : Quabedor.Fensanor.FP860.Device.PX6i
    {
        public PX6i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        /// <summary>
        /// Same as the two-argument form but also hands connectionInfo to the base constructor.
        /// </summary>
        public PX6i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
    }
}
