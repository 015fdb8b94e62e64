/*
 * Adapts the earlier release's PF4i device to this firmware. Configuration sets combine the
 * earlier PF4i option set with this release's parameter collection, which adds clip default. The
 * list of UI elements replaces the core media entry with this release's media dialog, and the
 * device assembly is the one that holds this class.
 */
using System;
using Quabedor.Fensanor.FP8710.UserInterface;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Shared;
using System.Reflection;

namespace Quabedor.Fensanor.FP8710.Device
{
    public class PF4i : Quabedor.Fensanor.FP8701.Device.PF4i
    {
        #region Constructors (2)

        public PF4i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PF4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {

        }

        #endregion Constructors

        #region Methods (4)

        public override IUiElement[] GetUiElements()
        {
            IUiElement[] elements = base.GetUiElements();
            int i = -1;
            bool found = false;
            foreach (IUiElement se in elements)
            {
                i++;
                // Compares full type names, so only an entry whose type is exactly the core
                // MediaSubsystem matches.
                if (se.GetType().FullName.Equals(typeof(Fingerprint.Core.UserInterface.MediaSubsystem).FullName))
                {
                    found = true;
                    break;
                }
            }

            // With four entries and a match at index 1, i is 1 and that entry is replaced. If
            // nothing matches, found stays false and nothing changes.
            if (found)
            {
                elements.SetValue(new MediaSubsystem(this), i);
            }

            return elements;
        }

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PF4iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8710.Configuration.Option.PF4iOptionSet os = new FP8710.Configuration.Option.PF4iOptionSet();
            // The device info is copied onto the option set before the set is wrapped.
            os.DeviceInfo = this.DeviceInfo;
            // This collection carries the clip default parameter that the core collection type
            // lacks.
            Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol pic = new Configuration.Parameter.ParameterCol();
            return new Configset(key, (OptionSetBase)os, (Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol)pic);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // GetExecutingAssembly yields the assembly containing this class, even when base-class
            // code calls this override.
            return Assembly.GetExecutingAssembly();
        }

        #endregion Methods
    }

}
