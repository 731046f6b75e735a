using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Helpers
{
    public static class RemindersHelper
    {
        /// <summary>Brings in the end of the page: waits until the last element of its body is visible.</summary>
        public static Task ScrollToBottom(DevToolsContext context) => context.WaitForElementVisibleAsync("body > :last-child");
    }
}
