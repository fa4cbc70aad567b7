namespace Obsalin
{
    partial class FrmMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labAccount = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.btnCynoBex = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new System.Drawing.Point(12, 15);
            this.labAccount.Name = "labAccount";
            this.labAccount.Text = "Account";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(80, 12);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(200, 20);
            // 
            // btnCynoBex
            // 
            this.btnCynoBex.Location = new System.Drawing.Point(290, 10);
            this.btnCynoBex.Name = "btnCynoBex";
            this.btnCynoBex.Size = new System.Drawing.Size(90, 24);
            this.btnCynoBex.Text = "CynoBex";
            this.btnCynoBex.Click += new System.EventHandler(this.btnCynoBex_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 48);
            this.lblProgress.Name = "lblProgress";
            // 
            // FrmMenu
            // 
            this.ClientSize = new System.Drawing.Size(400, 80);
            this.Controls.Add(this.labAccount);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.btnCynoBex);
            this.Controls.Add(this.lblProgress);
            this.Name = "FrmMenu";
            this.Text = "Obsalin";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Button btnCynoBex;
        private System.Windows.Forms.Label lblProgress;
    }
}
