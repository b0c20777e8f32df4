/*
 * Holds the form's shared state and wiring: the result and log grids, both timers, the Browser,
 * and the AppSession. The session is read from and written to a JSON file for each account. The
 * constructor binds the grids directly to Session.Results and Session.Logs, so adding a row
 * changes what SaveSession writes. While a run is active, timerSaveSetting saves every five
 * seconds, and timerSaveToDb hands each lead with Progres below 2 to the host's ticked lists once
 * a second. Calls to the host go through FrmMenu as dynamic, so their member names are resolved at
 * run time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using OfficeOpenXml;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmGallaDex
    {
        private readonly UcGrid<Lead> Result = new UcGrid<Lead> { Dock = DockStyle.Fill };
        private readonly UcGrid<Log> Log = new UcGrid<Log> { Dock = DockStyle.Fill };
        private readonly Timer timerSaveSetting = new Timer { Interval = 5000 };
        private readonly Timer timerSaveToDb = new Timer { Interval = 1000 };
        private readonly List<string> LstStr = new List<string>();
        private AppSession Session;
        private Browser Browser;
        private bool IsLastSessionNotCompleted;
        private int waitingLeft;

        /// <summary>The listing site's address; URL_UTAMA in the environment points it elsewhere (the stub site).</summary>
        public string UrlUtama = Environment.GetEnvironmentVariable("URL_UTAMA");

        /// <summary>
        /// Adding the timers to components ties their disposal to the form's.
        /// </summary>
        public FrmGallaDex(Account account, object frmMenu) : base(account, frmMenu)
        {
            InitializeComponent();
            TabResult.Controls.Add(Result);
            TabLogs.Controls.Add(Log);
            components.Add(timerSaveSetting);
            components.Add(timerSaveToDb);
            timerSaveSetting.Tick += (s, e) => SaveSession(false);
            timerSaveToDb.Tick += timerSaveToDb_Tick;
            // Without a file, a new session starts with the account's code and name and default
            // settings.
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(account.Code, account.Name, new AppSettings());
            // A saved IsProcessing of true means the last run never reached a stop.
            // LoadLastSession then asks whether to continue.
            IsLastSessionNotCompleted = Session.IsProcessing;
            Result.Datas = Session.Results;
            Log.Datas = Session.Logs;
            Result.AdaPerubahan = Log.AdaPerubahan = true;
            // The export button shows only when there are results to export.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            LimitResults.Text = Session.TargetLimit.ToString();
            IsDebug.Checked = Session.IsDebug;
            IsLoadImages.Checked = Session.IsLoadImage;
            if (Session.Category != "")
                Category.Text = Session.Category;
        }

        /// <summary>
        /// Null until a Browser exists or has created its driver.
        /// </summary>
        private WebView2DevToolsContext Driver => Browser?.Driver;

        private string ToolCode => Account.Code;

        private string ToolName => GetType().Assembly.GetName().Name;

        /// <summary>
        /// For example, code GD and id 7 give Sessions\GD_7.json under the application's base
        /// directory.
        /// </summary>
        private string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", Account.Code + "_" + Account.Id + ".json");

        /// <summary>Sets the browser up, shows the selected category, offers the last session and fills "Save to list".</summary>
        public async void Start()
        {
            // The browser must exist before the category navigation. The last two calls are async
            // void and are not awaited, so they run interleaved.
            SetupBrowser();
            await Browser.InitBrowser();
            viewWebView_Click(this, EventArgs.Empty);
            LoadLastSession();
            StartSetDataList();
        }

        /// <summary>
        /// The list is cleared in place; it is the session's own list, so the save then writes no
        /// results.
        /// </summary>
        public void ResetCount()
        {
            Result.Datas.Clear();
            Result.AdaPerubahan = true;
            BtnExportToExcel.Visible = false;
            ((dynamic)FrmMenu).UpdateResultCount(Account, "0");
            SaveSession(false);
        }

        private void SetupBrowser()
        {
            Browser = new Browser(MainContainer.Panel1, InitWebsite);
        }

        /// <summary>
        /// refresh becomes the grid's change flag. false adds the entry without flagging a redraw.
        /// </summary>
        private void AddLog(string message, string type, bool refresh)
        {
            Log.Datas.Add(new Log(message, type));
            Log.AdaPerubahan = refresh;
        }

        /// <summary>Shows Waiting counting down the seconds.</summary>
        private void ShowWaiting(int seconds)
        {
            // Zero or a negative number hides the countdown and leaves the timer off.
            waitingLeft = seconds;
            Waiting.Text = seconds.ToString();
            Waiting.Visible = seconds > 0;
            TimerWaiting.Enabled = seconds > 0;
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // For example, ShowWaiting(3) shows 3, then 2 and 1 on the next ticks, and hides at 0.
            waitingLeft--;
            Waiting.Text = waitingLeft.ToString();
            if (waitingLeft <= 0)
                CloseWait();
        }

        private void StopScrape()
        {
            Session.IsProcessing = false;
            SetStoppedState();
            CloseWait();
        }

        /// <summary>Writes the session to its account's file; showTip tells the user it was saved.</summary>
        private void SaveSession(bool showTip)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showTip)
                UIMessageTip.ShowOk(CT.Current.Successfully);
        }

        /// <summary>Fills "Save to list" with the host's lists; fromSession ticks those of the session, else the ticks stay.</summary>
        private async Task SetDataList(bool fromSession)
        {
            // When fromSession is false, the current ticks are read before the nodes are cleared.
            // Otherwise they would be lost.
            var ticked = fromSession ? Session.ListIds : CheckedLists().Select(x => (string)x.Tag).ToList();
            SaveToList.Nodes.Clear();
            foreach (var list in ((dynamic)FrmMenu).GetLists())
            {
                var node = SaveToList.Nodes.Add((string)list.Name);
                node.Tag = (string)list.Id;
                // Each node's Tag holds the list id, which CheckedLists and the save timer read
                // back.
                node.Checked = ticked.Contains((string)list.Id);
            }
            // The list buttons are locked while a run is in progress.
            BtnAddList.Enabled = BtnRefreshList.Enabled = !Session.IsProcessing;
        }

        private List<TreeNode> CheckedLists()
        {
            return SaveToList.Nodes.Cast<TreeNode>().Where(x => x.Checked).ToList();
        }

        /// <summary>The category's part of its listing address.</summary>
        private string GetCategoryId(string category)
        {
            // For example, " Café Bar " becomes "café-bar" and then "caf%C3%A9-bar": trimmed,
            // lowercased, spaces turned to hyphens, then escaped.
            return Uri.EscapeDataString(category.Trim().ToLowerInvariant().Replace(' ', '-'));
        }

        /// <summary>Saves each new lead into the ticked lists through the host and counts the answers.</summary>
        private void timerSaveToDb_Tick(object sender, EventArgs e)
        {
            var lists = CheckedLists();
            // The ticks are copied into the session on every tick, so they persist even when there
            // is nothing to save.
            Session.ListIds = lists.Select(x => (string)x.Tag).ToList();
            Session.ListIdsStr = lists.Select(x => x.Text).ToList();
            if (lists.Count == 0)
                return;
            // ToList takes a snapshot, so the grid's list can change without breaking this loop.
            foreach (var lead in Result.Datas.Where(x => x.Progres < 2).ToList())
            {
                // A lead without a phone counts as ignored once, not once per list, when only
                // leads with phones are saved.
                if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
                    Session.JmlIgnored++;
                else
                    foreach (var id in Session.ListIds)
                    {
                        string answer = ((dynamic)FrmMenu).SaveLead(id, lead);
                        // The host's answer is counted per list. Anything other than "inserted" or
                        // "updated" counts as ignored.
                        if (answer == "inserted")
                            Session.JmlInsert++;
                        else if (answer == "updated")
                            Session.JmlUpdate++;
                        else
                            Session.JmlIgnored++;
                    }
                // Every lead handled here is marked done, including ignored ones, so none is sent
                // twice.
                lead.Progres = 2;
            }
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // The same button starts and stops. A click during a run only stops it.
            if (Session.IsProcessing)
            {
                StopScrape();
                return;
            }
            // The category is stored, the controls are locked, and the browser is sent to the
            // category page before StartScrape runs.
            Session.Category = Category.Text;
            SetProcessingState();
            viewWebView_Click(sender, e);
            StartScrape();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            ResumeLastProcess();
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(false);
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            var name = "";
            if (ShowInputStringDialog(ref name, true, CT.Current.ListName))
            {
                ((dynamic)FrmMenu).AddList(name);
                await SetDataList(false);
            }
        }

        private void BtnActions_Click(object sender, EventArgs e)
        {
            MnActions.Show(BtnActions, 0, BtnActions.Height);
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsDebug = IsDebug.Checked;
        }

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsLoadImage = IsLoadImages.Checked;
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a whole number leaves the previous limit in place.
            if (int.TryParse(LimitResults.Text, out var limit))
                Session.TargetLimit = limit;
        }

        /// <summary>Enter starts, as the Start button does.</summary>
        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is ignored while a run is going, so it cannot act as Stop.
            if (e.KeyCode == Keys.Enter && BtnProses.Enabled && !Session.IsProcessing)
                BtnProses.PerformClick();
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            // The default file name is the assembly name with .xlsx.
            using (var dialog = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = ToolName + ".xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ExportToExcel(dialog.FileName);
            }
        }

        /// <summary>Writes the leads to an .xlsx file: a header row, then a row a lead.</summary>
        private void ExportToExcel(string fileName)
        {
            using (var package = new ExcelPackage())
            {
                package.Workbook.Worksheets.Add(ToolName).Cells["A1"].LoadFromCollection(Result.Datas, true);
                package.SaveAs(new FileInfo(fileName));
            }
            UIMessageTip.ShowOk(CT.Current.Successfully);
        }
    }
}
