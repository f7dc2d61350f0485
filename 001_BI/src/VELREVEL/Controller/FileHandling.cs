/*
 * Wraps file and directory operations so that failures are logged through NLog instead of thrown,
 * and callers get no return value to check for success. Move and copy first call TryDeleteFile on
 * the destination, so an existing file there is replaced.
 */
using System;
using NLog;
using System.IO;

namespace BI.Controller
{
    public static class FileHandling
    {
        static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        public static void TryDeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (Exception e)
            {
                Logger.Error(e, $"{e.Message} {Environment.NewLine} {e.StackTrace}");
            }
        }

        public static void TryMoveFile(string sourcePath, string destinationPath)
        {
            try
            {
                // File.Move throws when the destination already exists, hence the delete before
                // it.
                TryDeleteFile(destinationPath);
                File.Move(sourcePath, destinationPath);

            }
            catch (Exception e)
            {
                Logger.Error(e, $"{e.Message} {Environment.NewLine} {e.StackTrace}");
            }
        }

        public static void TryCopyFile(string sourcePath, string destinationPath)
        {
            try
            {
                // A missing source skips the copy silently, with nothing logged.
                if (File.Exists(sourcePath))
                {
                    TryDeleteFile(destinationPath);
                    File.Copy(sourcePath, destinationPath);
                }

            }
            catch (Exception e)
            {   
                // Only the message and stack trace text are logged here, without the exception
                // object.
                Logger.Error($"{e.Message} {Environment.NewLine} {e.StackTrace}");
            }
        }

        public static void TryCreateDirectory(string path)
        {
            try
            {
                // An existing directory is left as it is.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, $"{e.Message} {Environment.NewLine} {e.StackTrace}");
            }
        }
    }
}
