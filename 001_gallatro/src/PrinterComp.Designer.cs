namespace gallatro
{
    partial class PrinterComp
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.picLogo2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.picImage2 = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picExit);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1520, 112);
            this.panel1.TabIndex = 0;
            // 
            // picExit
            // 
            this.picExit.Image = global::gallatro.Properties.Resources.close_new1;
            this.picExit.Location = new System.Drawing.Point(1467, 3);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(50, 50);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picExit.TabIndex = 1;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = global::gallatro.Properties.Resources.Select_Printer;
            this.pictureBox1.Location = new System.Drawing.Point(0, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1520, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 845);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1520, 5);
            this.panel2.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrint.Image = global::gallatro.Properties.Resources.PRINT__3_;
            this.btnPrint.Location = new System.Drawing.Point(365, 14);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(312, 10);
            this.btnPrint.TabIndex = 36;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPrev);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 733);
            this.panel3.TabIndex = 2;
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrev.Image = global::gallatro.Properties.Resources.arrow_v2_copy1;
            this.btnPrev.Location = new System.Drawing.Point(21, 272);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(73, 138);
            this.btnPrev.TabIndex = 38;
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnNext);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1420, 112);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 733);
            this.panel4.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = global::gallatro.Properties.Resources.arrow_v22;
            this.btnNext.Location = new System.Drawing.Point(15, 272);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(73, 138);
            this.btnNext.TabIndex = 37;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panel10);
            this.panelMain.Controls.Add(this.panel5);
            this.panelMain.Controls.Add(this.panel8);
            this.panelMain.Controls.Add(this.panel7);
            this.panelMain.Controls.Add(this.panel6);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(100, 112);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1320, 733);
            this.panelMain.TabIndex = 4;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.picLogo2);
            this.panel10.Location = new System.Drawing.Point(672, 584);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(642, 146);
            this.panel10.TabIndex = 4;
            // 
            // picLogo2
            // 
            this.picLogo2.Image = global::gallatro.Properties.Resources.asiga;
            this.picLogo2.Location = new System.Drawing.Point(106, 16);
            this.picLogo2.Name = "picLogo2";
            this.picLogo2.Size = new System.Drawing.Size(450, 85);
            this.picLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo2.TabIndex = 1;
            this.picLogo2.TabStop = false;
            this.picLogo2.Click += new System.EventHandler(this.picLogo2_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.picImage2);
            this.panel5.Location = new System.Drawing.Point(655, 28);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(650, 550);
            this.panel5.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(8, 548);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(642, 150);
            this.panel9.TabIndex = 4;
            // 
            // picImage2
            // 
            this.picImage2.Image = global::gallatro.Properties.Resources.MAX_Scaled_copy;
            this.picImage2.Location = new System.Drawing.Point(113, 36);
            this.picImage2.Name = "picImage2";
            this.picImage2.Size = new System.Drawing.Size(450, 475);
            this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage2.TabIndex = 1;
            this.picImage2.TabStop = false;
            this.picImage2.UseWaitCursor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.picImage);
            this.panel8.Location = new System.Drawing.Point(0, 28);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(650, 550);
            this.panel8.TabIndex = 2;
            // 
            // picImage
            // 
            this.picImage.Image = global::gallatro.Properties.Resources.MAX_Scaled_copy;
            this.picImage.Location = new System.Drawing.Point(109, 36);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(450, 475);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.UseWaitCursor = true;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1320, 28);
            this.panel7.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.picLogo);
            this.panel6.Location = new System.Drawing.Point(0, 584);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(642, 146);
            this.panel6.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::gallatro.Properties.Resources.asiga;
            this.picLogo.Location = new System.Drawing.Point(109, 16);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(450, 85);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // PrinterComp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PrinterComp";
            this.Size = new System.Drawing.Size(1520, 850);
            this.Load += new System.EventHandler(this.PrinterComp_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo2)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox picPrev;
        private System.Windows.Forms.PictureBox picNext;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox picLogo2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox picImage2;
    }
}
