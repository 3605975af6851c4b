using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using _TALNELIO;
using Xunit;

namespace Lid57x_toolbox.Tests
{
    // Jobs 6 and 7: the check for a newer setup on the vendor's server, its download, and the automatic check.
    public class UpdateTests
    {
        private const string Setup = "LID57x_toolbox_setup V1.1.0.0.exe";
        private const string NoNewer = "There's no newer version available";
        /// <summary>
        /// The setup's name without ".exe", then three line breaks and the release notes served in
        /// releasenotes.txt.
        /// </summary>
        private static readonly string Question = "There's a newer version of the LID57x toolbox available (LID57x_toolbox_setup V1.1.0.0).\nDo you like to download and install this newer version with the following release notes?"
            + Environment.NewLine + Environment.NewLine + Environment.NewLine + ToolboxRun.ReleaseNotes;

        [Fact]
        public void WithoutANewerSetupTheCheckSaysSo() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                // An older setup and one of the same version; neither counts as newer.
                run.Serve("LID57x_toolbox_setup V0.9.9.9.exe", "LID57x_toolbox_setup V1.0.0.0.exe");
                run.Start();
                run.Field<Button>("btnCheckForUpdates").PerformClick();
                // No Pump is needed, because the dialog timer answers the message box while the
                // click is still running.
                Assert.Equal(new[] { NoNewer }, run.Messages);
            }
        });

        [Fact]
        public void AServerThatCannotBeReachedIsReported() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                // The proxy's port is closed again, so the check cannot connect.
                run.ServeNothing();
                run.Start();
                run.Field<Button>("btnCheckForUpdates").PerformClick();
                Assert.Equal(new[] { "Unable to check the online version." }, run.Messages);
            }
        });

        [Fact]
        public void ANewerSetupIsDownloadedAndInstalledWhenTheUserSaysYes() => Scenario.InOwnProcess(() =>
        {
            // From a server that gives the setup's length, and from one that doesn't
            foreach (var sendLength in new[] { true, false })
            {
                // SendLength must be set before Serve, which passes it to the server.
                using (var run = new ToolboxRun { SendLength = sendLength })
                {
                    run.Serve(Setup);
                    // The first Yes accepts the download and the second installs the setup at
                    // once.
                    run.Answers.Enqueue(DialogResult.Yes);
                    run.Answers.Enqueue(DialogResult.Yes);
                    run.Start();
                    run.Field<Button>("btnCheckForUpdates").PerformClick();
                    Assert.True(ToolboxRun.Pump(() => run.Toolbox.IsDisposed && run.ToolsStarted.Length > 0, 20), string.Join("\n", run.Messages));

                    Assert.Equal(new[] { Question, "File download completed.\nDo you like to install the newer version now?" }, run.Messages);
                    Assert.Equal("Progress of file download:\n" + Setup, run.Field<Label>("lblDownloadFile").Text);
                    // The progress reaches 100% even from the server that sends no length.
                    Assert.Equal("100% completed", run.Field<Label>("lblProgress").Text);
                    var downloaded = Path.Combine(run.AppData, Setup);
                    Assert.Equal(File.ReadAllBytes(Path.Combine(run.Root, "site", Setup)), File.ReadAllBytes(downloaded));
                    // The downloaded setup is started from the settings folder.
                    Assert.Equal(new[] { "Stand-in for " + run.Root + "/config\\Cysavex ID\\LID57x toolbox\\" + Setup + " " }, run.ToolsStarted);
                }
            }
        });

        [Fact]
        public void ANewerSetupIsSavedWhereTheUserChoosesWhenNotInstalledNow() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                run.Serve(Setup);
                run.Answers.Enqueue(DialogResult.Yes);
                // No to installing now leads to the save dialog, which AnswerDialogs fills with
                // SaveAs.
                run.Answers.Enqueue(DialogResult.No);

                // Over an older setup that the user agrees to replace
                run.SaveAs = Path.Combine(run.Root, "chosen.exe");
                // An existing file makes the dialog ask whether to replace it; that message gets
                // OK because the queue is empty by then.
                File.WriteAllText(run.SaveAs, "older setup");
                run.Start();
                var button = run.Field<Button>("btnCheckForUpdates");
                button.PerformClick();
                // Done when the copy in the settings folder is gone and the button is enabled
                // again.
                Assert.True(ToolboxRun.Pump(() => !File.Exists(Path.Combine(run.AppData, Setup)) && button.Enabled, 20), string.Join("\n", run.Messages));

                Assert.Equal(File.ReadAllBytes(Path.Combine(run.Root, "site", Setup)), File.ReadAllBytes(run.SaveAs));
                Assert.Empty(run.ToolsStarted);
                Assert.False(run.Toolbox.IsDisposed);
            }
        });

        [Fact]
        public void ASetupThatCannotBeDownloadedIsReported() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                // Taken off the server while the user reads the question
                run.Serve(Setup);
                // OnMessage runs before the question is answered, so the setup is gone when the
                // download begins.
                run.OnMessage = message => File.Delete(Path.Combine(run.Root, "site", Setup));
                run.Answers.Enqueue(DialogResult.Yes);
                run.Start();
                var button = run.Field<Button>("btnCheckForUpdates");
                button.PerformClick();
                // Waits for both messages and for the button to be enabled again.
                Assert.True(ToolboxRun.Pump(() => run.Messages.Count == 2 && button.Enabled, 20), string.Join("\n", run.Messages));

                Assert.Equal(new[] { Question, "Unable to download the online version." }, run.Messages);
                // The download panel is hidden again after the failure.
                Assert.False(run.Field<Panel>("pnlDownloadFile").Visible);
                Assert.Empty(run.ToolsStarted);
                Assert.False(run.Toolbox.IsDisposed);
            }
        });

        [Fact]
        public void ClosingSavesTheAutomaticCheckAndTheDateOfTheLastCheck() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                run.Serve("LID57x_toolbox_setup V1.0.0.0.exe");
                run.Start();
                run.Field<CheckBox>("chkAutoCheckUpdates").Checked = true;
                run.Field<Button>("btnCheckForUpdates").PerformClick();
                // Closing writes settings.xml in the settings folder, which Settings reads back.
                run.Toolbox.Close();

                var saved = Settings(run);
                Assert.True(saved.AutomaticallyUpdateCheck);
                Assert.True((DateTime.Now - saved.LastUpdateCheck).TotalMinutes < 1);
                // The same run starts a new toolbox from the saved settings; the last check is
                // recent, so no automatic check adds a second message.
                run.Start();
                Assert.True(run.Field<CheckBox>("chkAutoCheckUpdates").Checked);
                Assert.Equal(new[] { NoNewer }, run.Messages);
            }
        });

        [Fact]
        public void TheCheckRunsAtStartWhenItIsOnAndTheLastIsOverAWeekOld() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                run.Serve("LID57x_toolbox_setup V1.0.0.0.exe");
                // Each case gives the automatic check, how many days ago the last check was and
                // the number of checks expected: on and 8 days gives 1, off gives 0, and on and 6
                // days gives 0.
                foreach (var (automatic, daysAgo, checks) in new[] { (true, 8, 1), (false, 8, 0), (true, 6, 0) })
                {
                    run.Messages.Clear();
                    // Written before Start, so the new toolbox reads this case's settings.
                    using (var file = File.Create(Path.Combine(run.AppData, "settings.xml")))
                    {
                        new XmlSerializer(typeof(AppSettings)).Serialize(file, new AppSettings { AutomaticallyUpdateCheck = automatic, LastUpdateCheck = DateTime.Now.AddDays(-daysAgo) });
                    }

                    run.Start();
                    Assert.Equal(Enumerable.Repeat(NoNewer, checks), run.Messages);
                    // Closing ends this case's toolbox so that the next case starts a new one.
                    run.Toolbox.Close();
                }
            }
        });

        /// <summary>
        /// Reads back the AppSettings that the toolbox wrote when it closed.
        /// </summary>
        private static AppSettings Settings(ToolboxRun run)
        {
            using (var file = File.OpenRead(Path.Combine(run.AppData, "settings.xml")))
            {
                return (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(file);
            }
        }
    }
}
