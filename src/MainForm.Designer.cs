namespace Crypt_5 {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.b_Enc = new System.Windows.Forms.Button();
            this.b_Dec = new System.Windows.Forms.Button();
            this.cont_fs = new System.Windows.Forms.SaveFileDialog();
            this.key_fo = new System.Windows.Forms.OpenFileDialog();
            this.dec_fs = new System.Windows.Forms.SaveFileDialog();
            this.enc_fo = new System.Windows.Forms.OpenFileDialog();
            this.pb_container = new System.Windows.Forms.PictureBox();
            this.contMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.выбратьКонтейнерToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сгенерироватьКонтейнерToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_file = new System.Windows.Forms.TextBox();
            this.cont_fo = new System.Windows.Forms.OpenFileDialog();
            this.deccont_fo = new System.Windows.Forms.OpenFileDialog();
            this.label_contSize = new System.Windows.Forms.Label();
            this.label_fileSize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_container)).BeginInit();
            this.contMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_Enc
            // 
            this.b_Enc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_Enc.Enabled = false;
            this.b_Enc.Location = new System.Drawing.Point(12, 460);
            this.b_Enc.Name = "b_Enc";
            this.b_Enc.Size = new System.Drawing.Size(180, 36);
            this.b_Enc.TabIndex = 0;
            this.b_Enc.Text = "Шифровать";
            this.b_Enc.UseVisualStyleBackColor = true;
            this.b_Enc.Click += new System.EventHandler(this.b_Enc_Click);
            // 
            // b_Dec
            // 
            this.b_Dec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Dec.Location = new System.Drawing.Point(247, 460);
            this.b_Dec.Name = "b_Dec";
            this.b_Dec.Size = new System.Drawing.Size(180, 36);
            this.b_Dec.TabIndex = 1;
            this.b_Dec.Text = "Дешифровать";
            this.b_Dec.UseVisualStyleBackColor = true;
            this.b_Dec.Click += new System.EventHandler(this.b_Dec_Click);
            // 
            // cont_fs
            // 
            this.cont_fs.FileName = "Image";
            this.cont_fs.Filter = "Bitmap|*.bmp|PNG Image|*.png";
            this.cont_fs.Title = "Сохранение заполенного контейнера";
            // 
            // key_fo
            // 
            this.key_fo.Filter = "Key File|*.key";
            this.key_fo.Title = "Выбор файла-ключа";
            // 
            // dec_fs
            // 
            this.dec_fs.Filter = "All files|*.*";
            this.dec_fs.Title = "Сохранение раскрытого файла";
            // 
            // enc_fo
            // 
            this.enc_fo.Filter = "All files|*.*";
            this.enc_fo.Title = "Выбор скрываемого файла";
            // 
            // pb_container
            // 
            this.pb_container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_container.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_container.ContextMenuStrip = this.contMenu;
            this.pb_container.Location = new System.Drawing.Point(12, 12);
            this.pb_container.Name = "pb_container";
            this.pb_container.Size = new System.Drawing.Size(415, 380);
            this.pb_container.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_container.TabIndex = 2;
            this.pb_container.TabStop = false;
            // 
            // contMenu
            // 
            this.contMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выбратьКонтейнерToolStripMenuItem,
            this.сгенерироватьКонтейнерToolStripMenuItem});
            this.contMenu.Name = "contMenu";
            this.contMenu.Size = new System.Drawing.Size(219, 48);
            // 
            // выбратьКонтейнерToolStripMenuItem
            // 
            this.выбратьКонтейнерToolStripMenuItem.Name = "выбратьКонтейнерToolStripMenuItem";
            this.выбратьКонтейнерToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.выбратьКонтейнерToolStripMenuItem.Text = "Выбрать контейнер";
            this.выбратьКонтейнерToolStripMenuItem.Click += new System.EventHandler(this.выбратьКонтейнерToolStripMenuItem_Click);
            // 
            // сгенерироватьКонтейнерToolStripMenuItem
            // 
            this.сгенерироватьКонтейнерToolStripMenuItem.Enabled = false;
            this.сгенерироватьКонтейнерToolStripMenuItem.Name = "сгенерироватьКонтейнерToolStripMenuItem";
            this.сгенерироватьКонтейнерToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.сгенерироватьКонтейнерToolStripMenuItem.Text = "Сгенерировать контейнер";
            this.сгенерироватьКонтейнерToolStripMenuItem.Click += new System.EventHandler(this.сгенерироватьКонтейнерToolStripMenuItem_Click);
            // 
            // tb_file
            // 
            this.tb_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_file.Location = new System.Drawing.Point(12, 416);
            this.tb_file.Name = "tb_file";
            this.tb_file.ReadOnly = true;
            this.tb_file.Size = new System.Drawing.Size(415, 20);
            this.tb_file.TabIndex = 4;
            this.tb_file.Click += new System.EventHandler(this.tb_file_Click);
            // 
            // cont_fo
            // 
            this.cont_fo.Filter = "Image|*.bmp;*.jpg;*.png";
            this.cont_fo.Title = "Выбор контейнера";
            // 
            // deccont_fo
            // 
            this.deccont_fo.Filter = "Image|*.bmp;*.png";
            this.deccont_fo.Title = "Выбор заполненного контейнера";
            // 
            // label_contSize
            // 
            this.label_contSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_contSize.Location = new System.Drawing.Point(12, 395);
            this.label_contSize.Name = "label_contSize";
            this.label_contSize.Size = new System.Drawing.Size(415, 18);
            this.label_contSize.TabIndex = 6;
            this.label_contSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_fileSize
            // 
            this.label_fileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_fileSize.Location = new System.Drawing.Point(12, 439);
            this.label_fileSize.Name = "label_fileSize";
            this.label_fileSize.Size = new System.Drawing.Size(415, 18);
            this.label_fileSize.TabIndex = 7;
            this.label_fileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 504);
            this.Controls.Add(this.label_fileSize);
            this.Controls.Add(this.label_contSize);
            this.Controls.Add(this.tb_file);
            this.Controls.Add(this.pb_container);
            this.Controls.Add(this.b_Dec);
            this.Controls.Add(this.b_Enc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(405, 543);
            this.Name = "MainForm";
            this.Text = "LSBTool ";
            ((System.ComponentModel.ISupportInitialize)(this.pb_container)).EndInit();
            this.contMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button b_Enc;
        private System.Windows.Forms.Button b_Dec;
        private System.Windows.Forms.SaveFileDialog cont_fs;
        private System.Windows.Forms.OpenFileDialog key_fo;
        private System.Windows.Forms.SaveFileDialog dec_fs;
        private System.Windows.Forms.OpenFileDialog enc_fo;
        private System.Windows.Forms.PictureBox pb_container;
        private System.Windows.Forms.TextBox tb_file;
        private System.Windows.Forms.OpenFileDialog cont_fo;
        private System.Windows.Forms.OpenFileDialog deccont_fo;
        private System.Windows.Forms.Label label_contSize;
        private System.Windows.Forms.ContextMenuStrip contMenu;
        private System.Windows.Forms.ToolStripMenuItem выбратьКонтейнерToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сгенерироватьКонтейнерToolStripMenuItem;
        private System.Windows.Forms.Label label_fileSize;
    }
}
