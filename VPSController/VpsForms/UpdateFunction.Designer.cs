namespace VPSController.VpsForms
{
    partial class UpdateFunction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFunction));
            this.lbl_updateFile = new System.Windows.Forms.Label();
            this.tbx_updateFile = new System.Windows.Forms.TextBox();
            this.btn_browser = new System.Windows.Forms.Button();
            this.btn_Update = new System.Windows.Forms.Button();
            this.lbl_vpsList = new System.Windows.Forms.Label();
            this.cbx_VpsList = new System.Windows.Forms.ComboBox();
            this.cbx_updateAll = new System.Windows.Forms.CheckBox();
            this.rtbx_updateLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lbl_updateFile
            // 
            this.lbl_updateFile.AutoSize = true;
            this.lbl_updateFile.Location = new System.Drawing.Point(21, 65);
            this.lbl_updateFile.Name = "lbl_updateFile";
            this.lbl_updateFile.Size = new System.Drawing.Size(65, 12);
            this.lbl_updateFile.TabIndex = 0;
            this.lbl_updateFile.Text = "更新文件：";
            // 
            // tbx_updateFile
            // 
            this.tbx_updateFile.Location = new System.Drawing.Point(88, 62);
            this.tbx_updateFile.Name = "tbx_updateFile";
            this.tbx_updateFile.Size = new System.Drawing.Size(247, 21);
            this.tbx_updateFile.TabIndex = 1;
            // 
            // btn_browser
            // 
            this.btn_browser.Location = new System.Drawing.Point(337, 62);
            this.btn_browser.Name = "btn_browser";
            this.btn_browser.Size = new System.Drawing.Size(75, 23);
            this.btn_browser.TabIndex = 2;
            this.btn_browser.Text = "浏览...";
            this.btn_browser.UseVisualStyleBackColor = true;
            this.btn_browser.Click += new System.EventHandler(this.btn_browser_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(180, 104);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(75, 23);
            this.btn_Update.TabIndex = 3;
            this.btn_Update.Text = "开始更新";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // lbl_vpsList
            // 
            this.lbl_vpsList.AutoSize = true;
            this.lbl_vpsList.Location = new System.Drawing.Point(21, 23);
            this.lbl_vpsList.Name = "lbl_vpsList";
            this.lbl_vpsList.Size = new System.Drawing.Size(59, 12);
            this.lbl_vpsList.TabIndex = 5;
            this.lbl_vpsList.Text = "VPS列表：";
            // 
            // cbx_VpsList
            // 
            this.cbx_VpsList.FormattingEnabled = true;
            this.cbx_VpsList.Location = new System.Drawing.Point(88, 20);
            this.cbx_VpsList.Name = "cbx_VpsList";
            this.cbx_VpsList.Size = new System.Drawing.Size(247, 20);
            this.cbx_VpsList.Sorted = true;
            this.cbx_VpsList.TabIndex = 4;
            // 
            // cbx_updateAll
            // 
            this.cbx_updateAll.AutoSize = true;
            this.cbx_updateAll.Location = new System.Drawing.Point(337, 23);
            this.cbx_updateAll.Name = "cbx_updateAll";
            this.cbx_updateAll.Size = new System.Drawing.Size(72, 16);
            this.cbx_updateAll.TabIndex = 6;
            this.cbx_updateAll.Text = "更新全部";
            this.cbx_updateAll.UseVisualStyleBackColor = true;
            this.cbx_updateAll.CheckedChanged += new System.EventHandler(this.cbx_updateAll_CheckedChanged);
            // 
            // rtbx_updateLog
            // 
            this.rtbx_updateLog.BackColor = System.Drawing.Color.Gray;
            this.rtbx_updateLog.Location = new System.Drawing.Point(23, 149);
            this.rtbx_updateLog.Name = "rtbx_updateLog";
            this.rtbx_updateLog.ReadOnly = true;
            this.rtbx_updateLog.Size = new System.Drawing.Size(389, 88);
            this.rtbx_updateLog.TabIndex = 7;
            this.rtbx_updateLog.Text = "更新结果：";
            // 
            // UpdateFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 249);
            this.Controls.Add(this.rtbx_updateLog);
            this.Controls.Add(this.cbx_updateAll);
            this.Controls.Add(this.lbl_vpsList);
            this.Controls.Add(this.cbx_VpsList);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.btn_browser);
            this.Controls.Add(this.tbx_updateFile);
            this.Controls.Add(this.lbl_updateFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UpdateFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "McServicePluginUpdating";
            this.Load += new System.EventHandler(this.UpdateFunction_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_updateFile;
        private System.Windows.Forms.TextBox tbx_updateFile;
        private System.Windows.Forms.Button btn_browser;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Label lbl_vpsList;
        private System.Windows.Forms.ComboBox cbx_VpsList;
        private System.Windows.Forms.CheckBox cbx_updateAll;
        private System.Windows.Forms.RichTextBox rtbx_updateLog;
    }
}
