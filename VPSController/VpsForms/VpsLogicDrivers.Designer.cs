namespace VPSController.VpsForms
{
    partial class VpsLogicDrivers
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

        private void InitializeComponent()
        {
            this.btn_startCMD = new System.Windows.Forms.Button();
            this.lbl_vpsList = new System.Windows.Forms.Label();
            this.cbx_VpsList = new System.Windows.Forms.ComboBox();
            this.rtbx_HarddiskInfo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btn_startCMD
            // 
            this.btn_startCMD.Location = new System.Drawing.Point(384, 15);
            this.btn_startCMD.Name = "btn_startCMD";
            this.btn_startCMD.Size = new System.Drawing.Size(85, 23);
            this.btn_startCMD.TabIndex = 5;
            this.btn_startCMD.Text = "获取磁盘信息";
            this.btn_startCMD.UseVisualStyleBackColor = true;
            this.btn_startCMD.Click += new System.EventHandler(this.btn_startCMD_Click);
            // 
            // lbl_vpsList
            // 
            this.lbl_vpsList.AutoSize = true;
            this.lbl_vpsList.Location = new System.Drawing.Point(5, 20);
            this.lbl_vpsList.Name = "lbl_vpsList";
            this.lbl_vpsList.Size = new System.Drawing.Size(59, 12);
            this.lbl_vpsList.TabIndex = 4;
            this.lbl_vpsList.Text = "VPS列表：";
            // 
            // cbx_VpsList
            // 
            this.cbx_VpsList.FormattingEnabled = true;
            this.cbx_VpsList.Location = new System.Drawing.Point(78, 16);
            this.cbx_VpsList.Name = "cbx_VpsList";
            this.cbx_VpsList.Size = new System.Drawing.Size(292, 20);
            this.cbx_VpsList.Sorted = true;
            this.cbx_VpsList.TabIndex = 3;
            // 
            // rtbx_HarddiskInfo
            // 
            this.rtbx_HarddiskInfo.Location = new System.Drawing.Point(7, 56);
            this.rtbx_HarddiskInfo.Name = "rtbx_HarddiskInfo";
            this.rtbx_HarddiskInfo.Size = new System.Drawing.Size(462, 166);
            this.rtbx_HarddiskInfo.TabIndex = 6;
            this.rtbx_HarddiskInfo.Text = "等待结果...";
            // 
            // VpsLogicDrivers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 229);
            this.Controls.Add(this.rtbx_HarddiskInfo);
            this.Controls.Add(this.btn_startCMD);
            this.Controls.Add(this.lbl_vpsList);
            this.Controls.Add(this.cbx_VpsList);
            this.Name = "VpsLogicDrivers";
            this.Text = "VpsLogicDrivers";
            this.Load += new System.EventHandler(this.VpsLogicDrivers_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_startCMD;
        private System.Windows.Forms.Label lbl_vpsList;
        private System.Windows.Forms.ComboBox cbx_VpsList;
        private System.Windows.Forms.RichTextBox rtbx_HarddiskInfo;
    }
}
