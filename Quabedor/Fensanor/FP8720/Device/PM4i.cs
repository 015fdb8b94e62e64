/*
 * Adapts the earlier device model to the newer firmware, swapping in the FP8720 option set,
 * parameter collection and wireless entry, and reports its own icon name. CreateConfigSet pairs
 * the option set with the FP8720 ParameterCol, which its ManageParameters casts to.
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
	public class PM4i : Quabedor.Fensanor.FP8710.Device.PM4i
	{
    #region constructors

		public PM4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{}

    public PM4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{}
	  #endregion //constructors

    #region public methods

		public override Quabedor.Shared.IUiElement[] GetUiElements()
    {
			// The loop breaks on the first element whose type has the simple name WlanSubsystem,
			// so this namespace's class matches too; count records that index.
			IUiElement[] parentElements = base.GetUiElements();
			int count = -1;
			foreach(IUiElement item in parentElements)
			{
				count++;
				if(item.GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) break;
			}
			// With three elements and the wireless one at index 0, count stops at 0 and that slot
			// is overwritten. If nothing matches count ends at Length - 1, whose element the test
			// checks again; an empty array leaves -1.
			if(count > -1 && parentElements[count].GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) parentElements.SetValue(new Quabedor.Fensanor.FP8720.UserInterface.WlanSubsystem(this), count);
			return parentElements;
    }

		public override string IconName
		{
			get{return "PM4i";}
		}

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
    {
      return new Quabedor.Fensanor.FP8720.Configuration.Option.PM4iOptionSet();
    }

		protected override Configset CreateConfigSet(string key)
    {
		  OptionSetBase oOptionSet = new Quabedor.Fensanor.FP8720.Configuration.Option.PM4iOptionSet();
      oOptionSet.DeviceInfo = base.DeviceInfo;

    Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol oParameters = new Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol();

      return new Configset(key, oOptionSet, oParameters);
    }

    #endregion //public methods

  }
}
