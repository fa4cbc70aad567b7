using System;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// Finds elements of the page that a BrowserHost shows.
    /// </summary>
    public class BrowserDriver
    {
        readonly BrowserHost browser;

        public BrowserDriver(BrowserHost browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// The first element of the current page that the CSS selector matches, or null; with ignoreError, a
        /// selector that the page can't evaluate gives null too.
        /// </summary>
        public async Task<HtmlElement> FindElementSafe(string selector, bool ignoreError)
        {
            try
            {
                WebView2DevToolsContext context = await browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
                return await context.QuerySelectorAsync(selector);
            }
            catch (Exception) when (ignoreError)
            {
                return null;
            }
        }
    }
}
