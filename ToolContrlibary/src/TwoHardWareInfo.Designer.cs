namespace ToolContrlibary
{
    partial class TwoHardWareInfo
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
            this.lb_sminfo = new System.Windows.Forms.Label();
            this.lb_cardInfo = new System.Windows.Forms.Label();
            this.lb_weight = new System.Windows.Forms.Label();
            this.lb_frontgm = new System.Windows.Forms.Label();
            this.lb_backgm = new System.Windows.Forms.Label();
            this.lb_frontcj = new System.Windows.Forms.Label();
            this.lb_backcj = new System.Windows.Forms.Label();
            this.lb_henggs = new System.Windows.Forms.Label();
            this.lb_shugs = new System.Windows.Forms.Label();
            this.lb_carlength = new System.Windows.Forms.Label();
            this.lb_carwidth = new System.Windows.Forms.Label();
            this.MatterHeight = new System.Windows.Forms.Label();
            this.lb_carheight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_sminfo
            // 
            this.lb_sminfo.AutoSize = true;
            this.lb_sminfo.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_sminfo.ForeColor = System.Drawing.Color.Red;
            this.lb_sminfo.Location = new System.Drawing.Point(10, 14);
            this.lb_sminfo.Name = "lb_sminfo";
            this.lb_sminfo.Size = new System.Drawing.Size(70, 24);
            this.lb_sminfo.TabIndex = 0;
            this.lb_sminfo.Text = "扫    码:";
            // 
            // lb_cardInfo
            // 
            this.lb_cardInfo.AutoSize = true;
            this.lb_cardInfo.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_cardInfo.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_cardInfo.Location = new System.Drawing.Point(10, 46);
            this.lb_cardInfo.Name = "lb_cardInfo";
            this.lb_cardInfo.Size = new System.Drawing.Size(70, 24);
            this.lb_cardInfo.TabIndex = 1;
            this.lb_cardInfo.Text = "刷    卡:";
            // 
            // lb_weight
            // 
            this.lb_weight.AutoSize = true;
            this.lb_weight.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_weight.ForeColor = System.Drawing.Color.Red;
            this.lb_weight.Location = new System.Drawing.Point(10, 78);
            this.lb_weight.Name = "lb_weight";
            this.lb_weight.Size = new System.Drawing.Size(68, 24);
            this.lb_weight.TabIndex = 2;
            this.lb_weight.Text = "关阀值:";
            // 
            // lb_frontgm
            // 
            this.lb_frontgm.AutoSize = true;
            this.lb_frontgm.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_frontgm.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_frontgm.Location = new System.Drawing.Point(10, 110);
            this.lb_frontgm.Name = "lb_frontgm";
            this.lb_frontgm.Size = new System.Drawing.Size(68, 24);
            this.lb_frontgm.TabIndex = 3;
            this.lb_frontgm.Text = "前光幕:";
            // 
            // lb_backgm
            // 
            this.lb_backgm.AutoSize = true;
            this.lb_backgm.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_backgm.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_backgm.Location = new System.Drawing.Point(10, 142);
            this.lb_backgm.Name = "lb_backgm";
            this.lb_backgm.Size = new System.Drawing.Size(68, 24);
            this.lb_backgm.TabIndex = 4;
            this.lb_backgm.Text = "后光幕:";
            // 
            // lb_frontcj
            // 
            this.lb_frontcj.AutoSize = true;
            this.lb_frontcj.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_frontcj.ForeColor = System.Drawing.Color.Red;
            this.lb_frontcj.Location = new System.Drawing.Point(10, 174);
            this.lb_frontcj.Name = "lb_frontcj";
            this.lb_frontcj.Size = new System.Drawing.Size(68, 24);
            this.lb_frontcj.TabIndex = 7;
            this.lb_frontcj.Text = "前测距:";
            // 
            // lb_backcj
            // 
            this.lb_backcj.AutoSize = true;
            this.lb_backcj.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_backcj.ForeColor = System.Drawing.Color.Red;
            this.lb_backcj.Location = new System.Drawing.Point(10, 206);
            this.lb_backcj.Name = "lb_backcj";
            this.lb_backcj.Size = new System.Drawing.Size(68, 24);
            this.lb_backcj.TabIndex = 8;
            this.lb_backcj.Text = "后测距:";
            // 
            // lb_henggs
            // 
            this.lb_henggs.AutoSize = true;
            this.lb_henggs.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_henggs.ForeColor = System.Drawing.Color.Red;
            this.lb_henggs.Location = new System.Drawing.Point(10, 238);
            this.lb_henggs.Name = "lb_henggs";
            this.lb_henggs.Size = new System.Drawing.Size(68, 24);
            this.lb_henggs.TabIndex = 9;
            this.lb_henggs.Text = "横光栅:";
            // 
            // lb_shugs
            // 
            this.lb_shugs.AutoSize = true;
            this.lb_shugs.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_shugs.ForeColor = System.Drawing.Color.Red;
            this.lb_shugs.Location = new System.Drawing.Point(10, 270);
            this.lb_shugs.Name = "lb_shugs";
            this.lb_shugs.Size = new System.Drawing.Size(68, 24);
            this.lb_shugs.TabIndex = 10;
            this.lb_shugs.Text = "竖光栅:";
            // 
            // lb_carlength
            // 
            this.lb_carlength.AutoSize = true;
            this.lb_carlength.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_carlength.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_carlength.Location = new System.Drawing.Point(10, 302);
            this.lb_carlength.Name = "lb_carlength";
            this.lb_carlength.Size = new System.Drawing.Size(70, 24);
            this.lb_carlength.TabIndex = 11;
            this.lb_carlength.Text = "车    长:";
            // 
            // lb_carwidth
            // 
            this.lb_carwidth.AutoSize = true;
            this.lb_carwidth.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_carwidth.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_carwidth.Location = new System.Drawing.Point(10, 334);
            this.lb_carwidth.Name = "lb_carwidth";
            this.lb_carwidth.Size = new System.Drawing.Size(70, 24);
            this.lb_carwidth.TabIndex = 12;
            this.lb_carwidth.Text = "车    宽:";
            // 
            // MatterHeight
            // 
            this.MatterHeight.AutoSize = true;
            this.MatterHeight.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.MatterHeight.ForeColor = System.Drawing.Color.Red;
            this.MatterHeight.Location = new System.Drawing.Point(10, 398);
            this.MatterHeight.Name = "MatterHeight";
            this.MatterHeight.Size = new System.Drawing.Size(70, 24);
            this.MatterHeight.TabIndex = 14;
            this.MatterHeight.Text = "料    尖:";
            // 
            // lb_carheight
            // 
            this.lb_carheight.AutoSize = true;
            this.lb_carheight.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lb_carheight.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_carheight.Location = new System.Drawing.Point(10, 366);
            this.lb_carheight.Name = "lb_carheight";
            this.lb_carheight.Size = new System.Drawing.Size(70, 24);
            this.lb_carheight.TabIndex = 13;
            this.lb_carheight.Text = "车    高:";
            // 
            // TwoHardWareInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.MatterHeight);
            this.Controls.Add(this.lb_carheight);
            this.Controls.Add(this.lb_carwidth);
            this.Controls.Add(this.lb_carlength);
            this.Controls.Add(this.lb_shugs);
            this.Controls.Add(this.lb_henggs);
            this.Controls.Add(this.lb_backcj);
            this.Controls.Add(this.lb_frontcj);
            this.Controls.Add(this.lb_backgm);
            this.Controls.Add(this.lb_frontgm);
            this.Controls.Add(this.lb_weight);
            this.Controls.Add(this.lb_cardInfo);
            this.Controls.Add(this.lb_sminfo);
            this.Name = "TwoHardWareInfo";
            this.Size = new System.Drawing.Size(248, 468);
            this.Load += new System.EventHandler(this.TwoHardWareInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Label lb_sminfo;
        public System.Windows.Forms.Label lb_cardInfo;
        public System.Windows.Forms.Label lb_weight;
        public System.Windows.Forms.Label lb_frontgm;
        public System.Windows.Forms.Label lb_backgm;
        public System.Windows.Forms.Label lb_frontcj;
        public System.Windows.Forms.Label lb_backcj;
        public System.Windows.Forms.Label lb_henggs;
        public System.Windows.Forms.Label lb_shugs;
        public System.Windows.Forms.Label lb_carlength;
        public System.Windows.Forms.Label lb_carwidth;
        public System.Windows.Forms.Label MatterHeight;
        public System.Windows.Forms.Label lb_carheight;

    }
}
