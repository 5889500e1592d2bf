/*
 * Checks that closing Form1 renames a waiting update.exe.new to update.exe and starts it. The
 * started program writes its arguments to update.log.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GifGenerator.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void ClosingInstallsTheWaitingUpdateAndStartsIt()
        {
            string folder = Application.StartupPath;
            string log = Path.Combine(folder, "update.log");
            File.Delete(log);
            // Copying with overwrite puts a runnable updater under the name that closing looks
            // for.
            File.Copy(Path.Combine(folder, "stand-in", "update.exe"), Path.Combine(folder, "update.exe.new"), true);

            Harness.Open().Close();

            Assert.False(File.Exists(Path.Combine(folder, "update.exe.new")));
            Assert.True(File.Exists(Path.Combine(folder, "update.exe")));
            string started = "";
            // The updater runs as a separate process, so the test polls for up to 200 × 100 ms, 20
            // seconds, until its log appears.
            for (int i = 0; i < 200 && started == ""; i++)
            {
                Thread.Sleep(100);
                started = File.Exists(log) ? File.ReadAllText(log) : "";
            }
            File.Delete(Path.Combine(folder, "update.exe"));
            // The updater must be started with exactly this argument text.
            Assert.Equal("电脑自动关机软件:AutoShutdown", started);
        }
    }
}
