/*
 * Extends the inherited PF4i option set. After the base class manages the parameters, ClipDefault
 * is marked active, and that final assignment decides its Active state.
 */
namespace Quabedor.Fensanor.FP8710.Configuration.Option
{
    using System;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;

    public class PF4iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PF4iOptionSet
    {
        #region Constructor

        public PF4iOptionSet()
            : base()
        {
        }


        #endregion

        #region Methods

        public override void ManageParameters(ParameterCol parameters)
        {
            // Add parameters
            try
            {
                // Call base

                base.ManageParameters(parameters);

                // Manage clip default

                (parameters.ClipDefault as IntegerParameterBase).Active = true;
            }
            catch (Exception exception)
            {
                // The message is "Error", a newline and the caught exception's full ToString
                // output; the original exception itself is not kept as InnerException.
                throw new ApplicationException(string.Format("Error\n{0}", exception.ToString()));
            }
        }

        #endregion
    }
}
