/*
 * Derives the PF4i description from its FP860 parent, swaps in another firmware pattern, and makes
 * the factory methods return PF4i devices tied to this description.
 */
using Quabedor.Fensanor.FP860.Device ;


namespace Quabedor.Fensanor.FP8700.Device
 {
 public class PF4iInfo : FP860.Device.PF4iInfo
  {
  public PF4iInfo() { }


  public override string GetFirmware()
   {
   // \s+ accepts one or more whitespace characters between the word and the version.
   return @"Fingerprint\s+8.70.0" ;
   }


  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo)
   {
   return new PF4i(dataPath, this) ;
   }

  /// <summary>
  /// Like the two-argument overload, this one passes this rather than deviceInfo, and also forwards
  /// connectionInfo.
  /// </summary>
  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo, global::Quabedor.Shared.IConnectionInfo connectionInfo)
   {
   return new PF4i(dataPath, this, connectionInfo) ;
   }


  public override object GetObject()
   {
   return this ;
   }

  }
 }
