/*
 * Tests session persistence across two Plugin instances that share an account id. The first saves
 * or finishes a session and is disposed, and the second reads it back. The tests check the
 * continue offer, the options restored into the controls, and ResetCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SessionTests
    {
        [Fact]
        public void SessionStoppedInTheDetailStepIsContinuedAndItsTargetsVisited()
        {
            Ui.Run(async () =>
            {
                // A fresh id keeps the saved session from mixing with other tests that use the
                // same store.
                var id = Guid.NewGuid().ToString("N");
                using (var first = new Plugin(accountId: id, prepare: s =>
                {
                    // The session is marked as still processing in the detail step with three item
                    // targets, which is how an interrupted run is seen.
                    s.LastProcess = AppSession.DetailStep;
                    s.IsProcessing = true;
                    for (var i = 1; i <= 3; i++)
                        s.Targets.Add(new LeadTarget(i.ToString(), "Item " + i, Ui.Site($"item-{i}.html"), "Test", ""));
                }))
                {
                    // SaveSession(false) writes the prepared session so that the second plugin
                    // with the same id can find it.
                    Ui.Call(first.Form, "SaveSession", false);
                }
                using (var second = new Plugin(accountId: id))
                {
                    Assert.True(Ui.Get<bool>(second.Form, "IsLastSessionNotCompleted"));
                    Ui.Answer(true);
                    await second.Start();
                    Assert.True(second.Control<Button>("BtnContinue").Visible);
                    var visited = new List<string>();
                    // Each completed navigation records the shown page, so the visits to all three
                    // targets can be checked afterwards.
                    second.WebView.NavigationCompleted += (s, e) => visited.Add(second.Shown);
                    Ui.Answer(true);
                    second.Click("BtnContinue");
                    // The run is done when every target has been used up and processing has ended.
                    await Ui.Until(() => second.Session.Targets.Count == 0 && !second.Session.IsProcessing);
                    for (var i = 1; i <= 3; i++)
                        Assert.Contains(Ui.Site($"item-{i}.html"), visited);
                    // The progress maximum equals the three stored targets.
                    Assert.Equal(3, second.Control<ProgressBar>("Progres").Maximum);
                }
            });
        }

        [Fact]
        public void SessionSavedAfterAStopOffersNoContinueAndKeepsItsOptions()
        {
            Ui.Run(async () =>
            {
                var id = Guid.NewGuid().ToString("N");
                using (var first = new Plugin(accountId: id))
                {
                    await first.Start();
                    first.Control<TextBox>("LimitResults").Text = "3";
                    first.Control<CheckBox>("IsLoadImages").Checked = true;
                    first.Click("BtnProses");
                    // The run ends by itself, so the saved session is complete and the second
                    // plugin offers no continue.
                    await Ui.Until(() => !first.Session.IsProcessing);
                }
                using (var second = new Plugin(accountId: id))
                {
                    Assert.False(Ui.Get<bool>(second.Form, "IsLastSessionNotCompleted"));
                    await second.Start();
                    Assert.False(second.Control<Button>("BtnContinue").Visible);
                    // The limit and the image option come back both in the session and in their
                    // controls.
                    Assert.Equal(3, second.Session.TargetLimit);
                    Assert.Equal("3", second.Control<TextBox>("LimitResults").Text);
                    Assert.True(second.Session.IsLoadImage);
                    Assert.True(second.Control<CheckBox>("IsLoadImages").Checked);
                }
            });
        }

        [Fact]
        public void ResetCountEmptiesTheResultsAndTellsTheMenu()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin(prepare: s => s.Results.Add(new Lead { Name = "Ana", Url = "u1" })))
                {
                    await plugin.Start();
                    plugin.App.ResetCount();
                    Assert.Empty(plugin.Session.Results);
                    Assert.Equal(0, plugin.Control<DataGridView>("Result").Rows.Count);
                    // ResultCounts is keyed by the account id and shows "0" after the reset.
                    Assert.Equal("0", plugin.Menu.ResultCounts[plugin.Account.Id]);
                }
            });
        }
    }
}
