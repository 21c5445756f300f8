namespace ToolContrlibary
{
    partial class TwoFastOption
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_dbminNumtext = new System.Windows.Forms.Label();            
            this.lb_1fmgd = new System.Windows.Forms.Label();
            this.lb_2fmgd = new System.Windows.Forms.Label();
            
            this.tb_CloseFm = new System.Windows.Forms.TextBox();
            this.tb_1fmgd = new System.Windows.Forms.TextBox();
            this.tb_2fmgd = new System.Windows.Forms.TextBox();
            this.btn_closeSet = new System.Windows.Forms.Button();
            this.btn_1fmgd = new System.Windows.Forms.Button();
            this.btn_2fmgd = new System.Windows.Forms.Button();
            this.OneFmFk = new System.Windows.Forms.Label();
            this.TwoFmFk = new System.Windows.Forms.Label();
            this.lb_2fm = new System.Windows.Forms.Label();
            this.lb_1fm = new System.Windows.Forms.Label();
            this.lb_ljbl = new System.Windows.Forms.Label();
            this.btn_ljbl = new System.Windows.Forms.Button();
            this.tb_ljbl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_dbminNumtext
            // 
            this.lb_dbminNumtext.AutoSize = true;
            this.lb_dbminNumtext.Location = new System.Drawing.Point(26, 43);
            this.lb_dbminNumtext.Name = "lb_dbminNumtext";
            this.lb_dbminNumtext.Size = new System.Drawing.Size(52, 15);
            this.lb_dbminNumtext.TabIndex = 0;
            this.lb_dbminNumtext.Text = "关阀值";
            //
            // lb_1fmgd
            // 
            this.lb_1fmgd.AutoSize = true;
            this.lb_1fmgd.Location = new System.Drawing.Point(26, 101);
            this.lb_1fmgd.Name = "lb_1fmgd";
            this.lb_1fmgd.Size = new System.Drawing.Size(75, 15);
            this.lb_1fmgd.TabIndex = 1;
            this.lb_1fmgd.Text = "1阀门给定";
            // 
            // lb_2fmgd
            // 
            this.lb_2fmgd.AutoSize = true;
            this.lb_2fmgd.Location = new System.Drawing.Point(26, 202);
            this.lb_2fmgd.Name = "lb_2fmgd";
            this.lb_2fmgd.Size = new System.Drawing.Size(75, 15);
            this.lb_2fmgd.TabIndex = 2;
            this.lb_2fmgd.Text = "2阀门给定";
            // 
            // tb_CloseFm
            // 
            this.tb_CloseFm.Location = new System.Drawing.Point(117, 36);
            this.tb_CloseFm.Name = "tb_CloseFm";
            this.tb_CloseFm.Size = new System.Drawing.Size(127, 25);
            this.tb_CloseFm.TabIndex = 3;
            // 
            // tb_1fmgd
            // 
            this.tb_1fmgd.Location = new System.Drawing.Point(117, 97);
            this.tb_1fmgd.Name = "tb_1fmgd";
            this.tb_1fmgd.Size = new System.Drawing.Size(127, 25);
            this.tb_1fmgd.TabIndex = 4;
            this.tb_1fmgd.Text = "0";
            // 
            // tb_2fmgd
            // 
            this.tb_2fmgd.Location = new System.Drawing.Point(117, 198);
            this.tb_2fmgd.Name = "tb_2fmgd";
            this.tb_2fmgd.Size = new System.Drawing.Size(127, 25);
            this.tb_2fmgd.TabIndex = 5;
            this.tb_2fmgd.Text = "0";
            // 
            // btn_closeSet
            // 
            this.btn_closeSet.Location = new System.Drawing.Point(273, 26);
            this.btn_closeSet.Name = "btn_closeSet";
            this.btn_closeSet.Size = new System.Drawing.Size(75, 38);
            this.btn_closeSet.TabIndex = 6;
            this.btn_closeSet.Text = "设置";
            this.btn_closeSet.UseVisualStyleBackColor = true;
            // 
            // btn_1fmgd
            // 
            this.btn_1fmgd.Location = new System.Drawing.Point(273, 94);
            this.btn_1fmgd.Name = "btn_1fmgd";
            this.btn_1fmgd.Size = new System.Drawing.Size(75, 38);
            this.btn_1fmgd.TabIndex = 7;
            this.btn_1fmgd.Text = "1给定";
            this.btn_1fmgd.UseVisualStyleBackColor = true;
            // 
            // btn_2fmgd
            // 
            this.btn_2fmgd.Location = new System.Drawing.Point(273, 192);
            this.btn_2fmgd.Name = "btn_2fmgd";
            this.btn_2fmgd.Size = new System.Drawing.Size(75, 38);
            this.btn_2fmgd.TabIndex = 8;
            this.btn_2fmgd.Text = "2给定";
            this.btn_2fmgd.UseVisualStyleBackColor = true;
            // 
            // OneFmFk
            // 
            this.OneFmFk.AutoSize = true;
            this.OneFmFk.Location = new System.Drawing.Point(117, 151);
            this.OneFmFk.Name = "OneFmFk";
            this.OneFmFk.Size = new System.Drawing.Size(15, 15);
            this.OneFmFk.TabIndex = 11;
            this.OneFmFk.Text = "0";
            // 
            // TwoFmFk
            // 
            this.TwoFmFk.AutoSize = true;
            this.TwoFmFk.Location = new System.Drawing.Point(117, 262);
            this.TwoFmFk.Name = "TwoFmFk";
            this.TwoFmFk.Size = new System.Drawing.Size(15, 15);
            this.TwoFmFk.TabIndex = 12;
            this.TwoFmFk.Text = "0";
            // 
            // lb_2fm
            // 
            this.lb_2fm.AutoSize = true;
            this.lb_2fm.Location = new System.Drawing.Point(26, 261);
            this.lb_2fm.Name = "lb_2fm";
            this.lb_2fm.Size = new System.Drawing.Size(75, 15);
            this.lb_2fm.TabIndex = 10;
            this.lb_2fm.Text = "2阀门反馈";
            // 
            // lb_1fm
            // 
            this.lb_1fm.AutoSize = true;
            this.lb_1fm.Location = new System.Drawing.Point(26, 150);
            this.lb_1fm.Name = "lb_1fm";
            this.lb_1fm.Size = new System.Drawing.Size(75, 15);
            this.lb_1fm.TabIndex = 9;
            this.lb_1fm.Text = "1阀门反馈";
            // 
            // lb_ljbl
            // 
            this.lb_ljbl.AutoSize = true;
            this.lb_ljbl.Location = new System.Drawing.Point(117, 365);
            this.lb_ljbl.Name = "lb_ljbl";
            this.lb_ljbl.Size = new System.Drawing.Size(15, 15);
            this.lb_ljbl.TabIndex = 22;
            this.lb_ljbl.Text = "0";
            // 
            // btn_ljbl
            // 
            this.btn_ljbl.Location = new System.Drawing.Point(273, 306);
            this.btn_ljbl.Name = "btn_ljbl";
            this.btn_ljbl.Size = new System.Drawing.Size(75, 38);
            this.btn_ljbl.TabIndex = 20;
            this.btn_ljbl.Text = "给定";
            this.btn_ljbl.UseVisualStyleBackColor = true;
            // 
            // tb_ljbl
            // 
            this.tb_ljbl.Location = new System.Drawing.Point(117, 312);
            this.tb_ljbl.Name = "tb_ljbl";
            this.tb_ljbl.Size = new System.Drawing.Size(127, 25);
            this.tb_ljbl.TabIndex = 19;
            this.tb_ljbl.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 364);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "料尖反馈";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 316);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "料尖比例";
            // 
            // TwoFastOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_ljbl);
            this.Controls.Add(this.btn_ljbl);
            this.Controls.Add(this.tb_ljbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TwoFmFk);
            this.Controls.Add(this.OneFmFk);
            this.Controls.Add(this.btn_2fmgd);
            this.Controls.Add(this.btn_1fmgd);
            this.Controls.Add(this.btn_closeSet);
            this.Controls.Add(this.tb_2fmgd);
            this.Controls.Add(this.tb_1fmgd);
            this.Controls.Add(this.tb_CloseFm);
            this.Controls.Add(this.lb_2fm);
            this.Controls.Add(this.lb_1fm);
            this.Controls.Add(this.lb_2fmgd);
            this.Controls.Add(this.lb_1fmgd);
            this.Controls.Add(this.lb_dbminNumtext);
            this.Name = "TwoFastOption";
            this.Size = new System.Drawing.Size(818, 468);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lb_dbminNumtext;
        private System.Windows.Forms.Label lb_1fmgd;
        private System.Windows.Forms.Label lb_2fmgd;
        private System.Windows.Forms.Label lb_2fm;
        private System.Windows.Forms.Label lb_1fm;
        public System.Windows.Forms.Button btn_closeSet;
        public System.Windows.Forms.Button btn_1fmgd;
        public System.Windows.Forms.Button btn_2fmgd;
        public System.Windows.Forms.TextBox tb_CloseFm;
        public System.Windows.Forms.TextBox tb_1fmgd;
        public System.Windows.Forms.TextBox tb_2fmgd;
        public System.Windows.Forms.Label OneFmFk;
        public System.Windows.Forms.Label TwoFmFk;
        public System.Windows.Forms.Label lb_ljbl;
        public System.Windows.Forms.Button btn_ljbl;
        public System.Windows.Forms.TextBox tb_ljbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
