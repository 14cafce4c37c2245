namespace VPSController
{
    partial class VMProperty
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
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cbx_VM = new System.Windows.Forms.ComboBox();
            this.lbl_CurrentVM = new System.Windows.Forms.Label();
            this.btn_Browser = new System.Windows.Forms.Button();
            this.lbl_IP = new System.Windows.Forms.Label();
            this.lbl_Mac = new System.Windows.Forms.Label();
            this.lbl_Bios = new System.Windows.Forms.Label();
            this.gbx_Host = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbx_VMInfo = new System.Windows.Forms.GroupBox();
            this.gbx_Host.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbx_VMInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(97, 231);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(88, 22);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "确定(OK)";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(229, 231);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(88, 22);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "取消(Cancel)";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // cbx_VM
            // 
            this.cbx_VM.FormattingEnabled = true;
            this.cbx_VM.Location = new System.Drawing.Point(101, 20);
            this.cbx_VM.Name = "cbx_VM";
            this.cbx_VM.Size = new System.Drawing.Size(200, 20);
            this.cbx_VM.TabIndex = 2;
            // 
            // lbl_CurrentVM
            // 
            this.lbl_CurrentVM.AutoSize = true;
            this.lbl_CurrentVM.Location = new System.Drawing.Point(7, 23);
            this.lbl_CurrentVM.Name = "lbl_CurrentVM";
            this.lbl_CurrentVM.Size = new System.Drawing.Size(89, 12);
            this.lbl_CurrentVM.TabIndex = 3;
            this.lbl_CurrentVM.Text = "当前使用的VM：";
            // 
            // btn_Browser
            // 
            this.btn_Browser.Location = new System.Drawing.Point(310, 18);
            this.btn_Browser.Name = "btn_Browser";
            this.btn_Browser.Size = new System.Drawing.Size(69, 23);
            this.btn_Browser.TabIndex = 4;
            this.btn_Browser.Text = "添加VM...";
            this.btn_Browser.UseVisualStyleBackColor = true;
            // 
            // lbl_IP
            // 
            this.lbl_IP.AutoSize = true;
            this.lbl_IP.Location = new System.Drawing.Point(43, 17);
            this.lbl_IP.Name = "lbl_IP";
            this.lbl_IP.Size = new System.Drawing.Size(29, 12);
            this.lbl_IP.TabIndex = 5;
            this.lbl_IP.Text = "IP：";
            // 
            // lbl_Mac
            // 
            this.lbl_Mac.AutoSize = true;
            this.lbl_Mac.Location = new System.Drawing.Point(256, 17);
            this.lbl_Mac.Name = "lbl_Mac";
            this.lbl_Mac.Size = new System.Drawing.Size(35, 12);
            this.lbl_Mac.TabIndex = 6;
            this.lbl_Mac.Text = "MAC：";
            // 
            // lbl_Bios
            // 
            this.lbl_Bios.AutoSize = true;
            this.lbl_Bios.Location = new System.Drawing.Point(43, 45);
            this.lbl_Bios.Name = "lbl_Bios";
            this.lbl_Bios.Size = new System.Drawing.Size(41, 12);
            this.lbl_Bios.TabIndex = 7;
            this.lbl_Bios.Text = "BIOS：";
            // 
            // gbx_Host
            // 
            this.gbx_Host.Controls.Add(this.label1);
            this.gbx_Host.Location = new System.Drawing.Point(14, 157);
            this.gbx_Host.Name = "gbx_Host";
            this.gbx_Host.Size = new System.Drawing.Size(387, 51);
            this.gbx_Host.TabIndex = 8;
            this.gbx_Host.TabStop = false;
            this.gbx_Host.Text = "本机信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_IP);
            this.groupBox1.Controls.Add(this.lbl_Mac);
            this.groupBox1.Controls.Add(this.lbl_Bios);
            this.groupBox1.Location = new System.Drawing.Point(14, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(387, 76);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "VM信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "IP：";
            // 
            // gbx_VMInfo
            // 
            this.gbx_VMInfo.Controls.Add(this.btn_Browser);
            this.gbx_VMInfo.Controls.Add(this.cbx_VM);
            this.gbx_VMInfo.Controls.Add(this.lbl_CurrentVM);
            this.gbx_VMInfo.Location = new System.Drawing.Point(14, 12);
            this.gbx_VMInfo.Name = "gbx_VMInfo";
            this.gbx_VMInfo.Size = new System.Drawing.Size(387, 51);
            this.gbx_VMInfo.TabIndex = 9;
            this.gbx_VMInfo.TabStop = false;
            this.gbx_VMInfo.Text = "VM信息";
            // 
            // VMProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 272);
            this.ControlBox = false;
            this.Controls.Add(this.gbx_VMInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbx_Host);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VMProperty";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConnectionSettings";
            this.TopMost = true;
            this.gbx_Host.ResumeLayout(false);
            this.gbx_Host.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbx_VMInfo.ResumeLayout(false);
            this.gbx_VMInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ComboBox cbx_VM;
        private System.Windows.Forms.Label lbl_CurrentVM;
        private System.Windows.Forms.Button btn_Browser;
        private System.Windows.Forms.Label lbl_IP;
        private System.Windows.Forms.Label lbl_Mac;
        private System.Windows.Forms.Label lbl_Bios;
        private System.Windows.Forms.GroupBox gbx_Host;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbx_VMInfo;
    }
}
