/*
 * Supplies localized strings from a file-based "PrintSet" resource set in the Resources folder
 * beside the executable; the static constructor creates it once. Lookups run under a lock and
 * return the key itself when no value exists or the lookup throws. The language name is stored
 * separately, defaults to "English", and GetString does not consult it.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace Quabedor.Shared.AppCfg
{
    public static class Globals
    {
        private static ResourceManager m_rm;
        private static object m_Padlock = new Object();
        private static string _currentLocalizedLanguage = "English";

        static Globals()
        {
            // Create a resource manager to retrieve resources.
            m_rm = ResourceManager.CreateFileBasedResourceManager("PrintSet",
                                                                   System.Windows.Forms.Application.StartupPath + "\\Resources",
                                                                   null);
        }

        public static string GetString(string key)
        {
            string value = string.Empty;

            // Serializes every lookup on the shared resource manager.
            lock (m_Padlock)
            {
                try
                {
                    value = m_rm.GetString(key);
                    // A missing key yields the key as text instead of null.
                    if (value == null)
                        value = key;
                }
                catch
                {
                    // Any failure, such as an absent resource file, also yields the key.
                    value = key;
                }
            }

            return value;
        }

        public static string CurrentLocalizedLanguage
        {
            get { return _currentLocalizedLanguage; }
            set { _currentLocalizedLanguage = value; }
        }
    }
}
