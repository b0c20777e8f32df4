/*
 * Drives the embedded browser `web` through one site and mirrors what it finds into the `Wag`
 * table of `context`. `AutoLogin` first moves the browser to the listing page and fills the login
 * form if it appears. `GetList` then empties the stored tables and stores one `Wag` per card on
 * that page. `GetDetail` walks a paged table and replaces each stored `Wag` whose name shows up in
 * a row with a record built from that row. These methods share the browser, the database context
 * and the element wrappers such as `btnNextPage`, so `GetDetail` only finds matches once `GetList`
 * has stored names.
 */
using AngleSharp.Text;
using Obsalin.Implementation;
using Newtonsoft.Json;
using Serenity.Data;
using Serenity.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin {
    public partial class FrmGallaDex : FrmWithCallBack {

        /// <summary>
        /// Returns false right after submitting the login form, and true when no login form is
        /// found; it navigates away first unless the URL already starts with one of the three
        /// accepted prefixes.
        /// </summary>
        public async Task<bool> AutoLogin() {
            var url = this.web.Source.ToString();
            url.ScriptLog( Color.Blue );

            var target = "https://www.renrenor.id/sosialisasi";

            if ( !url.StartsWith( "https://www.renrenor.id/fitur-rancangan-perundangan-dpr/" )
                && !url.StartsWith( "https://www.renrenor.id/forum/" )
                && !url.StartsWith( $"https://www.renrenor.id/sosialisasi" ) ) {
                var script = $"window.location = '" + target + "'";
                await web.ExecuteScriptAsync( script );
                // The two-second pause gives the navigation time to load before the HTML is read
                // below.
                await Task.Delay( 2000 );
            }

            var html = await web.GetHtml();
            // Both phrases are matched against a lowercased copy, so the casing on the page does
            // not affect detection.
            if ( html.ToLower().Contains( "member login" ) && html.ToLower().Contains( "users name" ) ) {

                this.username.SetValueScript( "<USERNAME>" );
                this.password.SetValueScript( "<PASSWORD>" );
                await this.submit.ClickAsync();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Scrolls down before clicking the next-page button, with pauses so each step has time to
        /// take effect.
        /// </summary>
        public async void ScrollAndNextPage() {
            ScriptLog( "done" );

            await this.scrollDown.ClickAsync();
            await Task.Delay( 2000 );
            await this.btnNextPage.ClickAsync();
            await Task.Delay( 1000 );
        }

        public async Task GetList() {

            // Both tables are emptied at the start of every run, so a run replaces earlier records
            // instead of adding to them, and one `WagExcelInfo` row marks the upload time.
            await context.Delete<Wag>();

            await context.Delete<WagExcelInfo>();

            await context.WagExcelInfos.InsertAsync( new WagExcelInfo {
                Tgl_Upload = DateTime.Now,
            } );

            var html = await web.GetHtml();
            int i = 1;
            // Cards are parsed only when the row marker is present; otherwise nothing is stored,
            // but the pagination step below still runs.
            if (html.Contains( "class=\"row pt-3\"" )) {

                var cq = CQ.Create( html );
                List<Wag> thisUpdates = new List<Wag>();
                var main = cq.Find( $"#sosialisasi" );
                var cards = main.Find( "div.container" );
                // `Komisi` takes a running index from 1 in card order, so the third card found
                // gets 3.
                foreach ( var card in cards ) {
                    var wag = card.CQ.FindSelector( "h5.Title" ).Text().Trim();
                    var nama_komisi = card.CQ.FindSelector( "h6.Title" ).Text().Trim();
                    var regex = new Regex( @"((?:http|https)\:(?:\S+)?)" );
                    var match = regex.Match( wag );
                    var url = "";
                    if ( match.Groups.Count > 0 )
                        url = match.Groups[ 0 ].Value;
                    var nama = wag.Trim();
                    if ( match.Success ) {
                        nama = nama.Replace( match.Value, "" ).Trim();
                    }
                    // A card without an a.link-wag element keeps no link.
                    var link = card.CQ.FindSelector( "a.link-wag" ).FirstOrDefault()?.GetAttribute( "href" );

                    var newVal = new Wag() {
                        Nama = nama,
                        GroupChatUrl = url,
                        Komisi = i++,
                        NamaKomisi = nama_komisi,
                        HasError = false,
                        Link = link,
                        IsCheckVia = false,
                        IsMember = false,
                        IsMemberBaru = false,
                        IsMemberLama = false,
                        IsExpired = false,
                        Tgl_Upload = DateTime.Now,
                        MediaCategoryId = ( int ) MediaCategoryId.WA,
                    };

                    thisUpdates.Add( newVal );

                }

                // The save runs only when at least one card was parsed.
                if ( thisUpdates.Count > 0 ) {
                    context.Wags.AddRange( thisUpdates );
                    await context.SaveChangesAsync();
                }
            }
            // On the last page, with a next button lacking aria-label, the method returns without
            // restarting `xTimer`; every other path, including pages without the table footer,
            // ends at the restart.
            if ( html.Contains( "<tfoot class=\"m-table__foot\">" ) ) {
                var currentPage = await this.currentpage.GetValue();
                var totalPages = await this.totalpage.GetValue();
                await this.btnNextPage.ClickAsync();

                if ( ( currentPage == totalPages && await this.btnNextPage.GetAttr( "aria-label" ) == null ) ) {
                    ScriptLog( "STOP" );
                    return;
                }
            }

            xTimer.Restart();
        }

        /// <summary>
        /// With 337 or more pages it stops only when the active next link is missing and a disabled
        /// one exists; with fewer pages any missing active next link stops it.
        /// </summary>
        public async void GetDetail() {

            var btnNext = await web.FindByQuery( "li.page-item.next.active a" );
            var liNext = await web.FindByQuery( "li.page-item.next.disabled a" );
            var (currentPage, totalPages) = await GetPage();

            if ( totalPages >= 337 ) {
                ScriptLog( $"INSERT {totalPages} OTOMATIS" );
                if ( btnNext == null && liNext != null ) {
                    ScriptLog( "FOUND NULL" );
                    return;
                }
            }
            else {
                if ( btnNext == null ) {
                    ScriptLog( $"FOUND NULL INT {totalPages}" );
                    return;
                }
            }


            var html = await web.GetHtml();
            var cq = CQ.Create( html );
            var num = 0;

            // `html` is not reassigned inside the loop, so once entered the loop ends only through
            // one of its `break` statements.
            while ( html.Contains( "<tfoot class=\"m-table__foot\">" ) ) {
                (currentPage, totalPages) = await GetPage();
                var getHtml = await web.GetHtml();
                cq = CQ.Create( getHtml );

                var docs = cq.Find( "tbody.m-table__body" );

                var tbody = docs.FindSelector( "tr.m-datatable__row" );

                // A page without rows calls `GetWagExcel` here and then again after the loop.
                if ( tbody.Count() <= 0 ) {
                    ScriptLog( "SOMETHING WENT WRONG" );
                    await this.GetWagExcel();
                    break;
                }
                var thisUpdates = new List<Wag>();
                var matched = new List<Wag>();

                // A stored `Wag` matches when its `Nama` is contained in any cell's text; the
                // first such row supplies cells 1, 2 and 10, so that row needs at least eleven
                // cells and an anchor in cell 10.
                var wags = context.Wags.ToList();
                foreach ( var wag in wags )
                {
                    if ( tbody.FindSelector( "div.m-datatable__cell" ).Where( x => x.TextContent.Trim().Contains( wag.Nama ) ).Count() <= 0 ) continue;
                    var name = tbody.First( row => row.FindSelector( "div.m-datatable__cell" ).Any( x => x.TextContent.Trim().Contains( wag.Nama ) ) ).FindSelector( "div.m-datatable__cell" );

                    var komisi = name[ 1 ];
                    var nama = name[ 2 ];
                    var link = name[ 10 ];

                    // The number, name and link are taken from the table, not from the stored
                    // record, so a matched entry may come back with a longer name than the one
                    // stored.
                    var komisi_val = komisi.TextContent.Trim().ParceInt();
                    var nama_val = nama.TextContent.Trim();
                    var link_val = link.FindSelector( "a" )[ 0 ].GetAttribute( "href" ).ToString();

                    var newVal = new Wag() {
                        Nama = nama_val,
                        Komisi = komisi_val,
                        HasError = false,
                        Link = link_val,
                        IsCheckVia = false,
                        IsMemberLama = true,
                    };

                    thisUpdates.Add( newVal );
                    matched.Add( wag );
                    num = num + 1;

                    html.Length.ScriptLog();
                }

                // The stored entries this page matched are replaced by their updates; the others
                // stay for the next pages.
                if ( matched.Count > 0 ) context.Wags.RemoveRange( matched );
                // Each replacement sets only `Nama`, `Komisi`, `Link` and four flags, so values
                // such as `GroupChatUrl` from `GetList` are not carried over.
                if ( thisUpdates.Count > 0 ) {
                    await context.Wags.AddRangeAsync( thisUpdates );
                    await context.SaveChangesAsync();
                }
                // The last page leaves the loop before any click, so `GetWagExcel` and the
                // completion log follow.
                if ( currentPage == totalPages ) {
                    break;
                }
                num.ScriptLog( Color.Blue );
                await this.btnNextPage.ClickAsync();
                await Task.Delay( 400 );
                thisUpdates.Clear();
            }

            await GetWagExcel();
            ScriptLog( "COMPLETE SCRAP DATA" );

        }

        /// <summary>
        /// The UI update runs through `Invoke` on the form's thread; an exception thrown here is
        /// written through `AddLog` with its message.
        /// </summary>
        private async void UpdateTitle()
        {
            try
            {
                Invoke(new Action(async () =>
                {
                    Text = Module1.SERT("ࡼࡗࡏ࠻") + Session.UniqueName;
                    MM_LB_Title.Text = GeneralParam.AppCode;

                    bool val = Session.IsUseCaptcha;
                    // The check box is written only when it differs from the session setting.
                    if (cbxUseCaptcha.Checked != val)
                    {
                        cbxUseCaptcha.Checked = val;
                    }
                }));
            }
            catch (Exception ex)
            {
                AddLog(Module1.SERT("", 2015451923) + ex.Message, Module1.SERT("⚇⚰⚰⚭⚰", 977086146), true);
            }
        }
    }
}
