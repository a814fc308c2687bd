namespace gallatro.views.panels
{
    partial class PatientsPanel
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
            this.listPatients = new System.Windows.Forms.ListBox();
            this.btnMore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listPatients
            // 
            this.listPatients.DisplayMember = "Name";
            this.listPatients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPatients.Name = "listPatients";
            this.listPatients.TabIndex = 0;
            this.listPatients.SelectedIndexChanged += new System.EventHandler(this.listPatients_SelectedIndexChanged);
            // 
            // btnMore
            // 
            this.btnMore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(300, 30);
            this.btnMore.TabIndex = 1;
            this.btnMore.Text = "More";
            this.btnMore.Visible = false;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // PatientsPanel
            // 
            this.Controls.Add(this.listPatients);
            this.Controls.Add(this.btnMore);
            this.Name = "PatientsPanel";
            this.Size = new System.Drawing.Size(300, 850);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listPatients;
        private System.Windows.Forms.Button btnMore;
    }
}
