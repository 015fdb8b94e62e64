/*
 * Builds on the inherited PX6i description by returning its own firmware pattern, and both factory
 * methods return PX6i devices that get this description.
 */
using Quabedor.Fensanor.FP860.Device ;


namespace Quabedor.Fensanor.FP8700.Device
 {
 public class PX6iInfo : FP860.Device.PX6iInfo
  {
  public PX6iInfo() { }


  public override string GetFirmware()
   {
   // Between "Fingerprint" and the version, \s+ stands for one or more whitespace characters.
   return @"Fingerprint\s+8.70.0" ;
   }


  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo)
   {
   return new PX6i(dataPath, this) ;
   }

  /// <summary>
  /// PX6i is built from dataPath, this and connectionInfo; the deviceInfo argument is not passed
  /// on.
  /// </summary>
  public override global::Quabedor.Shared.IDevice CreateDevice(string dataPath, global::Quabedor.Shared.IDeviceInfo deviceInfo, global::Quabedor.Shared.IConnectionInfo connectionInfo)
   {
   return new PX6i(dataPath, this, connectionInfo) ;
   }


  public override object GetObject()
   {
   return this ;
   }

  }
 }
