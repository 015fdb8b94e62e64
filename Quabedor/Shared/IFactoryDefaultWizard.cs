/*
 * Contract for resetting a device to factory defaults: a login check, a write-only flag for
 * keeping connection settings, start and abort calls, and an async-result event.
 */
#region Using directives

using System;
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;

#endregion

namespace Quabedor.Shared
{
	/// <summary>
	/// IFactoryDefaultWizard
	/// </summary>
    public interface IFactoryDefaultWizard
    {
        event AsyncResultEventHandler FactoryDefaultWizardResultEvent;
        string Model { get; }
        string Firmware { get; }
        string Name { get; }
        void CheckFactoryDefaultLogin(String username, String password);
        bool KeepConnectionRelatedSettings { set; }
        IConnectionInfo ConnectionInfo { get; }


        void SetFactoryDefault();
        void Abort();

	}

}
