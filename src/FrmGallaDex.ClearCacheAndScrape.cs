/*
 * Clears the browser cache on request and runs one scrape pass. After a random pause, the pass
 * checks the page for a no-results element, extracts data into Session.Targets, and hands off to
 * ReadyCrawling while Session.IsProcessing holds; the no-results and error paths end in
 * StopScrape.
 */
using System;
using System.Threading.Tasks;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmGallaDex : FrmWithCallBack
	{
		private async void MnClearCache_Click(object sender, EventArgs e)
		{
			bool confirmed = ShowAskDialog(Module1.SERT("", 617821478), Module1.SERT("", 119868408), UIStyle.Orange);
			if (confirmed)
			{
				string ret = await WebView2Helper.ClearCache(Browser.WebView);
				if (!string.IsNullOrEmpty(ret))
				{
					UIMessageTip.ShowOk(BaseConfig<CT>.Current.Successfully);
					await Browser.NavigateToAsync(ret);
				}
			}
		}

		public async void StartScrape()
		{
			// step records the last stage reached, and the error log prints it next to the
			// exception message.
			int step = 0;
			try
			{
				step = 1;
				Session.LastProcess = Module1.SERT("", 883527336);
				step = 2;
				// The interval is in seconds, so a value of 5 becomes a 5000 ms delay.
				int wait = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
				ShowWaiting(wait);
				await Task.Delay(wait * 1000);

				step = 6;
				var ret = await Driver.FindElementSafe(Module1.SERT("", 1620987536), true);
				if (ret != null)
				{
					step = 7;
					StopScrape();
					AddLog(BaseConfig<CT>.Current.NoResultStop, Module1.SERT("", 1683246064), true);
					ShowWarningDialog(BaseConfig<CT>.Current.NoResultStop, true);
					return;
				}

				step = 7;
				await ExtractDataAsync();
				step = 8;
				if (Session.Targets.Count > 0)
				{
					// If processing was switched off during extraction, the pass ends here without
					// logging or calling StopScrape.
					if (!Session.IsProcessing)
					{
						return;
					}
					await ReadyCrawling();
				}
				else
				{
					Session.IsStopScroll = true;
					AddLog(BaseConfig<CT>.Current.NoResultStop, Module1.SERT("넄넣넫넢", 1003598157), true);
					StopScrape();
				}
			}
			catch (Exception ex)
			{
				AddLog(string.Format(Module1.SERT("", 1623040955), step, ex.Message), Module1.SERT("酃酴酴酩酴", 1246990598), true);
				StopScrape();
			}
		}
	}
}
