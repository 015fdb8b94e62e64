/*
 * Maps a shared connection description onto the communication layer's types, copying address, port
 * and serial settings, with serial enum settings carried across by name.
 */
namespace Quabedor.Fingerprint.Core.Proxy
{
    using System;
    using Quabedor.Communication;
    using Quabedor.Shared;

    public class Util
    {
        public static Quabedor.Communication.IConnectionInfo ConvertConnInfo(Quabedor.Shared.IConnectionInfo connInfo)
        {
            Quabedor.Communication.IConnectionInfo info = null;
            if (connInfo.CommType == Quabedor.Shared.CommType.Network)
            {
                // The cast relies on CommType matching the object's concrete type, or it throws
                // InvalidCastException.
                Quabedor.Shared.NetworkInfo info2 = (Quabedor.Shared.NetworkInfo)connInfo;
                return new Quabedor.Communication.NetworkInfo(info2.IPAddress, info2.Port);
            }
            if (connInfo.CommType != Quabedor.Shared.CommType.Serial)
            {
                // Any kind other than Network or Serial returns null.
                return info;
            }
            Quabedor.Shared.SerialInfo info3 = (Quabedor.Shared.SerialInfo)connInfo;
            // Each enum is converted by member name, not numeric value, so a name with no
            // counterpart in the communication enum makes Enum.Parse throw ArgumentException.
            return new Quabedor.Communication.SerialInfo(info3.CommPort, info3.BaudRate, (Quabedor.Communication.DataBits) Enum.Parse(typeof(Quabedor.Communication.DataBits), info3.DataBits.ToString()), (Quabedor.Communication.StopBits) Enum.Parse(typeof(Quabedor.Communication.StopBits), info3.StopBits.ToString()), (Quabedor.Communication.Parity) Enum.Parse(typeof(Quabedor.Communication.Parity), info3.Parity.ToString()), (Quabedor.Communication.FlowControl) Enum.Parse(typeof(Quabedor.Communication.FlowControl), info3.FlowControl.ToString()));
        }
    }
}
