using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lid57x_toolbox.Tests
{
    // Job 3: a tool tile starts its program from beside the toolbox, which hides until the program exits.
    public class ToolTests
    {
        [Fact]
        public void ClickingAToolTileStartsItsProgramAndShowsTheToolboxAgain() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun("LID575 K V5.10"))
            {
                // Records Visible at every change, giving one entry each time the toolbox hides or
                // shows.
                var visibility = new List<bool>();
                run.Start().VisibleChanged += (sender, e) => visibility.Add(run.Toolbox.Visible);
                run.ExpectTiles("metroItemSoft57x", "metroItemHistoryExtractor", "metroItemMenuCreator");
                var clicked = new List<string> { "metroItemSoft57x", "metroItemMenuCreator", "metroItemHistoryExtractor" };
                // The tiles are clicked in this order, which is also the order the log must show.
                clicked.ForEach(tile => run.Tile(tile).PerformClick());

                run.Reader("LID572 V7.02");
                run.ExpectTiles("metroItemSoft57xNET", "metroItemHistoryExtractor", "metroItemWizSettings", "metroItemBootloader");
                new List<string> { "metroItemSoft57xNET", "metroItemWizSettings" }.ForEach(tile => run.Tile(tile).PerformClick());

                var programs = new[] { @"\Soft57x\Soft57x.exe", @"\LID57x Menucreator\LID57x Menucreator.exe", @"\LID57x History extractor\LID57x History extractor.exe", @"\Soft57x.NET\Soft57x_NET.exe", @"\HandheldSettings\LID57x Ascii Settings.exe" };
                Assert.Equal(Array.ConvertAll(programs, program => "Stand-in for " + Application.StartupPath + program + " "), run.ToolsStarted);
                // Ten entries, a hide and then a show for each of the five clicks.
                Assert.Equal(new[] { false, true, false, true, false, true, false, true, false, true }, visibility);
                Assert.True(run.Toolbox.Visible);
            }
        });

        [Fact]
        public void AProgramThatIsNotInstalledHasNoTile() => Scenario.InOwnProcess(() =>
        {
            var program = Path.Combine(Application.StartupPath, "LID57x Menucreator", "LID57x Menucreator.exe");
            // Other tests use the same folder, so the finally block moves the program back even
            // when an assertion fails.
            File.Move(program, program + ".away");
            try
            {
                using (var run = new ToolboxRun("LID575 K V5.10"))
                {
                    run.Start();
                    // A KID reader would get the menu creator tile, but without its program the
                    // tile is missing.
                    run.ExpectTiles("metroItemSoft57x", "metroItemHistoryExtractor");
                }
            }
            finally
            {
                File.Move(program + ".away", program);
            }
        });
    }
}
