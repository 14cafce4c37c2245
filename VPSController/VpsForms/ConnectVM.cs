/*
 * Drives one virtual machine chosen by its configuration file path. The browse button fills the
 * path box, and every other button reads that box, builds a fresh VMOperation and acts through it.
 * Each action handler disables its button and rejects an empty or whitespace-only path with an
 * error box. It then asks getState for the current execution state and calls startVM, stopVM,
 * resetVM or suspendVM only when that state permits. Progress goes into the rich text log, and any
 * exception is shown in a message box instead of being rethrown. Nothing is kept between clicks
 * except the path text and the log.
 */
namespace VPSController.VpsForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VPSController.Module;
    using VPSController.Properties;

    public class ConnectVM : Form
    {
        private Button btn_poweroff;
        private Button btn_restart;
        private Button btn_startVM;
        private Button btn_suspended;
        private Button btn_viewState;
        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it; Dispose checks for null
        /// before disposing it.
        /// </summary>
        private IContainer components = null;
        private Button btn_openFile;
        private Label lbl_filePath;
        private Label lbl_tips;
        private RichTextBox rtbx_VmInfo;
        /// <summary>
        /// The only input to every VM action. Each handler trims this text both for the empty check
        /// and before passing it on, so leading or trailing spaces never reach VMOperation.
        /// </summary>
        private TextBox tbx_filePath;

        public ConnectVM()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Appends one line of the form [title]: text followed by CRLF. For example, the separator
        /// in Btn_viewState_Click passes the ruler as the title and an empty text, which gives
        /// "[====...]: ".
        /// </summary>
        private void addInfoToLog(string LogTitle, string sLogInfo)
        {
            this.rtbx_VmInfo.AppendText("[" + LogTitle + "]: " + sLogInfo + "\r\n");
        }

        /// <summary>
        /// Only a dialog closed with OK replaces the path; cancelling keeps the previous one. The
        /// first filter entry shows only .vmx files, and an all-files entry is offered as the
        /// fallback.
        /// </summary>
        private void Btn_openFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                DefaultExt = "*.vmx",
                Title = "选择VPS启动文件",
                SupportMultiDottedExtensions = false,
                Filter = "VM配置文件|*.vmx|所有文件|*.*"
            };
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.tbx_filePath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Shows the busy state before the synchronous getState call blocks the UI thread. The tail
        /// after the if/else restores the caption and enables the button on every path: success, a
        /// caught exception, or an empty path.
        /// </summary>
        private void Btn_viewState_Click(object sender, EventArgs e)
        {
            this.btn_viewState.Enabled = false;
            this.btn_viewState.Text = "获取中...";
            // Forces an immediate repaint so the disabled button and new caption appear now rather
            // than only after the handler returns.
            base.Refresh();
            VMOperation operation = new VMOperation("", "", "", 0);
            if (this.tbx_filePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("对不起，请选择虚拟机的配置文件", "未完成错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // Every value logged below comes from this single object. If an exception
                    // occurs anywhere in the block, logging stops at that point and control jumps
                    // to the message box, so the log can be left with a partial entry and no
                    // separator line.
                    VPSController.Module.Vps vPSInfo = operation.getState(this.tbx_filePath.Text.Trim());
                    this.addInfoToLog("虚拟机ID", vPSInfo.ID.ToString());
                    this.addInfoToLog("系统名称", vPSInfo.DisplayName);
                    this.addInfoToLog("系统类型", vPSInfo.gOS);
                    this.addInfoToLog("进程ID", vPSInfo.PID.ToString());
                    this.addInfoToLog("系统状态", vPSInfo.State.ToString());
                    this.addInfoToLog("CPU个数", vPSInfo.Processors.ToString());
                    this.addInfoToLog("内存大小", vPSInfo.MemSize.ToString());
                    // The IP is logged only for vmExecutionState_On. For an off or suspended
                    // machine this line is skipped, while the MAC and disk lines are still
                    // written.
                    if (vPSInfo.State == VMCOMLib.VmExecutionState.vmExecutionState_On)
                    {
                        this.addInfoToLog("当前IP", vPSInfo.Ip);
                    }
                    this.addInfoToLog("当前MAC", vPSInfo.Mac);
                    this.addInfoToLog("磁盘01", vPSInfo.Disk1);
                    this.addInfoToLog("磁盘02", vPSInfo.Disk2);
                    this.addInfoToLog("=================================================================", "");
                    vPSInfo = null;
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show("系统异常：" + exception.ToString(), "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            operation = null;
            this.btn_viewState.Enabled = true;
            this.btn_viewState.Text = "查看状态";
            base.Refresh();
        }

        /// <summary>
        /// Only a machine in vmExecutionState_On is stopped; any other state, including Suspended,
        /// gets a refusal box and stopVM is never called. Log lines are written before and after
        /// stopVM, so a first line without the matching second one means stopVM threw.
        /// </summary>
        private void btn_poweroff_Click(object sender, EventArgs e)
        {
            // Disabled for the whole handler and re-enabled after the if/else, on every path
            // including the empty-path and exception cases. Unlike the view-state handler, there
            // is no Refresh call here.
            this.btn_poweroff.Enabled = false;
            if (this.tbx_filePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("对不起，请选择虚拟机的配置文件", "未完成错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                VMOperation operation = new VMOperation("", "", "", 0);
                try
                {
                    VPSController.Module.Vps state = operation.getState(this.tbx_filePath.Text.Trim());
                    if (state.State == VMCOMLib.VmExecutionState.vmExecutionState_On)
                    {
                        this.addInfoToLog("系统关闭", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                        operation.stopVM(this.tbx_filePath.Text.Trim());
                        this.addInfoToLog("关闭成功", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show("系统当前状态不适合关闭,请先查看系统状态.", "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show("系统异常：" + exception.ToString(), "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    operation = null;
                }
            }
            this.btn_poweroff.Enabled = true;
        }

        /// <summary>
        /// Uses the same guard as power-off: resetVM is tried only when the state is On. The two
        /// log entries around the call carry DateTime.Now, formatted with the current culture, plus
        /// the trimmed path.
        /// </summary>
        private void btn_restart_Click(object sender, EventArgs e)
        {
            this.btn_restart.Enabled = false;
            if (this.tbx_filePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("对不起，请选择虚拟机的配置文件", "未完成错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                VMOperation operation = new VMOperation("", "", "", 0);
                try
                {
                    VPSController.Module.Vps state = operation.getState(this.tbx_filePath.Text.Trim());
                    if (state.State == VMCOMLib.VmExecutionState.vmExecutionState_On)
                    {
                        this.addInfoToLog("系统重启", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                        operation.resetVM(this.tbx_filePath.Text.Trim());
                        this.addInfoToLog("重启成功", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show("系统当前状态不适合重启,请先查看系统状态", "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show("系统异常：" + exception.ToString(), "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    operation = null;
                }
            }
            this.btn_restart.Enabled = true;
        }

        /// <summary>
        /// Start is the only action allowed from two states, Off and Suspended. For example, a
        /// suspended machine is refused by the suspend, restart and power-off handlers but reaches
        /// startVM here, while a machine that is already On gets the refusal box.
        /// </summary>
        private void btn_startVM_Click(object sender, EventArgs e)
        {
            this.btn_startVM.Enabled = false;
            if (this.tbx_filePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("对不起，请选择虚拟机的配置文件", "未完成错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                VMOperation operation = new VMOperation("", "", "", 0);
                try
                {
                    VPSController.Module.Vps state = operation.getState(this.tbx_filePath.Text.Trim());
                    if ((state.State == VMCOMLib.VmExecutionState.vmExecutionState_Off) || (state.State == VMCOMLib.VmExecutionState.vmExecutionState_Suspended))
                    {
                        this.addInfoToLog("系统启动", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                        operation.startVM(this.tbx_filePath.Text.Trim());
                        this.addInfoToLog("启动成功", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show("系统当前状态不适合启动,请先查看系统状态.", "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show("系统异常：" + exception.ToString(), "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    operation = null;
                }
            }
            this.btn_startVM.Enabled = true;
        }

        /// <summary>
        /// Suspension is attempted only from On. Clicking it on a machine that is Off or already
        /// Suspended shows the refusal box instead.
        /// </summary>
        private void btn_suspended_Click(object sender, EventArgs e)
        {
            this.btn_suspended.Enabled = false;
            if (this.tbx_filePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("对不起，请选择虚拟机的配置文件", "未完成错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                VMOperation operation = new VMOperation("", "", "", 0);
                try
                {
                    VPSController.Module.Vps state = operation.getState(this.tbx_filePath.Text.Trim());
                    if (state.State == VMCOMLib.VmExecutionState.vmExecutionState_On)
                    {
                        this.addInfoToLog("系统挂起", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                        operation.suspendVM(this.tbx_filePath.Text.Trim());
                        this.addInfoToLog("挂起成功", System.DateTime.Now.ToString() + "\r\n" + this.tbx_filePath.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show("系统当前状态不适合挂起,请先查看系统状态", "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show("系统异常：" + exception.ToString(), "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    operation = null;
                }
            }
            this.btn_suspended.Enabled = true;
        }

        /// <summary>
        /// components is disposed only when disposing is true, that is, from an explicit Dispose
        /// rather than from finalization. The base call then releases the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with hexadecimal pixel values and wires each Click handler, so a
        /// handler that gets renamed must be rewired here. All five action buttons sit on one row
        /// at y 0x5E (94) with size 0x4B by 0x17 (75 by 23). From left to right they are
        /// view-state, suspend, restart, power-off and start.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_viewState = new Button();
            this.tbx_filePath = new TextBox();
            this.btn_openFile = new Button();
            this.lbl_filePath = new Label();
            this.btn_restart = new Button();
            this.btn_poweroff = new Button();
            this.btn_suspended = new Button();
            this.rtbx_VmInfo = new RichTextBox();
            this.lbl_tips = new Label();
            this.btn_startVM = new Button();
            base.SuspendLayout();
            this.btn_viewState.Location = new Point(0x2a, 0x5e);
            this.btn_viewState.Name = "btn_viewState";
            this.btn_viewState.Size = new Size(0x4b, 0x17);
            this.btn_viewState.TabIndex = 0;
            this.btn_viewState.Text = "查看状态";
            this.btn_viewState.UseVisualStyleBackColor = true;
            this.btn_viewState.Click += new EventHandler(this.Btn_viewState_Click);
            this.tbx_filePath.Location = new Point(0x3f, 0x18);
            this.tbx_filePath.Name = "tbx_filePath";
            this.tbx_filePath.Size = new Size(0x17d, 0x15);
            this.tbx_filePath.TabIndex = 1;
            this.btn_openFile.Location = new Point(0x1bf, 0x17);
            this.btn_openFile.Name = "btn_openFile";
            this.btn_openFile.Size = new Size(0x38, 0x17);
            this.btn_openFile.TabIndex = 2;
            this.btn_openFile.Text = "浏览...";
            this.btn_openFile.UseVisualStyleBackColor = true;
            this.btn_openFile.Click += new EventHandler(this.Btn_openFile_Click);
            this.lbl_filePath.AutoSize = true;
            this.lbl_filePath.Location = new Point(5, 0x1c);
            this.lbl_filePath.Name = "lbl_filePath";
            this.lbl_filePath.Size = new Size(0x35, 12);
            this.lbl_filePath.TabIndex = 3;
            this.lbl_filePath.Text = "VM路径：";
            this.btn_restart.Location = new Point(0xde, 0x5e);
            this.btn_restart.Name = "btn_restart";
            this.btn_restart.Size = new Size(0x4b, 0x17);
            this.btn_restart.TabIndex = 6;
            this.btn_restart.Text = "重新启动";
            this.btn_restart.UseVisualStyleBackColor = true;
            this.btn_restart.Click += new EventHandler(this.btn_restart_Click);
            this.btn_poweroff.Location = new Point(0x138, 0x5e);
            this.btn_poweroff.Name = "btn_poweroff";
            this.btn_poweroff.Size = new Size(0x4b, 0x17);
            this.btn_poweroff.TabIndex = 7;
            this.btn_poweroff.Text = "关闭系统";
            this.btn_poweroff.UseVisualStyleBackColor = true;
            this.btn_poweroff.Click += new EventHandler(this.btn_poweroff_Click);
            this.btn_suspended.Location = new Point(0x84, 0x5e);
            this.btn_suspended.Name = "btn_suspended";
            this.btn_suspended.Size = new Size(0x4b, 0x17);
            this.btn_suspended.TabIndex = 8;
            this.btn_suspended.Text = "挂起系统";
            this.btn_suspended.UseVisualStyleBackColor = true;
            this.btn_suspended.Click += new EventHandler(this.btn_suspended_Click);
            this.rtbx_VmInfo.Location = new Point(7, 0x9f);
            this.rtbx_VmInfo.Name = "rtbx_VmInfo";
            this.rtbx_VmInfo.Size = new Size(0x1f1, 0xbf);
            this.rtbx_VmInfo.TabIndex = 9;
            this.rtbx_VmInfo.Text = "";
            this.lbl_tips.AutoSize = true;
            this.lbl_tips.Location = new Point(7, 0x8d);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new Size(0x41, 12);
            this.lbl_tips.TabIndex = 10;
            this.lbl_tips.Text = "操作日志：";
            this.btn_startVM.Location = new Point(0x192, 0x5e);
            this.btn_startVM.Name = "btn_startVM";
            this.btn_startVM.Size = new Size(0x4b, 0x17);
            this.btn_startVM.TabIndex = 11;
            this.btn_startVM.Text = "启动系统";
            this.btn_startVM.UseVisualStyleBackColor = true;
            this.btn_startVM.Click += new EventHandler(this.btn_startVM_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x204, 0x16a);
            base.Controls.Add(this.btn_startVM);
            base.Controls.Add(this.lbl_tips);
            base.Controls.Add(this.rtbx_VmInfo);
            base.Controls.Add(this.btn_suspended);
            base.Controls.Add(this.btn_poweroff);
            base.Controls.Add(this.btn_restart);
            base.Controls.Add(this.lbl_filePath);
            base.Controls.Add(this.btn_openFile);
            base.Controls.Add(this.tbx_filePath);
            base.Controls.Add(this.btn_viewState);
            base.MaximizeBox = false;
            base.Name = "ConnectVM";
            this.Text = "ConnectVM";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
