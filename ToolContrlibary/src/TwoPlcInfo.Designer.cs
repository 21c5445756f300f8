namespace ToolContrlibary
{
    partial class TwoPlcInfo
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
            this.Over = new System.Windows.Forms.Label();
            this.MatterHeight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Over
            // 
            this.Over.AutoSize = true;
            this.Over.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.Over.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Over.Location = new System.Drawing.Point(10, 14);
            this.Over.Name = "Over";
            this.Over.Size = new System.Drawing.Size(86, 24);
            this.Over.TabIndex = 0;
            this.Over.Text = "装车完成:";
            // 
            // MatterHeight
            // 
            this.MatterHeight.AutoSize = true;
            this.MatterHeight.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.MatterHeight.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.MatterHeight.Location = new System.Drawing.Point(10, 48);
            this.MatterHeight.Name = "MatterHeight";
            this.MatterHeight.Size = new System.Drawing.Size(86, 24);
            this.MatterHeight.TabIndex = 1;
            this.MatterHeight.Text = "料尖高度:";
            // 
            // TwoPlcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.MatterHeight);
            this.Controls.Add(this.Over);
            this.Name = "TwoPlcInfo";
            this.Size = new System.Drawing.Size(132, 238);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label Over;
        public System.Windows.Forms.Label MatterHeight;
    }
}
