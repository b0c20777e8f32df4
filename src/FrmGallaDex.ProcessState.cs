/*
 * Switches the form between running and stopped. SetProcessingState locks the inputs, shows
 * progress and starts both timers. SetStoppedState undoes this and saves the session.
 * ResumeLastProcess restarts only when the saved LastProcess is the detail step. InitWebsite
 * splits FilterUrls and passes the parts to the browser as URL filters.
 */
using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using System;

namespace Obsalin
{
    public partial class FrmGallaDex : FrmWithCallBack
    {
        void IncrementProgress()
        {
            Progres.Value++;
        }

        void SetStoppedState()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;

            SaveToList.Enabled = true;

            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            // Both timers stop before the final save, so the state written last is the one on
            // disk.
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.UtcNow;

            SaveSession(false);
        }

        void CloseWait()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        void ResumeLastProcess()
        {
            BtnContinue.Visible = false;

            // Any other saved step only hides the Continue button.
            if (Session.LastProcess == AppSession.DetailStep)
            {
                SetProcessingState();
                StartScrape();
            }
        }

        void SetProcessingState()
        {
            // Inputs are locked while running; BtnProses stays enabled so it can act as Stop.
            LimitResults.Enabled = Category.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false; 
            Progres.Visible = Session.IsStopScroll = true;
            BtnExportToExcel.Visible = false;
            Session.IsProcessing = true;
            BtnProses.Text = BaseConfig<CT>.Current.Stop;
            BtnProses.Enabled = true;

            // Both timers run during a run: periodic session saves, and handing leads to the
            // host's lists.
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
        }

        void InitWebsite()
        {
            // init filter url

            if (!String.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // The separator is matched with a space on each side. Parts joined without those
                // spaces stay as one entry.
                string[] urls = Session.Cfg.FilterUrls.Split($" {AppSession.FilterUrlSeparator} ", StringSplitOptions.None);

                // The filter is applied to resources of every kind, not only documents.
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }
    }
}
