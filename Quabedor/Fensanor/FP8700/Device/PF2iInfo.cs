/*
 * Adapts the inherited PF2i description to a different firmware string and has both factory
 * overloads build a PF2i that is given this description.
 */
using Quabedor.Fensanor.FP860.Device ;


namespace Quabedor.Fensanor.FP8700.Device
 {
 public class PF2iInfo : FP860.Device.PF2iInfo
  {
  public PF2iInfo() { }


  /// <summary>
  /// The whitespace is written as \s+, so any run of spaces or tabs after "Fingerprint" fits.
  /// </summary>
  public override string GetFirmware()
   {
   return @"Fingerprint\s+8.70.0" ;
   }


  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo)
   {
   // The deviceInfo argument is ignored, and this object is passed instead.
   return new PF2i(dataPath, this) ;
   }

  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo, global::Quabedor.Shared.IConnectionInfo connectionInfo)
   {
   return new PF2i(dataPath, this, connectionInfo) ;
   }


  public override object GetObject()
   {
   return this ;
   }

  }
 }
