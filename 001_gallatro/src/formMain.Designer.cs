namespace gallatro
{
    partial class formMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loginPanel = new gallatro.views.panels.LoginPanel();
            this.patientsPanel = new gallatro.views.panels.PatientsPanel();
            this.filesComp = new gallatro.FilesComp();
            this.linkTutorial = new System.Windows.Forms.LinkLabel();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // loginPanel
            // 
            this.loginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.TabIndex = 0;
            // 
            // patientsPanel
            // 
            this.patientsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.patientsPanel.Name = "patientsPanel";
            this.patientsPanel.Size = new System.Drawing.Size(300, 850);
            this.patientsPanel.TabIndex = 1;
            this.patientsPanel.Visible = false;
            // 
            // filesComp
            // 
            this.filesComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesComp.Name = "filesComp";
            this.filesComp.TabIndex = 2;
            this.filesComp.Visible = false;
            // 
            // linkTutorial
            // 
            this.linkTutorial.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkTutorial.Name = "linkTutorial";
            this.linkTutorial.Size = new System.Drawing.Size(1820, 23);
            this.linkTutorial.TabIndex = 3;
            this.linkTutorial.Text = "Tutorial";
            this.linkTutorial.Visible = false;
            this.linkTutorial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTutorial_LinkClicked);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 3000000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // formMain
            // 
            this.ClientSize = new System.Drawing.Size(1820, 873);
            this.Controls.Add(this.filesComp);
            this.Controls.Add(this.patientsPanel);
            this.Controls.Add(this.linkTutorial);
            this.Controls.Add(this.loginPanel);
            this.Name = "formMain";
            this.Text = "GallaTro";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.ResumeLayout(false);
        }

        private gallatro.views.panels.LoginPanel loginPanel;
        private gallatro.views.panels.PatientsPanel patientsPanel;
        private gallatro.FilesComp filesComp;
        private System.Windows.Forms.LinkLabel linkTutorial;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
