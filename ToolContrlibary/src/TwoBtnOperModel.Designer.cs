namespace ToolContrlibary
{
    partial class TwoBtnOperModel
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
            this.btn_AutoModel = new System.Windows.Forms.Button();
            this.btn_HandleModel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_AutoModel
            // 
            this.btn_AutoModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_AutoModel.Location = new System.Drawing.Point(3, 3);
            this.btn_AutoModel.Name = "btn_AutoModel";
            this.btn_AutoModel.Size = new System.Drawing.Size(65, 44);
            this.btn_AutoModel.TabIndex = 0;
            this.btn_AutoModel.Text = "自动";
            this.btn_AutoModel.UseVisualStyleBackColor = true;
            // 
            // btn_HandleModel
            // 
            this.btn_HandleModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_HandleModel.Location = new System.Drawing.Point(74, 3);
            this.btn_HandleModel.Name = "btn_HandleModel";
            this.btn_HandleModel.Size = new System.Drawing.Size(65, 44);
            this.btn_HandleModel.TabIndex = 1;
            this.btn_HandleModel.Text = "手动";
            this.btn_HandleModel.UseVisualStyleBackColor = true;
            // 
            // TwoBtnOperModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.btn_HandleModel);
            this.Controls.Add(this.btn_AutoModel);
            this.Name = "TwoBtnOperModel";
            this.Size = new System.Drawing.Size(142, 50);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Button btn_AutoModel;
        public System.Windows.Forms.Button btn_HandleModel;

    }
}
