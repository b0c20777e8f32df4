using System;
using System.Diagnostics;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class WebView2Helper
    {
        /// <summary>The first element at xpath, or null when there is none or the query fails.</summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string xpath, bool silent)
        {
            return (await FindElementsSafe(driver, xpath, silent))?[0];
        }

        /// <summary>The elements at xpath, or null when there are none or the query fails (told to App.Debug unless silent).</summary>
        public static async Task<HtmlElement[]> FindElementsSafe(this WebView2DevToolsContext driver, string xpath, bool silent)
        {
            try
            {
                var elements = await driver.XPathAsync(xpath);
                return elements.Length > 0 ? elements : null;
            }
            catch (Exception ex)
            {
                if (!silent)
                    App.Debug("FindElementsSafe " + xpath + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>Waits up to timeout milliseconds for elements at xpath; an empty array when none came.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(this WebView2DevToolsContext driver, string xpath, bool silent, int timeout)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var elements = await FindElementsSafe(driver, xpath, silent);
                if (elements != null || watch.ElapsedMilliseconds >= timeout)
                    return elements ?? new HtmlElement[0];
                await Task.Delay(250);
            }
        }

        /// <summary>Clears the browsing data and answers the address that was shown.</summary>
        public static async Task<string> ClearCache(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            var url = webView.Source?.ToString();
            await webView.CoreWebView2.Profile.ClearBrowsingDataAsync();
            return url;
        }
    }
}
