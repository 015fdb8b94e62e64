/*
 * Adapts the earlier device model to the newer firmware by substituting the FP8720 option set,
 * parameter collection and wireless entry. CreateConfigSet must pair that option set with the
 * FP8720 ParameterCol, since its ManageParameters casts to that type.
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
	public class PF4i : Quabedor.Fensanor.FP8710.Device.PF4i
	{
    #region constructors

		public PF4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{}

    public PF4i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{}
	  #endregion //constructors

    #region public methods

		public override Quabedor.Shared.IUiElement[] GetUiElements()
    {
			// The loop halts on the first element whose type's simple name is WlanSubsystem, which
			// this namespace's class also matches; count ends as that element's index.
			IUiElement[] parentElements = base.GetUiElements();
			int count = -1;
			foreach(IUiElement item in parentElements)
			{
				count++;
				if(item.GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) break;
			}
			// For four elements with the wireless one at index 2, count is 2 and that slot is
			// overwritten. Without a match the element at count is not a wireless one, so nothing is replaced,
			// and an empty array leaves -1.
			if(count > -1 && parentElements[count].GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) parentElements.SetValue(new Quabedor.Fensanor.FP8720.UserInterface.WlanSubsystem(this), count);
			return parentElements;
    }

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
    {
      return new Quabedor.Fensanor.FP8720.Configuration.Option.PF4iOptionSet();
    }

		protected override Configset CreateConfigSet(string key)
    {
		  OptionSetBase oOptionSet = new Quabedor.Fensanor.FP8720.Configuration.Option.PF4iOptionSet();
      oOptionSet.DeviceInfo = base.DeviceInfo;

      Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol oParameters = new Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol();

      return new Configset(key, oOptionSet, oParameters);
    }

    #endregion //public methods

  }
}
