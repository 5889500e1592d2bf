namespace GifGenerator
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.trackBarTime = new System.Windows.Forms.TrackBar();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnGifGenerator = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureBoxGif = new System.Windows.Forms.PictureBox();
            this.listViewPictures = new System.Windows.Forms.ListView();
            this.contextMenuStripBat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.d删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxIncludeChild = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnDeleteSelectedPic = new System.Windows.Forms.Button();
            this.btnClearAllPic = new System.Windows.Forms.Button();
            this.菜单MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除图片DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空图片CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGif)).BeginInit();
            this.contextMenuStripBat.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackBarTime
            // 
            this.trackBarTime.Location = new System.Drawing.Point(169, 322);
            this.trackBarTime.Maximum = 10000;
            this.trackBarTime.Minimum = 100;
            this.trackBarTime.Name = "trackBarTime";
            this.trackBarTime.Size = new System.Drawing.Size(154, 45);
            this.trackBarTime.TabIndex = 6;
            this.trackBarTime.Value = 100;
            this.trackBarTime.Scroll += new System.EventHandler(this.trackBarTime_Scroll);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(179, 303);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(137, 12);
            this.lblTime.TabIndex = 7;
            this.lblTime.Text = "图片切换间隔时间:100ms";
            // 
            // btnGifGenerator
            // 
            this.btnGifGenerator.Location = new System.Drawing.Point(181, 373);
            this.btnGifGenerator.Name = "btnGifGenerator";
            this.btnGifGenerator.Size = new System.Drawing.Size(134, 55);
            this.btnGifGenerator.TabIndex = 10;
            this.btnGifGenerator.Text = "开始生成";
            this.btnGifGenerator.UseVisualStyleBackColor = true;
            this.btnGifGenerator.Click += new System.EventHandler(this.btnGifGenerator_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 511);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(826, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // PictureBoxGif
            // 
            this.PictureBoxGif.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBoxGif.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxGif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBoxGif.Location = new System.Drawing.Point(329, 36);
            this.PictureBoxGif.Name = "PictureBoxGif";
            this.PictureBoxGif.Size = new System.Drawing.Size(493, 472);
            this.PictureBoxGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxGif.TabIndex = 9;
            this.PictureBoxGif.TabStop = false;
            this.PictureBoxGif.Click += new System.EventHandler(this.PictureBoxGif_Click);
            // 
            // listViewPictures
            // 
            this.listViewPictures.AllowDrop = true;
            this.listViewPictures.ContextMenuStrip = this.contextMenuStripBat;
            this.listViewPictures.FullRowSelect = true;
            this.listViewPictures.Location = new System.Drawing.Point(3, 73);
            this.listViewPictures.MultiSelect = false;
            this.listViewPictures.Name = "listViewPictures";
            this.listViewPictures.Size = new System.Drawing.Size(165, 435);
            this.listViewPictures.TabIndex = 29;
            this.listViewPictures.UseCompatibleStateImageBehavior = false;
            this.listViewPictures.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewPictures_DragDrop);
            this.listViewPictures.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewPictures_DragEnter);
            // 
            // contextMenuStripBat
            // 
            this.contextMenuStripBat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.d删除ToolStripMenuItem,
            this.c清空ToolStripMenuItem});
            this.contextMenuStripBat.Name = "contextMenuStrip1";
            this.contextMenuStripBat.Size = new System.Drawing.Size(118, 48);
            // 
            // d删除ToolStripMenuItem
            // 
            this.d删除ToolStripMenuItem.Name = "d删除ToolStripMenuItem";
            this.d删除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.d删除ToolStripMenuItem.Text = "(&D)删除";
            this.d删除ToolStripMenuItem.Click += new System.EventHandler(this.btnDeleteSelectedPic_Click);
            // 
            // c清空ToolStripMenuItem
            // 
            this.c清空ToolStripMenuItem.Name = "c清空ToolStripMenuItem";
            this.c清空ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.c清空ToolStripMenuItem.Text = "(&C)清空";
            this.c清空ToolStripMenuItem.Click += new System.EventHandler(this.btnClearAllPic_Click);
            // 
            // checkBoxIncludeChild
            // 
            this.checkBoxIncludeChild.AutoSize = true;
            this.checkBoxIncludeChild.Location = new System.Drawing.Point(3, 51);
            this.checkBoxIncludeChild.Name = "checkBoxIncludeChild";
            this.checkBoxIncludeChild.Size = new System.Drawing.Size(120, 16);
            this.checkBoxIncludeChild.TabIndex = 32;
            this.checkBoxIncludeChild.Text = "拖入时包含子目录";
            this.checkBoxIncludeChild.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "将图片文件或包含图片文件的文件夹拖入";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.菜单MToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(826, 25);
            this.menuStrip1.TabIndex = 33;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            this.帮助HToolStripMenuItem.Click += new System.EventHandler(this.帮助HToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnDeleteSelectedPic
            // 
            this.btnDeleteSelectedPic.Location = new System.Drawing.Point(181, 97);
            this.btnDeleteSelectedPic.Name = "btnDeleteSelectedPic";
            this.btnDeleteSelectedPic.Size = new System.Drawing.Size(134, 55);
            this.btnDeleteSelectedPic.TabIndex = 34;
            this.btnDeleteSelectedPic.Text = "删除选中图片";
            this.btnDeleteSelectedPic.UseVisualStyleBackColor = true;
            this.btnDeleteSelectedPic.Click += new System.EventHandler(this.btnDeleteSelectedPic_Click);
            // 
            // btnClearAllPic
            // 
            this.btnClearAllPic.Location = new System.Drawing.Point(182, 170);
            this.btnClearAllPic.Name = "btnClearAllPic";
            this.btnClearAllPic.Size = new System.Drawing.Size(134, 55);
            this.btnClearAllPic.TabIndex = 35;
            this.btnClearAllPic.Text = "清空所有图片";
            this.btnClearAllPic.UseVisualStyleBackColor = true;
            this.btnClearAllPic.Click += new System.EventHandler(this.btnClearAllPic_Click);
            // 
            // 菜单MToolStripMenuItem
            // 
            this.菜单MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除图片DToolStripMenuItem,
            this.清空图片CToolStripMenuItem});
            this.菜单MToolStripMenuItem.Name = "菜单MToolStripMenuItem";
            this.菜单MToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.菜单MToolStripMenuItem.Text = "菜单(&M)";
            // 
            // 删除图片DToolStripMenuItem
            // 
            this.删除图片DToolStripMenuItem.Name = "删除图片DToolStripMenuItem";
            this.删除图片DToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除图片DToolStripMenuItem.Text = "删除图片(&D)";
            this.删除图片DToolStripMenuItem.Click += new System.EventHandler(this.btnDeleteSelectedPic_Click);
            // 
            // 清空图片CToolStripMenuItem
            // 
            this.清空图片CToolStripMenuItem.Name = "清空图片CToolStripMenuItem";
            this.清空图片CToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.清空图片CToolStripMenuItem.Text = "清空图片(&C)";
            this.清空图片CToolStripMenuItem.Click += new System.EventHandler(this.btnClearAllPic_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(826, 533);
            this.Controls.Add(this.btnClearAllPic);
            this.Controls.Add(this.btnDeleteSelectedPic);
            this.Controls.Add(this.checkBoxIncludeChild);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.listViewPictures);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnGifGenerator);
            this.Controls.Add(this.PictureBoxGif);
            this.Controls.Add(this.trackBarTime);
            this.Controls.Add(this.lblTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GIF动态图片生成器v2.3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGif)).EndInit();
            this.contextMenuStripBat.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TrackBar trackBarTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnGifGenerator;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.PictureBox PictureBoxGif;
        private System.Windows.Forms.ListView listViewPictures;
        private System.Windows.Forms.CheckBox checkBoxIncludeChild;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBat;
        private System.Windows.Forms.ToolStripMenuItem d删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem c清空ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnDeleteSelectedPic;
        private System.Windows.Forms.Button btnClearAllPic;
        private System.Windows.Forms.ToolStripMenuItem 菜单MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除图片DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空图片CToolStripMenuItem;
    }
}
