using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The WebView2 control of the form and its DevTools context (the Driver).</summary>
    public class Browser
    {
        private readonly Action initialized;

        public Browser(Control parent, Action initialized)
        {
            this.initialized = initialized;
            WebView = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
            parent.Controls.Add(WebView);
        }

        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; }

        public WebView2DevToolsContext Driver { get; private set; }

        /// <summary>Creates the browser, lets the form set it up, then creates the Driver.</summary>
        public async Task InitBrowser()
        {
            await WebView.EnsureCoreWebView2Async();
            initialized?.Invoke();
            await InitDriver("");
        }

        /// <summary>A new Driver, after opening url when one is given.</summary>
        public async Task InitDriver(string url)
        {
            if (!string.IsNullOrEmpty(url))
                await NavigateAndWaitAsync(url, 30000);
            if (Driver != null)
                await Driver.DisposeAsync();
            Driver = await WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        /// <summary>Requests for the given URLs (* matches anything) are answered 403 and not loaded.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in urls.Select(x => x.Trim()).Where(x => x != ""))
                WebView.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            WebView.CoreWebView2.WebResourceRequested += (s, e) =>
                e.Response = WebView.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }

        /// <summary>Opens url and waits until it is loaded or timeout milliseconds have passed; true when loaded.</summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int timeout)
        {
            var loaded = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => loaded.TrySetResult(e.IsSuccess);
            WebView.NavigationCompleted += completed;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                return await Task.WhenAny(loaded.Task, Task.Delay(timeout)) == loaded.Task && loaded.Task.Result;
            }
            finally
            {
                WebView.NavigationCompleted -= completed;
            }
        }

        /// <summary>Opens url without waiting for it.</summary>
        public async Task NavigateToAsync(string url)
        {
            await WebView.EnsureCoreWebView2Async();
            WebView.CoreWebView2.Navigate(url);
        }

        public void DisposeBrowser()
        {
            WebView.Parent?.Controls.Remove(WebView);
            WebView.Dispose();
        }
    }
}
