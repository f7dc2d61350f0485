/*
 * Reads and writes Windows registry values for the installer: the language chosen for it and its
 * products, proxy settings, and whether products or prerequisites appear among the machine-wide
 * uninstall entries. Language and proxy values live under one current-user key. The installation
 * checks walk each subkey of an uninstall list and compare its DisplayName, DisplayVersion,
 * InstallLocation and WindowsInstaller values. Every registry read or write is guarded by a
 * Windows check that returns early with a default result otherwise. GetLanguage reads back what
 * SetLanguage writes and gives BI_Language priority.
 */
using BI.Model;
using Microsoft.Win32;
using System.Globalization;

namespace BI.Controller
{
    public static class RegistryController
    {
        /// <summary>
        /// Product names matched against uninstall DisplayName values. AUTO_CAD and JALTATRA_ZOOM
        /// change which path and rule IsInstalled uses, and ARCHICAD, JALTATRA_ZOOM and TEKLA
        /// switch prerequisite matching to substring mode.
        /// </summary>
        private const string AUTO_CAD = "AutoCAD";
        private const string ARCHICAD = "ARCHICAD";
        private const string BCF_MANAGER = "BCF Manager";
        private const string JALTATRA_ZOOM = "JaltaTra Zoom";
        private const string TEKLA = "Tekla Structures";
        private const string DISPLAY_NAME = "DisplayName";
        private const string DISPLAY_VERSION = "DisplayVersion";
        private const string INSTALL_LOCATION = "InstallLocation";
        private const string WINDOWS_INSTALLER = "WindowsInstaller";
        private const string VERSION_MAJOR = "VersionMajor";
        /// <summary>
        /// Value names under the current-user key that hold the proxy settings read by
        /// GetProxyData.
        /// </summary>
        private const string PROXY_ENABLED = "ProxyEnabled";
        private const string PROXY_PASSWORD = "ProxyPassword";
        private const string PROXY_PORT = "ProxyPort";
        private const string PROXY_SERVER = "ProxyServer";
        private const string PROXY_USER_NAME = "ProxyUserName";
        /// <summary>
        /// Uninstall lists under HKLM; the WOW6432Node list holds entries of 32-bit programs on
        /// 64-bit Windows. Both paths end in a backslash, so a subkey name can be appended
        /// directly.
        /// </summary>
        private const string REG_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private const string REG_PATH_WOW64 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";
        /// <summary>
        /// Current-user key that stores the language values and the proxy settings.
        /// </summary>
        private const string REG_PATH_PRIVIVEX = @"SOFTWARE\Privivex\JaltaTra";

        /// <summary>
        /// Resolves the UI language as an int cast of LanguageType, in three tiers: the BI_Language
        /// value, then any product language value, then the installed Windows UI culture. A tier
        /// counts only when its conversion gives something other than ProgramDefault.
        /// </summary>
        public static int GetLanguage()
        {
            if (!OperatingSystem.IsWindows())
            {
                return (int)LanguageType.ProgramDefault;
            }

            // Every entry starts as ProgramDefault and is overwritten with its converted registry
            // value below. The dictionary only pairs value names with their results.
            Dictionary<string, LanguageType> languageTypesDictionary = new Dictionary<string, LanguageType>
            {
                { "AutoCAD_Language", LanguageType.ProgramDefault },
                { "BCZ_Language", LanguageType.ProgramDefault },
                { "MagiCAD_Language", LanguageType.ProgramDefault },
                { "Nvswrks19_Language", LanguageType.ProgramDefault },
                { "Nvswrks20_Language", LanguageType.ProgramDefault },
                { "Nvswrks21_Language", LanguageType.ProgramDefault },
                { "Nvswrks22_Language", LanguageType.ProgramDefault },
                { "Rvt19_Language", LanguageType.ProgramDefault },
                { "Rvt20_Language", LanguageType.ProgramDefault },
                { "Rvt21_Language", LanguageType.ProgramDefault },
                { "Rvt22_Language", LanguageType.ProgramDefault },
                { "StndAln_Language", LanguageType.ProgramDefault },
                { "Tekla2018_Language", LanguageType.ProgramDefault },
                { "Tekla2019_Language", LanguageType.ProgramDefault },
                { "Tekla2020_Language", LanguageType.ProgramDefault },
                { "Tekla2021_Language", LanguageType.ProgramDefault }
            };
            using RegistryKey? key = Registry.CurrentUser.OpenSubKey(REG_PATH_PRIVIVEX);
            // When the key does not exist, key is null and the null-conditional chain passes null
            // to the converter, the same as for a missing value.
            LanguageType languageType = LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(key?.GetValue("BI_Language")?.ToString());
            if (languageType != LanguageType.ProgramDefault)
            {
                return (int)languageType;
            }

            foreach (var item in languageTypesDictionary.Keys)
            {
                string? value = key?.GetValue(item)?.ToString();
                languageTypesDictionary[item] = LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(value);
            }

            // Returns the first product language that is not ProgramDefault. When products
            // disagree, the winner depends on the dictionary's enumeration order.
            foreach (var item in languageTypesDictionary.Values)
            {
                if (item != LanguageType.ProgramDefault)
                {
                    return (int)item;
                }
            }

            // Last resort: the language of the Windows installation, converted the same way.
            return (int)LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(CultureInfo.InstalledUICulture.TwoLetterISOLanguageName);
        }

