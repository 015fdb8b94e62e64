/*
 * Contract for updating device firmware: it holds the target file and login credentials, offers a
 * login check plus start and abort calls, and raises an AsyncResultEventHandler event.
 * GetFirmwareVersion takes a file path rather than reading FirmwareFile.
 */
#region Using directives

using System;
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;

#endregion

namespace Quabedor.Shared
{
    /// <summary>
    /// IFWWizard
    /// </summary>
    public interface IFWWizard
    {
        event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;

        string Model { get; }

        string Firmware { get; }

        FirmwareInfo.enumPlatformID PlatformID { get; }

        string Name { get; }

        IConnectionInfo ConnectionInfo { get; }

        String FirmwareFile { get; set; }

        void UpdateFirmware();

        void AbortFirmwareUpdate();

        void CheckFWLogin(String username, String password);

        String Username { get; set; }

        String Password { get; set; }
        String GetFirmwareVersion(String FirmwareFile);
	}
}
