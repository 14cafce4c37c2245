using System;
using System.Windows.Forms;
using VPSController.VpsForms;
using VPSController.VpsModule;

namespace VPSController
{
    /// <summary>
    /// 主窗口：从菜单打开各个功能窗口
    /// </summary>
    public partial class VpsMain : Form
    {
        public VpsMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each menu item opens a new instance owned by this window, so it stays above the main
        /// window and closes with it. Several copies can be open at once.
        /// </summary>
        private void tsmi_CreateVps_Click(object sender, EventArgs e)
        {
            new frm_main().Show(this);
        }

        private void tsmi_ConnectVM_Click(object sender, EventArgs e)
        {
            new ConnectVM().Show(this);
        }

        private void tsmi_Status_Click(object sender, EventArgs e)
        {
            new Status().Show(this);
        }

        private void tsmi_CommandLine_Click(object sender, EventArgs e)
        {
            new VpsCommandLine().Show(this);
        }

        private void tsmi_LogicDrivers_Click(object sender, EventArgs e)
        {
            new VpsLogicDrivers().Show(this);
        }

        private void tsmi_Update_Click(object sender, EventArgs e)
        {
            new UpdateFunction().Show(this);
        }

        /// <summary>
        /// Unlike the other items, this one is modal and blocks the main window until it is closed.
        /// </summary>
        private void tsmi_VMProperty_Click(object sender, EventArgs e)
        {
            new VMProperty().ShowDialog(this);
        }
    }
}
