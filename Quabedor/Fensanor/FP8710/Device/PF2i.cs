/*
 * Adapts the earlier release's PF2i device to this firmware. Its configuration sets pair the
 * earlier option set with this release's parameter collection, which adds clip default. Its list
 * of UI elements swaps the core media entry for this release's media dialog.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fensanor.FP8710.UserInterface;

namespace Quabedor.Fensanor.FP8710.Device
{
    public class PF2i : FP8701.Device.PF2i
    {
        #region Constructors (2)

        public PF2i(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PF2i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        #endregion Constructors

        #region Methods (3)

        // Public Methods (1) 

        public override IUiElement[] GetUiElements()
        {
            IUiElement[] elements = base.GetUiElements();
            int i = -1;
            bool found = false;
            foreach (IUiElement se in elements)
            {
                i++;
                // Compares full type names, so only an entry of exactly the core MediaSubsystem
                // type matches, not a subclass of it.
                if (se.GetType().FullName.Equals(typeof(Fingerprint.Core.UserInterface.MediaSubsystem).FullName))
                {
                    found = true;
                    break;
                }
            }

            // With five entries and a match at index 2, i is 2 and entry 2 is replaced. If nothing
            // matches, i ends at Length - 1 (or stays -1 for an empty array), and the array is
            // returned unchanged.
            if (found)
            {
                // The replacement is written into the array returned by the base class.
                elements.SetValue(new MediaSubsystem(this), i);
            }

            return elements;
        }

        // Protected Methods (2) 

        protected override OptionSetBase CreateOptionSet()
        {
            return new Quabedor.Fensanor.FP8710.Configuration.Option.PF2iOptionSet();
        }

        protected override Configset CreateConfigSet(string key)
        {
            Quabedor.Fensanor.FP8710.Configuration.Option.PF2iOptionSet os = new FP8710.Configuration.Option.PF2iOptionSet();
            // The option set gets this device's info before it goes into the configuration set;
            // CreateOptionSet does not set it.
            os.DeviceInfo = this.DeviceInfo;
            // This release's collection supplies the clip default parameter, and it is passed as
            // the core collection type.
            Quabedor.Fensanor.FP8710.Configuration.Parameter.ParameterCol pic = new Configuration.Parameter.ParameterCol();
            return new Configset(key, (OptionSetBase)os, (Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol)pic);
        }

        #endregion Methods
    }

}
