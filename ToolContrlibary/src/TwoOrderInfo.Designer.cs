namespace ToolContrlibary
{
    partial class TwoOrderInfo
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
            this.lb_grossWeight = new System.Windows.Forms.Label();
            this.lb_tareWeight = new System.Windows.Forms.Label();
            this.lb_jWeight = new System.Windows.Forms.Label();
            this.lb_stone = new System.Windows.Forms.Label();
            this.lb_weight = new System.Windows.Forms.Label();
            this.lb_yzweight = new System.Windows.Forms.Label();
            this.lb_carcode = new System.Windows.Forms.Label();
            this.lb_order = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_grossWeight
            // 
            this.lb_grossWeight.AutoSize = true;
            this.lb_grossWeight.BackColor = System.Drawing.Color.Transparent;
            this.lb_grossWeight.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_grossWeight.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_grossWeight.Location = new System.Drawing.Point(9, 212);
            this.lb_grossWeight.Name = "lb_grossWeight";
            this.lb_grossWeight.Size = new System.Drawing.Size(79, 24);
            this.lb_grossWeight.TabIndex = 26;
            this.lb_grossWeight.Text = "毛   重：";
            // 
            // lb_tareWeight
            // 
            this.lb_tareWeight.AutoSize = true;
            this.lb_tareWeight.BackColor = System.Drawing.Color.Transparent;
            this.lb_tareWeight.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_tareWeight.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_tareWeight.Location = new System.Drawing.Point(9, 245);
            this.lb_tareWeight.Name = "lb_tareWeight";
            this.lb_tareWeight.Size = new System.Drawing.Size(79, 24);
            this.lb_tareWeight.TabIndex = 25;
            this.lb_tareWeight.Text = "皮   重：";
            // 
            // lb_jWeight
            // 
            this.lb_jWeight.AutoSize = true;
            this.lb_jWeight.BackColor = System.Drawing.Color.Transparent;
            this.lb_jWeight.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_jWeight.ForeColor = System.Drawing.Color.Red;
            this.lb_jWeight.Location = new System.Drawing.Point(9, 281);
            this.lb_jWeight.Name = "lb_jWeight";
            this.lb_jWeight.Size = new System.Drawing.Size(79, 24);
            this.lb_jWeight.TabIndex = 24;
            this.lb_jWeight.Text = "净   重：";
            // 
            // lb_stone
            // 
            this.lb_stone.AutoSize = true;
            this.lb_stone.BackColor = System.Drawing.Color.Transparent;
            this.lb_stone.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_stone.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_stone.Location = new System.Drawing.Point(9, 143);
            this.lb_stone.Name = "lb_stone";
            this.lb_stone.Size = new System.Drawing.Size(79, 24);
            this.lb_stone.TabIndex = 23;
            this.lb_stone.Text = "料   类：";
            // 
            // lb_weight
            // 
            this.lb_weight.AutoSize = true;
            this.lb_weight.BackColor = System.Drawing.Color.Transparent;
            this.lb_weight.Font = new System.Drawing.Font("微软雅黑", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_weight.ForeColor = System.Drawing.Color.Red;
            this.lb_weight.Location = new System.Drawing.Point(-2, 9);
            this.lb_weight.Name = "lb_weight";
            this.lb_weight.Size = new System.Drawing.Size(107, 50);
            this.lb_weight.TabIndex = 22;
            this.lb_weight.Text = "地磅:";
            // 
            // lb_yzweight
            // 
            this.lb_yzweight.AutoSize = true;
            this.lb_yzweight.BackColor = System.Drawing.Color.Transparent;
            this.lb_yzweight.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_yzweight.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_yzweight.Location = new System.Drawing.Point(9, 177);
            this.lb_yzweight.Name = "lb_yzweight";
            this.lb_yzweight.Size = new System.Drawing.Size(79, 24);
            this.lb_yzweight.TabIndex = 21;
            this.lb_yzweight.Text = "预   装：";
            // 
            // lb_carcode
            // 
            this.lb_carcode.AutoSize = true;
            this.lb_carcode.BackColor = System.Drawing.Color.Transparent;
            this.lb_carcode.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_carcode.ForeColor = System.Drawing.Color.Red;
            this.lb_carcode.Location = new System.Drawing.Point(9, 109);
            this.lb_carcode.Name = "lb_carcode";
            this.lb_carcode.Size = new System.Drawing.Size(79, 24);
            this.lb_carcode.TabIndex = 20;
            this.lb_carcode.Text = "车   牌：";
            // 
            // lb_order
            // 
            this.lb_order.AutoSize = true;
            this.lb_order.BackColor = System.Drawing.Color.Transparent;
            this.lb_order.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_order.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lb_order.Location = new System.Drawing.Point(9, 77);
            this.lb_order.Name = "lb_order";
            this.lb_order.Size = new System.Drawing.Size(79, 24);
            this.lb_order.TabIndex = 19;
            this.lb_order.Text = "单   号：";
            // 
            // TwoOrderInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(27)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.lb_grossWeight);
            this.Controls.Add(this.lb_tareWeight);
            this.Controls.Add(this.lb_jWeight);
            this.Controls.Add(this.lb_stone);
            this.Controls.Add(this.lb_weight);
            this.Controls.Add(this.lb_yzweight);
            this.Controls.Add(this.lb_carcode);
            this.Controls.Add(this.lb_order);
            this.Name = "TwoOrderInfo";
            this.Size = new System.Drawing.Size(248, 319);
            this.Load += new System.EventHandler(this.TwoOrderInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lb_grossWeight;
        public System.Windows.Forms.Label lb_tareWeight;
        public System.Windows.Forms.Label lb_jWeight;
        public System.Windows.Forms.Label lb_stone;
        public System.Windows.Forms.Label lb_weight;
        public System.Windows.Forms.Label lb_yzweight;
        public System.Windows.Forms.Label lb_carcode;
        public System.Windows.Forms.Label lb_order;
    }
}
