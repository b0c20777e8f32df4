/*
 * Tests saving leads into lists, adding lists, Excel export and phone formatting. Each UI test
 * prepares session data through the Plugin prepare callback, starts the plugin, and then calls
 * private form members by name through Ui.Call, or clicks controls, before reading session
 * counters and menu lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Sunny.UI;
using Xunit;

namespace Obsalin.Tests
{
    public class ListTests
    {
        [Fact]
        public void LeadsGoIntoTheTickedListsInsertedThenUpdatedOrIgnoredWithoutPhone()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin(prepare: s =>
                {
                    // Ids 1 and 3 tick the first and third of the lists A, B and C added below, so
                    // the expected ticked names are A and C.
                    s.ListIds.AddRange(new[] { "1", "3" });
                    s.Results.Add(new Lead { Name = "Ana", Url = "u1", Phone = "+62811" });
                    s.Results.Add(new Lead { Name = "Budi", Url = "u2" });
                }))
                {
                    foreach (var name in new[] { "A", "B", "C" })
                        plugin.Menu.AddList(name);
                    await plugin.Start();
                    var session = plugin.Session;
                    Ui.Call(plugin.Form, "timerSaveToDb_Tick", null, EventArgs.Empty);
                    // Two leads into two ticked lists give 2 × 2 = 4 inserts.
                    Assert.Equal(4, session.JmlInsert);
                    Assert.Equal(new[] { "A", "C" }, session.ListIdsStr);
                    // Index 2 is list C, which is ticked and gets both leads; index 1 is B, which
                    // is not ticked and stays empty.
                    Assert.Equal(2, plugin.Menu.Lists[2].Leads.Count);
                    Assert.Empty(plugin.Menu.Lists[1].Leads);
                    Assert.All(session.Results, x => Assert.Equal(2, x.Progres));
                    // Progres is put back to 0 so that the second tick handles the same leads
                    // again, now as existing rows.
                    session.Results.ForEach(x => x.Progres = 0);
                    session.Cfg.IsSaveOnlyHasPhone = true;
                    Ui.Call(plugin.Form, "timerSaveToDb_Tick", null, EventArgs.Empty);
                    // With only leads that have a phone saved, Budi (no phone) is the single
                    // ignored lead, Ana is updated in both lists (2), and the insert count stays
                    // at 4.
                    Assert.Equal(2, session.JmlUpdate);
                    Assert.Equal(1, session.JmlIgnored);
                    Assert.Equal(4, session.JmlInsert);
                }
            });
        }

        [Fact]
        public void AddedListShowsInSaveToListAndStaysTickedAfterRefresh()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin())
                {
                    await plugin.Start();
                    // Queued before the click; the callback types the list name into the single
                    // TextBox of the dialog and answers true.
                    Ui.Answer(true, dialog => dialog.Controls.OfType<TextBox>().Single().Text = "Hot leads");
                    plugin.Click("BtnAddList");
                    await Ui.Until(() => plugin.Control<UIComboTreeView>("SaveToList").Nodes.Count == 1);
                    Assert.Equal("Hot leads", plugin.Menu.Lists.Single().Name);
                    Assert.Equal("Hot leads", plugin.Control<UIComboTreeView>("SaveToList").Nodes[0].Text);
                    plugin.Control<UIComboTreeView>("SaveToList").Nodes[0].Checked = true;
                    plugin.Click("BtnRefreshList");
                    // The Checked assertion that follows shows that the refresh rebuilds the nodes
                    // and keeps the tick of the list that was already ticked.
                    await Ui.Until(() => plugin.Control<UIComboTreeView>("SaveToList").Nodes.Count == 1);
                    Assert.True(plugin.Control<UIComboTreeView>("SaveToList").Nodes[0].Checked);
                }
            });
        }

        [Fact]
        public void ExportWritesTheLeadsToAnXlsx()
        {
            Ui.Run(async () =>
            {
                using (var plugin = new Plugin(prepare: s =>
                {
                    s.Results.Add(new Lead { Name = "Ana", Phone = "+62811" });
                    s.Results.Add(new Lead { Name = "Budi", Email = "b@x.id" });
                }))
                {
                    await plugin.Start();
                    // A Guid name gives each run its own file in the temp folder.
                    var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                    Ui.Call(plugin.Form, "ExportToExcel", file);
                    using (var package = new ExcelPackage(new FileInfo(file)))
                    {
                        var cells = package.Workbook.Worksheets[1].Cells;
                        // Columns are located by their header text among the first 11 cells, so
                        // the assertions do not depend on the column order.
                        var header = Enumerable.Range(1, 11).Select(c => cells[1, c].Text).ToList();
                        Assert.Equal("Ana", cells[2, header.IndexOf("Name") + 1].Text);
                        Assert.Equal("+62811", cells[2, header.IndexOf("Phone") + 1].Text);
                        Assert.Equal("b@x.id", cells[3, header.IndexOf("Email") + 1].Text);
                        // Row 4 is empty because only two leads follow the header row.
                        Assert.Equal("", cells[4, 1].Text);
                    }
                }
            });
        }

        [Fact]
        public void FormatPhoneUsesTheFormatPrefixAndFiltersInitials()
        {
            // With format "ID (+62)" and initial "8", "0812-345" becomes "+62812345"; input
            // already carrying +62 passes when 8 is in the list "7;8", and "0712345" gives ""
            // because 7 is not an allowed initial.
            Assert.Equal("+62812345", "0812-345".FormatPhone("ID (+62)", "8"));
            Assert.Equal("+62812345", "+62 812 345".FormatPhone("ID (+62)", "7;8"));
            Assert.Equal("", "0712345".FormatPhone("ID (+62)", "8"));
        }
    }
}
