/*
 * Checks that the tiles shown follow the firmware string in the test's reader file, which
 * ToolboxRun.Reader rewrites while the toolbox runs. An empty string means no reader and leaves
 * only the instructions tile, a "K" marks a KID reader, and V5 and V7 firmware each get their own
 * tool set. For a V6 reader the registry value OpenLegacyToolsForV6 chooses between the V5 and V7
 * tool sets.
 */
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Xunit;

namespace Lid57x_toolbox.Tests
{
    // Job 2: the tiles follow the reader that is plugged in, checked every second.
    public class ReaderTests
    {
        private static readonly string[] V5Tools = { "metroItemSoft57x", "metroItemHistoryExtractor" };
        private static readonly string[] V7Tools = { "metroItemSoft57xNET", "metroItemHistoryExtractor", "metroItemWizSettings", "metroItemBootloader" };

        [Fact]
        public void TilesFollowTheReaderThatIsPluggedIn() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun())
            {
                run.Start();
                run.ExpectTiles("metroItemInstructions");
                // The container's title reports the reader state, here that no reader is present.
                Assert.Equal("No reader connected", run.Field<ItemContainer>("metroContainerV6").TitleText);

                run.Reader("LID575 V5.10");
                run.ExpectTiles(V5Tools);
                Assert.Equal("Reader version LID575 V5.10", run.Field<ItemContainer>("metroContainerV6").TitleText);

                // Empty firmware stands for an unplugged reader.
                run.Reader("");
                run.ExpectTiles("metroItemInstructions");

                // The same V5.10 firmware with a K adds the menu creator tile.
                run.Reader("LID575 K V5.10");
                run.ExpectTiles("metroItemSoft57x", "metroItemHistoryExtractor", "metroItemMenuCreator");

                run.Reader("LID572 V7.02");
                run.ExpectTiles(V7Tools);
            }
        });

        [Fact]
        public void AV6ReaderGetsTheToolsThatTheRegistryNames() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun("LID572 V6.01"))
            {
                run.Start();
                // ToolboxRun's constructor deletes OpenLegacyToolsForV6, and without that value
                // this V6 reader gets the V5 tools.
                run.ExpectTiles(V5Tools);

                foreach (var legacy in new[] { 0, 1 })
                {
                    using (var key = Registry.LocalMachine.CreateSubKey(ToolboxRun.RegistryKey))
                    {
                        key.SetValue("OpenLegacyToolsForV6", legacy);
                    }

                    // Unplugging and plugging the reader in again makes the toolbox choose the
                    // tiles anew, so the value just written takes effect: 1 gives the V5 tools and
                    // 0 the V7 tools.
                    run.Reader("");
                    run.ExpectTiles("metroItemInstructions");
                    run.Reader("LID572 V6.01");
                    run.ExpectTiles(legacy == 1 ? V5Tools : V7Tools);
                }
            }
        });
    }
}
