/*
 * At startup, offers to continue a session that was left marked as processing, or to clear it and
 * start fresh. Continuing binds the saved logs and results back to the grids and shows
 * BtnContinue, whose handler restarts the run. Starting fresh resets the paging, the flags and the
 * lists. Both choices turn on periodic saving and initialise the driver. The options handler
 * reopens the settings and rebuilds the browser when the URL filter text changed.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmGallaDex : FrmWithCallBack
    {
        /// <summary>
        /// async void: Start calls this without waiting, so it runs alongside the other startup
        /// calls.
        /// </summary>
        private async void LoadLastSession()
        {
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;
            AddLog(CT.Current.ReadyToStart, "", true);

            if (IsLastSessionNotCompleted)
            {
                // The flag is cleared first so the question is asked only once for this form.
                IsLastSessionNotCompleted = false;
                var isContinue = ShowAskDialog("", CT.Current.SessionNotCompleted.Replace("{ToolName}", ToolName), Sunny.UI.UIStyle.Orange, true);
                if (isContinue)
                {
                    // lanjutkan sesi sebelumnya
                    //------------------------------------------------
                    BtnContinue.Visible = true;
                    // The grids share the session's own lists, so rows added later are written out
                    // by SaveSession.
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;
                    ((dynamic)FrmMenu).UpdateResultCount(Account, Result.Datas.Count.ToString());
                    timerSaveSetting.Enabled = true;
                    await Browser.InitDriver("");
                }
                else
                {
                    // mulai sesi baru
                    //------------------------------------------------
                    BtnContinue.Visible = false;
                    Session.Page = 1;
                    Session.ScrollKe = 1;
                    Session.IsProcessing = false;
                    Session.IsStopScroll = false;
                    // New lists replace the old ones, and the grids are bound again below because
                    // they still point at the old lists.
                    Session.Targets = new List<LeadTarget>();
                    Session.Logs = new List<Log>();
                    Session.Results = new List<Lead>();
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;
                    Session.LastUpdate = DateTime.UtcNow;
                    timerSaveSetting.Enabled = true;
                    await Browser.InitDriver("");
                }
            }
        }

        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The old filter text is kept so the handler can tell after the dialog whether it
            // changed. != on strings compares the values.
            var oldFilterUrls = Session.Cfg.FilterUrls;
            var frmSetting = new FrmGallaDexSetting(Session);
            frmSetting.Render();
            frmSetting.ShowDialog();
            if (frmSetting.IsOK)
            {
                SaveSession(true);
                // InitWebsite, which applies FilterUrls, is handed to each new Browser. A changed
                // filter therefore needs the driver and browser disposed and built again.
                if (oldFilterUrls != Session.Cfg.FilterUrls)
                {
                    if (Driver != null)
                        await Driver.DisposeAsync();
                    Browser?.DisposeBrowser();
                    SetupBrowser();
                    await Browser.InitBrowser();
                }
            }
            // The dialog is disposed whether or not it was confirmed.
            frmSetting.Dispose();
        }
    }
}
