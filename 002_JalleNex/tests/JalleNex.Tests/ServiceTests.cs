/*
 * Starts JalleNex.exe under mono-service in a fresh temp folder and waits for its lock file to
 * hold the process id. It then stops the service with SIGTERM and expects exit code 0 within ten
 * seconds. The finally block kills any leftover process and removes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void RunsUnderMonoServiceUntilSigterm()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string lockFile = Path.Combine(folder, "JalleNex.lock");
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalleNex.exe");
        var start = new ProcessStartInfo("mono-service", "--no-daemon -l:" + lockFile + " " + exe) { UseShellExecute = false };
        using (Process service = Process.Start(start))
        {
            try
            {
                string pid = null;
                // Polls up to 300 times at 100 ms, about 30 s in all. An empty read counts as not
                // ready, since the file may exist before the id is written.
                for (int i = 0; i < 300 && string.IsNullOrEmpty(pid); i++)
                {
                    Thread.Sleep(100);
                    pid = File.Exists(lockFile) ? File.ReadAllText(lockFile).Trim() : null;
                }

                // If no id appeared, pid is still null and this check fails.
                Assert.Equal(service.Id.ToString(), pid);
                Thread.Sleep(1000);
                Assert.False(service.HasExited);

                Process.Start("kill", "-TERM " + pid).WaitForExit();
                Assert.True(service.WaitForExit(10000));
                Assert.Equal(0, service.ExitCode);
            }
            finally
            {
                if (!service.HasExited)
                    service.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