        /// <summary>
        /// Writes the language for the installer and for every listed product. Any exception, such
        /// as a registry access failure, is swallowed, so callers get no sign that the write
        /// failed.
        /// </summary>
        public static void SetLanguage(LanguageType language)
        {
            try
            {
                TrySetLanguage(language);
            }
            catch (Exception)
            {
            }
        }

        private static void TrySetLanguage(LanguageType language)
        {
            if (!OperatingSystem.IsWindows())
            {
                return;
            }

            // The same two-letter code goes to BI_Language and to each product value. If it
            // converts back to something other than ProgramDefault, GetLanguage's first tier then
            // returns it.
            string isoTwoLetter = language.LanguageTypeToISOTwoLetterString();
            Dictionary<string, string> stringTypeDictionary = new Dictionary<string, string>
            {
                { "BI_Language", isoTwoLetter },
                { "AutoCAD_Language", isoTwoLetter },
                { "BCZ_Language", isoTwoLetter },
                { "MagiCAD_Language", isoTwoLetter },
                { "Nvswrks19_Language", isoTwoLetter },
                { "Nvswrks20_Language", isoTwoLetter },
                { "Nvswrks21_Language", isoTwoLetter },
                { "Nvswrks22_Language", isoTwoLetter },
                { "Rvt19_Language", isoTwoLetter },
                { "Rvt20_Language", isoTwoLetter },
                { "Rvt21_Language", isoTwoLetter },
                { "Rvt22_Language", isoTwoLetter },
                { "StndAln_Language", isoTwoLetter },
                { "Tekla2018_Language", isoTwoLetter },
                { "Tekla2019_Language", isoTwoLetter },
                { "Tekla2020_Language", isoTwoLetter },
                { "Tekla2021_Language", isoTwoLetter }
            };
            // CreateSubKey opens the key or creates it when absent, so the writes also work on a
            // first run.
            RegistryKey? key = Registry.CurrentUser.CreateSubKey(REG_PATH_PRIVIVEX);
            foreach (KeyValuePair<string, string> userKeyValuePair in stringTypeDictionary)
            {
                key?.SetValue(userKeyValuePair.Key, userKeyValuePair.Value);
            }
        }
        /// <summary>
        /// Builds ProxyData from the current-user key. On non-Windows it returns a disabled proxy
        /// with empty strings and port 0.
        /// </summary>
        public static ProxyData GetProxyData()
        {
            if (!OperatingSystem.IsWindows())
            {
                return new ProxyData(false, string.Empty, 0, string.Empty, string.Empty);
            }

            using RegistryKey? key = Registry.CurrentUser.OpenSubKey(REG_PATH_PRIVIVEX);
            // Only the exact string "1" enables the proxy; a missing value or key gives false.
            bool proxyEnabled = key?.GetValue(PROXY_ENABLED)?.ToString() == "1";
            // The stored password passes through DecryptionHelper.Decrypt, which receives null
            // when the value is absent.
            string proxyPassword = DecryptionHelper.Decrypt(key?.GetValue(PROXY_PASSWORD)?.ToString());
            // Convert.ToInt32 turns a null string into 0, so a missing port reads as 0. A
            // non-numeric value throws FormatException out of this method.
            int proxyPort = Convert.ToInt32(key?.GetValue(PROXY_PORT)?.ToString());
            // Server and user name stay null when missing, unlike the non-Windows branch, which
            // uses empty strings.
            string? proxyServer = key?.GetValue(PROXY_SERVER)?.ToString();
            string? proxyUserName = key?.GetValue(PROXY_USER_NAME)?.ToString();
            return new ProxyData(proxyEnabled, proxyPassword, proxyPort, proxyServer, proxyUserName);
        }

        /// <summary>
        /// Checks for an uninstall entry with a given product name and version. Only the AUTO_CAD
        /// name is searched under the WOW6432Node list, and all others use the native list;
        /// JALTATRA_ZOOM relaxes the name rule in FindInRegistry.
        /// </summary>
        public static InstallationStatusType IsInstalled(string registryName, string registryVersion)
        {
            bool is64bit = registryName.Equals(AUTO_CAD);
            bool isZoom = registryName.Equals(JALTATRA_ZOOM);
            return FindInRegistry(registryName, registryVersion, is64bit ? REG_PATH_WOW64 : REG_PATH, isZoom);
        }

