/*
 * Enumerates the machine's serial ports through SerialPortInfo.Ports and copies each entry's name
 * and description into a PortInfo value, keeping the same order.
 */
using CommStudio.Connections;
using System.IO.Ports;
using System.Management;

namespace Quabedor.Communication
{
    public class Utilities
    {
        /// <summary>
        /// This method returns all the serial port names and descriptions.
        /// </summary>
        /// <returns></returns>
        public static PortInfo[] GetSerialPort()
        {
            // index follows the foreach position, so tportInfo ends up exactly as long and ordered
            // as ports; with no ports the result is an empty array.
            int index = 0;
            SerialPortInfo[] ports = SerialPortInfo.Ports;

            PortInfo[] tportInfo = new PortInfo[ports.Length];
            foreach (SerialPortInfo portInfo in ports)
            {
                tportInfo[index] = new PortInfo(portInfo.Name, portInfo.Description);
                ++index;
            }
            return tportInfo;
        }

        public struct PortInfo
        {
            public readonly string Name;
            public readonly string Description;

            internal PortInfo(string name, string description)
            {
                this.Name = name;
                this.Description = description;
            }
        }
    }
}
