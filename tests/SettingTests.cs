/*
 * Tests the Other Options dialog. Ui.Answer queues a callback and an answer for the next dialog,
 * and clicking BtnOtherOptions opens it. The callback fills or reads fields by name, and the
 * answer decides whether the values reach Session.Cfg. A nested Answer inside a callback handles a
 * warning box raised while the dialog is open.
 */
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// Reads a named member of the dialog through Ui.Get.
        /// </summary>
        private static T Field<T>(Form dialog, string name) => Ui.Get<T>(dialog, name);

        [Fact]
        public void OkWritesTheOptionsAndShowsThePasswordBack()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    Ui.Answer(true, dialog =>
                    {
                        Field<TextBox>(dialog, "IntervalListMin").Text = "2";
                        // The test expects an empty max to be stored as 1.
                        Field<TextBox>(dialog, "IntervalListMax").Text = "";
                        Field<TextBox>(dialog, "IntervalDetailMax").Text = "7";
                        Field<TextBox>(dialog, "Password").Text = "s3cret";
                        // The trailing ";" is expected to be dropped, leaving "*item-2*".
                        Field<TextBox>(dialog, "FilterUrls").Text = "*item-2*;";
                        Field<Button>(dialog, "btnOK").PerformClick();
                    });
                    plugin.Click("BtnOtherOptions");
                    var cfg = plugin.Session.Cfg;
                    Assert.Equal(2, cfg.IntervalListMin);
                    Assert.Equal(1, cfg.IntervalListMax);
                    Assert.Equal(7, cfg.IntervalDetailMax);
                    Assert.Equal("*item-2*", cfg.FilterUrls);
                    // The stored password differs from the text typed, but reopening the dialog
                    // below shows "s3cret" again.
                    Assert.NotEqual("s3cret", cfg.Password);
                    var shown = "";
                    // Answering false cancels this second dialog, so it only reads the password
                    // field.
                    Ui.Answer(false, dialog => shown = Field<TextBox>(dialog, "Password").Text);
                    plugin.Click("BtnOtherOptions");
                    Assert.Equal("s3cret", shown);
                }
            });
        }

        [Fact]
        public void ResetShowsTheDefaultsAndTheInitialsPreviewUsesTheFormatPrefix()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    string max = null, preview = null, format = null;
                    Ui.Answer(false, dialog =>
                    {
                        // Reset fills the dialog with the values of a new AppSettings, which the
                        // assertions below compare with.
                        Field<Button>(dialog, "BtnReset").PerformClick();
                        max = Field<TextBox>(dialog, "IntervalDetailMax").Text;
                        Field<TextBox>(dialog, "FilterPhoneInitial").Text = "8;9";
                        preview = Field<Label>(dialog, "FilterPhoneInitialInfo").Text;
                        format = Field<ComboBox>(dialog, "PhoneFormat").Text;
                    });
                    plugin.Click("BtnOtherOptions");
                    Assert.Equal(new AppSettings().IntervalDetailMax.ToString(), max);
                    // Cfg still holds 0 because the dialog was answered false, so the reset values
                    // were never written.
                    Assert.Equal(0, plugin.Session.Cfg.IntervalDetailMax);
                    Assert.Equal(new AppSettings().FilterPhoneInitial, plugin.Session.Cfg.FilterPhoneInitial);
                    Assert.Equal(new AppSettings().PhoneFormat, format);
                    // The prefix lies between the parentheses, so a format like "ID (+62)" gives
                    // "+62" and initials "8;9" give "+628##,+629##:" followed by the PhoneInitial
                    // text.
                    var prefix = StringHelper.GetBetween(format, "(", ")");
                    Assert.NotEqual("", prefix);
                    Assert.Equal(prefix + "8##," + prefix + "9##:" + CT.Current.PhoneInitial, preview);
                }
            });
        }

        [Fact]
        public void NonNumericIntervalWarnsKeepsTheDialogOpenAndCancelKeepsTheOptions()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    bool warned = false, open = false;
                    Ui.Answer(false, dialog =>
                    {
                        Field<TextBox>(dialog, "IntervalListMin").Text = "2";
                        Field<TextBox>(dialog, "IntervalNextPageMax").Text = "abc";
                        // Queued inside the dialog so that the warning box opened by OK finds its
                        // answer; it only records that the box appeared.
                        Ui.Answer(true, warning => warned = true);
                        Field<Button>(dialog, "btnOK").PerformClick();
                        // DialogResult None right after OK means the invalid interval kept the
                        // dialog open.
                        open = dialog.DialogResult == DialogResult.None;
                    });
                    plugin.Click("BtnOtherOptions");
                    Assert.True(warned);
                    Assert.True(open);
                    // IntervalListMin stays 0 because the outer dialog was answered false.
                    Assert.Equal(0, plugin.Session.Cfg.IntervalListMin);
                }
            });
        }

        [Fact]
        public void UrlListedInFilterUrlsIsNotLoadedAfterOk()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    Ui.Answer(true, dialog =>
                    {
                        // Spaces around ";" are part of the input the filter has to handle.
                        Field<TextBox>(dialog, "FilterUrls").Text = "*item-2* ; *item-3*";
                        Field<Button>(dialog, "btnOK").PerformClick();
                    });
                    plugin.Click("BtnOtherOptions");
                    // The browser driver is awaited before it is used.
                    await Ui.Until(() => Ui.Get<Browser>(plugin.Form, "Browser").Driver != null);
                    var browser = Ui.Get<Browser>(plugin.Form, "Browser");
                    Assert.True(await browser.NavigateAndWaitAsync(Ui.Site("item-1.html"), 5000));
                    // item-3 matches a filter, so its navigation reports false and the document it
                    // leaves contains no h1.
                    Assert.False(await browser.NavigateAndWaitAsync(Ui.Site("item-3.html"), 5000));
                    Assert.Empty(await browser.Driver.XPathAsync("//h1"));
                }
            });
        }
    }
}
