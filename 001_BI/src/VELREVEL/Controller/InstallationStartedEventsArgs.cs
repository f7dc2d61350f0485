/*
 * Holds a read-only installation path set at construction; the class does not derive from
 * EventArgs.
 */
namespace BI.Controller
{
    public class InstallationStartedEventsArgs
    {
        public InstallationStartedEventsArgs(string zoomInstallationPath)
        {
            ZoomInstallationPath = zoomInstallationPath;
        }

        public string ZoomInstallationPath { get; }
    }
}
