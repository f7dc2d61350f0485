/*
 * Shared, settable static strings for application and configuration versions.
 */
namespace BI.Controller
{
    public static class Version
    {
        public static string ApplicationVersion { get; set; }
        public static string ConfigurationVersion { get; set; }
    }
}
