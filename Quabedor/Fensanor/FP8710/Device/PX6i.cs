/*
 * Adapts the earlier release's PX6i device to this firmware. Configuration sets use the earlier
 * PX6i option set together with this release's parameter collection, which adds clip default. The
 * list of UI elements swaps the core media entry for this release's media dialog, and the device
 * also supplies an icon name and its assembly.
 */
using System;
using Quabedor.Fensanor.FP8710.UserInterface;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Shared;
using System.Reflection;

namespace Quabedor.Fensanor.FP8710.Device
{
    public class PX6i : Quabedor.Fensanor.FP8701.Device.PX6i
    {
        #region Constructors (2)

        public PX6i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PX6i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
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
                // Only an entry whose full type name equals the core MediaSubsystem's matches; a
                // subclass does not.
                if (se.GetType().FullName.Equals(typeof(Fingerprint.Core.UserInterface.MediaSubsystem).FullName))
                {
                    found = true;
                    break;
                }
            }

            // With a match at index 2, entry 2 is replaced; a match at the last index is replaced
            // too. With no match, found stays false and nothing is replaced.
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
            get { return "PX6i"; }
        }

        // Protected Methods (3) 

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PX6iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8710.Configuration.Option.PX6iOptionSet os = new FP8710.Configuration.Option.PX6iOptionSet();
            // This device's info is set on the option set before it is wrapped.
            os.DeviceInfo = this.DeviceInfo;
            // This release's collection adds clip default and is passed as the core type.
            Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol pic = new Configuration.Parameter.ParameterCol();
            return new Configset(key, (OptionSetBase)os, (Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol)pic);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // Gives the assembly containing this class, even when base-class code makes the call.
            return Assembly.GetExecutingAssembly();
        }

        #endregion Methods
    }

}
