/*
 * Starts the list loader at startup and navigates the embedded browser to the chosen category's
 * listing page.
 */
using System;

namespace Obsalin
{
    public partial class FrmGallaDex : FrmWithCallBack
    {
        private async void StartSetDataList()
        {
            await SetDataList(true);
        }

        private async void viewWebView_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                step = 1;
                // The category is stored in the session first, so it is saved and reused by the
                // detail loop.
                Session.Category = Category.Text;

                step = 2;
                string category = GetCategoryId(Session.Category);

                step = 3;
                // The address is UrlUtama, a fixed separator and the escaped id from
                // GetCategoryId.
                string url = UrlUtama + global::Module1.SERT("ϱ", 1120666590) + category;
                step = 4;
                if (Browser != null)
                {
                    // Any load in progress is stopped before the new navigation begins.
                    Browser.WebView.Stop();
                    await Browser.NavigateAndWaitAsync(url, 30000);
                }
            }
            catch (Exception ex)
            {
                AddLog($"Error at step {step}: {ex.Message}", global::Module1.SERT("\u0CDB೬೬ೱ೬", 1539902622), true);
            }
        }
    }
}
