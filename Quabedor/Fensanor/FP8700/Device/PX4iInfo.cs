/*
 * Extends the FP860 PX4i description with its own firmware pattern; the factory overloads
 * construct PX4i devices and pass this description to each of them.
 */
using Quabedor.Fensanor.FP860.Device ;


namespace Quabedor.Fensanor.FP8700.Device
 {
 public class PX4iInfo : FP860.Device.PX4iInfo
  {
  public PX4iInfo() { }


  public override string GetFirmware()
   {
   // Separating the word and version with \s+ lets single or multiple spaces match.
   return @"Fingerprint\s+8.70.0" ;
   }


  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo)
   {
   return new PX4i(dataPath, this) ;
   }

  /// <summary>
  /// The supplied deviceInfo goes unused; the PX4i receives this object along with connectionInfo.
  /// </summary>
  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo, global::Quabedor.Shared.IConnectionInfo connectionInfo)
   {
   return new PX4i(dataPath, this, connectionInfo) ;
   }


  public override object GetObject()
   {
   return this ;
   }

  }
 }
