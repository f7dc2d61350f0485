namespace BI.Model
{
    /// <summary>
    /// Language type
    /// </summary>
    public enum LanguageType
    {
        /// <summary>
        /// German language
        /// </summary>
        German,
        /// <summary>
        /// English language
        /// </summary>
        English,
        /// <summary>
        /// Spanish language
        /// </summary>
        Spanish,
        /// <summary>
        /// French language
        /// </summary>
        French,
        /// <summary>
        /// Dutch language
        /// </summary>
        Dutch,
        /// <summary>
        /// Portugese language
        /// </summary>
        Portugese,
        /// <summary>
        /// Japanese language
        /// </summary>
        Japanese,
        /// <summary>
        /// Number of languages available
        /// </summary>
        Count,
        /// <summary>
        /// The program's default language, also given for a missing or unknown language code
        /// </summary>
        ProgramDefault = English
    };

    /// <summary>
    /// Installation status type
    /// </summary>
    public enum InstallationStatusType
    {
        /// <summary>
        /// Up-to-date
        /// </summary>
        UpToDate,
        /// <summary>
        /// Update available (for already installed)
        /// </summary>
        UpdateAvailable,
        /// <summary>
        /// Not installed (prerequisites not installed)
        /// </summary>
        PrerequisitesNotInstalled
    };
}
