// Stand-in for SunnyUI (namespace Sunny.UI), which no registry here serves: only the members that Obsalin calls.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A settings class with one shared instance.
    /// </summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        public static TConfig Current { get; } = new TConfig();
    }

    public class UIForm : Form
    {
        /// <summary>
        /// Shows the message in a message box; there is no mask to show.
        /// </summary>
        public void ShowSuccessDialog(string message, bool showMask)
        {
            MessageBox.Show(this, message);
        }
    }
}
