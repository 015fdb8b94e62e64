/*
 * Wraps the earlier device model for the newer firmware by swapping in the FP8720 option set,
 * parameter collection and wireless entry. CreateConfigSet pairs the option set with the FP8720
 * ParameterCol because that option set's ManageParameters casts to it.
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
	public class PF2i : Quabedor.Fensanor.FP8710.Device.PF2i
	{
    #region constructors

		public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{}

    public PF2i(string workingDirectory, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
		{}
	  #endregion //constructors

    #region public methods

		public override Quabedor.Shared.IUiElement[] GetUiElements()
    {
			// The loop stops at the first element whose type has the simple name WlanSubsystem, so
			// this namespace's own class matches as well; count holds the index where it stopped.
			IUiElement[] parentElements = base.GetUiElements();
			int count = -1;
			bool found = false;
			foreach(IUiElement item in parentElements)
			{
				count++;
				if(item.GetType().Name.Equals(typeof(Quabedor.Fingerprint.Core.UserInterface.WlanSubsystem).Name)) { found = true; break; }
			}
			// With three elements and the wireless one at index 1, count stops at 1 and that slot
			// is overwritten. With no match, or with an empty array, found stays false and nothing
			// is replaced.
			if(found) parentElements.SetValue(new Quabedor.Fensanor.FP8720.UserInterface.WlanSubsystem(this), count);
			return parentElements;
    }

		protected override Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase CreateOptionSet()
    {
      return new Quabedor.Fensanor.FP8720.Configuration.Option.PF2iOptionSet();
    }

		protected override Configset CreateConfigSet(string key)
    {
		  OptionSetBase oOptionSet = new Quabedor.Fensanor.FP8720.Configuration.Option.PF2iOptionSet();
      oOptionSet.DeviceInfo = base.DeviceInfo;

      Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol oParameters = new Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol();

			return new Configset(key, oOptionSet, oParameters);
    }

    #endregion //public methods

  }
}
