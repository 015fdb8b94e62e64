/*
 * The options of the 8.00 printers that are the same hardware as on the FP860 printers: each class
 * takes its detection and data from the FP860 option of the same name. They stand in this namespace
 * so that the option sets here offer them among this model's own options.
 */
namespace Quabedor.Fensanor.FP800.Configuration.Option
{
    public class DualSerialInterface : Quabedor.Fensanor.FP860.Configuration.Option.DualSerialInterface { }
    public class IndustrialInterface : Quabedor.Fensanor.FP860.Configuration.Option.IndustrialInterface { }
    public class ParallellInterface : Quabedor.Fensanor.FP860.Configuration.Option.ParallellInterface { }
    public class WiredNetworkInterface : Quabedor.Fensanor.FP860.Configuration.Option.WiredNetworkInterface { }
    public class WirelessNetworkInterface : Quabedor.Fensanor.FP860.Configuration.Option.WirelessNetworkInterface { }
    public class FlashSimm4 : Quabedor.Fensanor.FP860.Configuration.Option.FlashSimm4 { }
    public class FlashSimm8 : Quabedor.Fensanor.FP860.Configuration.Option.FlashSimm8 { }
    public class RamSimm16 : Quabedor.Fensanor.FP860.Configuration.Option.RamSimm16 { }
    public class RamSimm8 : Quabedor.Fensanor.FP860.Configuration.Option.RamSimm8 { }
    public class RealTimeClock : Quabedor.Fensanor.FP860.Configuration.Option.RealTimeClock { }
    public class RfidModule : Quabedor.Fensanor.FP860.Configuration.Option.RfidModule { }
    public class PrintheadPM4i200 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPM4i200 { }
    public class PrintheadPX4i200 : Quabedor.Fensanor.FP860.Configuration.Option.PrintheadPX4i200 { }
}
