/*
 * A Windows Forms window that collects the settings for a new virtual machine and hands them to
 * VMOperation. On load it fills the host and per-user fields from VMConfig.ini beside the
 * executable. Only a few fields can be edited: manager name, system password, IP, the two size
 * combos, the public-IP checkbox and, when that box is ticked, the gateway. Change and leave
 * handlers derive most of the other fields from these. The create button builds a VMOperation from
 * the server fields and stops once ItemsCount reaches 27; otherwise it packs every field into a
 * VMEntity through addHostingConfig and addVMConfig and calls createVM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using VPSController.DDL;

using Quarovel.Tools.ConfigFile;

namespace VPSController
{
    public class frm_main : Form
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpbx_Hosting;
        private System.Windows.Forms.GroupBox grpbx_Operation;
        private System.Windows.Forms.GroupBox grpbx_EvteTo;
        private System.Windows.Forms.Label lbl_servername;
        private System.Windows.Forms.TextBox tbx_servername;
        private System.Windows.Forms.Button btn_createVM;
        private System.Windows.Forms.Label lbl_serverPort;
        private System.Windows.Forms.TextBox tbx_serverPort;
        private System.Windows.Forms.Label lbl_serverpassword;
        private System.Windows.Forms.TextBox tbx_serverPassword;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.TextBox tbx_username;
        private System.Windows.Forms.StatusStrip sttstp_main;
        private System.Windows.Forms.Label lbl_EvteToSrc;
        private System.Windows.Forms.TextBox tbx_EvteToSrc;
        private System.Windows.Forms.ToolStripStatusLabel StrpSttLbl_Author;
        private System.Windows.Forms.Label lbl_VMdns1;
        private System.Windows.Forms.TextBox tbx_VMdns1;
        private System.Windows.Forms.Label lbl_VMgetway;
        private System.Windows.Forms.TextBox tbx_VMgateway;
        private System.Windows.Forms.Label lbl_VMIp;
        private System.Windows.Forms.TextBox tbx_VMIp;
        private System.Windows.Forms.Label lbl_VMFtpPort;
        private System.Windows.Forms.TextBox tbx_VMFtpPort;
        private System.Windows.Forms.Label lbl_VMManager;
        private System.Windows.Forms.TextBox tbx_VMManager;
        private System.Windows.Forms.Label lbl_VMPrimary;
        private System.Windows.Forms.TextBox tbx_VMprimary;
        private System.Windows.Forms.Label lbl_VMFtpUser;
        private System.Windows.Forms.TextBox tbx_VMFtpUser;
        private System.Windows.Forms.Label lbl_VMdns2;
        private System.Windows.Forms.TextBox tbx_VMdns2;
        private System.Windows.Forms.Button btn_resetPassword;
        private System.Windows.Forms.Label lbl_serverFtpPassword;
        private System.Windows.Forms.TextBox tbx_serverFtpPassword;
        private System.Windows.Forms.Label lbl_serverFtpUser;
        private System.Windows.Forms.TextBox tbx_serverFtpUser;
        private System.Windows.Forms.Label lbl_serverFtpDir;
        private System.Windows.Forms.TextBox tbx_serverFtpDir;
        private System.Windows.Forms.Label lbl_VMSystemPassword;
        private System.Windows.Forms.TextBox tbx_VMSystemPassword;
        private System.Windows.Forms.Label lbl_VMFtpPassword;
        private System.Windows.Forms.TextBox tbx_VMFtpPassword;
        private System.Windows.Forms.Label lbl_VMMachineName;
        private System.Windows.Forms.TextBox tbx_VMMachineName;
        private System.Windows.Forms.Label lbl_VMDestinationDir;
        private System.Windows.Forms.TextBox tbx_VMDestinationDir;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Status;
        private System.Windows.Forms.Label lbl_ServUPath;
        private System.Windows.Forms.TextBox tbx_ServUPath;
        private System.Windows.Forms.Label lbl_Gb;
        private System.Windows.Forms.ComboBox cbx_DiskSize;
        private System.Windows.Forms.Label lbl_DiskSize;
        private System.Windows.Forms.Label lbl_Mb;
        private System.Windows.Forms.ComboBox cmbx_MemSize;
        private System.Windows.Forms.Label lbl_MemSize;
        private System.Windows.Forms.Label lbl_publicIp;
        private System.Windows.Forms.CheckBox chkbx_PIp;

        /// <summary>
        /// Disposes the designer container only when called from Dispose (disposing true), then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes for settings, the operation box and the status strip, and
        /// wires every event handler. Docking follows reverse add order: the status strip takes the
        /// bottom, the operation box the right 200 pixels, the host box the top, and the user box
        /// fills what is left. Reordering the Controls.Add calls would change the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpbx_Hosting = new System.Windows.Forms.GroupBox();
            this.lbl_ServUPath = new System.Windows.Forms.Label();
            this.tbx_ServUPath = new System.Windows.Forms.TextBox();
            this.lbl_serverFtpDir = new System.Windows.Forms.Label();
            this.tbx_serverFtpDir = new System.Windows.Forms.TextBox();
            this.lbl_serverFtpPassword = new System.Windows.Forms.Label();
            this.tbx_serverFtpPassword = new System.Windows.Forms.TextBox();
            this.lbl_serverFtpUser = new System.Windows.Forms.Label();
            this.tbx_serverFtpUser = new System.Windows.Forms.TextBox();
            this.lbl_EvteToSrc = new System.Windows.Forms.Label();
            this.tbx_EvteToSrc = new System.Windows.Forms.TextBox();
            this.lbl_serverPort = new System.Windows.Forms.Label();
            this.tbx_serverPort = new System.Windows.Forms.TextBox();
            this.lbl_serverpassword = new System.Windows.Forms.Label();
            this.tbx_serverPassword = new System.Windows.Forms.TextBox();
            this.lbl_username = new System.Windows.Forms.Label();
            this.tbx_username = new System.Windows.Forms.TextBox();
            this.lbl_servername = new System.Windows.Forms.Label();
            this.tbx_servername = new System.Windows.Forms.TextBox();
            this.grpbx_Operation = new System.Windows.Forms.GroupBox();
            this.btn_resetPassword = new System.Windows.Forms.Button();
            this.btn_createVM = new System.Windows.Forms.Button();
            this.grpbx_EvteTo = new System.Windows.Forms.GroupBox();
            this.chkbx_PIp = new System.Windows.Forms.CheckBox();
            this.lbl_publicIp = new System.Windows.Forms.Label();
            this.lbl_Mb = new System.Windows.Forms.Label();
            this.cmbx_MemSize = new System.Windows.Forms.ComboBox();
            this.lbl_MemSize = new System.Windows.Forms.Label();
            this.lbl_Gb = new System.Windows.Forms.Label();
            this.cbx_DiskSize = new System.Windows.Forms.ComboBox();
            this.lbl_DiskSize = new System.Windows.Forms.Label();
            this.lbl_VMDestinationDir = new System.Windows.Forms.Label();
            this.tbx_VMDestinationDir = new System.Windows.Forms.TextBox();
            this.lbl_VMMachineName = new System.Windows.Forms.Label();
            this.tbx_VMMachineName = new System.Windows.Forms.TextBox();
            this.lbl_VMSystemPassword = new System.Windows.Forms.Label();
            this.tbx_VMSystemPassword = new System.Windows.Forms.TextBox();
            this.lbl_VMFtpPassword = new System.Windows.Forms.Label();
            this.tbx_VMFtpPassword = new System.Windows.Forms.TextBox();
            this.lbl_VMdns2 = new System.Windows.Forms.Label();
            this.tbx_VMdns2 = new System.Windows.Forms.TextBox();
            this.lbl_VMFtpUser = new System.Windows.Forms.Label();
            this.tbx_VMFtpUser = new System.Windows.Forms.TextBox();
            this.lbl_VMdns1 = new System.Windows.Forms.Label();
            this.tbx_VMdns1 = new System.Windows.Forms.TextBox();
            this.lbl_VMgetway = new System.Windows.Forms.Label();
            this.tbx_VMgateway = new System.Windows.Forms.TextBox();
            this.lbl_VMIp = new System.Windows.Forms.Label();
            this.tbx_VMIp = new System.Windows.Forms.TextBox();
            this.lbl_VMFtpPort = new System.Windows.Forms.Label();
            this.tbx_VMFtpPort = new System.Windows.Forms.TextBox();
            this.lbl_VMManager = new System.Windows.Forms.Label();
            this.tbx_VMManager = new System.Windows.Forms.TextBox();
            this.lbl_VMPrimary = new System.Windows.Forms.Label();
            this.tbx_VMprimary = new System.Windows.Forms.TextBox();
            this.sttstp_main = new System.Windows.Forms.StatusStrip();
            this.tssl_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.StrpSttLbl_Author = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpbx_Hosting.SuspendLayout();
            this.grpbx_Operation.SuspendLayout();
            this.grpbx_EvteTo.SuspendLayout();
            this.sttstp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbx_Hosting
            // 
            this.grpbx_Hosting.Controls.Add(this.lbl_ServUPath);
            this.grpbx_Hosting.Controls.Add(this.tbx_ServUPath);
            this.grpbx_Hosting.Controls.Add(this.lbl_serverFtpDir);
            this.grpbx_Hosting.Controls.Add(this.tbx_serverFtpDir);
            this.grpbx_Hosting.Controls.Add(this.lbl_serverFtpPassword);
            this.grpbx_Hosting.Controls.Add(this.tbx_serverFtpPassword);
            this.grpbx_Hosting.Controls.Add(this.lbl_serverFtpUser);
            this.grpbx_Hosting.Controls.Add(this.tbx_serverFtpUser);
            this.grpbx_Hosting.Controls.Add(this.lbl_EvteToSrc);
            this.grpbx_Hosting.Controls.Add(this.tbx_EvteToSrc);
            this.grpbx_Hosting.Controls.Add(this.lbl_serverPort);
            this.grpbx_Hosting.Controls.Add(this.tbx_serverPort);
            this.grpbx_Hosting.Controls.Add(this.lbl_serverpassword);
            this.grpbx_Hosting.Controls.Add(this.tbx_serverPassword);
            this.grpbx_Hosting.Controls.Add(this.lbl_username);
            this.grpbx_Hosting.Controls.Add(this.tbx_username);
            this.grpbx_Hosting.Controls.Add(this.lbl_servername);
            this.grpbx_Hosting.Controls.Add(this.tbx_servername);
            this.grpbx_Hosting.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbx_Hosting.Location = new System.Drawing.Point(0, 0);
            this.grpbx_Hosting.Name = "grpbx_Hosting";
            this.grpbx_Hosting.Size = new System.Drawing.Size(492, 188);
            this.grpbx_Hosting.TabIndex = 2;
            this.grpbx_Hosting.TabStop = false;
            this.grpbx_Hosting.Text = "宿主设置";
            // 
            // lbl_ServUPath
            // 
            this.lbl_ServUPath.AutoSize = true;
            this.lbl_ServUPath.Location = new System.Drawing.Point(30, 165);
            this.lbl_ServUPath.Name = "lbl_ServUPath";
            this.lbl_ServUPath.Size = new System.Drawing.Size(71, 12);
            this.lbl_ServUPath.TabIndex = 17;
            this.lbl_ServUPath.Text = "ServU路径：";
            // 
            // tbx_ServUPath
            // 
            this.tbx_ServUPath.Location = new System.Drawing.Point(115, 161);
            this.tbx_ServUPath.Name = "tbx_ServUPath";
            this.tbx_ServUPath.ReadOnly = true;
            this.tbx_ServUPath.Size = new System.Drawing.Size(334, 21);
            this.tbx_ServUPath.TabIndex = 11;
            // 
            // lbl_serverFtpDir
            // 
            this.lbl_serverFtpDir.AutoSize = true;
            this.lbl_serverFtpDir.Location = new System.Drawing.Point(42, 112);
            this.lbl_serverFtpDir.Name = "lbl_serverFtpDir";
            this.lbl_serverFtpDir.Size = new System.Drawing.Size(59, 12);
            this.lbl_serverFtpDir.TabIndex = 15;
            this.lbl_serverFtpDir.Text = "Ftp路径：";
            // 
            // tbx_serverFtpDir
            // 
            this.tbx_serverFtpDir.Location = new System.Drawing.Point(115, 108);
            this.tbx_serverFtpDir.Name = "tbx_serverFtpDir";
            this.tbx_serverFtpDir.ReadOnly = true;
            this.tbx_serverFtpDir.Size = new System.Drawing.Size(334, 21);
            this.tbx_serverFtpDir.TabIndex = 9;
            // 
            // lbl_serverFtpPassword
            // 
            this.lbl_serverFtpPassword.AutoSize = true;
            this.lbl_serverFtpPassword.Location = new System.Drawing.Point(266, 85);
            this.lbl_serverFtpPassword.Name = "lbl_serverFtpPassword";
            this.lbl_serverFtpPassword.Size = new System.Drawing.Size(59, 12);
            this.lbl_serverFtpPassword.TabIndex = 13;
            this.lbl_serverFtpPassword.Text = "Ftp密码：";
            // 
            // tbx_serverFtpPassword
            // 
            this.tbx_serverFtpPassword.Location = new System.Drawing.Point(341, 81);
            this.tbx_serverFtpPassword.Name = "tbx_serverFtpPassword";
            this.tbx_serverFtpPassword.ReadOnly = true;
            this.tbx_serverFtpPassword.Size = new System.Drawing.Size(105, 21);
            this.tbx_serverFtpPassword.TabIndex = 8;
            // 
            // lbl_serverFtpUser
            // 
            this.lbl_serverFtpUser.AutoSize = true;
            this.lbl_serverFtpUser.Location = new System.Drawing.Point(30, 84);
            this.lbl_serverFtpUser.Name = "lbl_serverFtpUser";
            this.lbl_serverFtpUser.Size = new System.Drawing.Size(71, 12);
            this.lbl_serverFtpUser.TabIndex = 11;
            this.lbl_serverFtpUser.Text = "Ftp用户名：";
            // 
            // tbx_serverFtpUser
            // 
            this.tbx_serverFtpUser.Location = new System.Drawing.Point(115, 80);
            this.tbx_serverFtpUser.Name = "tbx_serverFtpUser";
            this.tbx_serverFtpUser.ReadOnly = true;
            this.tbx_serverFtpUser.Size = new System.Drawing.Size(105, 21);
            this.tbx_serverFtpUser.TabIndex = 7;
            // 
            // lbl_EvteToSrc
            // 
            this.lbl_EvteToSrc.AutoSize = true;
            this.lbl_EvteToSrc.Location = new System.Drawing.Point(24, 139);
            this.lbl_EvteToSrc.Name = "lbl_EvteToSrc";
            this.lbl_EvteToSrc.Size = new System.Drawing.Size(77, 12);
            this.lbl_EvteToSrc.TabIndex = 9;
            this.lbl_EvteToSrc.Text = "模板文件名：";
            // 
            // tbx_EvteToSrc
            // 
            this.tbx_EvteToSrc.Location = new System.Drawing.Point(115, 135);
            this.tbx_EvteToSrc.Name = "tbx_EvteToSrc";
            this.tbx_EvteToSrc.ReadOnly = true;
            this.tbx_EvteToSrc.Size = new System.Drawing.Size(334, 21);
            this.tbx_EvteToSrc.TabIndex = 10;
            // 
            // lbl_serverPort
            // 
            this.lbl_serverPort.AutoSize = true;
            this.lbl_serverPort.Location = new System.Drawing.Point(248, 57);
            this.lbl_serverPort.Name = "lbl_serverPort";
            this.lbl_serverPort.Size = new System.Drawing.Size(77, 12);
            this.lbl_serverPort.TabIndex = 7;
            this.lbl_serverPort.Text = "服务器端口：";
            // 
            // tbx_serverPort
            // 
            this.tbx_serverPort.Location = new System.Drawing.Point(341, 53);
            this.tbx_serverPort.Name = "tbx_serverPort";
            this.tbx_serverPort.ReadOnly = true;
            this.tbx_serverPort.Size = new System.Drawing.Size(105, 21);
            this.tbx_serverPort.TabIndex = 6;
            this.tbx_serverPort.Text = "902";
            // 
            // lbl_serverpassword
            // 
            this.lbl_serverpassword.AutoSize = true;
            this.lbl_serverpassword.Location = new System.Drawing.Point(260, 27);
            this.lbl_serverpassword.Name = "lbl_serverpassword";
            this.lbl_serverpassword.Size = new System.Drawing.Size(65, 12);
            this.lbl_serverpassword.TabIndex = 5;
            this.lbl_serverpassword.Text = "登录密码：";
            // 
            // tbx_serverPassword
            // 
            this.tbx_serverPassword.Location = new System.Drawing.Point(341, 23);
            this.tbx_serverPassword.Name = "tbx_serverPassword";
            this.tbx_serverPassword.ReadOnly = true;
            this.tbx_serverPassword.Size = new System.Drawing.Size(105, 21);
            this.tbx_serverPassword.TabIndex = 4;
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(24, 57);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(77, 12);
            this.lbl_username.TabIndex = 3;
            this.lbl_username.Text = "登录用户名：";
            // 
            // tbx_username
            // 
            this.tbx_username.Location = new System.Drawing.Point(115, 53);
            this.tbx_username.Name = "tbx_username";
            this.tbx_username.ReadOnly = true;
            this.tbx_username.Size = new System.Drawing.Size(105, 21);
            this.tbx_username.TabIndex = 5;
            // 
            // lbl_servername
            // 
            this.lbl_servername.AutoSize = true;
            this.lbl_servername.Location = new System.Drawing.Point(24, 27);
            this.lbl_servername.Name = "lbl_servername";
            this.lbl_servername.Size = new System.Drawing.Size(77, 12);
            this.lbl_servername.TabIndex = 1;
            this.lbl_servername.Text = "服务器名称：";
            // 
            // tbx_servername
            // 
            this.tbx_servername.Location = new System.Drawing.Point(115, 23);
            this.tbx_servername.Name = "tbx_servername";
            this.tbx_servername.ReadOnly = true;
            this.tbx_servername.Size = new System.Drawing.Size(105, 21);
            this.tbx_servername.TabIndex = 3;
            // 
            // grpbx_Operation
            // 
            this.grpbx_Operation.Controls.Add(this.btn_resetPassword);
            this.grpbx_Operation.Controls.Add(this.btn_createVM);
            this.grpbx_Operation.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpbx_Operation.Location = new System.Drawing.Point(492, 0);
            this.grpbx_Operation.Name = "grpbx_Operation";
            this.grpbx_Operation.Size = new System.Drawing.Size(200, 451);
            this.grpbx_Operation.TabIndex = 1;
            this.grpbx_Operation.TabStop = false;
            this.grpbx_Operation.Text = "操作选择";
            // 
            // btn_resetPassword
            // 
            this.btn_resetPassword.Location = new System.Drawing.Point(49, 114);
            this.btn_resetPassword.Name = "btn_resetPassword";
            this.btn_resetPassword.Size = new System.Drawing.Size(103, 34);
            this.btn_resetPassword.TabIndex = 22;
            this.btn_resetPassword.Text = "重置密码";
            this.btn_resetPassword.UseVisualStyleBackColor = true;
            this.btn_resetPassword.Click += new System.EventHandler(this.btn_resetPassword_Click);
            // 
            // btn_createVM
            // 
            this.btn_createVM.Location = new System.Drawing.Point(49, 53);
            this.btn_createVM.Name = "btn_createVM";
            this.btn_createVM.Size = new System.Drawing.Size(103, 34);
            this.btn_createVM.TabIndex = 21;
            this.btn_createVM.Text = "开通VPS";
            this.btn_createVM.UseVisualStyleBackColor = true;
            this.btn_createVM.Click += new System.EventHandler(this.btn_createVM_Click);
            // 
            // grpbx_EvteTo
            // 
            this.grpbx_EvteTo.Controls.Add(this.chkbx_PIp);
            this.grpbx_EvteTo.Controls.Add(this.lbl_publicIp);
            this.grpbx_EvteTo.Controls.Add(this.lbl_Mb);
            this.grpbx_EvteTo.Controls.Add(this.cmbx_MemSize);
            this.grpbx_EvteTo.Controls.Add(this.lbl_MemSize);
            this.grpbx_EvteTo.Controls.Add(this.lbl_Gb);
            this.grpbx_EvteTo.Controls.Add(this.cbx_DiskSize);
            this.grpbx_EvteTo.Controls.Add(this.lbl_DiskSize);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMDestinationDir);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMDestinationDir);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMMachineName);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMMachineName);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMSystemPassword);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMSystemPassword);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMFtpPassword);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMFtpPassword);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMdns2);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMdns2);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMFtpUser);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMFtpUser);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMdns1);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMdns1);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMgetway);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMgateway);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMIp);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMIp);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMFtpPort);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMFtpPort);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMManager);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMManager);
            this.grpbx_EvteTo.Controls.Add(this.lbl_VMPrimary);
            this.grpbx_EvteTo.Controls.Add(this.tbx_VMprimary);
            this.grpbx_EvteTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbx_EvteTo.Location = new System.Drawing.Point(0, 188);
            this.grpbx_EvteTo.Name = "grpbx_EvteTo";
            this.grpbx_EvteTo.Size = new System.Drawing.Size(492, 263);
            this.grpbx_EvteTo.TabIndex = 0;
            this.grpbx_EvteTo.TabStop = false;
            this.grpbx_EvteTo.Text = "用户系统设置";
            // 
            // chkbx_PIp
            // 
            this.chkbx_PIp.AutoSize = true;
            this.chkbx_PIp.Location = new System.Drawing.Point(341, 191);
            this.chkbx_PIp.Name = "chkbx_PIp";
            this.chkbx_PIp.Size = new System.Drawing.Size(36, 16);
            this.chkbx_PIp.TabIndex = 35;
            this.chkbx_PIp.Text = "是";
            this.chkbx_PIp.UseVisualStyleBackColor = true;
            this.chkbx_PIp.CheckedChanged += new System.EventHandler(this.chkbx_PIp_CheckedChanged);
            // 
            // lbl_publicIp
            // 
            this.lbl_publicIp.AutoSize = true;
            this.lbl_publicIp.Location = new System.Drawing.Point(260, 192);
            this.lbl_publicIp.Name = "lbl_publicIp";
            this.lbl_publicIp.Size = new System.Drawing.Size(65, 12);
            this.lbl_publicIp.TabIndex = 34;
            this.lbl_publicIp.Text = "开公网IP：";
            // 
            // lbl_Mb
            // 
            this.lbl_Mb.AutoSize = true;
            this.lbl_Mb.Location = new System.Drawing.Point(193, 191);
            this.lbl_Mb.Name = "lbl_Mb";
            this.lbl_Mb.Size = new System.Drawing.Size(17, 12);
            this.lbl_Mb.TabIndex = 33;
            this.lbl_Mb.Text = "Mb";
            // 
            // cmbx_MemSize
            // 
            this.cmbx_MemSize.FormattingEnabled = true;
            this.cmbx_MemSize.Items.AddRange(new object[] {
            "128",
            "256",
            "384",
            "512",
            "768",
            "1024",
            "2048"});
            this.cmbx_MemSize.Location = new System.Drawing.Point(115, 188);
            this.cmbx_MemSize.MaxLength = 4;
            this.cmbx_MemSize.Name = "cmbx_MemSize";
            this.cmbx_MemSize.Size = new System.Drawing.Size(72, 20);
            this.cmbx_MemSize.TabIndex = 32;
            this.cmbx_MemSize.Text = "384";
            // 
            // lbl_MemSize
            // 
            this.lbl_MemSize.AutoSize = true;
            this.lbl_MemSize.Location = new System.Drawing.Point(36, 192);
            this.lbl_MemSize.Name = "lbl_MemSize";
            this.lbl_MemSize.Size = new System.Drawing.Size(65, 12);
            this.lbl_MemSize.TabIndex = 31;
            this.lbl_MemSize.Text = "内存大小：";
            // 
            // lbl_Gb
            // 
            this.lbl_Gb.AutoSize = true;
            this.lbl_Gb.Location = new System.Drawing.Point(423, 165);
            this.lbl_Gb.Name = "lbl_Gb";
            this.lbl_Gb.Size = new System.Drawing.Size(17, 12);
            this.lbl_Gb.TabIndex = 30;
            this.lbl_Gb.Text = "GB";
            // 
            // cbx_DiskSize
            // 
            this.cbx_DiskSize.FormattingEnabled = true;
            this.cbx_DiskSize.Items.AddRange(new object[] {
            "2",
            "7",
            "12",
            "17",
            "22"});
            this.cbx_DiskSize.Location = new System.Drawing.Point(341, 161);
            this.cbx_DiskSize.MaxLength = 2;
            this.cbx_DiskSize.Name = "cbx_DiskSize";
            this.cbx_DiskSize.Size = new System.Drawing.Size(72, 20);
            this.cbx_DiskSize.TabIndex = 29;
            this.cbx_DiskSize.Text = "7";
            // 
            // lbl_DiskSize
            // 
            this.lbl_DiskSize.AutoSize = true;
            this.lbl_DiskSize.Location = new System.Drawing.Point(266, 165);
            this.lbl_DiskSize.Name = "lbl_DiskSize";
            this.lbl_DiskSize.Size = new System.Drawing.Size(59, 12);
            this.lbl_DiskSize.TabIndex = 28;
            this.lbl_DiskSize.Text = "D盘大小：";
            // 
            // lbl_VMDestinationDir
            // 
            this.lbl_VMDestinationDir.AutoSize = true;
            this.lbl_VMDestinationDir.Location = new System.Drawing.Point(24, 219);
            this.lbl_VMDestinationDir.Name = "lbl_VMDestinationDir";
            this.lbl_VMDestinationDir.Size = new System.Drawing.Size(77, 12);
            this.lbl_VMDestinationDir.TabIndex = 27;
            this.lbl_VMDestinationDir.Text = "虚拟机目录：";
            // 
            // tbx_VMDestinationDir
            // 
            this.tbx_VMDestinationDir.Location = new System.Drawing.Point(115, 214);
            this.tbx_VMDestinationDir.Name = "tbx_VMDestinationDir";
            this.tbx_VMDestinationDir.ReadOnly = true;
            this.tbx_VMDestinationDir.Size = new System.Drawing.Size(334, 21);
            this.tbx_VMDestinationDir.TabIndex = 20;
            // 
            // lbl_VMMachineName
            // 
            this.lbl_VMMachineName.AutoSize = true;
            this.lbl_VMMachineName.Location = new System.Drawing.Point(36, 57);
            this.lbl_VMMachineName.Name = "lbl_VMMachineName";
            this.lbl_VMMachineName.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMMachineName.TabIndex = 25;
            this.lbl_VMMachineName.Text = "机器名称：";
            // 
            // tbx_VMMachineName
            // 
            this.tbx_VMMachineName.Location = new System.Drawing.Point(115, 53);
            this.tbx_VMMachineName.Name = "tbx_VMMachineName";
            this.tbx_VMMachineName.ReadOnly = true;
            this.tbx_VMMachineName.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMMachineName.TabIndex = 12;
            // 
            // lbl_VMSystemPassword
            // 
            this.lbl_VMSystemPassword.AutoSize = true;
            this.lbl_VMSystemPassword.Location = new System.Drawing.Point(260, 30);
            this.lbl_VMSystemPassword.Name = "lbl_VMSystemPassword";
            this.lbl_VMSystemPassword.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMSystemPassword.TabIndex = 23;
            this.lbl_VMSystemPassword.Text = "系统密码：";
            // 
            // tbx_VMSystemPassword
            // 
            this.tbx_VMSystemPassword.Location = new System.Drawing.Point(341, 26);
            this.tbx_VMSystemPassword.Name = "tbx_VMSystemPassword";
            this.tbx_VMSystemPassword.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMSystemPassword.TabIndex = 1;
            this.tbx_VMSystemPassword.TextChanged += new System.EventHandler(this.tbx_VMSystemPassword_TextChanged);
            this.tbx_VMSystemPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_VMSystemPassword_KeyPress);
            // 
            // lbl_VMFtpPassword
            // 
            this.lbl_VMFtpPassword.AutoSize = true;
            this.lbl_VMFtpPassword.Location = new System.Drawing.Point(42, 138);
            this.lbl_VMFtpPassword.Name = "lbl_VMFtpPassword";
            this.lbl_VMFtpPassword.Size = new System.Drawing.Size(59, 12);
            this.lbl_VMFtpPassword.TabIndex = 21;
            this.lbl_VMFtpPassword.Text = "Ftp密码：";
            // 
            // tbx_VMFtpPassword
            // 
            this.tbx_VMFtpPassword.Location = new System.Drawing.Point(115, 134);
            this.tbx_VMFtpPassword.Name = "tbx_VMFtpPassword";
            this.tbx_VMFtpPassword.ReadOnly = true;
            this.tbx_VMFtpPassword.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMFtpPassword.TabIndex = 15;
            // 
            // lbl_VMdns2
            // 
            this.lbl_VMdns2.AutoSize = true;
            this.lbl_VMdns2.Location = new System.Drawing.Point(260, 138);
            this.lbl_VMdns2.Name = "lbl_VMdns2";
            this.lbl_VMdns2.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMdns2.TabIndex = 19;
            this.lbl_VMdns2.Text = "DNS地址2：";
            // 
            // tbx_VMdns2
            // 
            this.tbx_VMdns2.Location = new System.Drawing.Point(341, 134);
            this.tbx_VMdns2.Name = "tbx_VMdns2";
            this.tbx_VMdns2.ReadOnly = true;
            this.tbx_VMdns2.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMdns2.TabIndex = 19;
            // 
            // lbl_VMFtpUser
            // 
            this.lbl_VMFtpUser.AutoSize = true;
            this.lbl_VMFtpUser.Location = new System.Drawing.Point(30, 111);
            this.lbl_VMFtpUser.Name = "lbl_VMFtpUser";
            this.lbl_VMFtpUser.Size = new System.Drawing.Size(71, 12);
            this.lbl_VMFtpUser.TabIndex = 17;
            this.lbl_VMFtpUser.Text = "Ftp用户名：";
            // 
            // tbx_VMFtpUser
            // 
            this.tbx_VMFtpUser.Location = new System.Drawing.Point(115, 107);
            this.tbx_VMFtpUser.Name = "tbx_VMFtpUser";
            this.tbx_VMFtpUser.ReadOnly = true;
            this.tbx_VMFtpUser.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMFtpUser.TabIndex = 14;
            // 
            // lbl_VMdns1
            // 
            this.lbl_VMdns1.AutoSize = true;
            this.lbl_VMdns1.Location = new System.Drawing.Point(260, 111);
            this.lbl_VMdns1.Name = "lbl_VMdns1";
            this.lbl_VMdns1.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMdns1.TabIndex = 15;
            this.lbl_VMdns1.Text = "DNS地址1：";
            // 
            // tbx_VMdns1
            // 
            this.tbx_VMdns1.Location = new System.Drawing.Point(341, 107);
            this.tbx_VMdns1.Name = "tbx_VMdns1";
            this.tbx_VMdns1.ReadOnly = true;
            this.tbx_VMdns1.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMdns1.TabIndex = 18;
            // 
            // lbl_VMgetway
            // 
            this.lbl_VMgetway.AutoSize = true;
            this.lbl_VMgetway.Location = new System.Drawing.Point(260, 84);
            this.lbl_VMgetway.Name = "lbl_VMgetway";
            this.lbl_VMgetway.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMgetway.TabIndex = 13;
            this.lbl_VMgetway.Text = "网关地址：";
            // 
            // tbx_VMgateway
            // 
            this.tbx_VMgateway.Location = new System.Drawing.Point(341, 80);
            this.tbx_VMgateway.Name = "tbx_VMgateway";
            this.tbx_VMgateway.ReadOnly = true;
            this.tbx_VMgateway.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMgateway.TabIndex = 17;
            // 
            // lbl_VMIp
            // 
            this.lbl_VMIp.AutoSize = true;
            this.lbl_VMIp.Location = new System.Drawing.Point(272, 57);
            this.lbl_VMIp.Name = "lbl_VMIp";
            this.lbl_VMIp.Size = new System.Drawing.Size(53, 12);
            this.lbl_VMIp.TabIndex = 11;
            this.lbl_VMIp.Text = "IP地址：";
            // 
            // tbx_VMIp
            // 
            this.tbx_VMIp.Location = new System.Drawing.Point(341, 53);
            this.tbx_VMIp.Name = "tbx_VMIp";
            this.tbx_VMIp.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMIp.TabIndex = 2;
            this.tbx_VMIp.Text = "192.168.0.0";
            this.tbx_VMIp.TextChanged += new System.EventHandler(this.tbx_VMIp_TextChanged);
            this.tbx_VMIp.Leave += new System.EventHandler(this.tbx_VMIp_Leave);
            this.tbx_VMIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_VMIp_KeyPress);
            // 
            // lbl_VMFtpPort
            // 
            this.lbl_VMFtpPort.AutoSize = true;
            this.lbl_VMFtpPort.Location = new System.Drawing.Point(30, 84);
            this.lbl_VMFtpPort.Name = "lbl_VMFtpPort";
            this.lbl_VMFtpPort.Size = new System.Drawing.Size(71, 12);
            this.lbl_VMFtpPort.TabIndex = 9;
            this.lbl_VMFtpPort.Text = "Ftp端口号：";
            // 
            // tbx_VMFtpPort
            // 
            this.tbx_VMFtpPort.Location = new System.Drawing.Point(115, 80);
            this.tbx_VMFtpPort.Name = "tbx_VMFtpPort";
            this.tbx_VMFtpPort.ReadOnly = true;
            this.tbx_VMFtpPort.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMFtpPort.TabIndex = 13;
            // 
            // lbl_VMManager
            // 
            this.lbl_VMManager.AutoSize = true;
            this.lbl_VMManager.Location = new System.Drawing.Point(36, 30);
            this.lbl_VMManager.Name = "lbl_VMManager";
            this.lbl_VMManager.Size = new System.Drawing.Size(65, 12);
            this.lbl_VMManager.TabIndex = 7;
            this.lbl_VMManager.Text = "管理名称：";
            // 
            // tbx_VMManager
            // 
            this.tbx_VMManager.Location = new System.Drawing.Point(115, 26);
            this.tbx_VMManager.Name = "tbx_VMManager";
            this.tbx_VMManager.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMManager.TabIndex = 0;
            this.tbx_VMManager.TextChanged += new System.EventHandler(this.tbx_VMManager_TextChanged);
            this.tbx_VMManager.Leave += new System.EventHandler(this.tbx_VMManager_Leave);
            this.tbx_VMManager.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_VMManager_KeyPress);
            // 
            // lbl_VMPrimary
            // 
            this.lbl_VMPrimary.AutoSize = true;
            this.lbl_VMPrimary.Location = new System.Drawing.Point(30, 165);
            this.lbl_VMPrimary.Name = "lbl_VMPrimary";
            this.lbl_VMPrimary.Size = new System.Drawing.Size(71, 12);
            this.lbl_VMPrimary.TabIndex = 5;
            this.lbl_VMPrimary.Text = "VPS主文件：";
            // 
            // tbx_VMprimary
            // 
            this.tbx_VMprimary.Location = new System.Drawing.Point(115, 161);
            this.tbx_VMprimary.Name = "tbx_VMprimary";
            this.tbx_VMprimary.ReadOnly = true;
            this.tbx_VMprimary.Size = new System.Drawing.Size(105, 21);
            this.tbx_VMprimary.TabIndex = 16;
            // 
            // sttstp_main
            // 
            this.sttstp_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_Status,
            this.StrpSttLbl_Author});
            this.sttstp_main.Location = new System.Drawing.Point(0, 451);
            this.sttstp_main.Name = "sttstp_main";
            this.sttstp_main.Size = new System.Drawing.Size(692, 22);
            this.sttstp_main.TabIndex = 3;
            // 
            // tssl_Status
            // 
            this.tssl_Status.AutoSize = false;
            this.tssl_Status.Name = "tssl_Status";
            this.tssl_Status.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.tssl_Status.Size = new System.Drawing.Size(271, 17);
            this.tssl_Status.Text = "等待操作...";
            this.tssl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StrpSttLbl_Author
            // 
            this.StrpSttLbl_Author.Enabled = false;
            this.StrpSttLbl_Author.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.StrpSttLbl_Author.Name = "StrpSttLbl_Author";
            this.StrpSttLbl_Author.Size = new System.Drawing.Size(406, 17);
            this.StrpSttLbl_Author.Spring = true;
            this.StrpSttLbl_Author.Text = "Code By Alex Doe @ 2008[LastModify:2008.11.14]";
            this.StrpSttLbl_Author.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.grpbx_EvteTo);
            this.Controls.Add(this.grpbx_Hosting);
            this.Controls.Add(this.grpbx_Operation);
            this.Controls.Add(this.sttstp_main);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 500);
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "frm_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例网络VPS管理服务端[Version 1.0.0.090317v1]";
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.grpbx_Hosting.ResumeLayout(false);
            this.grpbx_Hosting.PerformLayout();
            this.grpbx_Operation.ResumeLayout(false);
            this.grpbx_EvteTo.ResumeLayout(false);
            this.grpbx_EvteTo.PerformLayout();
            this.sttstp_main.ResumeLayout(false);
            this.sttstp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public frm_main()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Everything runs on the UI thread, so the button is disabled to block a second click
        /// while the blocking work is in progress.
        /// </summary>
        private void btn_createVM_Click(object sender, EventArgs e)
        {
            btn_createVM.Enabled = false;  //暂时失效

            // With a public IP the FTP port is forced to 50000, overwriting the port derived from
            // the IP, before any field is read below.
            if (chkbx_PIp.Checked)
            {
                tbx_VMFtpPort.Text = "50000";
            }

            tssl_Status.Text = "VPS开通中，请稍等。。。";
            // Repaints now so the status text shows before the form stops responding during
            // createVM.
            this.Refresh();

            VMOperation objVMOperation = null;
            VMEntity objVMEntity = null;
            // int.Parse throws FormatException on a non-numeric port, and any failure from the
            // constructor or createVM lands in the catch below.
            try
            {
                //实例化VMOperation类
                objVMOperation = new VMOperation(tbx_servername.Text.Trim(), tbx_username.Text.Trim(), tbx_serverPassword.Text.Trim(), int.Parse(tbx_serverPort.Text.Trim()));

                // The early return re-enables the button itself, because the final re-enable line
                // is skipped; the finally block still runs.
                if (objVMOperation.ItemsCount >= 27)  //限制VM数量小于27个
                {
                    MessageBox.Show("对不起，开通的VPS数量不能超过27个.");
                    btn_createVM.Enabled = true;
                    return;
                }

                //初始化实体VMEntity类
                objVMEntity = new VMEntity();
                //向实体对象中添加配置
                objVMEntity.addHostingConfig(tbx_VMDestinationDir.Text.Trim(), tbx_serverFtpDir.Text.Trim(), tbx_serverFtpUser.Text.Trim(), tbx_serverFtpPassword.Text.Trim(), tbx_EvteToSrc.Text.Trim(), tbx_ServUPath.Text.Trim());

                // Disk and memory sizes are passed as raw combo text without Trim. The user can
                // type into these combos, limited to 2 and 4 characters.
                objVMEntity.addVMConfig(tbx_VMMachineName.Text.Trim(), tbx_VMprimary.Text.Trim(), tbx_VMManager.Text.Trim(), tbx_VMSystemPassword.Text.Trim(), tbx_VMIp.Text.Trim(), tbx_VMFtpPort.Text.Trim(), tbx_VMFtpUser.Text.Trim(), tbx_VMFtpPassword.Text.Trim(), tbx_VMgateway.Text.Trim(), tbx_VMdns1.Text.Trim(), tbx_VMdns2.Text.Trim(), cbx_DiskSize.Text, cmbx_MemSize.Text);

                objVMOperation.createVM(objVMEntity);

                tssl_Status.Text = "VPS开通已处理完毕。";
                MessageBox.Show("恭喜，VPS开通完毕，请检查配置是否正确", "系统完成操作", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                tssl_Status.Text = "VPS开通失败。";
                // ex.ToString puts the exception type and stack trace in the dialog, not just the
                // message.
                MessageBox.Show("系统异常：" + ex.ToString(), "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                objVMEntity = null;
                objVMOperation = null;
            }

            // Reached after both success and a caught exception, so the button is usable again
            // either way.
            btn_createVM.Enabled = true;
        }

        private void frm_main_Load(object sender, EventArgs e)
        {
            // IniFile keeps its path in static state, so the path must be set before any read.
            IniFile.FilePath = Path.Combine(Application.StartupPath, "VMConfig.ini");

            // Setting Text fires TextChanged, so the order below matters. The manager and password
            // lines overwrite the server FTP user and password read just above. The IP line
            // overwrites the machine name read before it. The FTP port, user and password lines
            // that follow then replace the values the handlers produced.
            tbx_servername.Text = IniFile.read("SERVER", "servername");
            tbx_username.Text = IniFile.read("SERVER", "username");
            tbx_serverPassword.Text = IniFile.read("SERVER", "serverPassword");
            tbx_serverFtpUser.Text = IniFile.read("SERVER", "serverFtpUser");
            tbx_serverFtpPassword.Text = IniFile.read("SERVER", "serverFtpPassword");
            tbx_serverFtpDir.Text = IniFile.read("SERVER", "serverFtpDir");
            tbx_ServUPath.Text = IniFile.read("SERVER", "ServUPath");

            tbx_VMManager.Text = IniFile.read("PERSONAL", "VMManager");
            tbx_VMSystemPassword.Text = IniFile.read("PERSONAL", "VMSystemPassword");
            tbx_VMMachineName.Text = IniFile.read("PERSONAL", "VMMachineName");
            // An empty VMIp falls back to the default address; the key is read twice when it is
            // present.
            tbx_VMIp.Text = IniFile.read("PERSONAL", "VMIp") == "" ? "192.168.0.3" : IniFile.read("PERSONAL", "VMIp");
            tbx_VMFtpPort.Text = IniFile.read("PERSONAL", "VMFtpPort");            
            tbx_VMFtpUser.Text = IniFile.read("PERSONAL", "VMFtpUser");
            tbx_VMFtpPassword.Text = IniFile.read("PERSONAL", "VMFtpPassword");

            //EVTETO SERVERS
            tbx_EvteToSrc.Text = IniFile.read("EVTETO", "VMTplDir");
            tbx_serverPort.Text = IniFile.read("EVTETO", "VMServerPort");

            // Leave handlers do not run here, so the FTP directory and VM directory show the bare
            // ini base paths until the manager or IP box loses focus.
            tbx_VMDestinationDir.Text = IniFile.read("EVTETO", "VMDestinationDir");

            tbx_VMprimary.Text = IniFile.read("EVTETO", "VMprimary");
            tbx_VMgateway.Text = IniFile.read("EVTETO", "VMgateway");
            tbx_VMdns1.Text = IniFile.read("EVTETO", "VMdns1");
            tbx_VMdns2.Text = IniFile.read("EVTETO", "VMdns2");
        }

        /// <summary>
        /// Runs on every keystroke, keeping both FTP user boxes equal to the manager name.
        /// </summary>
        private void tbx_VMManager_TextChanged(object sender, EventArgs e)
        {
            tbx_VMFtpUser.Text = tbx_VMManager.Text;
            tbx_serverFtpUser.Text = tbx_VMManager.Text;
        }

        /// <summary>
        /// Runs on every keystroke, keeping both FTP password boxes equal to the system password.
        /// </summary>
        private void tbx_VMSystemPassword_TextChanged(object sender, EventArgs e)
        {
            tbx_VMFtpPassword.Text = tbx_VMSystemPassword.Text;
            tbx_serverFtpPassword.Text = tbx_VMSystemPassword.Text;
        }

        /// <summary>
        /// The machine name also uses the manager text, but only an IP change triggers this
        /// handler. Editing the manager alone leaves the machine name as it was.
        /// </summary>
        private void tbx_VMIp_TextChanged(object sender, EventArgs e)
        {
            tbx_VMFtpPort.Text = SysFunc.ServUPort(tbx_VMIp.Text.Trim()).ToString();
            tbx_VMMachineName.Text = SysFunc.getMachineName(tbx_VMIp.Text, tbx_VMManager.Text);       
        }

        /// <summary>
        /// Enter moves focus along manager, password, IP and disk size, continued by the two
        /// handlers below.
        /// </summary>
        private void tbx_VMManager_KeyPress(object sender, KeyPressEventArgs e)
        {            
            if (e.KeyChar == '\r')
                tbx_VMSystemPassword.Focus();
        }

        private void tbx_VMSystemPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                tbx_VMIp.Focus( );
        }

        private void btn_resetPassword_Click(object sender, EventArgs e)
        {
            MessageBox.Show("功能正在开发中，暂时不支持重置密码.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        private void tbx_VMIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbx_DiskSize.Focus();
        }

        private void tbx_VMManager_Leave(object sender, EventArgs e)
        {
            IniFile.FilePath = Path.Combine(Application.StartupPath, "VMConfig.ini");

            tbx_serverFtpDir.Text = Path.Combine(IniFile.read("SERVER", "serverFtpDir"), tbx_VMManager.Text);
            tbx_VMDestinationDir.Text = Path.Combine(IniFile.read("EVTETO", "VMDestinationDir"), tbx_VMManager.Text + "-" + tbx_VMIp.Text);

        }

        /// <summary>
        /// The VM directory name includes the IP, so it is rebuilt here from the ini base path as
        /// well.
        /// </summary>
        private void tbx_VMIp_Leave(object sender, EventArgs e)
        {
            IniFile.FilePath = Path.Combine(Application.StartupPath, "VMConfig.ini");
            tbx_VMDestinationDir.Text = Path.Combine(IniFile.read("EVTETO", "VMDestinationDir"), tbx_VMManager.Text + "-" + tbx_VMIp.Text);
        }

        /// <summary>
        /// The gateway is editable only while a public IP is chosen. Unchecking locks the box again
        /// but keeps whatever was typed.
        /// </summary>
        private void chkbx_PIp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbx_PIp.Checked)
            {
                tbx_VMgateway.ReadOnly = false;
            }
            else
            {
                tbx_VMgateway.ReadOnly = true;
            }
        }
    }
}
