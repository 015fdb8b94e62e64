/*
 * Event data holding one IParameter, fixed in the constructor and exposed read-only. A null
 * argument is stored as given.
 */
using System;

namespace Quabedor.Fensanor.IPL2700.Shared
{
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