        /// <summary>
        /// An entry matches only when its DisplayName contains the name and either the search is
        /// for Zoom or the name also contains "BCF Manager". The first matching entry decides the
        /// result: a version mismatch returns PrerequisitesNotInstalled at once, without checking later
        /// entries.
        /// </summary>
        private static InstallationStatusType FindInRegistry(string registryName, string registryVersion, string registryPath, bool isZoom)
        {
            if (!OperatingSystem.IsWindows())
            {
                return InstallationStatusType.PrerequisitesNotInstalled;
            }

            using RegistryKey? uninstallKey = Registry.LocalMachine.OpenSubKey(registryPath);
            // A missing uninstall key leaves subKeys null, which is reported as not installed.
            string[]? subKeys = uninstallKey?.GetSubKeyNames();
            if (subKeys == null)
            {
                return InstallationStatusType.PrerequisitesNotInstalled;
            }

            foreach (string subKey in subKeys)
            {
                using RegistryKey? key = Registry.LocalMachine.OpenSubKey(registryPath + subKey);
                string? displayName = key?.GetValue(DISPLAY_NAME)?.ToString();
                // Entries without a DisplayName are skipped. Once displayName is non-null, key is
                // known to be non-null, so the next line needs no null check.
                if (displayName == null)
                    continue;
                string? displayVersion = key.GetValue(DISPLAY_VERSION)?.ToString();

                // Versions compare as whole strings ignoring case, so "2.1" and "2.1.0" differ. A
                // missing DisplayVersion never matches a non-null version.
                bool isMatch = string.Compare(registryVersion, displayVersion, StringComparison.OrdinalIgnoreCase) == 0;
                bool contains = displayName.Contains(registryName);
                bool containsBcfManager = displayName.Contains(BCF_MANAGER);
                // && binds tighter than ||, so this reads (isZoom && contains) ||
                // (containsBcfManager && contains). Example: name "X" with DisplayName "X BCF
                // Manager" and version "1.0" on both sides gives UpToDate; DisplayVersion "0.9"
                // gives PrerequisitesNotInstalled.
                if (isZoom && contains || containsBcfManager && contains)
                {
                    if (!isMatch)
                    {
                        return InstallationStatusType.PrerequisitesNotInstalled;
                    }

                    return InstallationStatusType.UpToDate;
                }

            }

            return InstallationStatusType.PrerequisitesNotInstalled;
        }

        /// <summary>
        /// Returns the InstallLocation of a prerequisite, or an empty string when none is found.
        /// Names containing ARCHICAD, JALTATRA_ZOOM or TEKLA match as substrings of the
        /// DisplayName; every other name must equal the DisplayName, ignoring case.
        /// </summary>
        public static string FindPrerequisiteInRegistry(string prerequisiteDisplayName)
        {
            bool isArchicad = prerequisiteDisplayName.Contains(ARCHICAD);
            bool isZoom = prerequisiteDisplayName.Contains(JALTATRA_ZOOM);
            bool isTekla = prerequisiteDisplayName.Contains(TEKLA);
            bool equals = !isArchicad && !isZoom && !isTekla;
            // Only REG_PATH is searched, never the WOW6432Node list.
            return FindPrerequisiteInRegistry(prerequisiteDisplayName, REG_PATH, equals);
        }

        /// <summary>
        /// Walks the uninstall entries and returns the InstallLocation of the first accepted one,
        /// which is null when that entry has no InstallLocation value.
        /// </summary>
        private static string FindPrerequisiteInRegistry(string prerequisiteDisplayName, string registryPath, bool equals)
        {
            if (!OperatingSystem.IsWindows())
            {
                return string.Empty;
            }

            using RegistryKey? uninstallKey = Registry.LocalMachine.OpenSubKey(registryPath);
            string[]? subKeys = uninstallKey?.GetSubKeyNames();
            if (subKeys == null)
            {
                return string.Empty;
            }

            // ARCHICAD names get their own rule below, which overrides the equals choice.
            bool isArchicad = prerequisiteDisplayName.Contains(ARCHICAD);
            foreach (string subKey in subKeys)
            {
                using RegistryKey? key = Registry.LocalMachine.OpenSubKey(registryPath + subKey);
                string? displayName = key?.GetValue(DISPLAY_NAME)?.ToString();
                if (displayName == null)
                    continue;

                string? installLocation = key.GetValue(INSTALL_LOCATION)?.ToString();
                // An entry counts as an MSI install when it has any WindowsInstaller value,
                // whatever its content.
                bool isMsiInstaller = key.GetValue(WINDOWS_INSTALLER) != null;
                // The Contains branch is ordinal and case-sensitive, unlike the equality test.
                bool match = equals
                    ? string.Compare(displayName, prerequisiteDisplayName, StringComparison.OrdinalIgnoreCase) == 0
                    : displayName.Contains(prerequisiteDisplayName);
                if (isArchicad)
                {
                    // A case-insensitive prefix match, so a DisplayName that begins with the
                    // prerequisite name and continues with more text still matches.
                    match = displayName.StartsWith(prerequisiteDisplayName, StringComparison.OrdinalIgnoreCase);
                }
                // ARCHICAD entries are accepted without a WindowsInstaller value. Any other match
                // must be an MSI install, otherwise the search goes on.
                if (match && (isArchicad || isMsiInstaller))
                {
                    return installLocation;
                }
            }

            // Empty string when no entry qualifies.
            return string.Empty;
        }
    }
}
