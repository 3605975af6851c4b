/*
 * Checks the window that opens: its title with the version from the registry, the deletion of
 * setup downloads left in the settings folder, the visible update controls and the reader picture
 * that changes after 5 s. A second test starts the toolbox twice as separate processes and drives
 * the second one's message with xdotool.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using Xunit;

namespace Lid57x_toolbox.Tests
{
    // Jobs 1 and 8: the window that opens, and a second start.
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithTheInstalledVersionAndDeletesOldDownloads() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                // One file named like an old setup download and one unrelated file, both written
                // before the start.
                File.WriteAllText(Path.Combine(run.AppData, "LID57x_toolbox_setup V0.9.0.0.exe"), "");
                File.WriteAllText(Path.Combine(run.AppData, "notes.txt"), "");
                var toolbox = run.Start();

                Assert.Equal("LID57x toolbox V1.0.0.0", toolbox.Text);
                // Only the unrelated file is left, so the start deleted only the setup.
                Assert.Equal(new[] { "notes.txt" }, Directory.GetFiles(run.AppData).Select(Path.GetFileName));
                Assert.True(run.Field<Button>("btnCheckForUpdates").Visible && run.Field<CheckBox>("chkAutoCheckUpdates").Visible);

                // The reader pictures: the first, then the next after 5 s
                var picture = run.Field<MetroTileItem>("metroItemPicture");
                // The two pictures are told apart by the red value of their top-left pixel.
                Assert.Equal(200, ((Bitmap)picture.Image).GetPixel(0, 0).R);
                // Pump waits up to 7 s for the second picture, 2 s more than the 5 s it takes.
                Assert.True(ToolboxRun.Pump(() => ((Bitmap)picture.Image).GetPixel(0, 0).R == 170, 7));
            }
        });

        /// <summary>
        /// No Scenario.InOwnProcess here: the test starts real toolbox processes, so it sets the
        /// environment variables that ToolboxRun would set.
        /// </summary>
        [Fact]
        public void ASecondStartSaysAnotherInstanceIsRunningAndCloses()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lid57x-test-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.SetEnvironmentVariable("LID57X_READER", Path.Combine(root, "reader"));
            // The same start info serves both starts: the file Lid57x_toolbox in the test folder,
            // given the path of Lid57x_toolbox.exe.
            var start = new ProcessStartInfo(Path.Combine(folder, "Lid57x_toolbox"), "\"" + Path.Combine(folder, "Lid57x_toolbox.exe") + "\"") { UseShellExecute = false };
            using (var first = Process.Start(start))
            {
                try
                {
                    // The first window must exist before the second start, or the second start
                    // would find no instance running.
                    Assert.True(ToolboxRun.Pump(() => Windows() == 1, 20));
                    using (var second = Process.Start(start))
                    {
                        // It waits for the message to be answered, then closes; the first one stays
                        Assert.True(ToolboxRun.Pump(() => Windows() == 2, 20));
                        // Still running after 3 s, because it waits for its message to be
                        // answered.
                        Assert.False(second.WaitForExit(3000));
                        // Moves the pointer, then presses Return to answer the second instance's
                        // message.
                        XDoTool("mousemove --polar 0 0 key Return");
                        Assert.True(second.WaitForExit(10000));
                        Assert.False(first.HasExited);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so no toolbox is left open and the
                    // temporary folder goes.
                    first.Kill();
                    Directory.Delete(root, true);
                }
            }
        }

        // The toolbox windows on the display
        private static int Windows()
        {
            // xdotool prints one window id per line, so the count of non-empty lines is the number
            // of windows whose title starts with "LID57x toolbox V".
            return XDoTool("search --name \"^LID57x toolbox V\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        private static string XDoTool(string arguments)
        {
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // The whole output is read before WaitForExit, so a full pipe cannot keep xdotool
                // from exiting.
                var output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output;
            }
        }
    }
}
