/*
 * Collects listing cards from a search-results page in the WebView2 driver and turns the first
 * matching link of each card into a LeadTarget in Session.Targets. It then clicks the pagination
 * link and repeats. The loop ends when no pagination link is found, when Session.TargetLimit is
 * reached, or when an exception is logged. Random waits from Session.Cfg separate the page turns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
	public partial class FrmGallaDex : FrmWithCallBack
	{
		private async Task ExtractDataAsync()
		{
			// step records the last stage reached, so the catch block can report where a failure
			// occurred.
			int step = 0;
			// One DataList is reused for every card, and its fields are overwritten only when a
			// link is found, which is why the URL check below also tests links.Length.
			DataList data = new DataList();
			try
			{
				step = 1;
				Session.LastProcess = "";
				LstStr.Clear();
				while (true)
				{
					step = 3;
					// The XPath excludes placeholder and auto-placement cards, and the wait allows
					// up to 30000 ms.
					HtmlElement[] items = await WebView2Helper.WaitElementsSafe(Driver, "//div[@id='srp-river-results']//ul/li[contains(@class, 's-card') and not(contains(@class, 's-card--placeholder')) and not(contains(@class, 's-card--auto-placement'))]", true, 30000);
					if (items.Length == 0)
					{
						AddLog(BaseConfig<CT>.Current.NoResultStop, Module1.SERT("搸搏搏搒搏", 875848829), true);
						StopScrape();
					}
					step = 4;
					foreach (HtmlElement item in items)
					{
						// This break leaves only the card loop; the page loop stops at the limit
						// check after the pagination lookup.
						if (Session.Targets.Count >= Session.TargetLimit)
						{
							break;
						}
						await item.EvaluateFunctionAsync("");
						step = 5;
						HtmlElement[] links = await item.XPathAsync(Module1.SERT("ẤấấừốỊỮừỾừầỾợỾỦữỗ", 979181194));
						if (links.Length > 0)
						{
							data.Url = await links[0].GetAttributeAsync(Module1.SERT("꒒ꒈ꒟꒜", 585147642));
							data.Name = await links[0].GetAttributeAsync("");
						}
						step = 7;
						if (links.Length > 0 && !string.IsNullOrEmpty(data.Url))
						{
							step = 8;
							string extId = data.Url.GetAfter(Module1.SERT("癗", 1878881800));
							// Targets whose extracted id is already stored are skipped, so a card
							// seen on two pages is stored once.
							if (!Session.Targets.Any(x => x.TargetId == extId))
							{
								Session.Targets.Add(new LeadTarget(extId, data.Name, data.Url, ToolCode, Session.SearchKeyword));
							}
						}
					}
					step = 9;
					if (Session.IsDebug)
					{
						AddLog(string.Format("DEBUG====> [{0}] - [{1}] - [{2}]", Session.Page, items.Length, Session.Targets.Count), Module1.SERT("ྮྉཱྀྈ", 1677987815), true);
					}
					step = 9;
					HtmlElement nextLink = await WebView2Helper.FindElementSafe(Driver, "//div[@id='srp-river-answer--RIVER_QUESTIONS_V3']//div[contains(@class, 'pagination')]/a", true);
					if (nextLink == null)
					{
						AddLog(BaseConfig<CT>.Current.LinkNextPageNotFound, "", true);
						break;
					}
					if (Session.Targets.Count >= Session.TargetLimit)
					{
						Session.IsStopScroll = true;
						AddLog(string.Format("", BaseConfig<CT>.Current.ReachedLimitTarget, Session.TargetLimit, BaseConfig<CT>.Current.Data), Module1.SERT("⎿⎘⎐⎙", 257500150), true);
						break;
					}
					Session.Page++;
					AddLog(string.Format("", BaseConfig<CT>.Current.GoToPage, Session.Page), Module1.SERT("﹦﹁﹉﹀", 1352465967), true);
					// The value is in seconds: a result of 4 gives a 4000 ms delay.
					int waitBefore = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
					ShowWaiting(waitBefore);
					await Task.Delay(waitBefore * 1000);
					step = 10;
					await nextLink.ScrollIntoViewIfNeededAsync(null);
					await nextLink.ClickAsync(null);
					int waitAfter = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
					ShowWaiting(waitAfter);
					await Task.Delay(waitAfter * 1000);
				}
			}
			catch (Exception ex)
			{
				// Any exception ends extraction without rethrowing, and only the step and the
				// message are logged.
				AddLog(string.Format("", step, ex.Message), Module1.SERT("\uE512\uE525\uE525\uE538\uE525", 2077746519), true);
			}
		}
	}
}
