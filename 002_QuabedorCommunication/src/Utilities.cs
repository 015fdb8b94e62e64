using CommStudio.Connections;

namespace Quabedor.Communication
{
    /// <summary>
    /// Utility class to hold common communicaton between Printers.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Gets the serial ports from the OS
        /// </summary>
        /// <returns></returns>
        public static PortInfo[] GetSerialPort()
        {
            // Index into ports, advanced in step with the enumeration.
            int counter = 0;
            SerialPortInfo[] spiArray = SerialPortInfo.Ports;
            // Sized from the port list read once, so the loop fills every slot exactly.
            PortInfo[] ports = new PortInfo[spiArray.Length];
            foreach( SerialPortInfo spi in spiArray )
            {
                // Only the name and description are copied out of each CommStudio port entry.
                ports[ counter ] = new PortInfo( spi.Name, spi.Description );
                counter++;
            }
            return ports;
        }
        
        /// <summary>
        /// Data structure used when getting available serial ports.
        /// </summary>
        public struct PortInfo
        {
            public readonly string Name;
            public readonly string Description;

            internal PortInfo( string name, string description )
            {
                Name        = name;
                Description = description;
            }
        }
 
    }
}
