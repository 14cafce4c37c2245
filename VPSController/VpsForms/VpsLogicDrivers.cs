using System;
using System.Collections.Generic;
using System.Windows.Forms;
using McVpsService.Model;
using VPSController.VpsUtility;


namespace VPSController.VpsForms
{
    public partial class VpsLogicDrivers : Form
    {
        public VpsLogicDrivers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the logical drive list from the selected VPS and prints name, total, free and
        /// available size for each drive.
        /// </summary>
        private void btn_startCMD_Click(object sender, EventArgs e)
        {
             btn_startCMD.Enabled = false;
            object result= null;
            try
            {
                if (cbx_VpsList.Text.Trim().Length == 0)
                {
                    MessageBox.Show("对不起，未能选择VPS进行操作");
                    btn_startCMD.Enabled = true;
                    return;
                }


                BLL.LogicDrivers logicDriveInfo = new BLL.LogicDrivers(cbx_VpsList.Text.Trim());
                logicDriveInfo.initializeChannel();
                // Up to 10 reads. The loop stops at the first result whose exact type is
                // CommunicationData, or whose cast to it succeeds.
                for (int i = 0; i < 10; i++)
                {
                    result = logicDriveInfo.receive();

                    // A null from receive throws on GetType. It then reaches the outer catch and
                    // the null check below.
                    if ((typeof(CommunicationData) == result.GetType()))
                    {
                        break;
                    }

                    try
                    {
                        McVpsService.Model.CommunicationData cmdData = (CommunicationData)result;
                        break;
                    }
                    catch 
                    {
                        result = null;
                    }                     
                }
             }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

            // result is null if the last cast failed, no read was made, or the first read threw.
            if(result==null)
            {
                 MessageBox.Show("对不起，系统出现异常.未能正确取道数据.");
                 btn_startCMD.Enabled = true;
                 return;
            }


            McVpsService.Model.CommunicationData cmdDataInfo = (CommunicationData)result;            
            // A null drive list writes only the blank line.
            IList<LogicDriver> di = (IList<LogicDriver>)cmdDataInfo.Result;
            rtbx_HarddiskInfo.Text += Environment.NewLine;
            if (di!=null)
            {
                foreach (LogicDriver diinfo in di)
                {
                    rtbx_HarddiskInfo.Text += diinfo.Name + Environment.NewLine;
                    // {0:N} groups digits and adds two decimals. For example, 1073741824 becomes
                    // "1,073,741,824.00" under an en-US culture.
                    rtbx_HarddiskInfo.Text += String.Format("硬盘总大小:{0:N} bytes", diinfo.TotalSize) + Environment.NewLine;
                    rtbx_HarddiskInfo.Text += String.Format("硬盘剩余大小:{0:N} bytes", diinfo.TotalFreeSpace) + Environment.NewLine;
                    rtbx_HarddiskInfo.Text += String.Format("硬盘可用大小:{0:N} bytes", diinfo.AvailableFreeSpace) + Environment.NewLine;
                }
            }

            btn_startCMD.Enabled = true;                 
        }

        private void VpsLogicDrivers_Load(object sender, EventArgs e)
        {
            string vmRooPath = EvteToHost.VmRoot();
            string[] vmFileName;
            string[] directoryList = EvteToHost.directoryList(vmRooPath);
            foreach (string directoryPath in directoryList)
            {
                vmFileName = EvteToHost.fileList(directoryPath, "winNetEnterprise.vmx");
                if (vmFileName.Length > 0)
                {
                    cbx_VpsList.Items.Add(vmFileName[0]);
                }
            }

        }

    }
}
