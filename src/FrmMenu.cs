using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The main window: opens the tool windows for an account and shows their progress.
    /// </summary>
    public partial class FrmMenu : Form
    {
        public FrmMenu()
        {
            InitializeComponent();
        }

        private void btnCynoBex_Click(object sender, EventArgs e)
        {
            new FrmCynoBex { FrmMenu = this, Account = txtAccount.Text }.Show();
        }

        public void labProgress(string account, string count)
        {
            lblProgress.Text = account + ": " + count;
        }
    }
}
