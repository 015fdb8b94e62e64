/*
 * Adapts the earlier release's PX4i device to this firmware. Its configuration sets join the
 * earlier PX4i option set with this release's parameter collection, which adds clip default. Its
 * list of UI elements has the core media entry replaced with this release's media dialog, and it
 * supplies an icon name and the device assembly.
 */
using System;
using Quabedor.Fensanor.FP8710.UserInterface;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Shared;
using System.Reflection;

namespace Quabedor.Fensanor.FP8710.Device
{
    public class PX4i : Quabedor.Fensanor.FP8701.Device.PX4i
    {
        #region Constructors (2)

        public PX4i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PX4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {

        }

        #endregion Constructors

        #region Methods (5)

        public override IUiElement[] GetUiElements()
        {
            IUiElement[] elements = base.GetUiElements();
            int i = -1;
            bool found = false;
            foreach (IUiElement se in elements)
            {
                i++;
                // Full type names are compared, so only an entry of exactly the core
                // MediaSubsystem type counts as a match.
                if (se.GetType().FullName.Equals(typeof(Fingerprint.Core.UserInterface.MediaSubsystem).FullName))
                {
                    found = true;
                    break;
                }
            }

            // With three entries and a match at index 0, i is 0 and entry 0 is replaced. With no
            // match, found stays false and the array is returned unchanged.
            if (found)
            {
                elements.SetValue(new MediaSubsystem(this), i);
            }

            return elements;
        }

        // Public Properties (1) 

        public override string IconName
        {
            // Returns the model name as the icon name.
            get { return "PX4i"; }
        }

        // Protected Methods (3) 

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PX4iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8710.Configuration.Option.PX4iOptionSet os = new FP8710.Configuration.Option.PX4iOptionSet();
            // The device info is set on the option set before the set goes into the configuration
            // set.
            os.DeviceInfo = this.DeviceInfo;
            // Supplies the clip default parameter through the core collection type.
            Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol pic = new Configuration.Parameter.ParameterCol();
            return new Configset(key, (OptionSetBase)os, (Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol)pic);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // Yields the assembly that holds this class, even when called through base-class code.
            return Assembly.GetExecutingAssembly();
        }

        #endregion Methods
    }

}
