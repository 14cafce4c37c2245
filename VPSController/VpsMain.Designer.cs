namespace VPSController
{
    partial class VpsMain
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
            this.mstp_main = new System.Windows.Forms.MenuStrip();
            this.tsmi_CreateVps = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConnectVM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Status = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_CommandLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_LogicDrivers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_VMProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mstp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstp_main
            // 
            this.mstp_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_CreateVps,
            this.tsmi_ConnectVM,
            this.tsmi_Status,
            this.tsmi_CommandLine,
            this.tsmi_LogicDrivers,
            this.tsmi_Update,
            this.tsmi_VMProperty});
            this.mstp_main.Location = new System.Drawing.Point(0, 0);
            this.mstp_main.Name = "mstp_main";
            this.mstp_main.Size = new System.Drawing.Size(584, 24);
            this.mstp_main.TabIndex = 0;
            // 
            // tsmi_CreateVps
            // 
            this.tsmi_CreateVps.Name = "tsmi_CreateVps";
            this.tsmi_CreateVps.Text = "开通VPS";
            this.tsmi_CreateVps.Click += new System.EventHandler(this.tsmi_CreateVps_Click);
            // 
            // tsmi_ConnectVM
            // 
            this.tsmi_ConnectVM.Name = "tsmi_ConnectVM";
            this.tsmi_ConnectVM.Text = "连接VM";
            this.tsmi_ConnectVM.Click += new System.EventHandler(this.tsmi_ConnectVM_Click);
            // 
            // tsmi_Status
            // 
            this.tsmi_Status.Name = "tsmi_Status";
            this.tsmi_Status.Text = "VPS状态";
            this.tsmi_Status.Click += new System.EventHandler(this.tsmi_Status_Click);
            // 
            // tsmi_CommandLine
            // 
            this.tsmi_CommandLine.Name = "tsmi_CommandLine";
            this.tsmi_CommandLine.Text = "命令行";
            this.tsmi_CommandLine.Click += new System.EventHandler(this.tsmi_CommandLine_Click);
            // 
            // tsmi_LogicDrivers
            // 
            this.tsmi_LogicDrivers.Name = "tsmi_LogicDrivers";
            this.tsmi_LogicDrivers.Text = "磁盘信息";
            this.tsmi_LogicDrivers.Click += new System.EventHandler(this.tsmi_LogicDrivers_Click);
            // 
            // tsmi_Update
            // 
            this.tsmi_Update.Name = "tsmi_Update";
            this.tsmi_Update.Text = "插件更新";
            this.tsmi_Update.Click += new System.EventHandler(this.tsmi_Update_Click);
            // 
            // tsmi_VMProperty
            // 
            this.tsmi_VMProperty.Name = "tsmi_VMProperty";
            this.tsmi_VMProperty.Text = "VM属性";
            this.tsmi_VMProperty.Click += new System.EventHandler(this.tsmi_VMProperty_Click);
            // 
            // VpsMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 62);
            this.Controls.Add(this.mstp_main);
            this.MainMenuStrip = this.mstp_main;
            this.MaximizeBox = false;
            this.Name = "VpsMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VPS管理控制台";
            this.mstp_main.ResumeLayout(false);
            this.mstp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mstp_main;
        private System.Windows.Forms.ToolStripMenuItem tsmi_CreateVps;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ConnectVM;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Status;
        private System.Windows.Forms.ToolStripMenuItem tsmi_CommandLine;
        private System.Windows.Forms.ToolStripMenuItem tsmi_LogicDrivers;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Update;
        private System.Windows.Forms.ToolStripMenuItem tsmi_VMProperty;
    }
}
