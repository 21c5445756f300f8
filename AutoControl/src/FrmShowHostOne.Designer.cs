namespace AutoControl
{
    partial class FrmShowHostOne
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowHostOne));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.系统设置OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pl_btnview = new System.Windows.Forms.Panel();
            this.tb_sysInfo = new System.Windows.Forms.TextBox();
            this.tb_otherinfo = new System.Windows.Forms.TextBox();
            this.tb_guangshan = new System.Windows.Forms.TextBox();
            this.tb_backDis = new System.Windows.Forms.TextBox();
            this.tb_Weight = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pl_Model = new System.Windows.Forms.Panel();
            this.pl_otherbtn = new System.Windows.Forms.Panel();
            this.pb_textboxinfo = new System.Windows.Forms.Panel();
            this.pb_camerainfo = new System.Windows.Forms.Panel();
            this.pb_buttoninfo = new System.Windows.Forms.Panel();
            this.pl_showorder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pb_cameraserven = new System.Windows.Forms.PictureBox();
            this.pb_cameraeight = new System.Windows.Forms.PictureBox();
            this.pb_camerafive = new System.Windows.Forms.PictureBox();
            this.pb_camerasix = new System.Windows.Forms.PictureBox();
            this.pb_camerone = new System.Windows.Forms.PictureBox();
            this.pb_camerafour = new System.Windows.Forms.PictureBox();
            this.pb_camerathree = new System.Windows.Forms.PictureBox();
            this.pb_cameratwo = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pl_btnview.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pb_camerainfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameraserven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameraeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerasix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerathree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameratwo)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统设置OptionToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
            // 
            // 系统设置OptionToolStripMenuItem
            // 
            this.系统设置OptionToolStripMenuItem.Name = "系统设置OptionToolStripMenuItem";
            this.系统设置OptionToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.系统设置OptionToolStripMenuItem.Text = "车道设置(&O)";
            this.系统设置OptionToolStripMenuItem.Click += new System.EventHandler(this.系统设置OptionToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出ToolStripMenuItem.Text = "车道退出(&E)";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.Controls.Add(this.pl_btnview);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 673);
            this.panel1.TabIndex = 8;
            // 
            // pl_btnview
            // 
            this.pl_btnview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_btnview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pl_btnview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pl_btnview.Controls.Add(this.tb_sysInfo);
            this.pl_btnview.Controls.Add(this.tb_otherinfo);
            this.pl_btnview.Controls.Add(this.tb_guangshan);
            this.pl_btnview.Controls.Add(this.tb_backDis);
            this.pl_btnview.Controls.Add(this.tb_Weight);
            this.pl_btnview.Controls.Add(this.panel8);
            this.pl_btnview.Controls.Add(this.panel7);
            this.pl_btnview.Controls.Add(this.panel6);
            this.pl_btnview.Controls.Add(this.panel5);
            this.pl_btnview.Controls.Add(this.panel2);
            this.pl_btnview.Location = new System.Drawing.Point(0, 2);
            this.pl_btnview.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pl_btnview.Name = "pl_btnview";
            this.pl_btnview.Size = new System.Drawing.Size(740, 155);
            this.pl_btnview.TabIndex = 2;
            // 
            // tb_sysInfo
            // 
            this.tb_sysInfo.BackColor = System.Drawing.SystemColors.InfoText;
            this.tb_sysInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_sysInfo.Font = new System.Drawing.Font("微软雅黑", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_sysInfo.ForeColor = System.Drawing.Color.Black;
            this.tb_sysInfo.Location = new System.Drawing.Point(591, 29);
            this.tb_sysInfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_sysInfo.Multiline = true;
            this.tb_sysInfo.Name = "tb_sysInfo";
            this.tb_sysInfo.Size = new System.Drawing.Size(142, 124);
            this.tb_sysInfo.TabIndex = 579;
            // 
            // tb_otherinfo
            // 
            this.tb_otherinfo.BackColor = System.Drawing.SystemColors.InfoText;
            this.tb_otherinfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_otherinfo.Font = new System.Drawing.Font("微软雅黑", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_otherinfo.ForeColor = System.Drawing.Color.Red;
            this.tb_otherinfo.Location = new System.Drawing.Point(449, 28);
            this.tb_otherinfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_otherinfo.Multiline = true;
            this.tb_otherinfo.Name = "tb_otherinfo";
            this.tb_otherinfo.Size = new System.Drawing.Size(141, 125);
            this.tb_otherinfo.TabIndex = 578;
            // 
            // tb_guangshan
            // 
            this.tb_guangshan.BackColor = System.Drawing.SystemColors.MenuText;
            this.tb_guangshan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_guangshan.Font = new System.Drawing.Font("微软雅黑", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_guangshan.ForeColor = System.Drawing.Color.Red;
            this.tb_guangshan.Location = new System.Drawing.Point(298, 29);
            this.tb_guangshan.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_guangshan.Multiline = true;
            this.tb_guangshan.Name = "tb_guangshan";
            this.tb_guangshan.Size = new System.Drawing.Size(150, 124);
            this.tb_guangshan.TabIndex = 577;
            // 
            // tb_backDis
            // 
            this.tb_backDis.BackColor = System.Drawing.SystemColors.InfoText;
            this.tb_backDis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_backDis.Font = new System.Drawing.Font("微软雅黑", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_backDis.ForeColor = System.Drawing.Color.Red;
            this.tb_backDis.Location = new System.Drawing.Point(152, 29);
            this.tb_backDis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_backDis.Multiline = true;
            this.tb_backDis.Name = "tb_backDis";
            this.tb_backDis.Size = new System.Drawing.Size(145, 124);
            this.tb_backDis.TabIndex = 576;
            // 
            // tb_Weight
            // 
            this.tb_Weight.BackColor = System.Drawing.SystemColors.InfoText;
            this.tb_Weight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Weight.Font = new System.Drawing.Font("微软雅黑", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Weight.ForeColor = System.Drawing.Color.Red;
            this.tb_Weight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Weight.Location = new System.Drawing.Point(6, 29);
            this.tb_Weight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_Weight.Multiline = true;
            this.tb_Weight.Name = "tb_Weight";
            this.tb_Weight.Size = new System.Drawing.Size(145, 124);
            this.tb_Weight.TabIndex = 575;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(85)))), ((int)(((byte)(102)))));
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.label2);
            this.panel8.Location = new System.Drawing.Point(152, 1);
            this.panel8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(145, 26);
            this.panel8.TabIndex = 574;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(10, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 22);
            this.label2.TabIndex = 575;
            this.label2.Text = "后测距";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(85)))), ((int)(((byte)(102)))));
            this.panel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel7.BackgroundImage")));
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.label5);
            this.panel7.Location = new System.Drawing.Point(591, 2);
            this.panel7.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(142, 25);
            this.panel7.TabIndex = 573;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(10, 1);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 22);
            this.label5.TabIndex = 578;
            this.label5.Text = "系统消息";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(85)))), ((int)(((byte)(102)))));
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Controls.Add(this.label4);
            this.panel6.Location = new System.Drawing.Point(449, 2);
            this.panel6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(141, 26);
            this.panel6.TabIndex = 573;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Location = new System.Drawing.Point(10, 1);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 22);
            this.label4.TabIndex = 577;
            this.label4.Text = "其他设备";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(85)))), ((int)(((byte)(102)))));
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(298, 1);
            this.panel5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(150, 26);
            this.panel5.TabIndex = 573;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(11, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 22);
            this.label3.TabIndex = 576;
            this.label3.Text = "光栅";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(85)))), ((int)(((byte)(102)))));
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(6, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(145, 26);
            this.panel2.TabIndex = 572;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(11, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 22);
            this.label1.TabIndex = 574;
            this.label1.Text = "地磅";
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(148, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(150, 30);
            this.panel4.TabIndex = 573;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel3.Controls.Add(this.pl_Model);
            this.panel3.Controls.Add(this.pl_otherbtn);
            this.panel3.Controls.Add(this.pb_textboxinfo);
            this.panel3.Controls.Add(this.pb_camerainfo);
            this.panel3.Controls.Add(this.pb_buttoninfo);
            this.panel3.Controls.Add(this.pl_showorder);
            this.panel3.Location = new System.Drawing.Point(3, 154);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(745, 517);
            this.panel3.TabIndex = 1;
            // 
            // pl_Model
            // 
            this.pl_Model.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Model.BackColor = System.Drawing.Color.Black;
            this.pl_Model.Location = new System.Drawing.Point(588, 6);
            this.pl_Model.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pl_Model.Name = "pl_Model";
            this.pl_Model.Size = new System.Drawing.Size(142, 50);
            this.pl_Model.TabIndex = 34;
            // 
            // pl_otherbtn
            // 
            this.pl_otherbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_otherbtn.BackColor = System.Drawing.Color.Black;
            this.pl_otherbtn.Location = new System.Drawing.Point(588, 363);
            this.pl_otherbtn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pl_otherbtn.Name = "pl_otherbtn";
            this.pl_otherbtn.Size = new System.Drawing.Size(142, 149);
            this.pl_otherbtn.TabIndex = 33;
            // 
            // pb_textboxinfo
            // 
            this.pb_textboxinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_textboxinfo.AutoScroll = true;
            this.pb_textboxinfo.BackColor = System.Drawing.Color.Black;
            this.pb_textboxinfo.Location = new System.Drawing.Point(3, 253);
            this.pb_textboxinfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pb_textboxinfo.Name = "pb_textboxinfo";
            this.pb_textboxinfo.Size = new System.Drawing.Size(145, 260);
            this.pb_textboxinfo.TabIndex = 29;
            // 
            // pb_camerainfo
            // 
            this.pb_camerainfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_camerainfo.Controls.Add(this.tableLayoutPanel1);
            this.pb_camerainfo.Location = new System.Drawing.Point(149, 4);
            this.pb_camerainfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pb_camerainfo.Name = "pb_camerainfo";
            this.pb_camerainfo.Size = new System.Drawing.Size(438, 510);
            this.pb_camerainfo.TabIndex = 31;
            // 
            // pb_buttoninfo
            // 
            this.pb_buttoninfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_buttoninfo.BackColor = System.Drawing.Color.Black;
            this.pb_buttoninfo.Location = new System.Drawing.Point(588, 58);
            this.pb_buttoninfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pb_buttoninfo.Name = "pb_buttoninfo";
            this.pb_buttoninfo.Size = new System.Drawing.Size(142, 304);
            this.pb_buttoninfo.TabIndex = 32;
            // 
            // pl_showorder
            // 
            this.pl_showorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_showorder.AutoScroll = true;
            this.pl_showorder.BackColor = System.Drawing.Color.Black;
            this.pl_showorder.Location = new System.Drawing.Point(3, 2);
            this.pl_showorder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pl_showorder.Name = "pl_showorder";
            this.pl_showorder.Size = new System.Drawing.Size(145, 248);
            this.pl_showorder.TabIndex = 29;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pb_cameraserven, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pb_cameraeight, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerafive, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerasix, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerone, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerafour, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_camerathree, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_cameratwo, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(438, 510);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pb_cameraserven
            // 
            this.pb_cameraserven.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_cameraserven.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_cameraserven.BackgroundImage")));
            this.pb_cameraserven.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_cameraserven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_cameraserven.Location = new System.Drawing.Point(2, 383);
            this.pb_cameraserven.Margin = new System.Windows.Forms.Padding(2);
            this.pb_cameraserven.Name = "pb_cameraserven";
            this.pb_cameraserven.Size = new System.Drawing.Size(215, 125);
            this.pb_cameraserven.TabIndex = 7;
            this.pb_cameraserven.TabStop = false;
            // 
            // pb_cameraeight
            // 
            this.pb_cameraeight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_cameraeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_cameraeight.BackgroundImage")));
            this.pb_cameraeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_cameraeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_cameraeight.Location = new System.Drawing.Point(221, 383);
            this.pb_cameraeight.Margin = new System.Windows.Forms.Padding(2);
            this.pb_cameraeight.Name = "pb_cameraeight";
            this.pb_cameraeight.Size = new System.Drawing.Size(215, 125);
            this.pb_cameraeight.TabIndex = 6;
            this.pb_cameraeight.TabStop = false;
            // 
            // pb_camerafive
            // 
            this.pb_camerafive.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_camerafive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerafive.BackgroundImage")));
            this.pb_camerafive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerafive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerafive.Location = new System.Drawing.Point(2, 256);
            this.pb_camerafive.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerafive.Name = "pb_camerafive";
            this.pb_camerafive.Size = new System.Drawing.Size(215, 123);
            this.pb_camerafive.TabIndex = 5;
            this.pb_camerafive.TabStop = false;
            // 
            // pb_camerasix
            // 
            this.pb_camerasix.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_camerasix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerasix.BackgroundImage")));
            this.pb_camerasix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerasix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerasix.Location = new System.Drawing.Point(221, 256);
            this.pb_camerasix.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerasix.Name = "pb_camerasix";
            this.pb_camerasix.Size = new System.Drawing.Size(215, 123);
            this.pb_camerasix.TabIndex = 4;
            this.pb_camerasix.TabStop = false;
            // 
            // pb_camerone
            // 
            this.pb_camerone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerone.BackgroundImage")));
            this.pb_camerone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerone.Location = new System.Drawing.Point(2, 2);
            this.pb_camerone.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerone.Name = "pb_camerone";
            this.pb_camerone.Size = new System.Drawing.Size(215, 123);
            this.pb_camerone.TabIndex = 2;
            this.pb_camerone.TabStop = false;
            // 
            // pb_camerafour
            // 
            this.pb_camerafour.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pb_camerafour.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerafour.BackgroundImage")));
            this.pb_camerafour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerafour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerafour.Location = new System.Drawing.Point(221, 129);
            this.pb_camerafour.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerafour.Name = "pb_camerafour";
            this.pb_camerafour.Size = new System.Drawing.Size(215, 123);
            this.pb_camerafour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_camerafour.TabIndex = 1;
            this.pb_camerafour.TabStop = false;
            // 
            // pb_camerathree
            // 
            this.pb_camerathree.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pb_camerathree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_camerathree.BackgroundImage")));
            this.pb_camerathree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_camerathree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_camerathree.Location = new System.Drawing.Point(2, 129);
            this.pb_camerathree.Margin = new System.Windows.Forms.Padding(2);
            this.pb_camerathree.Name = "pb_camerathree";
            this.pb_camerathree.Size = new System.Drawing.Size(215, 123);
            this.pb_camerathree.TabIndex = 3;
            this.pb_camerathree.TabStop = false;
            // 
            // pb_cameratwo
            // 
            this.pb_cameratwo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pb_cameratwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_cameratwo.BackgroundImage")));
            this.pb_cameratwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_cameratwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_cameratwo.Location = new System.Drawing.Point(221, 2);
            this.pb_cameratwo.Margin = new System.Windows.Forms.Padding(2);
            this.pb_cameratwo.Name = "pb_cameratwo";
            this.pb_cameratwo.Size = new System.Drawing.Size(215, 123);
            this.pb_cameratwo.TabIndex = 0;
            this.pb_cameratwo.TabStop = false;
            // 
            // FrmShowHostOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(732, 630);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmShowHostOne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "无人放料系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmShowHostOne_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.FrmShowHostOne_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pl_btnview.ResumeLayout(false);
            this.pl_btnview.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pb_camerainfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameraserven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameraeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerasix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerafour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_camerathree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cameratwo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pl_btnview;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pb_camerainfo;
        private System.Windows.Forms.Panel pb_buttoninfo;
        private System.Windows.Forms.Panel pb_textboxinfo;
        private System.Windows.Forms.Panel pl_showorder;
        private System.Windows.Forms.ToolStripMenuItem 系统设置OptionToolStripMenuItem;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_sysInfo;
        private System.Windows.Forms.TextBox tb_otherinfo;
        private System.Windows.Forms.TextBox tb_guangshan;
        private System.Windows.Forms.TextBox tb_backDis;
        private System.Windows.Forms.TextBox tb_Weight;
        private System.Windows.Forms.Panel pl_otherbtn;
        private System.Windows.Forms.Panel pl_Model;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pb_cameraserven;
        private System.Windows.Forms.PictureBox pb_cameraeight;
        private System.Windows.Forms.PictureBox pb_camerafive;
        private System.Windows.Forms.PictureBox pb_camerasix;
        private System.Windows.Forms.PictureBox pb_camerone;
        private System.Windows.Forms.PictureBox pb_camerafour;
        private System.Windows.Forms.PictureBox pb_camerathree;
        private System.Windows.Forms.PictureBox pb_cameratwo;
    }
}
