/*
 * Contract for changing a device's language: it exposes the languages the print set and the
 * printer support, plus the current one, takes the choice through NewLanguage, and offers start
 * and abort calls.
 */
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;

namespace Quabedor.Shared
{
    /// <summary>
    /// ILanguageWizard
    /// </summary>
	public interface ILanguageWizard
	{
        event AsyncResultEventHandler UpdateLanguageAsyncResultEvent;
        string Model { get; }
        string Firmware { get; }
        FirmwareInfo.enumPlatformID PlatformID { get; }
        string Name { get; }
        string NodeID { get;}
        IConnectionInfo ConnectionInfo { get; }
        string[] PrintSetSupportedLanguages { get; }
        string[] PrinterSupportedLanguages { get; }
        string CurrentLanguage { get; }
        string NewLanguage { get; set; }
        void CheckLanguageLogin(string username, string password);
        void SetLanguage();
        void AbortSetLanguage();

        /// <summary>
        /// A firmware login check sits beside CheckLanguageLogin, under the same name used in
        /// IFWWizard.
        /// </summary>
        void CheckFWLogin(string username, string password);

        string Username { get; set; }

        string Password { get; set; }
    }
}
