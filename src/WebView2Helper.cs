using System;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class WebView2Helper
    {
        /// <summary>The elements that match the selector, after waiting for the first when asked; none on failure.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(DevToolsContext context, string selector, bool wait, int timeout)
        {
            try
            {
                if (wait)
                    await context.WaitForElementAsync(selector, timeout);
                return (await context.QuerySelectorAllAsync(selector)).ToArray();
            }
            catch (Exception)
            {
                return new HtmlElement[0];
            }
        }

        /// <summary>Clears the browser's cache and gives the address of the open page, to load it again.</summary>
        public static async Task<string> ClearCache(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            await webView.CoreWebView2.Profile.ClearBrowsingDataAsync();
            return webView.Source?.ToString();
        }
    }
}
