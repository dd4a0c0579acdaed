namespace EasyLogUSB
{
    partial class mainmenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainmenu));
            this.button3 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.hiddenfields = new System.Windows.Forms.Panel();
            this.setupFalse1 = new System.Windows.Forms.Button();
            this.downloadFalse1 = new System.Windows.Forms.Button();
            this.viewFalse1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.hiddenfields.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = global::EasyLogUSB.Properties.Resources.buttonsview;
            this.button3.Location = new System.Drawing.Point(86, 305);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(126, 126);
            this.button3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.button3.TabIndex = 6;
            this.button3.TabStop = false;
            this.button3.Click += new System.EventHandler(this.button3on_Click);
            this.button3.MouseEnter += new System.EventHandler(this.button3on_MouseEnter);
            this.button3.MouseLeave += new System.EventHandler(this.button3on_MouseLeave);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Image = global::EasyLogUSB.Properties.Resources.buttonstop;
            this.button2.Location = new System.Drawing.Point(86, 167);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(126, 126);
            this.button2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.button2.TabIndex = 5;
            this.button2.TabStop = false;
            this.button2.Click += new System.EventHandler(this.button2on_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button2on_MouseEnter);
            this.button2.MouseLeave += new System.EventHandler(this.button2on_MouseLeave);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Image = global::EasyLogUSB.Properties.Resources.buttonsetupoff;
            this.button1.Location = new System.Drawing.Point(86, 29);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 126);
            this.button1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.button1.TabIndex = 4;
            this.button1.TabStop = false;
            this.button1.Click += new System.EventHandler(this.button1on_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1on_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.button1on_MouseLeave);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(56, 438);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(678, 2);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(56, 300);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(678, 2);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(56, 162);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(678, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(56, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(678, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Franklin Gothic Medium", 12.75F);
            this.label1.Location = new System.Drawing.Point(232, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "Set up and start the USB data logger";
            this.label1.Click += new System.EventHandler(this.button1on_Click);
            this.label1.MouseEnter += new System.EventHandler(this.button1on_MouseEnter);
            this.label1.MouseLeave += new System.EventHandler(this.button1on_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("Franklin Gothic Medium", 12.75F);
            this.label2.Location = new System.Drawing.Point(232, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(331, 21);
            this.label2.TabIndex = 8;
            this.label2.Text = "Stop the USB data logger and download data";
            this.label2.Click += new System.EventHandler(this.button2on_Click);
            this.label2.MouseEnter += new System.EventHandler(this.button2on_MouseEnter);
            this.label2.MouseLeave += new System.EventHandler(this.button2on_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("Franklin Gothic Medium", 12.75F);
            this.label3.Location = new System.Drawing.Point(232, 360);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(205, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "View previously saved data";
            this.label3.Click += new System.EventHandler(this.button3on_Click);
            this.label3.MouseEnter += new System.EventHandler(this.button3on_MouseEnter);
            this.label3.MouseLeave += new System.EventHandler(this.button3on_MouseLeave);
            // 
            // cmbDevice
            // 
            this.cmbDevice.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.cmbDevice.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDevice.Location = new System.Drawing.Point(14, 14);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbDevice.Size = new System.Drawing.Size(101, 21);
            this.cmbDevice.TabIndex = 31;
            // 
            // hiddenfields
            // 
            this.hiddenfields.Controls.Add(this.cmbDevice);
            this.hiddenfields.Location = new System.Drawing.Point(597, 446);
            this.hiddenfields.Name = "hiddenfields";
            this.hiddenfields.Size = new System.Drawing.Size(137, 49);
            this.hiddenfields.TabIndex = 32;
            this.hiddenfields.Visible = false;
            // 
            // setupFalse1
            // 
            this.setupFalse1.Location = new System.Drawing.Point(129, 88);
            this.setupFalse1.Name = "setupFalse1";
            this.setupFalse1.Size = new System.Drawing.Size(42, 14);
            this.setupFalse1.TabIndex = 0;
            this.setupFalse1.Text = "Setup";
            this.setupFalse1.UseVisualStyleBackColor = true;
            this.setupFalse1.Click += new System.EventHandler(this.falseButtonClick);
            this.setupFalse1.GotFocus += new System.EventHandler(this.button_GotFocus);
            this.setupFalse1.LostFocus += new System.EventHandler(this.button_LostFocus);
            // 
            // downloadFalse1
            // 
            this.downloadFalse1.Location = new System.Drawing.Point(129, 229);
            this.downloadFalse1.Name = "downloadFalse1";
            this.downloadFalse1.Size = new System.Drawing.Size(42, 14);
            this.downloadFalse1.TabIndex = 1;
            this.downloadFalse1.Text = "Download";
            this.downloadFalse1.UseVisualStyleBackColor = true;
            this.downloadFalse1.Click += new System.EventHandler(this.falseButtonClick);
            this.downloadFalse1.GotFocus += new System.EventHandler(this.button_GotFocus);
            this.downloadFalse1.LostFocus += new System.EventHandler(this.button_LostFocus);
            // 
            // viewFalse1
            // 
            this.viewFalse1.Location = new System.Drawing.Point(129, 367);
            this.viewFalse1.Name = "viewFalse1";
            this.viewFalse1.Size = new System.Drawing.Size(42, 14);
            this.viewFalse1.TabIndex = 2;
            this.viewFalse1.Text = "View";
            this.viewFalse1.UseVisualStyleBackColor = true;
            this.viewFalse1.Click += new System.EventHandler(this.falseButtonClick);
            this.viewFalse1.GotFocus += new System.EventHandler(this.button_GotFocus);
            this.viewFalse1.LostFocus += new System.EventHandler(this.button_LostFocus);
            // 
            // mainmenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(790, 522);
            this.ControlBox = false;
            this.Controls.Add(this.hiddenfields);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.viewFalse1);
            this.Controls.Add(this.downloadFalse1);
            this.Controls.Add(this.setupFalse1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mainmenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "mainmenu";
            this.Load += new System.EventHandler(this.mainmenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.hiddenfields.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox button1;
        private System.Windows.Forms.PictureBox button2;
        private System.Windows.Forms.PictureBox button3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.Panel hiddenfields;
        private System.Windows.Forms.Button setupFalse1;
        private System.Windows.Forms.Button downloadFalse1;
        private System.Windows.Forms.Button viewFalse1;
    }
}
