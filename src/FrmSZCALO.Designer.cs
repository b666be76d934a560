namespace SZCA
{
    partial class FrmSZCALO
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSZCALO));
            this.panel = new System.Windows.Forms.Panel();
            this.szca = new AxSZCAPKIALib.AxSZCAPKIA();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szca)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.szca);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(391, 254);
            this.panel.TabIndex = 0;
            // 
            // szca
            // 
            this.szca.Enabled = true;
            this.szca.Location = new System.Drawing.Point(160, 91);
            this.szca.Name = "szca";
            this.szca.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("szca.OcxState")));
            this.szca.Size = new System.Drawing.Size(100, 50);
            this.szca.TabIndex = 0;
            // 
            // FrmSZCALO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 254);
            this.Controls.Add(this.panel);
            this.Name = "FrmSZCALO";
            this.Text = "FrmSZCALO";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.szca)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel;
        public AxSZCAPKIALib.AxSZCAPKIA szca;
    }
}
