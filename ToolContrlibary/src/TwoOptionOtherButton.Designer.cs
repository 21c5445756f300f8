namespace ToolContrlibary
{
    partial class TwoOptionOtherButton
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
            this.btn_CheckGross = new System.Windows.Forms.Button();
            this.btn_CheckTare = new System.Windows.Forms.Button();
            this.btn_SbCamera = new System.Windows.Forms.Button();
            this.btn_Taigan = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_CheckGross
            // 
            this.btn_CheckGross.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CheckGross.Location = new System.Drawing.Point(96, 70);
            this.btn_CheckGross.Name = "btn_CheckGross";
            this.btn_CheckGross.Size = new System.Drawing.Size(65, 47);
            this.btn_CheckGross.TabIndex = 7;
            this.btn_CheckGross.Text = "称毛";
            this.btn_CheckGross.UseVisualStyleBackColor = true;
            // 
            // btn_CheckTare
            // 
            this.btn_CheckTare.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btn_CheckTare.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CheckTare.Location = new System.Drawing.Point(15, 70);
            this.btn_CheckTare.Name = "btn_CheckTare";
            this.btn_CheckTare.Size = new System.Drawing.Size(65, 47);
            this.btn_CheckTare.TabIndex = 6;
            this.btn_CheckTare.Text = "称皮";
            this.btn_CheckTare.UseVisualStyleBackColor = true;
            // 
            // btn_SbCamera
            // 
            this.btn_SbCamera.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SbCamera.Location = new System.Drawing.Point(15, 12);
            this.btn_SbCamera.Name = "btn_SbCamera";
            this.btn_SbCamera.Size = new System.Drawing.Size(65, 47);
            this.btn_SbCamera.TabIndex = 9;
            this.btn_SbCamera.Text = "识别";
            this.btn_SbCamera.UseVisualStyleBackColor = true;
            // 
            // btn_Taigan
            // 
            this.btn_Taigan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Taigan.Location = new System.Drawing.Point(96, 12);
            this.btn_Taigan.Name = "btn_Taigan";
            this.btn_Taigan.Size = new System.Drawing.Size(65, 47);
            this.btn_Taigan.TabIndex = 10;
            this.btn_Taigan.Text = "抬杆";
            this.btn_Taigan.UseVisualStyleBackColor = true;
            // 
            // TwoOptionOtherButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.btn_Taigan);
            this.Controls.Add(this.btn_SbCamera);
            this.Controls.Add(this.btn_CheckGross);
            this.Controls.Add(this.btn_CheckTare);
            this.Name = "TwoOptionOtherButton";
            this.Size = new System.Drawing.Size(180, 133);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Button btn_CheckGross;
        public System.Windows.Forms.Button btn_CheckTare;
        public System.Windows.Forms.Button btn_SbCamera;
        public System.Windows.Forms.Button btn_Taigan;

    }
}
