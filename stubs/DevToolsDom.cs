// Stand-in for WebView2.DevTools.Dom, which no registry here serves: it queries the document that the
// CoreWebView2 stand-in keeps, with AngleSharp; there is no JavaScript engine.
using AngleSharp.Attributes;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        readonly CoreWebView2 coreWebView2;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView2)
        {
            this.coreWebView2 = coreWebView2;
        }

        /// <summary>
        /// The first element of the current page that the selector matches, or null; throws for a selector that isn't valid.
        /// </summary>
        public Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            IElement element = coreWebView2.Document.QuerySelector(selector);
            return Task.FromResult(element == null ? null : new HtmlElement(element));
        }
    }

    public class HtmlElement
    {
        readonly IElement element;

        internal HtmlElement(IElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// Reads the property that a function such as "function(element) { return element.href; }" returns of this
        /// element: innerText is its text, any other name the DOM property of that name.
        /// </summary>
        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            string name = Regex.Match(script, @"return element\.(\w+)").Groups[1].Value;
            object value = name == "innerText" ? element.TextContent : element.GetType().GetInterfaces()
                .SelectMany(x => x.GetProperties())
                .FirstOrDefault(x => x.GetCustomAttributes<DomNameAttribute>().Any(a => a.OfficialName == name))?
                .GetValue(element);
            return Task.FromResult((T)value);
        }

        public Task<string> GetAttributeAsync(string name)
        {
            return Task.FromResult(element.GetAttribute(name));
        }
    }
}
