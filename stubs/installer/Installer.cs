// Stand-in for the products' setup programs (EXE packages that take /exenoui /qn /exelang and
// APPDIR), which can't be had here. It appends its own file name and its arguments to
// installs.log beside it and prints that path, creates the folder APPDIR names with a file in it
// (a Windows path below its own folder), pauses a second so the progress can be seen, and exits 0.

internal static class Installer
{
    private static int Main(string[] args)
    {
        string self = System.Reflection.Assembly.GetEntryAssembly().Location;
        string log = Path.Combine(Path.GetDirectoryName(self), "installs.log");
        File.AppendAllText(log, $"{Path.GetFileName(self)} {string.Join(" ", args)}{Environment.NewLine}");
        Console.WriteLine(log);

        string? appDir = args.FirstOrDefault(a => a.StartsWith("APPDIR="))?.Substring("APPDIR=".Length);
        if (!string.IsNullOrEmpty(appDir))
        {
            // A Windows path such as the program's default C:\… lands below this folder.
            appDir = Path.Combine(Path.GetDirectoryName(self), appDir.Replace('\\', '/'));
            Directory.CreateDirectory(appDir);
            File.WriteAllText(Path.Combine(appDir, "installed.txt"), Path.GetFileName(self));
        }

        Thread.Sleep(1000);
        return 0;
    }
}
