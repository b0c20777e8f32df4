/*
 * Runs the scraping loop with the Proses button against local test pages. Each test clicks Proses,
 * polls the session until IsProcessing turns false, and then checks the logs, the page counter and
 * the button text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class RunTests
    {
        [Fact]
        public void ListingWithoutItemsLogsNoResultAndStops()
        {
            Ui.Run(async () =>
            {
                // empty.html serves a listing with no items, so the run stops right after reading
                // it.
                using (var plugin = new Plugin("empty.html"))
                {
                    await plugin.Start();
                    plugin.Click("BtnProses");
                    // Both checks come straight after the click, so the flag and the Stop caption
                    // are set before the run continues in the background.
                    Assert.True(plugin.Session.IsProcessing);
                    Assert.Equal(CT.Current.Stop, plugin.Control<Button>("BtnProses").Text);
                    // The longer 60 second timeout leaves room for the waits between pages.
                    await Ui.Until(() => !plugin.Session.IsProcessing, 60000);
                    Assert.Contains(plugin.Session.Logs, x => x.Message == CT.Current.NoResultStop);
                    Assert.Equal(CT.Current.Start, plugin.Control<Button>("BtnProses").Text);
                }
            });
        }

        [Fact]
        public void ListingItemsWithoutALinkAreSkippedAndTheNextPageIsRead()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    plugin.Click("BtnProses");
                    await Ui.Until(() => !plugin.Session.IsProcessing, 60000);
                    // Page 2 shows that items without a link were skipped and the next page was
                    // read; the run then ends because no further next-page link is found.
                    Assert.Equal(2, plugin.Session.Page);
                    Assert.Contains(plugin.Session.Logs, x => x.Message == CT.Current.LinkNextPageNotFound);
                    Assert.StartsWith(Ui.Site("page-2.html"), plugin.Shown);
                }
            });
        }

        [Fact]
        public void StopDuringTheWaitEndsTheRun()
        {
            Ui.Run(async () =>
            {
                // With min and max both 3, the wait is fixed at 3, so the countdown label starts
                // at "3".
                using (var plugin = new Plugin(prepare: s => s.Cfg.IntervalListMin = s.Cfg.IntervalListMax = 3))
                {
                    await plugin.Start();
                    var waiting = plugin.Control<Label>("Waiting");
                    plugin.Click("BtnProses");
                    Assert.True(waiting.Visible);
                    Assert.True(plugin.Control<ProgressBar>("Progres").Visible);
                    Assert.Equal("3", waiting.Text);
                    await Ui.Until(() => waiting.Text == "2");
                    // The second click during the countdown acts as Stop; the flag, the label and
                    // the caption checked next change at once, and the NoResultStop log entry is
                    // awaited only afterwards.
                    plugin.Click("BtnProses");
                    Assert.False(plugin.Session.IsProcessing);
                    Assert.False(waiting.Visible);
                    Assert.Equal(CT.Current.Start, plugin.Control<Button>("BtnProses").Text);
                    await Ui.Until(() => plugin.Session.Logs.Any(x => x.Message == CT.Current.NoResultStop));
                }
            });
        }
    }
}
