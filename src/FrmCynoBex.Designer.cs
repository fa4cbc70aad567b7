namespace Obsalin
{
    partial class FrmCynoBex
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
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.labWaiting = new System.Windows.Forms.Label();
            this.Result = new Obsalin.ResultGrid();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.Browser = new Obsalin.BrowserHost();
            this.timerSaveSetting = new System.Timers.Timer();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerSaveSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnStart);
            this.pnlTop.Controls.Add(this.btnStop);
            this.pnlTop.Controls.Add(this.Progres);
            this.pnlTop.Controls.Add(this.labWaiting);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(984, 34);
            // 
            // btnStart
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Progres
            // 
            this.Progres.Name = "Progres";
            this.Progres.Size = new System.Drawing.Size(300, 23);
            // 
            // labWaiting
            // 
            this.labWaiting.AutoSize = true;
            this.labWaiting.Name = "labWaiting";
            // 
            // Result
            // 
            this.Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Result.Name = "Result";
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(984, 140);
            // 
            // Browser
            // 
            this.Browser.Dock = System.Windows.Forms.DockStyle.Right;
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(320, 387);
            // 
            // timerSaveSetting
            // 
            this.timerSaveSetting.Interval = 10000D;
            this.timerSaveSetting.SynchronizingObject = this;
            this.timerSaveSetting.Elapsed += new System.Timers.ElapsedEventHandler(this.timerSaveSetting_Elapsed);
            // 
            // FrmCynoBex
            // 
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.Result);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmCynoBex";
            this.Text = "CynoBex";
            this.Load += new System.EventHandler(this.FrmCynoBex_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerSaveSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ProgressBar Progres;
        private System.Windows.Forms.Label labWaiting;
        private Obsalin.ResultGrid Result;
        private System.Windows.Forms.ListBox lstLog;
        private Obsalin.BrowserHost Browser;
        private System.Timers.Timer timerSaveSetting;
    }
}
