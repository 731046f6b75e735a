// Stand-in for Microsoft.Web.WebView2 (it needs Windows and Edge, so no browser runs here): only the members this
// project calls. A page is loaded from an http(s) or file URL with a plain web request and parsed with AngleSharp;
// no script runs and nothing is laid out. Each load goes through the web resource filters first.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        readonly List<string> filters = new List<string>();
        readonly Dictionary<string, string> cache = new Dictionary<string, string>();
        internal Control Owner;

        public string Source { get; private set; } = "about:blank";
        internal IHtmlDocument Document { get; private set; } = new HtmlParser().ParseDocument("");
        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
        public CoreWebView2Profile Profile => new CoreWebView2Profile(cache);
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        /// <summary>
        /// The context argument is ignored, and a filter is checked only against the address passed
        /// to Navigate. The whole address must match, with * as a wildcard. WebView2 also checks
        /// sub-resources and can limit a filter to one kind of resource.
        /// </summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => filters.Add(uri);
        public void RemoveWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => filters.Remove(uri);

        public void Navigate(string uri)
        {
            Source = uri;
            bool ok = true;
            var request = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri } };
            if (filters.Any(f => Regex.IsMatch(uri, "^" + Regex.Escape(f).Replace("\\*", ".*") + "$")))
                WebResourceRequested?.Invoke(this, request);
            string html = "";
            if (request.Response != null)
                ok = false;
            else if (!cache.TryGetValue(uri, out html))
            {
                try
                {
                    using (var reader = new StreamReader(WebRequest.Create(uri).GetResponse().GetResponseStream()))
                        cache[uri] = html = reader.ReadToEnd();
                }
                catch (Exception) { ok = false; html = ""; }
            }
            Document = new HtmlParser().ParseDocument(html);
            Owner?.Invalidate();
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = ok });
        }

        // A load ends before Navigate returns, so there is nothing left to stop.
        public void Stop() { }
    }

    public class CoreWebView2Environment
    {
        /// <summary>
        /// Only the status code is kept. Content, reason phrase and headers are dropped, whereas
        /// WebView2 serves them as the response.
        /// </summary>
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) =>
            new CoreWebView2WebResourceResponse { StatusCode = statusCode };
    }

    public class CoreWebView2Profile
    {
        readonly Dictionary<string, string> cache;
        internal CoreWebView2Profile(Dictionary<string, string> cache) { this.cache = cache; }

        public Task ClearBrowsingDataAsync()
        {
            cache.Clear();
            return Task.CompletedTask;
        }
    }

    public class CoreWebView2WebResourceRequest { public string Uri { get; internal set; } }
    public class CoreWebView2WebResourceResponse { public int StatusCode { get; internal set; } }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; internal set; }
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs { public bool IsSuccess { get; internal set; } }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }
        public Uri Source => Uri.TryCreate(CoreWebView2?.Source, UriKind.Absolute, out var uri) ? uri : null;

        /// <summary>
        /// The environment argument is ignored, and the core is made at once with no browser
        /// process, unlike WebView2, which starts one.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2 { Owner = this };
            return Task.CompletedTask;
        }

        public void Stop() => CoreWebView2?.Stop();

        /// <summary>No renderer: the address and the text of the page.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawString(CoreWebView2 == null ? "" : CoreWebView2.Source + "\n\n" + CoreWebView2.Document.Body?.TextContent.Trim(),
                Font, Brushes.Black, ClientRectangle);
        }
    }
}
