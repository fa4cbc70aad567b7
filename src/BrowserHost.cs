using Microsoft.Web.WebView2.Core;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Hosts the WebView2 control in which the tool windows open their pages.
    /// </summary>
    public class BrowserHost : UserControl
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        public BrowserHost()
        {
            Controls.Add(WebView);
            WebView.EnsureCoreWebView2Async();
        }

        /// <summary>
        /// Navigates to the url and returns when the navigation completes or timeoutMs has passed.
        /// </summary>
        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            await WebView.EnsureCoreWebView2Async();
            TaskCompletionSource<bool> completed = new TaskCompletionSource<bool>();
            void OnCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e) => completed.TrySetResult(e.IsSuccess);

            WebView.CoreWebView2.NavigationCompleted += OnCompleted;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                await Task.WhenAny(completed.Task, Task.Delay(timeoutMs));
            }
            finally
            {
                WebView.CoreWebView2.NavigationCompleted -= OnCompleted;
            }
        }
    }
}
