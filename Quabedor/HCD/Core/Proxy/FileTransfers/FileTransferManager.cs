/*
 * Builds an IFileTransfer from a connection's CommType; its constructor is internal, so code
 * outside the assembly can only use the static factory.
 */
using Quabedor.Shared;

namespace Quabedor.HCD.Core.Proxy.FileTransfers
{
    public class FileTransferManager
    {
        internal FileTransferManager()
        {
        }

        /// <summary>
        /// Creates an IFileTransfer using the IConnectionInfo object commInfo. 
        /// </summary>
        /// <param name="commInfo">An object that implements IConnectionInfo.</param>
        /// <returns></returns>
        public static IFileTransfer CreateFileTransfer(IConnectionInfo commInfo)
        {
            // Each branch casts to the info class for that CommType and throws
            // InvalidCastException if the object's type disagrees; any other CommType returns
            // null.
            if (commInfo.CommType == CommType.Network)
            {
                NetworkInfo connInfo = (NetworkInfo)commInfo;
                return new FileTransfer(connInfo);
            }

            if (commInfo.CommType == CommType.Serial)
            {
                SerialInfo connInfo = (SerialInfo)commInfo;
                return new FileTransfer(connInfo);
            }

            if (commInfo.CommType == CommType.USB)
            {
                USBInfo connInfo = (USBInfo)commInfo;
                return new FileTransfer(connInfo);
            }

            return null;
        }
    }
}
