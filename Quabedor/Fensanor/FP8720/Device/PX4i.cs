/*
 * Carries the earlier device model onto the newer firmware with the FP8720 option set, parameter
 * collection and wireless entry, and reports its own icon name. CreateConfigSet pairs the option
 * set with the FP8720 ParameterCol that its ManageParameters casts to.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PX4i : Quabedor.Fensanor.FP8710.Device.PX4i
	{
    #region constructors

		public PX4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{}

    public PX4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{}
	  #endregion //constructors

    #region public methods

		public override Quabedor.Shared.IUiElement[] GetUiElements()
    {
			// The loop stops at the first element whose type's simple name is WlanSubsystem, this
			// namespace's class included; count is left at that index.
			IUiElement[] parentElements = base.GetUiElements();
			int count = -1;
			foreach(IUiElement item in parentElements)
			{
				count++;
				if(item.GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) break;
			}
			// With five elements and the wireless one at index 3, count stops at 3 and that slot
			// is overwritten. When nothing matches count ends at Length - 1, whose element the test
			// checks again; an empty array keeps it at -1.
			if(count > -1 && parentElements[count].GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) parentElements.SetValue(new Quabedor.Fensanor.FP8720.UserInterface.WlanSubsystem(this), count);
			return parentElements;
    }

		public override string IconName
		{
			get{return "PX4i";}
		}

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
    {
      return new Quabedor.Fensanor.FP8720.Configuration.Option.PX4iOptionSet();
    }

		protected override Configset CreateConfigSet(string key)
    {
		  OptionSetBase oOptionSet = new Quabedor.Fensanor.FP8720.Configuration.Option.PX4iOptionSet();
      oOptionSet.DeviceInfo = base.DeviceInfo;

      Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol oParameters = new Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol();

			return new Configset(key, oOptionSet, oParameters);
    }

    #endregion //public methods

  }
}
