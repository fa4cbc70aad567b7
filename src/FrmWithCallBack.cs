using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// A tool window opened from the menu; it reports its progress back to the menu form that opened it.
    /// </summary>
    public class FrmWithCallBack : Sunny.UI.UIForm
    {
        public Form FrmMenu { get; set; }
        public string Account { get; set; }
        public string ToolName { get; set; }
    }
}
