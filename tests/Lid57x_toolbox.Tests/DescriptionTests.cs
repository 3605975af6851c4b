/*
 * Checks that the ribbon's information label shows a tool's description while the mouse is over
 * its tile or one of the update controls and goes back to an idle text when the mouse leaves,
 * first for a V7 reader and then for a KID reader. It also checks that the language buttons change
 * both the idle text and the descriptions. Each test goes through Scenario.InOwnProcess and
 * ToolboxRun; the Hover helper raises the mouse events and checks the label after each one.
 */
using System.Windows.Forms;
using Xunit;

namespace Lid57x_toolbox.Tests
{
    // Jobs 4 and 5: hovering shows a description in the ribbon's information label, in the language chosen.
    public class DescriptionTests
    {
        /// <summary>
        /// The English idle text; with a KID reader the label puts "Your KID reader is connected. "
        /// in front of it.
        /// </summary>
        private const string Idle = "Move the mouse over a tool to read what it does; click it to start it.";

        [Fact]
        public void HoveringShowsTheDescriptionAndLeavingTheIdleText() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun("LID572 V7.02"))
            {
                run.Start();
                run.ExpectTiles("metroItemSoft57xNET", "metroItemHistoryExtractor", "metroItemWizSettings", "metroItemBootloader");
                Assert.Equal(Idle, run.Information);
                // Without a KID reader, leaving any tile brings back the plain idle text.
                Hover(run, run.Tile("metroItemSoft57xNET"), "Custom Names: give the tags that your reader reads names of your own and send them to the reader.", Idle);
                Hover(run, run.Tile("metroItemHistoryExtractor"), "History extractor: copy the stored readings from your reader and save them to a file.", Idle);
                Hover(run, run.Tile("metroItemWizSettings"), "LID57x Wizard: set up your reader step by step.", Idle);
                Hover(run, run.Tile("metroItemBootloader"), "LID57x Bootloader: load new firmware into your reader.", Idle);
                // The update button and checkbox carry descriptions too, not only the tool tiles.
                Hover(run, run.Field<Control>("btnCheckForUpdates"), "Check online whether a newer version of the LID57x toolbox is available.", Idle);
                Hover(run, run.Field<Control>("chkAutoCheckUpdates"), "Check for a newer version of the LID57x toolbox by itself once a week, when the toolbox starts.", Idle);

                var kidIdle = "Your KID reader is connected. " + Idle;
                // Writing new firmware to the reader file swaps the reader, and ExpectTiles waits
                // up to 3 s for the new tiles before any hovering.
                run.Reader("LID575 K V5.10");
                run.ExpectTiles("metroItemSoft57x", "metroItemHistoryExtractor", "metroItemMenuCreator");
                Hover(run, run.Tile("metroItemSoft57x"), "Soft57x: read and change the settings of your LID57x reader.", kidIdle);
                Hover(run, run.Tile("metroItemMenuCreator"), "Menu creator: build the menus of your KID reader.", kidIdle);
            }
        });

        [Fact]
        public void TheLanguageButtonsSwitchTheDescriptions() => Scenario.InOwnProcess(() =>
        {
            using (var run = new ToolboxRun("LID575 V5.10"))
            {
                run.Start();
                run.ExpectTiles("metroItemSoft57x", "metroItemHistoryExtractor");
                // Each language button is a Button named after its culture, found anywhere below
                // the ribbon.
                var ribbon = run.Field<Control>("mainRibbonControl");

                ((Button)ribbon.Controls.Find("nl-NL", true)[0]).PerformClick();
                // The idle text is already Dutch after the click, before any hover.
                Assert.Equal("Beweeg de muis over een programma om te lezen wat het doet; klik erop om het te starten.", run.Information);
                Hover(run, run.Tile("metroItemSoft57x"), "Soft57x: lees en wijzig de instellingen van uw LID57x-lezer.", "Beweeg de muis over een programma om te lezen wat het doet; klik erop om het te starten.");

                ((Button)ribbon.Controls.Find("en-GB", true)[0]).PerformClick();
                // Switching back to en-GB restores the English texts, so the switch works both
                // ways.
                Assert.Equal(Idle, run.Information);
                Hover(run, run.Tile("metroItemSoft57x"), "Soft57x: read and change the settings of your LID57x reader.", Idle);
            }
        });

        /// <summary>
        /// The idle text is passed in because it depends on the reader and the language.
        /// </summary>
        private static void Hover(ToolboxRun run, Control control, string description, string idle)
        {
            // OnMouseEnter and OnMouseLeave are protected on Control, so Raise calls them through
            // reflection as if the mouse had moved.
            ToolboxRun.Raise(control, "OnMouseEnter");
            Assert.Equal(description, run.Information);
            ToolboxRun.Raise(control, "OnMouseLeave");
            Assert.Equal(idle, run.Information);
        }
    }
}
