/*
 * Reuses the inherited PM4i description, overriding the firmware pattern and both CreateDevice
 * overloads so that each PM4i they create receives this description object.
 */
using Quabedor.Fensanor.FP860.Device ;


namespace Quabedor.Fensanor.FP8700.Device
 {
 public class PM4iInfo : FP860.Device.PM4iInfo
  {
  public PM4iInfo() { }


  public override string GetFirmware()
   {
   // The pattern allows any amount of whitespace, at least one character, after "Fingerprint".
   return @"Fingerprint\s+8.70.0" ;
   }


  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo)
   {
   return new PM4i(dataPath, this) ;
   }

  /// <summary>
  /// connectionInfo is handed to the PM4i constructor, and deviceInfo is dropped in favour of this.
  /// </summary>
  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo, global::Quabedor.Shared.IConnectionInfo connectionInfo)
   {
   return new PM4i(dataPath, this, connectionInfo) ;
   }


  public override object GetObject()
   {
   return this ;
   }

  }
 }
