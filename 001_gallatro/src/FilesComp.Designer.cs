namespace gallatro
{
    partial class FilesComp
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
            this.listFiles = new System.Windows.Forms.CheckedListBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listFiles
            // 
            this.listFiles.CheckOnClick = true;
            this.listFiles.DisplayMember = "Name";
            this.listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFiles.Name = "listFiles";
            this.listFiles.TabIndex = 0;
            this.listFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listFiles_ItemCheck);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(600, 30);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FilesComp
            // 
            this.Controls.Add(this.listFiles);
            this.Controls.Add(this.btnPrint);
            this.Name = "FilesComp";
            this.Size = new System.Drawing.Size(1520, 850);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox listFiles;
        private System.Windows.Forms.Button btnPrint;
    }
}
