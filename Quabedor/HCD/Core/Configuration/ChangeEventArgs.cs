/*
 * Carries a change notification that names the affected parameter, the affected resource, or
 * neither; the unset field stays null, and both are fixed at construction.
 */
using System;
using Quabedor.HCD.Core.Configuration.Resource;

namespace Quabedor.HCD.Core.Configuration
{
    public class ChangeEventArgs : EventArgs
    {
        public readonly IParameter AffectedParameter;
        public readonly IResource AffectedResource;

        public ChangeEventArgs()
        {
        }

        public ChangeEventArgs(IParameter parameter)
        {
            AffectedParameter = parameter;
        }

        public ChangeEventArgs(IResource resource)
        {
            AffectedResource = resource;
        }
    }
}
