// Stand-in for the WebView2 control (Microsoft.Web.WebView2): its runtime, the Edge renderer, can't run here.
// The control draws nothing; CoreWebView2 loads a page over HTTP with AngleSharp's loader and keeps its document.
using AngleSharp;
using AngleSharp.Dom;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new Core.CoreWebView2();
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2
    {
        readonly IBrowsingContext context = BrowsingContext.New(Configuration.Default.WithDefaultLoader());

        internal IDocument Document { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Throws at once for an address that isn't absolute; otherwise loads it and then raises NavigationCompleted.
        /// </summary>
        public void Navigate(string uri)
        {
            Load(new Uri(uri, UriKind.Absolute));
        }

        async void Load(Uri uri)
        {
            bool isSuccess;
            try
            {
                Document = await context.OpenAsync(uri.AbsoluteUri);
                isSuccess = (int)Document.StatusCode < 400;
            }
            catch (Exception)
            {
                isSuccess = false;
            }
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = isSuccess });
        }
    }
}
