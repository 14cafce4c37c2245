namespace VPSController.VpsForms
{
    partial class VpsCommandLine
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpsCommandLine));
            this.cbx_VpsList = new System.Windows.Forms.ComboBox();
            this.lbl_vpsList = new System.Windows.Forms.Label();
            this.btn_startCMD = new System.Windows.Forms.Button();
            this.rtbx_Command = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // cbx_VpsList
            // 
            this.cbx_VpsList.FormattingEnabled = true;
            this.cbx_VpsList.Location = new System.Drawing.Point(84, 19);
            this.cbx_VpsList.Name = "cbx_VpsList";
            this.cbx_VpsList.Size = new System.Drawing.Size(292, 20);
            this.cbx_VpsList.Sorted = true;
            this.cbx_VpsList.TabIndex = 0;
            // 
            // lbl_vpsList
            // 
            this.lbl_vpsList.AutoSize = true;
            this.lbl_vpsList.Location = new System.Drawing.Point(11, 22);
            this.lbl_vpsList.Name = "lbl_vpsList";
            this.lbl_vpsList.Size = new System.Drawing.Size(59, 12);
            this.lbl_vpsList.TabIndex = 1;
            this.lbl_vpsList.Text = "VPS列表：";
            // 
            // btn_startCMD
            // 
            this.btn_startCMD.Location = new System.Drawing.Point(390, 16);
            this.btn_startCMD.Name = "btn_startCMD";
            this.btn_startCMD.Size = new System.Drawing.Size(75, 23);
            this.btn_startCMD.TabIndex = 2;
            this.btn_startCMD.Text = "启动CMD";
            this.btn_startCMD.UseVisualStyleBackColor = true;
            this.btn_startCMD.Click += new System.EventHandler(this.btn_startCMD_Click);
            // 
            // rtbx_Command
            // 
            this.rtbx_Command.BackColor = System.Drawing.Color.Black;
            this.rtbx_Command.ForeColor = System.Drawing.Color.White;
            this.rtbx_Command.Location = new System.Drawing.Point(13, 62);
            this.rtbx_Command.Name = "rtbx_Command";
            this.rtbx_Command.ReadOnly = true;
            this.rtbx_Command.Size = new System.Drawing.Size(452, 294);
            this.rtbx_Command.TabIndex = 3;
            this.rtbx_Command.Text = "Welcome to use R.K Command line\nVersion:1.0.0.090316v2\nAuthor:Robin Kestrel\nAll Copyright reserved.\n\n>>";
            this.rtbx_Command.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbx_Command_KeyDown);
            this.rtbx_Command.Enter += new System.EventHandler(this.rtbx_Command_Enter);
            this.rtbx_Command.TextChanged += new System.EventHandler(this.rtbx_Command_TextChanged);
            // 
            // VpsCommandLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 368);
            this.Controls.Add(this.rtbx_Command);
            this.Controls.Add(this.btn_startCMD);
            this.Controls.Add(this.lbl_vpsList);
            this.Controls.Add(this.cbx_VpsList);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "VpsCommandLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "VpsCommandLine";
            this.Load += new System.EventHandler(this.VpsCommandLine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbx_VpsList;
        private System.Windows.Forms.Label lbl_vpsList;
        private System.Windows.Forms.Button btn_startCMD;
        private System.Windows.Forms.RichTextBox rtbx_Command;
    }
}
