namespace AutoControl
{
    partial class FrmShowHostTwo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowHostTwo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pb_btnding = new System.Windows.Forms.Panel();
            this.pl_plcinfo = new System.Windows.Forms.Panel();
            this.pl_btnview = new System.Windows.Forms.Panel();
            this.tb_sysInfo = new System.Windows.Forms.TextBox();
            this.pb_camerainfo = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pb_camerone = new System.Windows.Forms.PictureBox();
            this.pb_camerafour = new System.Windows.Forms.PictureBox();
            this.pb_camerathree = new System.Windows.Forms.PictureBox();
            this.pb_cameratwo = new System.Windows.Forms.PictureBox();
            this.pl_hardwateinfo = new System.Windows.Forms.Panel();
            this.pb_buttoninfo = new System.Windows.Forms.Panel();
            this.pl_showorder = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.车道设置OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.补料设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车道退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pl_btnview.SuspendLayout();
            this.pb_camerainfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerathree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameratwo)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(23)))), ((int)(((byte)(47)))));
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 630);
            this.panel1.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gray;
            this.panel3.Controls.Add(this.pb_btnding);
            this.panel3.Controls.Add(this.pl_plcinfo);
            this.panel3.Controls.Add(this.pl_btnview);
            this.panel3.Controls.Add(this.pb_camerainfo);
            this.panel3.Controls.Add(this.pl_hardwateinfo);
            this.panel3.Controls.Add(this.pb_buttoninfo);
            this.panel3.Controls.Add(this.pl_showorder);
            this.panel3.Location = new System.Drawing.Point(3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(746, 628);
            this.panel3.TabIndex = 1;
            // 
            // pb_btnding
            // 
            this.pb_btnding.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_btnding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.pb_btnding.Location = new System.Drawing.Point(604, 311);
            this.pb_btnding.Margin = new System.Windows.Forms.Padding(2);
            this.pb_btnding.Name = "pb_btnding";
            this.pb_btnding.Size = new System.Drawing.Size(132, 85);
            this.pb_btnding.TabIndex = 33;
            // 
            // pl_plcinfo
            // 
            this.pl_plcinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_plcinfo.BackColor = System.Drawing.Color.Black;
            this.pl_plcinfo.Location = new System.Drawing.Point(604, 397);
            this.pl_plcinfo.Margin = new System.Windows.Forms.Padding(2);
            this.pl_plcinfo.Name = "pl_plcinfo";
            this.pl_plcinfo.Size = new System.Drawing.Size(132, 238);
            this.pl_plcinfo.TabIndex = 38;
            // 
            // pl_btnview
            // 
            this.pl_btnview.Controls.Add(this.tb_sysInfo);
            this.pl_btnview.Location = new System.Drawing.Point(137, 542);
            this.pl_btnview.Margin = new System.Windows.Forms.Padding(2);
            this.pl_btnview.Name = "pl_btnview";
            this.pl_btnview.Size = new System.Drawing.Size(467, 86);
            this.pl_btnview.TabIndex = 37;
            // 
            // tb_sysInfo
            // 
            this.tb_sysInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sysInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.tb_sysInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_sysInfo.Font = new System.Drawing.Font("微软雅黑", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_sysInfo.ForeColor = System.Drawing.Color.Black;
            this.tb_sysInfo.Location = new System.Drawing.Point(1, 0);
            this.tb_sysInfo.Margin = new System.Windows.Forms.Padding(2);
            this.tb_sysInfo.Multiline = true;
            this.tb_sysInfo.Name = "tb_sysInfo";
            this.tb_sysInfo.Size = new System.Drawing.Size(465, 86);
            this.tb_sysInfo.TabIndex = 580;
            // 
            // pb_camerainfo
            // 
            this.pb_camerainfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_camerainfo.Controls.Add(this.tableLayoutPanel1);
            this.pb_camerainfo.Location = new System.Drawing.Point(137, -1);
            this.pb_camerainfo.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerainfo.Name = "pb_camerainfo";
            this.pb_camerainfo.Size = new System.Drawing.Size(467, 544);
            this.pb_camerainfo.TabIndex = 35;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pb_camerone, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerafour, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerathree, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_cameratwo, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.34559F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.65441F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(467, 544);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pb_camerone
            // 
            this.pb_camerone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerone.BackgroundImage")));
            this.pb_camerone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerone.Location = new System.Drawing.Point(2, 2);
            this.pb_camerone.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerone.Name = "pb_camerone";
            this.pb_camerone.Size = new System.Drawing.Size(229, 259);
            this.pb_camerone.TabIndex = 2;
            this.pb_camerone.TabStop = false;
            this.pb_camerone.Click += new System.EventHandler(this.pb_camerone_Click);
            // 
            // pb_camerafour
            // 
            this.pb_camerafour.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pb_camerafour.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerafour.BackgroundImage")));
            this.pb_camerafour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerafour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerafour.Location = new System.Drawing.Point(235, 265);
            this.pb_camerafour.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerafour.Name = "pb_camerafour";
            this.pb_camerafour.Size = new System.Drawing.Size(230, 277);
            this.pb_camerafour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_camerafour.TabIndex = 1;
            this.pb_camerafour.TabStop = false;
            this.pb_camerafour.Click += new System.EventHandler(this.pb_camerafour_Click);
            // 
            // pb_camerathree
            // 
            this.pb_camerathree.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_camerathree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerathree.BackgroundImage")));
            this.pb_camerathree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerathree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerathree.Location = new System.Drawing.Point(2, 265);
            this.pb_camerathree.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerathree.Name = "pb_camerathree";
            this.pb_camerathree.Size = new System.Drawing.Size(229, 277);
            this.pb_camerathree.TabIndex = 3;
            this.pb_camerathree.TabStop = false;
            this.pb_camerathree.Click += new System.EventHandler(this.pb_camerathree_Click);
            // 
            // pb_cameratwo
            // 
            this.pb_cameratwo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pb_cameratwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_cameratwo.BackgroundImage")));
            this.pb_cameratwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_cameratwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_cameratwo.Location = new System.Drawing.Point(235, 2);
            this.pb_cameratwo.Margin = new System.Windows.Forms.Padding(2);
            this.pb_cameratwo.Name = "pb_cameratwo";
            this.pb_cameratwo.Size = new System.Drawing.Size(230, 259);
            this.pb_cameratwo.TabIndex = 0;
            this.pb_cameratwo.TabStop = false;
            this.pb_cameratwo.Click += new System.EventHandler(this.pb_cameratwo_Click);
            // 
            // pl_hardwateinfo
            // 
            this.pl_hardwateinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_hardwateinfo.AutoScroll = true;
            this.pl_hardwateinfo.BackColor = System.Drawing.Color.Black;
            this.pl_hardwateinfo.Location = new System.Drawing.Point(-3, 263);
            this.pl_hardwateinfo.Margin = new System.Windows.Forms.Padding(2);
            this.pl_hardwateinfo.Name = "pl_hardwateinfo";
            this.pl_hardwateinfo.Size = new System.Drawing.Size(144, 365);
            this.pl_hardwateinfo.TabIndex = 29;
            // 
            // pb_buttoninfo
            // 
            this.pb_buttoninfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_buttoninfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.pb_buttoninfo.Location = new System.Drawing.Point(604, 2);
            this.pb_buttoninfo.Margin = new System.Windows.Forms.Padding(2);
            this.pb_buttoninfo.Name = "pb_buttoninfo";
            this.pb_buttoninfo.Size = new System.Drawing.Size(132, 311);
            this.pb_buttoninfo.TabIndex = 32;
            // 
            // pl_showorder
            // 
            this.pl_showorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_showorder.AutoScroll = true;
            this.pl_showorder.BackColor = System.Drawing.Color.Black;
            this.pl_showorder.Location = new System.Drawing.Point(-1, 1);
            this.pl_showorder.Margin = new System.Windows.Forms.Padding(2);
            this.pl_showorder.Name = "pl_showorder";
            this.pl_showorder.Size = new System.Drawing.Size(144, 261);
            this.pl_showorder.TabIndex = 29;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.车道设置OToolStripMenuItem,
            this.补料设置ToolStripMenuItem,
            this.车道退出EToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(143, 70);
            // 
            // 车道设置OToolStripMenuItem
            // 
            this.车道设置OToolStripMenuItem.Name = "车道设置OToolStripMenuItem";
            this.车道设置OToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.车道设置OToolStripMenuItem.Text = "车道设置(&O)";
            this.车道设置OToolStripMenuItem.Click += new System.EventHandler(this.系统设置OptionToolStripMenuItem_Click);
            // 
            // 补料设置ToolStripMenuItem
            // 
            this.补料设置ToolStripMenuItem.Name = "补料设置ToolStripMenuItem";
            this.补料设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.补料设置ToolStripMenuItem.Text = "补料设置(&B)";
            this.补料设置ToolStripMenuItem.Click += new System.EventHandler(this.补料设置ToolStripMenuItem_Click);
            // 
            // 车道退出EToolStripMenuItem
            // 
            this.车道退出EToolStripMenuItem.Name = "车道退出EToolStripMenuItem";
            this.车道退出EToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.车道退出EToolStripMenuItem.Text = "车道退出(&E)";
            this.车道退出EToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // FrmShowHostTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(23)))), ((int)(((byte)(47)))));
            this.ClientSize = new System.Drawing.Size(732, 630);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmShowHostTwo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "无人放料系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmShowHostTwo_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.FrmShowHostTwo_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pl_btnview.ResumeLayout(false);
            this.pl_btnview.PerformLayout();
            this.pb_camerainfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerathree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameratwo)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pl_plcinfo;
        private System.Windows.Forms.Panel pl_btnview;
        private System.Windows.Forms.TextBox tb_sysInfo;
        private System.Windows.Forms.Panel pb_camerainfo;
        private System.Windows.Forms.Panel pl_hardwateinfo;
        private System.Windows.Forms.Panel pb_buttoninfo;
        private System.Windows.Forms.Panel pl_showorder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 车道设置OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车道退出EToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pb_camerone;
        private System.Windows.Forms.PictureBox pb_camerafour;
        private System.Windows.Forms.PictureBox pb_camerathree;
        private System.Windows.Forms.PictureBox pb_cameratwo;
        private System.Windows.Forms.ToolStripMenuItem 补料设置ToolStripMenuItem;
        private System.Windows.Forms.Panel pb_btnding;
    }
}
