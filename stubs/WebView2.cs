// Stand-in for Microsoft.Web.WebView2 (WinForms control + Core) and WebView2.DevTools.Dom.
// It loads pages for real (http/https from this machine, file:), keeps the DOM with HtmlAgilityPack,
// answers XPath, reads attributes and inner text, follows a link on ClickAsync and applies
// web-resource filters. It has no script engine and no renderer: script evaluation returns the
// type's default, and the control only paints the address and the page's text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Only five resource contexts exist in this stub, while WebView2 also has Media, Font, Fetch,
    /// XmlHttpRequest and others; the filter check depends on this order, treating All and Document
    /// as the page itself.
    /// </summary>
    public enum CoreWebView2WebResourceContext { All, Document, Image, Script, Stylesheet }

    public class CoreWebView2
    {
        private readonly Control owner;
        private readonly List<(Regex Pattern, CoreWebView2WebResourceContext Context)> filters
            = new List<(Regex, CoreWebView2WebResourceContext)>();
        private int generation;
        private TaskCompletionSource<bool> pending;
        private HttpClient http;

        internal CoreWebView2(Control owner, CoreWebView2Environment environment)
        {
            this.owner = owner;
            Environment = environment ?? new CoreWebView2Environment();
            Profile = new CoreWebView2Profile(this);
            ResetHttp();
        }

        public string Source { get; private set; } = "about:blank";
        public CoreWebView2Environment Environment { get; }
        public CoreWebView2Profile Profile { get; }
        internal HtmlDocument Document { get; private set; } = new HtmlDocument();

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// An address that cannot be parsed just fails the navigation here, through the exception
        /// caught in FetchAsync, whereas WebView2's Navigate throws ArgumentException for an
        /// invalid URI.
        /// </summary>
        public void Navigate(string uri) => NavigateAsync(uri);

        public void Stop()
        {
            generation++;
            pending?.TrySetResult(false);
            pending = null;
        }

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            var pattern = "^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$";
            filters.Add((new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline), resourceContext));
        }

        // Completes when this navigation has completed or has been superseded by another Navigate or Stop.
        internal Task NavigateAsync(string uri)
        {
            Stop();
            var done = pending = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            int id = generation;
            var context = SynchronizationContext.Current;
            var filtered = Filter(uri);
            var load = filtered != null ? Task.FromResult(filtered.Value) : Task.Run(() => FetchAsync(uri, http));
            load.ContinueWith(t => Post(context, () => Finish(id, uri, t.Result.Ok, t.Result.Text, done)), TaskScheduler.Default);
            return done.Task;
        }

        internal void ResetHttp() => http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        internal static string TextOf(HtmlNode node)
        {
            var texts = node.DescendantsAndSelf().OfType<HtmlTextNode>()
                .Where(t => !t.Ancestors().Any(a => a.Name == "script" || a.Name == "style"))
                .Select(t => HtmlEntity.DeEntitize(t.Text));
            return Regex.Replace(string.Concat(texts), @"\s+", " ").Trim();
        }

        private (bool Ok, string Text)? Filter(string uri)
        {
            // Filters for All or Document apply to the document.
            if (!filters.Any(f => f.Context <= CoreWebView2WebResourceContext.Document && f.Pattern.IsMatch(uri)))
            {
                return null;
            }
            var args = new CoreWebView2WebResourceRequestedEventArgs
            {
                Request = new CoreWebView2WebResourceRequest { Uri = uri },
                ResourceContext = CoreWebView2WebResourceContext.Document
            };
            // Raised only for the top document request, never for images, scripts or stylesheets;
            // WebView2 raises it for every matching subresource as well.
            WebResourceRequested?.Invoke(this, args);
            var response = args.Response;
            if (response == null)
            {
                return null;
            }
            return (response.StatusCode < 400, response.Content == null ? "" : new StreamReader(response.Content).ReadToEnd());
        }

        private static async Task<(bool Ok, string Text)> FetchAsync(string uri, HttpClient http)
        {
            try
            {
                var url = new Uri(uri);
                if (url.IsFile)
                {
                    return (true, File.ReadAllText(url.LocalPath));
                }
                using (var response = await http.GetAsync(url).ConfigureAwait(false))
                {
                    if ((int)response.StatusCode >= 400)
                    {
                        return (false, "");
                    }
                    return (true, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (Exception)
            {
                return (false, "");
            }
        }

        // Runs on the navigating thread: its SynchronizationContext, else the owner's message loop, else inline.
        private void Post(SynchronizationContext context, Action action)
        {
            if (context != null)
            {
                context.Post(_ => action(), null);
            }
            else if (owner.IsHandleCreated)
            {
                owner.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void Finish(int id, string uri, bool ok, string text, TaskCompletionSource<bool> done)
        {
            if (id != generation)
            {
                return;
            }
            pending = null;
            var document = new HtmlDocument();
            document.LoadHtml(text);
            Document = document;
            Source = uri;
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(ok));
            owner.Invalidate();
            done.TrySetResult(ok);
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
            => new CoreWebView2WebResourceResponse { Content = content, StatusCode = statusCode, ReasonPhrase = reasonPhrase, Headers = headers };
    }

    public class CoreWebView2WebResourceResponse
    {
        internal CoreWebView2WebResourceResponse()
        {
        }

        public Stream Content { get; internal set; }
        public int StatusCode { get; internal set; }
        public string ReasonPhrase { get; internal set; }
        public string Headers { get; internal set; }
    }

    public class CoreWebView2WebResourceRequest
    {
        internal CoreWebView2WebResourceRequest()
        {
        }

        public string Uri { get; internal set; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        internal CoreWebView2WebResourceRequestedEventArgs()
        {
        }

        public CoreWebView2WebResourceRequest Request { get; internal set; }
        public CoreWebView2WebResourceContext ResourceContext { get; internal set; }
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess) => IsSuccess = isSuccess;

        public bool IsSuccess { get; }
    }

    public class CoreWebView2Profile
    {
        private readonly CoreWebView2 core;

        internal CoreWebView2Profile(CoreWebView2 core) => this.core = core;

        /// <summary>
        /// Clears only cookies, by swapping in a new HttpClient and cookie container; WebView2 also
        /// clears cache, storage and other browsing data.
        /// </summary>
        public Task ClearBrowsingDataAsync()
        {
            core.ResetHttp();
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public WebView2() => ResizeRedraw = true;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Uri Source
        {
            get { return CoreWebView2 == null || CoreWebView2.Source == "about:blank" ? null : new Uri(CoreWebView2.Source); }
            set
            {
                EnsureCoreWebView2Async();
                CoreWebView2.Navigate(value.AbsoluteUri);
            }
        }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Creates the core at once and returns a finished task, while WebView2 initializes
        /// asynchronously and CoreWebView2 stays null until that task completes.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this, environment);
                CoreWebView2.NavigationCompleted += (sender, e) => NavigationCompleted?.Invoke(this, e);
            }
            return Task.CompletedTask;
        }

        public void Stop() => CoreWebView2?.Stop();

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            var text = CoreWebView2?.Source ?? "";
            var root = CoreWebView2?.Document.DocumentNode;
            var title = root?.SelectSingleNode("//title");
            var body = root?.SelectSingleNode("//body") ?? root;
            if (title != null)
            {
                text += "\n" + CoreWebView2.TextOf(title);
            }
            if (body != null)
            {
                text += "\n" + CoreWebView2.TextOf(body);
            }
            e.Graphics.DrawString(text, Font, Brushes.Black, ClientRectangle);
            base.OnPaint(e);
        }
    }
}

namespace WebView2.DevTools.Dom
{
    public static class DevToolsContextExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView)
            => Task.FromResult(new WebView2DevToolsContext(coreWebView));
    }

    public class WebView2DevToolsContext
    {
        private CoreWebView2 core;

        internal WebView2DevToolsContext(CoreWebView2 core) => this.core = core;

        public Task<HtmlElement[]> XPathAsync(string xpath)
        {
            if (core == null)
            {
                throw new ObjectDisposedException(nameof(WebView2DevToolsContext));
            }
            return Task.FromResult(HtmlElement.Select(core.Document.DocumentNode, xpath, core));
        }

        public Task DisposeAsync()
        {
            core = null;
            return Task.CompletedTask;
        }
    }

    public class HtmlElement
    {
        private readonly HtmlNode node;
        private readonly CoreWebView2 core;

        internal HtmlElement(HtmlNode node, CoreWebView2 core)
        {
            this.node = node;
            this.core = core;
        }

        public Task<string> GetAttributeAsync(string name)
            => Task.FromResult(string.IsNullOrEmpty(name) ? null : node.Attributes[name]?.DeEntitizeValue);

        public async Task<T> GetAttributeAsync<T>(string name)
        {
            var value = await GetAttributeAsync(name);
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Joins every text node outside script and style and collapses whitespace to single
        /// spaces, so hidden text is kept and line breaks are lost, unlike the browser's rendered
        /// innerText.
        /// </summary>
        public Task<string> GetInnerTextAsync() => Task.FromResult(CoreWebView2.TextOf(node));

        public Task<HtmlElement[]> XPathAsync(string xpath) => Task.FromResult(Select(node, xpath, core));

        public Task EvaluateFunctionAsync(string script, params object[] args) => Task.CompletedTask;

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args) => Task.FromResult(default(T));

        public Task ScrollIntoViewIfNeededAsync(object options) => Task.CompletedTask;

        /// <summary>
        /// Acts only inside an anchor with an href, navigating to it resolved against Source;
        /// WebView2.DevTools.Dom dispatches a real click, so buttons, form submits and script
        /// handlers do nothing here.
        /// </summary>
        public Task ClickAsync(object options)
        {
            var link = node.AncestorsAndSelf().FirstOrDefault(n => n.Name == "a" && n.Attributes["href"] != null);
            if (link == null)
            {
                return Task.CompletedTask;
            }
            return core.NavigateAsync(new Uri(new Uri(core.Source), link.Attributes["href"].DeEntitizeValue).AbsoluteUri);
        }

        internal static HtmlElement[] Select(HtmlNode context, string xpath, CoreWebView2 core)
        {
            var nodes = (IEnumerable<HtmlNode>)context.SelectNodes(xpath) ?? new HtmlNode[0];
            return nodes.Where(n => n.NodeType == HtmlNodeType.Element).Select(n => new HtmlElement(n, core)).ToArray();
        }
    }
}
