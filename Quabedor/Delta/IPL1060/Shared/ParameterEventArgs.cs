// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ParameterEventArgs.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Shared
{
    /// <summary>
    /// Carries the parameter that raised an event, so a handler can read its new value.
    /// </summary>
    public class ParameterEventArgs:EventArgs
    {
        private IParameter _parameter;
        public ParameterEventArgs(IParameter parameter)
        {
            _parameter = parameter;
        }

        public IParameter Parameter
        {
            get { return _parameter; }
        }
    }
}
