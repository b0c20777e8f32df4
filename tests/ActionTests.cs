/*
 * Drives two menu items of the plugin form, clear cache and test, and waits for the page they
 * load. Each test starts a Plugin, clicks the item and polls with Ui.Until until the page change
 * is seen.
 */
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class ActionTests
    {
        [Fact]
        public void ClearCacheLoadsTheShownPageAgain()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    var page = plugin.Shown;
                    var loads = 0;
                    // Subscribed only after Start, so the counter sees just the loads that follow
                    // the clear-cache click, and a count of 1 means one reload of the same page.
                    plugin.WebView.NavigationCompleted += (s, e) => loads++;
                    Ui.Answer(true);
                    plugin.Control<ToolStripMenuItem>("MnClearCache").PerformClick();
                    await Ui.Until(() => loads == 1);
                    Assert.Equal(page, plugin.Shown);
                }
            });
        }

        [Fact]
        public void TestShowsTheCategoryPageAgain()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    await Ui.Get<Browser>(plugin.Form, "Browser").NavigateAndWaitAsync(Ui.Site("item-1.html"), 5000);
                    plugin.Control<ToolStripMenuItem>("MnTest").PerformClick();
                    await Ui.Until(() => plugin.Shown.Contains("?category="));
                }
            });
        }
    }
}
