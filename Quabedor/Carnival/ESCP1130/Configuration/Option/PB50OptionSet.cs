/*
 * Adjusts configuration parameters for the PB50 and PW50 models. PB50OptionSet runs the inherited
 * parameter handling and then sets three flags; PW50OptionSet keeps that handling unchanged and
 * reports a different Model.
 */
using System;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.CarnivalX.ESCP1121.Configuration.Option;

namespace Quabedor.Carnival.ESCP1130.Configuration.Option
{
    public class PB50OptionSet : Quabedor.CarnivalX.ESCP1121.Configuration.Option.PB50OptionSet
    {
        public PB50OptionSet()
            : base()
        {
        }

        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                // The base call runs first, so the three assignments below are the values these
                // flags hold when the method returns.
                base.ManageParameters(parameters);

                parameters.BTReserve.Active = base.IsBluetoothActive;
                parameters.SleepTimer.Active = true;
                parameters.StandbyTimer.Active = true;

            }
            catch (Exception xError)
            {
                // The original exception survives only as text in the message, not as an inner
                // exception.
                throw new ApplicationException(String.Format("Error\n{0}", xError.ToString()));
            }
        }

    }

    public class PW50OptionSet : PB50OptionSet
    {
        protected override String Model
        {
            get
            {
                return "PW50";
            }
        }

        public PW50OptionSet()
            : base()
        {
        }
    }
}
