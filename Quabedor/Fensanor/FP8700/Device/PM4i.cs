/*
 * Exposes the FP860 PM4i device type under the FP8700 namespace; it adds no members and inherits
 * all behaviour from the base.
 */
namespace Quabedor.Fensanor.FP8700.Device
{
    public class PM4i : Quabedor.Fensanor.FP860.Device.PM4i
    {
        public PM4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {

        }
        /// <summary>
        /// Same as the two-argument form but also hands connectionInfo to the base constructor.
        /// </summary>
        public PM4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }
    }
}
