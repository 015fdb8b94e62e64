/*
 * Adapts the earlier release's PM4i device to this firmware. Configuration sets pair the earlier
 * PM4i option set with this release's parameter collection, which adds clip default. In the list
 * of UI elements, the core media entry is replaced by this release's media dialog. The icon name
 * and the device assembly are also supplied here.
 */
using System;
using Quabedor.Fensanor.FP8710.UserInterface;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Shared;
using System.Reflection;

namespace Quabedor.Fensanor.FP8710.Device
{
    public class PM4i : Quabedor.Fensanor.FP8701.Device.PM4i
    {
        #region Constructors (2)

        public PM4i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PM4i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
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
                // The match is on full type name, so a subclass of the core MediaSubsystem is not
                // replaced.
                if (se.GetType().FullName.Equals(typeof(Fingerprint.Core.UserInterface.MediaSubsystem).FullName))
                {
                    found = true;
                    break;
                }
            }

            // If there is no match, found stays false, so the array is returned as is. With six
            // entries and a match at index 3, entry 3 is replaced.
            if (found)
            {
                // The new entry is written into the base class's array in place.
                elements.SetValue(new MediaSubsystem(this), i);
            }

            return elements;
        }

        // Public Properties (1) 

        public override string IconName
        {
            get
            {
                // Returns the model name as the icon name.
                return "PM4i";
            }
        }

        // Protected Methods (3) 
        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PM4iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8710.Configuration.Option.PM4iOptionSet os = new FP8710.Configuration.Option.PM4iOptionSet();
            // The option set receives this device's info before it is placed in the configuration
            // set.
            os.DeviceInfo = this.DeviceInfo;
            // The parameter collection from this release adds clip default and is passed as the
            // core type.
            Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol pic = new Configuration.Parameter.ParameterCol();
            return new Configset(key, (OptionSetBase)os, (Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol)pic);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // Returns the assembly containing this class, even when called from base-class code.
            return Assembly.GetExecutingAssembly();
        }

        #endregion Methods
    }

}
