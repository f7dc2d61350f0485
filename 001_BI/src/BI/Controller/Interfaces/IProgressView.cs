/*
 * Declares the contract for a progress window. It raises events for installation start,
 * cancellation and language change, and it takes calls that report download and installation
 * progress, move it between states, and show errors or warnings.
 */
namespace BI.Controller.Interfaces
{
    public interface IProgressView
    {
        event EventHandler<InstallationStartedEventsArgs>? InstallationStarted;
        event EventHandler? ProgressCanceled;
        event EventHandler? LanguageChanged;

        void SetDownloadProgressChanged(int progressPercentage, string productName, int current, int total);
        void SetInstallationProgressChanged(int progressPercentage, string productName, int current, int total);
        void InitialState();
        void CancellingInProgress();
        void CancellingFinished();
        void FinalState();
        void ChangeLanguage();
        void HandleException(string exception);
        bool ShowWarningMessageBox(string text);
        void ApplicationDoEvents();
    }
}
