/*
 * Lists the virtual machines returned by VMOperation.getList in a list view, one row per element,
 * showing its display name with the configuration file as a sub-item. The list is filled on load
 * only if the user answers Yes to a prompt, and again each time the refresh button is clicked.
 */
namespace VPSController.VpsModule
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VMCOMLib;
    using VPSController.Module;

    public class Status : Form
    {
        private Button btn_DeleteVps;
        private Button btn_refreshVPS;
        private Button btn_resetSys;
        private Button btn_Restart;
        private Button btn_Snapshot;
        private ComboBox cbx_VpsStatus;
        private IContainer components = null;
        private GroupBox gbx_VpsInfo;
        private Label lbl_VpsName;
        private Label lbl_VpsPath;
        private Label lbl_VpsStatus;
        private ListView lv_VPS;
        private TextBox tbx_VpsName;
        private TextBox tbx_VpsPath;

        public Status()
        {
            this.InitializeComponent();
        }

        private void btn_refreshVPS_Click(object sender, EventArgs e)
        {
            this.getVpsList(this.lv_VPS);
        }

        /// <summary>
        /// Clears the view before adding rows, so refreshing twice gives the same rows rather than
        /// doubled ones. If getList returns no elements, the view is left empty.
        /// </summary>
        private void getVpsList(ListView lv)
        {
            lv.Items.Clear();
            foreach (VPSController.Module.Vps vps in new VMOperation("", "", "", 0).getList())
            {
                lv.Items.Add(vps.DisplayName).SubItems.Add(vps.ConfigurationFile);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lv_VPS = new ListView();
            this.gbx_VpsInfo = new GroupBox();
            this.cbx_VpsStatus = new ComboBox();
            this.lbl_VpsStatus = new Label();
            this.lbl_VpsName = new Label();
            this.tbx_VpsName = new TextBox();
            this.btn_Snapshot = new Button();
            this.btn_Restart = new Button();
            this.btn_DeleteVps = new Button();
            this.btn_resetSys = new Button();
            this.tbx_VpsPath = new TextBox();
            this.lbl_VpsPath = new Label();
            this.btn_refreshVPS = new Button();
            this.gbx_VpsInfo.SuspendLayout();
            base.SuspendLayout();
            this.lv_VPS.Dock = DockStyle.Left;
            this.lv_VPS.Location = new Point(0, 0);
            this.lv_VPS.Name = "lv_VPS";
            this.lv_VPS.Size = new Size(0xd4, 0x1a3);
            this.lv_VPS.TabIndex = 0;
            this.lv_VPS.UseCompatibleStateImageBehavior = false;
            this.gbx_VpsInfo.Controls.Add(this.btn_refreshVPS);
            this.gbx_VpsInfo.Controls.Add(this.tbx_VpsPath);
            this.gbx_VpsInfo.Controls.Add(this.lbl_VpsPath);
            this.gbx_VpsInfo.Controls.Add(this.btn_resetSys);
            this.gbx_VpsInfo.Controls.Add(this.btn_DeleteVps);
            this.gbx_VpsInfo.Controls.Add(this.btn_Restart);
            this.gbx_VpsInfo.Controls.Add(this.btn_Snapshot);
            this.gbx_VpsInfo.Controls.Add(this.tbx_VpsName);
            this.gbx_VpsInfo.Controls.Add(this.lbl_VpsName);
            this.gbx_VpsInfo.Controls.Add(this.lbl_VpsStatus);
            this.gbx_VpsInfo.Controls.Add(this.cbx_VpsStatus);
            this.gbx_VpsInfo.Dock = DockStyle.Fill;
            this.gbx_VpsInfo.Location = new Point(0xd4, 0);
            this.gbx_VpsInfo.Name = "gbx_VpsInfo";
            this.gbx_VpsInfo.Size = new Size(0x1d2, 0x1a3);
            this.gbx_VpsInfo.TabIndex = 1;
            this.gbx_VpsInfo.TabStop = false;
            this.gbx_VpsInfo.Text = "VPS 管理";
            this.cbx_VpsStatus.FormattingEnabled = true;
            this.cbx_VpsStatus.Items.AddRange(new object[] { "运行", "暂停", "停止" });
            this.cbx_VpsStatus.Location = new Point(100, 0x7b);
            this.cbx_VpsStatus.Name = "cbx_VpsStatus";
            this.cbx_VpsStatus.Size = new Size(0x57, 20);
            this.cbx_VpsStatus.TabIndex = 0;
            this.lbl_VpsStatus.AutoSize = true;
            this.lbl_VpsStatus.Location = new Point(0x1d, 0x7e);
            this.lbl_VpsStatus.Name = "lbl_VpsStatus";
            this.lbl_VpsStatus.Size = new Size(0x41, 12);
            this.lbl_VpsStatus.TabIndex = 1;
            this.lbl_VpsStatus.Text = "当前状态：";
            this.lbl_VpsName.AutoSize = true;
            this.lbl_VpsName.Location = new Point(0x1d, 50);
            this.lbl_VpsName.Name = "lbl_VpsName";
            this.lbl_VpsName.Size = new Size(0x3b, 12);
            this.lbl_VpsName.TabIndex = 2;
            this.lbl_VpsName.Text = "当前VPS：";
            this.tbx_VpsName.Location = new Point(100, 0x2f);
            this.tbx_VpsName.Name = "tbx_VpsName";
            this.tbx_VpsName.ReadOnly = true;
            this.tbx_VpsName.Size = new Size(0xa7, 0x15);
            this.tbx_VpsName.TabIndex = 3;
            this.btn_Snapshot.Location = new Point(0x1d, 0xd8);
            this.btn_Snapshot.Name = "btn_Snapshot";
            this.btn_Snapshot.Size = new Size(0x4b, 0x17);
            this.btn_Snapshot.TabIndex = 4;
            this.btn_Snapshot.Text = "执行快照";
            this.btn_Snapshot.UseVisualStyleBackColor = true;
            this.btn_Restart.Location = new Point(0x81, 0xd8);
            this.btn_Restart.Name = "btn_Restart";
            this.btn_Restart.Size = new Size(0x4b, 0x17);
            this.btn_Restart.TabIndex = 5;
            this.btn_Restart.Text = "重启系统";
            this.btn_Restart.UseVisualStyleBackColor = true;
            this.btn_DeleteVps.Location = new Point(0xe5, 0xd8);
            this.btn_DeleteVps.Name = "btn_DeleteVps";
            this.btn_DeleteVps.Size = new Size(0x4b, 0x17);
            this.btn_DeleteVps.TabIndex = 6;
            this.btn_DeleteVps.Text = "关闭VPS";
            this.btn_DeleteVps.UseVisualStyleBackColor = true;
            this.btn_resetSys.Location = new Point(0x149, 0xd8);
            this.btn_resetSys.Name = "btn_resetSys";
            this.btn_resetSys.Size = new Size(0x4b, 0x17);
            this.btn_resetSys.TabIndex = 7;
            this.btn_resetSys.Text = "重置系统";
            this.btn_resetSys.UseVisualStyleBackColor = true;
            this.tbx_VpsPath.Location = new Point(100, 0x55);
            this.tbx_VpsPath.Name = "tbx_VpsPath";
            this.tbx_VpsPath.ReadOnly = true;
            this.tbx_VpsPath.Size = new Size(0xa7, 0x15);
            this.tbx_VpsPath.TabIndex = 9;
            this.lbl_VpsPath.AutoSize = true;
            this.lbl_VpsPath.Location = new Point(0x1d, 0x58);
            this.lbl_VpsPath.Name = "lbl_VpsPath";
            this.lbl_VpsPath.Size = new Size(0x3b, 12);
            this.lbl_VpsPath.TabIndex = 8;
            this.lbl_VpsPath.Text = "VPS路径：";
            this.btn_refreshVPS.Location = new Point(0x81, 0x147);
            this.btn_refreshVPS.Name = "btn_refreshVPS";
            this.btn_refreshVPS.Size = new Size(0xaf, 50);
            this.btn_refreshVPS.TabIndex = 10;
            this.btn_refreshVPS.Text = "刷新VPS列表";
            this.btn_refreshVPS.UseVisualStyleBackColor = true;
            this.btn_refreshVPS.Click += new EventHandler(this.btn_refreshVPS_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a6, 0x1a3);
            base.Controls.Add(this.gbx_VpsInfo);
            base.Controls.Add(this.lv_VPS);
            base.Name = "Status";
            this.Text = "VPS Status";
            base.Load += new EventHandler(this.Status_Load);
            this.gbx_VpsInfo.ResumeLayout(false);
            this.gbx_VpsInfo.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs when the form loads. Answering No leaves the list empty until the refresh button is
        /// clicked.
        /// </summary>
        private void Status_Load(object sender, EventArgs e)
        {
            if (DialogResult.Yes.Equals(MessageBox.Show("您需要加载本机的VPS列表吗？", "VPS列表选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
            {
                this.getVpsList(this.lv_VPS);
            }
        }
    }
}
