using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using VPSController.BLL;using VPSController.BLL.CommandLine ;
using VPSController.VpsUtility ;


namespace VPSController.VpsForms
{
    public partial class VpsCommandLine : Form
    {
        public VpsCommandLine()
        {
            InitializeComponent();
        }

        private void rtbx_Command_Enter(object sender, EventArgs e)
        {
            setCursorToEnd();
        }

        private bool _executing = false;//执行命令时，本方法自己改动文本引起的TextChanged不再处理

        /// <summary>
        /// Treats the box as a console. When the text ends in a newline, the line just finished is
        /// the command, with its leading "&gt;&gt;" prompt cut off.
        /// </summary>
        private void rtbx_Command_TextChanged(object sender, EventArgs e)
        {
            if (_executing) return;
            try
            {
                // For example, the text ">>dir\n" gives Lines {">>dir", ""}. Lines[Count-2] is
                // then ">>dir" and cmd is "dir".
                if (rtbx_Command.Text.LastIndexOf("\n") == rtbx_Command.Text.Length - 1)//Means is the new Line.
                {
                    _executing = true;
                    //截取掉最后的>> 来提供执行
                    string cmd = rtbx_Command.Lines[rtbx_Command.Lines.Count() - 2].Remove(0, 2);
                    if (cmd.Length > 0)
                    {
                        if (cmd.ToLower() == "exit")
                        {
                            DialogResult dr = MessageBox.Show("您此次的命令为EXIT，如果此操作执行，将导致本次链接VPS失效\n您确认要继续吗?", "RobinKestrel.警告.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            if (dr == DialogResult.Cancel)
                            {
                                // Cancel only writes a fresh prompt and nothing is sent. The
                                // finally still clears _executing.
                                newCommandLine(rtbx_Command ); return;
                            }
                            else
                            {
                                // After exit the connection is treated as gone, so choosing a VPS
                                // and connecting are enabled again.
                                cbx_VpsList.Enabled = true;
                                btn_startCMD.Enabled = true;
                            }
                            
                        }
                        //Set Editing To False;
                        rtbx_Command.ReadOnly = true;
                        //Execute the cmd;
                        Command.send(cmd);
                        // The reply is read after a fixed one-second wait. Output arriving later
                        // is not shown with this command.
                        Thread.Sleep(1000);
                        rtbx_Command.Text += Command.receive();
                        if (cmd.ToLower() == "cls")
                        {
                            // cls wipes the whole box, including the reply just read. A new prompt
                            // is added below.
                            rtbx_Command.Text = "";
                        }

                    }
                    //还原成Editing.
                    rtbx_Command.ReadOnly = false;
                    rtbx_Command.Text += Environment.NewLine; newCommandLine(rtbx_Command);

                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally { _executing = false; }
        }

        private void newCommandLine(RichTextBox rc)
        {
            rc.Text += ">>";//this line is develop of command input. 
            setCursorToEnd();
        }
        private void setCursorToEnd()
        {
            rtbx_Command.Select(rtbx_Command.TextLength, 0);
        }

        /// <summary>
        /// Keeps all editing at the end of the last line. Ctrl+V is swallowed so pasted text cannot
        /// land elsewhere.
        /// </summary>
        private void rtbx_Command_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control)
            {
                if (e.KeyValue == (char)Keys.Back)
                {
                    if (rtbx_Command.Lines[rtbx_Command.Lines.Count() - 1] == ">>")
                    {
                        //不允许退格;
                        rtbx_Command.Text += " ";
                    }
                }

                // Keys.Home to Keys.Down is 36 to 40: Home, Left, Up, Right and Down. These keys
                // may move the caret, and End is not among them.
                if (!(e.KeyValue >= (char)Keys.Home && e.KeyValue <= (char)Keys.Down))
                {
                    setCursorToEnd();
                }

            }
            else
            {
                if (e.KeyCode == Keys.V)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void VpsCommandLine_Load(object sender, EventArgs e)
        {
            string VM_ROOT_DIR = EvteToHost.VmRoot();

            string[] dirlist = EvteToHost.directoryList(VM_ROOT_DIR);

            foreach (string s in dirlist)
            {
                //找出每个文件夹中的 winNetEnterprise.vmx;
                string[] file = EvteToHost.fileList(s, "winNetEnterprise.vmx");
                if (file.Length > 0)
                {
                    cbx_VpsList.Items.Add(file[0]);
                }
            }
        }

        /// <summary>
        /// Locks the VPS list and the button only when both Connect and initializeChannel succeed.
        /// An exception skips those lines.
        /// </summary>
        private void btn_startCMD_Click(object sender, EventArgs e)
        {
            rtbx_Command.ReadOnly = false;
            try
            {
                //Connect to VPS, Get The IP by Input.
                Command.Connect(cbx_VpsList.Text.Trim());
                Command.initializeChannel(cbx_VpsList.Text.Trim());
                //modify controlls;
                cbx_VpsList.Enabled = false;
                btn_startCMD.Enabled = false;


            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
    }
}
