/*
 * Wraps a WebView2 control. InitFilterUrl stores URL fragments; InitBrowser, run through
 * InitDriver, then creates the core, adds a filter for each fragment, answers filtered requests
 * with 403 and builds the DevTools context. Each navigation waits for NavigationCompleted or a
 * timeout, whichever comes first. DisposeBrowser removes the same filters and handler, so it needs
 * the same fragment list and resource context.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    /// <summary>Drives the working form's WebView2: its URL filters, its DevTools context and its navigation.</summary>
    public class WebViewBrowser
    {
        public class Config
        {
            public int DefaultTimeout { get; set; } = 30000;
        }

        public Config Cfg { get; } = new Config();
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; }
        public DevToolsContext DevToolsContext { get; private set; }

        readonly string HomeUrl;
        /// <summary>
        /// Empty until InitFilterUrl is called, so a browser started without it blocks nothing.
        /// </summary>
        string[] FilterUrls = new string[0];
        CoreWebView2WebResourceContext FilterContext;

        public WebViewBrowser(Microsoft.Web.WebView2.WinForms.WebView2 webView, string homeUrl)
        {
            WebView = webView;
            HomeUrl = homeUrl;
        }

        /// <summary>Requests whose URL contains one of these are blocked once the browser starts.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            // Only the list present when InitBrowser runs gets registered, so call this before
            // starting the browser.
            FilterUrls = urls;
            FilterContext = context;
        }

        public async Task InitBrowser()
        {
            await WebView.EnsureCoreWebView2Async();
            foreach (string url in FilterUrls)
                WebView.CoreWebView2.AddWebResourceRequestedFilter(Pattern(url), FilterContext);
            // The handler can block every request it sees, because WebResourceRequested fires only
            // for requests that match an added filter.
            WebView.CoreWebView2.WebResourceRequested += BlockRequest;
            DevToolsContext = new DevToolsContext(WebView.CoreWebView2);
        }

        /// <summary>The filter pattern of every URL that contains url.</summary>
        static string Pattern(string url) => "*" + url + "*";

        void BlockRequest(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            // A null content stream with status 403 and reason Blocked, so the page gets a failed
            // request instead of the resource.
            e.Response = WebView.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }

        /// <summary>Starts the browser and opens the url, or the home page when it is "".</summary>
        public async Task InitDriver(string url)
        {
            await InitBrowser();
            // Only the exact empty string selects HomeUrl; any other url is opened as given.
            await NavigateAndWaitAsync(url == "" ? HomeUrl : url, Cfg.DefaultTimeout);
        }

        public void DisposeBrowser()
        {
            // Nothing to undo when the core was never created, as when InitBrowser has not run.
            if (WebView.CoreWebView2 == null)
                return;
            foreach (string url in FilterUrls)
                WebView.CoreWebView2.RemoveWebResourceRequestedFilter(Pattern(url), FilterContext);
            WebView.CoreWebView2.WebResourceRequested -= BlockRequest;
            DevToolsContext = null;
        }

        public async Task NavigateAndWaitAsync(string url, int timeout)
        {
            var done = new TaskCompletionSource<bool>();
            // TrySetResult lets a second completion arrive before the handler is removed without
            // throwing.
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => done.TrySetResult(e.IsSuccess);
            WebView.CoreWebView2.NavigationCompleted += completed;
            WebView.CoreWebView2.Navigate(url);
            // Returns after at most timeout ms, loaded or not; with the default 30000 a hung page
            // costs 30 s, and success is not reported to the caller.
            await Task.WhenAny(done.Task, Task.Delay(timeout));
            WebView.CoreWebView2.NavigationCompleted -= completed;
        }

        public Task NavigateToAsync(string url) => NavigateAndWaitAsync(url, Cfg.DefaultTimeout);
    }
}
