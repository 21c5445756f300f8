namespace ToolContrlibary
{
    partial class TextBoxInfo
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_carfloorheight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_carbangheight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_carxiangheight = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_metjianheight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_carlong = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_xiaheight = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(5, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "车底距地";
            // 
            // tb_carfloorheight
            // 
            this.tb_carfloorheight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_carfloorheight.Location = new System.Drawing.Point(78, 12);
            this.tb_carfloorheight.Name = "tb_carfloorheight";
            this.tb_carfloorheight.Size = new System.Drawing.Size(60, 27);
            this.tb_carfloorheight.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(5, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "车帮高度";
            // 
            // tb_carbangheight
            // 
            this.tb_carbangheight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_carbangheight.Location = new System.Drawing.Point(78, 52);
            this.tb_carbangheight.Name = "tb_carbangheight";
            this.tb_carbangheight.Size = new System.Drawing.Size(60, 27);
            this.tb_carbangheight.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(5, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "车厢深度";
            // 
            // tb_carxiangheight
            // 
            this.tb_carxiangheight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_carxiangheight.Location = new System.Drawing.Point(78, 92);
            this.tb_carxiangheight.Name = "tb_carxiangheight";
            this.tb_carxiangheight.Size = new System.Drawing.Size(60, 27);
            this.tb_carxiangheight.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Location = new System.Drawing.Point(5, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "料尖高度";
            // 
            // tb_metjianheight
            // 
            this.tb_metjianheight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_metjianheight.Location = new System.Drawing.Point(78, 132);
            this.tb_metjianheight.Name = "tb_metjianheight";
            this.tb_metjianheight.Size = new System.Drawing.Size(60, 27);
            this.tb_metjianheight.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(5, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "车    长";
            // 
            // tb_carlong
            // 
            this.tb_carlong.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_carlong.Location = new System.Drawing.Point(78, 172);
            this.tb_carlong.Name = "tb_carlong";
            this.tb_carlong.Size = new System.Drawing.Size(60, 27);
            this.tb_carlong.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label6.Location = new System.Drawing.Point(5, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "下落高度";
            // 
            // tb_xiaheight
            // 
            this.tb_xiaheight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tb_xiaheight.Location = new System.Drawing.Point(78, 212);
            this.tb_xiaheight.Name = "tb_xiaheight";
            this.tb_xiaheight.Size = new System.Drawing.Size(60, 27);
            this.tb_xiaheight.TabIndex = 11;
            // 
            // TextBoxInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.tb_xiaheight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_carlong);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb_metjianheight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_carxiangheight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_carbangheight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_carfloorheight);
            this.Controls.Add(this.label1);
            this.Name = "TextBoxInfo";
            this.Size = new System.Drawing.Size(145, 260);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tb_carfloorheight;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tb_carbangheight;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tb_carxiangheight;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tb_metjianheight;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tb_carlong;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tb_xiaheight;
    }
}
