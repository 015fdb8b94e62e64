/*
 * The serial number, firmware and hello queries are the Fingerprint ones the Fensanor printers
 * answer; Carnival printers answer them the same way.
 */
using Quabedor.Shared.Identification;

namespace Quabedor.Carnival.FP1120
{
    public class IdQuery : Quabedor.Fensanor.FP860.Device.IdQuery
    {
        public IdQuery(IIdentification origin) : base(origin) { }
    }

    public class FirmwareQuery : Quabedor.Fensanor.FP860.Device.FirmwareQuery
    {
        public FirmwareQuery(IIdentification origin) : base(origin) { }
    }

    public class HelloFPQuery : Quabedor.Fensanor.FP860.Device.HelloFPQuery
    {
        public HelloFPQuery(IIdentification origin) : base(origin) { }
    }
}
