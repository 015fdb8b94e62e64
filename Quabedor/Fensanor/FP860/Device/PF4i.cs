/*
 * Represents a PF4i printer, created with or without connection info, on top of the shared device
 * base class. It supplies the icon name, the assembly to load resources from, and factories for a
 * bare option set and for keyed configuration sets. PF4iInfo creates it through CreateDevice.
 */
using System.Reflection;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fensanor.FP860.Configuration.Option;
using Quabedor.Shared;


namespace Quabedor.Fensanor.FP860.Device
{
   public class PF4i : FpDevice
   {

      #region Constructors

      public PF4i(string workingDirectory, IDeviceInfo deviceInfo)
         : base(workingDirectory, deviceInfo)
      {

      }

      public PF4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
         : base(workingDirectory, deviceInfo, connectionInfo)
      {

      }


      #endregion Constructors

      public override string IconName
      {
         get
         {
            return "PF4i";
         }
      }


      protected override OptionSetBase CreateOptionSet()
      {
         return new PF4iOptionSet();
      }


      /// <summary>
      /// Unlike CreateOptionSet, this option set is bound to the device's info. The configuration
      /// set starts with an empty parameter collection under the given key.
      /// </summary>
      protected override Configset CreateConfigSet(string key)
      {
         PF4iOptionSet optionSet = new PF4iOptionSet();
         // Load information
         optionSet.DeviceInfo = base.DeviceInfo;

         ParameterCol parameterCol = new ParameterCol();
         return new Configset(key, optionSet, parameterCol);
      }


      /// <summary>
      /// Returns the assembly containing this class, which is this plug-in, rather than the
      /// framework assembly that calls it.
      /// </summary>
      protected override Assembly GetDeviceAssembly()
      {
         return Assembly.GetExecutingAssembly();
      }
   }
}
