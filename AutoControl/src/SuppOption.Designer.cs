namespace AutoControl
{
    partial class SuppOption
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.PL_BL = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // PL_BL
            // 
            this.PL_BL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PL_BL.Location = new System.Drawing.Point(0, 0);
            this.PL_BL.Name = "PL_BL";
            this.PL_BL.Size = new System.Drawing.Size(981, 582);
            this.PL_BL.TabIndex = 0;
            // 
            // SuppOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 582);
            this.Controls.Add(this.PL_BL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuppOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补料设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SuppOption_FormClosed);
            this.Load += new System.EventHandler(this.SuppOption_Load);
            this.SizeChanged += new System.EventHandler(this.SuppOption_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PL_BL;
    }
}
