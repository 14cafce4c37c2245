using System;
using System.Windows.Forms;
using System.Threading;
using VPSController.VpsUtility;
using McVpsService.Model;

namespace VPSController.VpsForms
{
    public partial class UpdateFunction : Form
    {
        public UpdateFunction()
        {
            InitializeComponent();
        }

        private void btn_browser_Click(object sender, EventArgs e)
        {            
            OpenFileDialog fileDir = new OpenFileDialog();
            fileDir.DefaultExt = "*.dll";
            fileDir.Title = "选择McService更新文件";
            fileDir.SupportMultiDottedExtensions = false;
            fileDir.Filter = "McService系统文件|*.dll|所有文件|*.*";
            DialogResult dr = fileDir.ShowDialog();
            if (dr == DialogResult.OK)
            {             
                tbx_updateFile.Text = fileDir.FileName;                
            }  
        }

        /// <summary>
        /// Starts one BLL.UpdateSystemFunction thread per target VPS. It waits until ThreadWorking
        /// is back to zero, then writes every collected result to the log.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            rtbx_updateLog.Text += String.Format("{0}{1}","系统正在更新中......",Environment.NewLine);
            string updateFile = tbx_updateFile.Text.Trim();
            try
            {
                if (cbx_updateAll.Checked)
                {
                    foreach (object cbx_vps in cbx_VpsList.Items)
                    {
                        // The counter is raised before the thread starts. This way the wait loop
                        // below cannot see zero before that thread has even begun.
                        Interlocked.Increment(ref BLL.UpdateSystemFunction.ThreadWorking);
                        BLL.UpdateSystemFunction update = new BLL.UpdateSystemFunction(cbx_vps.ToString(), updateFile);
                        Thread threadUpdating = new Thread(new ThreadStart(update.Updating));
                        threadUpdating.Start();
                    }
                }
                else
                {
                    Interlocked.Increment(ref BLL.UpdateSystemFunction.ThreadWorking);
                    BLL.UpdateSystemFunction update = new BLL.UpdateSystemFunction(cbx_VpsList.Text.Trim(), updateFile);
                    Thread threadUpdating = new Thread(new ThreadStart(update.Updating));
                    threadUpdating.Start();                                 
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

            // The loop exits only when ThreadWorking reaches zero. The result lines below are not
            // written until then.
            while (BLL.UpdateSystemFunction.ThreadWorking > 0)
            {}

            rtbx_updateLog.Text += String.Format("{0}{1}", "系统更新结果：",Environment.NewLine); 
            foreach(CommunicationData result in BLL.UpdateSystemFunction.Result)
            {
                // A null Result and a false Result both print "更新失败.". Only a boxed true prints
                // "更新成功.".
                rtbx_updateLog.Text += String.Format("{0}:{1}{2}{1}", result.DestinationIp,Environment.NewLine,((Equals(result.Result, null))?"更新失败.":((((bool)result.Result)==false)?"更新失败.":"更新成功.")));
            }
            // Result is shared and static. Clearing it keeps the next run from reporting these
            // entries again.
            BLL.UpdateSystemFunction.Result.Clear();
         }

        /// <summary>
        /// With "update all" checked, every list item is used, so the single-target list is
        /// disabled.
        /// </summary>
        private void cbx_updateAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_updateAll.Checked)
            {
                cbx_VpsList.Enabled = false;
            }
            else
            {
                cbx_VpsList.Enabled = true;
            
            }
        }

      
        /// <summary>
        /// Each subdirectory of the VM root adds at most its first winNetEnterprise.vmx.
        /// Directories without one are skipped.
        /// </summary>
        private void UpdateFunction_Load(object sender, EventArgs e)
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
