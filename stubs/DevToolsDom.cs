// Stand-in for WebView2.DevTools.Dom (not served here): the calls this project makes, answered from the document
// that the WebView2 stand-in holds. Clicking a link opens its href; a wait returns as soon as the element is there,
// or null after the timeout; an element is visible when it is there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public class DevToolsContext
    {
        internal readonly CoreWebView2 Core;

        public DevToolsContext(CoreWebView2 core) { Core = core; }

        IElement Find(string selector) => Core.Document.QuerySelector(selector);

        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(HtmlElement.Of(Find(selector), this));

        public Task<List<HtmlElement>> QuerySelectorAllAsync(string selector) =>
            Task.FromResult(Core.Document.QuerySelectorAll(selector).Select(e => HtmlElement.Of(e, this)).ToList());

        public async Task<HtmlElement> WaitForElementAsync(string selector, int timeout = 10000)
        {
            for (var end = DateTime.UtcNow.AddMilliseconds(timeout); Find(selector) == null && DateTime.UtcNow < end;)
                await Task.Delay(100);
            return await QuerySelectorAsync(selector);
        }

        public Task<HtmlElement> WaitForElementVisibleAsync(string selector, int timeout = 10000) => WaitForElementAsync(selector, timeout);

        public Task WaitForPageLoadAsync() => Task.CompletedTask;

        public async Task ClickAsync(string selector) => await (await QuerySelectorAsync(selector)).ClickAsync(this);

        public async Task<string> GetInnerTextAsync(string selector) => (await QuerySelectorAsync(selector))?.Text;

        public Task<string> GetAttributeAsync(string selector, string name) => Task.FromResult(Find(selector)?.GetAttribute(name));

        public Task DisposeAsync() => Task.CompletedTask;
    }

    public class Element
    {
        internal readonly IElement Node;
        internal readonly DevToolsContext Context;

        internal Element(IElement node, DevToolsContext context) { Node = node; Context = context; }

        internal string Text => Node.TextContent.Trim();

        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(HtmlElement.Of(Node.QuerySelector(selector), Context));

        public Task<string> GetTextContentAsync() => Task.FromResult(Node.TextContent);

        public Task<string> GetOuterHtmlAsync() => Task.FromResult(Node.OuterHtml);
    }

    public class HtmlElement : Element
    {
        HtmlElement(IElement node, DevToolsContext context) : base(node, context) { }

        internal static HtmlElement Of(IElement node, DevToolsContext context) => node == null ? null : new HtmlElement(node, context);
    }

    public static class ElementExtensions
    {
        public static Task<string> GetInnerTextAsync(this HtmlElement element, DevToolsContext context) => Task.FromResult(element.Text);

        /// <summary>
        /// Returns at once without checking anything, unlike the library, which waits for the
        /// element to become visible.
        /// </summary>
        public static Task WaitForVisibleAsync(this HtmlElement element, DevToolsContext context) => Task.CompletedTask;

        /// <summary>A click on a link, or inside one, opens its href.</summary>
        public static Task ClickAsync(this HtmlElement element, DevToolsContext context)
        {
            // Unlike the library, which clicks the element itself, this stub only opens the href
            // of the nearest enclosing link; any other click does nothing.
            var href = element.Node.Closest("a[href]")?.GetAttribute("href");
            if (href != null)
                context.Core.Navigate(new Uri(new Uri(context.Core.Source), href).AbsoluteUri);
            return Task.CompletedTask;
        }
    }
}
