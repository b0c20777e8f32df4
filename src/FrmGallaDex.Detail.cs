/*
 * Walks the session's queue of targets in order, opening each one's page in the embedded browser,
 * reading the lead's fields from the page, and adding each finished lead to the result grid. A
 * target leaves the queue whether it is saved or dropped. The session is written to disk after
 * each saved lead, so an interrupted run resumes with only the targets it has not yet handled. The
 * loop checks Session.IsProcessing before and after each navigation and stops early once it is
 * false. When the queue is done, it stops the run, waits up to ten seconds while any lead still
 * has Progres below 2, and shows the completion message. The step counter records how far a
 * failure got, for the error log.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Sunny.UI;
using Mapster;
using Newtonsoft.Json;
using static Module1;

namespace Obsalin
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public partial class FrmGallaDex : FrmWithCallBack
    {
        /// <summary>
        /// Any exception ends the whole run and is only logged with its step. Targets handled
        /// before it stay removed, and their leads stay saved.
        /// </summary>
        private async Task ReadyCrawling()
        {
            var step = 0;
            // Setting LastProcess to the detail step lets ResumeLastProcess restart this loop when
            // the session is reopened.
            Session.LastProcess = AppSession.DetailStep;
            var url = "";
            try
            {
                step = 1;
                var iteration = 0;
                // The total is fixed before the loop. Later removals do not shrink the progress
                // bar's maximum.
                var total = Session.Targets.Count;
                // Invoke runs the progress bar update on the control's UI thread.
                Invoke(new Action(() =>
                {
                    Progres.Maximum = total;
                    Progres.Value = 0;
                }));
                step = 2;
                // The loop walks a copy because its body removes entries from Session.Targets with
                // RemoveAll. Enumerating the live list would throw after the first removal.
                var targets = Session.Targets.ToList();
                foreach (var target in targets)
                {
                    // Returning here skips StopScrape and the final save. Whatever cleared
                    // IsProcessing, such as the Stop button, is left to set the stopped state.
                    if (!Session.IsProcessing) return;
                    step = 3;
                    // Mapster builds a new Lead from the target, so the fields set below change
                    // the copy and not the queued target.
                    var lead = target.Adapt<Lead>();
                    iteration++;
                    // url is kept outside the loop body. The removal at step 19 and the navigation
                    // after the loop read it, so after the loop it holds the last target's
                    // address.
                    url = lead.Url;
                    AddLog(string.Format(SERT("犾狇狌狒狍值狂狄狈猍狘狍狉狉狎狍猃犲犺犼犿犳犲犿犺犳犸犸犾犺犻犾犳犻犲犾猃犱犮犺犮犳犳犺犸犳犽犴犽折狾犷狌犺犿犸犸犸犺犸犸犵犺猂犲犹犴犺犻犺状犳犼犯犺犱犻猃犸狈猌犲犴犹狃犺犼犸犷犷猂犸犾犹狂犻犺犱犾猌狀狆狖狇狏狖狑狑値狊狋狈狉狍狃狊狓狈狛狕狊狇狕狘狘狊狑狊狋犼犲\u3206犿犽犳犲犿犼犳猀猳犿犳犳〇々𠆕\u208b犷犾犲⺕仍〲〲以䤃㔴㘶\u245d㄄㐸⁗㐶", 1054525413),
                        BaseConfig<CT>.Current.GetDetail,
                        iteration,
                        total,
                        lead.Name), SERT("堕堲堺堳", 2125944924), true);
                    // Navigation waits up to 30000 ms, then a fixed 500 ms pause follows before
                    // the page is queried.
                    await Browser.NavigateAndWaitAsync(lead.Url, 30000);
                    await Task.Delay(500);
                    // Checked again because Stop may have been pressed while the page was loading.
                    if (!Session.IsProcessing) return;
                    step = 5;
                    // When this element is found, the target is logged with the DetailDataNotFound
                    // text and dropped without a lead. The detail fields are read only when the
                    // element is absent.
                    var elUserDetail = await WebView2Helper.FindElementSafe(Driver, SERT("汲汮汩汦汮汩瀮瀪佻丢丷㰹\u3413ミゐグボダヲ汮汤瀮瀪", 371849447), true);
                    if (elUserDetail != null)
                    {
                        AddLog(string.Format(SERT("ᾕᾷᾦᾖᾷᾦᾳΆιῲᾡᾦᾷᾢῲᾩῢᾯῲῨῲᾩΰᾯῲ\u1FFFῲᾩῠᾯ", 816586706), step, lead.Url, BaseConfig<CT>.Current.DetailDataNotFound), SERT("䈖䍓䍊䍗", 873781970), true);
                        Session.Targets.RemoveAll(x => x.Url == lead.Url);
                    }
                    else
                    {
                        step = 6;
                        var userUrl = "";
                        // The user link gives both the profile address visited later and the
                        // lead's name. When the link is absent, userUrl stays empty.
                        var elUserLink = await WebView2Helper.FindElementSafe(Driver, SERT("汦注洧汨汧洤汦涵潩汲汰汣浧洢淥汤汧洭", 1823187755), true);
                        if (elUserLink != null)
                        {
                            userUrl = await elUserLink.GetAttributeAsync<string>(SERT("\u1CFC᳦ᳱᳲ", 623844500));
                            lead.Name = await elUserLink.GetInnerTextAsync();
                        }
                        step = 7;
                        if (lead.Name == SERT("", 932631172))
                            lead.Name = SERT("", 1292922366);

                        step = 8;
                        // Without a profile address there is nowhere to read the email from, so
                        // the target is logged with LinkToUserNotFound and dropped.
                        if (string.IsNullOrEmpty(userUrl))
                        {
                            AddLog(string.Format(SERT("", 798086522), step, lead.Url, BaseConfig<CT>.Current.LinkToUserNotFound), SERT("鯂鯵鯵鯨鯵", 1897765767), true);
                            Session.Targets.RemoveAll(x => x.Url == lead.Url);
                        }
                        else
                        {
                            step = 9;
                            lead.Country = SERT("", 1714081519);
                            step = 10;
                            //Photo
                            var elPhoto = await WebView2Helper.FindElementSafe(Driver, SERT("", 207673374), true);
                            if (elPhoto != null)
                            {
                                // A script runs on the photo element, and GetBetween takes the
                                // text between two markers from its result. The photo is stored
                                // only when that text differs from the fixed value in usernameNow.
                                var result = await elPhoto.EvaluateFunctionAsync<string>(SERT("廦塨塩墦\u205a墦塩墰塵廢塮墶塮墬塮廩塨塩墦", 1637443196), elPhoto);
                                var usernamePhoto = StringHelper.GetBetween(result, SERT("塗墔姥塧塔墢墯塔墯墍塍塰塦墭塶塔墢墯廦塨塩墦塛", 1862878894), SERT("䏿", 246367190)).Replace(SERT("⻂", 1735732960), "").Trim();
                                var usernameNow = SERT("䪟䪣䪫", 1396284290);
                                if (usernamePhoto != usernameNow)
                                    lead.Photo = usernamePhoto;
                            }

                            step = 11;
                            var elPhone = await WebView2Helper.FindElementSafe(Driver, SERT("廤慌廤慍廤\u4877慌慍慌𪪦冮廬慪廭慬廭慬冮慌慍慌慪廤\u4877慌慍慌廳廦\u4878慪廬慳廤慪慬廤慪慪廤慪慪冮廤廬慪廭廴慪廭慪廤慪慪冮廤廨慪廭慬廭慬廦慬冮廬廬廭廩廫慴廦慬廱廳廨慶廡廪廦慬\u486d慭慳廳廫慴廦慬廱廳廩慶廡廪廩廡廭慮廦慬冦慸廡廩廦慬冦慸\u486d慭慳廩廡廭慮廦\u604b冨廳廫慴廦慬廱廳廪廩戾廴廭廦廤戾戮戫戩戱戨付么聾常褌ḡ䠄序堛搕扨", 1049647355), true);
                            if (elPhone != null)
                            {
                                var resultNow = await elPhone.GetInnerTextAsync();
                                // A fixed set of characters is stripped from the phone text before
                                // the prefix handling.
                                resultNow = global::Extensions.ReplaceByEmpty(resultNow, new[]
                                {
                                    SERT("\uF43B", 1497166870),
                                    SERT("廉", 1966733705),
                                    SERT("櫑", 1223322353),
                                    SERT("㠲", 1761097754),
                                    SERT("딺", 735884563),
                                    SERT("連", 2144926132)
                                });
                                // The prefix is the text between two markers in
                                // Session.Cfg.PhoneFormat. It is escaped so it matches literally,
                                // and a null result becomes an empty pattern.
                                var phonePrefix = StringHelper.GetBetween(Session.Cfg.PhoneFormat, SERT("\uEAE8", 270068419), SERT("콇", 984338286));
                                var regexPrefix = new Regex(Regex.Escape(phonePrefix ?? ""));
                                // A count of 1 replaces only the first match. An empty pattern
                                // matches at position 0, so in that case the replacement is
                                // inserted before the number.
                                if (!string.IsNullOrEmpty(resultNow))
                                    lead.Phone = regexPrefix.Replace(resultNow, SERT("䑁", 585909361), 1);
                            }
                            step = 12;
                            // ExtId takes the phone before FormatPhone runs below, so it keeps the
                            // unformatted number.
                            lead.ExtId = lead.Phone;
                            // A lead whose Url is already among the results is logged with
                            // DuplicateData and dropped, so each address is saved at most once.
                            var detail = Result.Datas.FirstOrDefault(x => x.Url == lead.Url);
                            if (detail != null)
                            {
                                AddLog(string.Format(SERT("征庭徇廥庄徉徂廱?{ 0 }.{ 1 } ┠ { 2 }", 1553106701), step, lead.Url, BaseConfig<CT>.Current.DuplicateData), SERT("\uEA55\uEA72\uEA7A\uEA73", 2012473884), true);
                                Session.Targets.RemoveAll(x => x.Url == lead.Url);
                            }
                            else
                            {
                                step = 13;
                                //Alamt
                                var elUserAlamat = await WebView2Helper.FindElementsSafe(Driver, SERT("廄塘廊廪礓爅塨禄禱祘塕廟祐禷", 1947712318), true);
                                if (elUserAlamat != null)
                                {
                                    // Only the first matching element is used for the address.
                                    lead.Address =
                                        await elUserAlamat[0].EvaluateFunctionAsync<string>(SERT("", 1184923190), elUserAlamat[0]);
                                }
                                step = 14;
                                lead.Category = Session.Category;
                                // The email is read from the user's profile page, after a fixed
                                // two-second pause.
                                await Browser.NavigateToAsync(userUrl);
                                await Task.Delay(2000);
                                var elEmail = await Driver.XPathAsync(SERT("轡輩銡转阥险降阤阡阘险降辥轢輎辡辥阡隢阡靍限降阥险降静降轩轶辥阤阥阮阘险降静降轩轶辥阤阥阮阘险降阘阥阥险降阪阥阚阘险降险降轵轥阥阮阘险降阀阚阬阥险降阢阚阥阣\ue505阥阣阤阚队队阚阪阣\xe16多翵罬翠モ㴺◽Ń幄爎", 1373150256));
                                if (elEmail.Length > 0)
                                {
                                    lead.Email = await elEmail[0].EvaluateFunctionAsync<string>(SERT("墫塦塩塢坁塦塦坁廤慠慦慪慨慪拧墘ity墘墘塤墥ment墘墘塢墫href墘墘", 700771548), elEmail[0]);
                                }
                                step = 12;
                                // If an earlier result already has this email, the email is
                                // cleared. The lead is still saved, just without repeating that
                                // address.
                                var detailEmail =
                                    Result.Datas.FirstOrDefault(y => y.Email == lead.Email);
                                if (detailEmail != null)
                                {
                                    lead.Email = "";
                                }
                                if (!string.IsNullOrEmpty(lead.Phone))
                                {
                                    // Both phone fields go through FormatPhone with the configured
                                    // format and initial filter, and only when they are non-empty.
                                    lead.Phone = lead.Phone.FormatPhone(Session.Cfg.PhoneFormat,
                                        Session.Cfg.FilterPhoneInitial);
                                }
                                if (!string.IsNullOrEmpty(lead.Phone2))
                                {
                                    lead.Phone2 = lead.Phone2.FormatPhone(Session.Cfg.PhoneFormat,
                                        Session.Cfg.FilterPhoneInitial);
                                }

                                step = 19;
                                // The target is removed and the lead added before the save, so the
                                // queue and the results on disk agree. A restart will not visit
                                // this target again.
                                Session.Targets.RemoveAll(x => x.Url == url);
                                Result.AddData(lead);
                                Session.LastUpdate = DateTime.UtcNow;
                                SaveSession(false);
                                ((dynamic)FrmMenu).SetDataLeadCountReceived(Account, Result.Datas.Count.ToString());
                                step = 20;
                                // The progress bar advances only for saved leads. Dropped targets
                                // leave it short of its maximum.
                                Invoke((Action)(() => Progres.Value += 1));
                                step = 21;
                                if (Session.IsDebug)
                                    AddLog(JsonConvert.SerializeObject(lead), SERT("\uE977\uE950\uE958\uE951", 74115390), true);

                                if (!Session.IsProcessing) return;
                            }
                        }
                    }

                    step = 22;
                    // The pause between targets is a random number of seconds between
                    // IntervalDetailMin and IntervalDetailMax. For example, 3 gives a countdown
                    // from 3 and a 3000 ms delay. It also follows dropped targets, but not the
                    // early returns.
                    var wait = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin,
                        Session.Cfg.IntervalDetailMax);
                    ShowWaiting(wait);
                    await Task.Delay(wait * 1000);
                }

                step = 23;
                // StopScrape turns IsProcessing off and restores the stopped controls. Clearing
                // LastProcess afterwards keeps ResumeLastProcess from restarting a finished run.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = SERT("", 1331940355);
                Session.LastUpdate = DateTime.UtcNow;
                SaveSession(false);

                step = 24;
                // The wait is checked every 100 ms, up to 10000 / 100 = 100 checks, so it lasts at
                // most about ten seconds. It ends sooner once no lead has Progres below 2.
                var timeout = 10000;
                var timer = 0;
                while (Result.Datas.Count(x => x.Progres < 2) != 0)
                {
                    await Task.Delay(100);
                    timer++;
                    if (timer >= timeout / 100) break;
                }

                step = 25;
                // The browser returns to the last target's address taken from the loop.
                Browser.WebView.CoreWebView2.Navigate(url);
                // The completion text has a placeholder replaced by ToolName, the assembly name.
                var scrapeFinish = BaseConfig<CT>.Current.Completed.Replace(SERT("ᾌᾺᾣᾗΆᾣᾰ", 466423467),
                    ToolName);
                AddLog(scrapeFinish, SERT("ꟹ\uA7DEꟖ\uA7DF", 407152560), true);
                this.ShowSuccessDialog(scrapeFinish, true);
            }
            catch (Exception ex)
            {
                // The error entry carries the step reached, which places the failure among the
                // numbered stages above.
                AddLog(string.Format(SERT("侁але亀亀", 2109767959), step, ex.Message),
                    SERT("껢껕껕껈껕", 1901964967), true);
            }
        }
    }
}
