using System;
using VVMCOMLib = VMCOMLib;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using VPSController.DDL;
using VPSController.Module;
using Quarovel.SystemObjects;using VPSController;
using Quarovel.Tools.ConfigFile;
using System.IO;
using System.Threading;

namespace VPSController
{
    /// <summary>
    /// Some Rules for The Code.
    /// 1 GuestInfo to EvteTo.Field. 
    /// </summary>
    class VMOperation
    {
        /// <summary>
        /// vmsc, vmc and vmcc are reassigned by every operation, so calls on one instance must not
        /// overlap.
        /// </summary>
        private VVMCOMLib.VmConnectParamsClass vmcp;
        private VVMCOMLib.VmServerCtlClass vmsc;
        private VVMCOMLib.VmCtlClass vmc;
        private VVMCOMLib.VmCollection vmcc;
        /// <summary>
        /// Filled by addGuestInfo and written to the VM on every startVM and resetVM. It is never
        /// cleared.
        /// </summary>
        private Hashtable _ht_VmGuestInfo;


        /// <summary>
        /// An empty name or a port &lt;= 0 leaves that connection parameter unset.
        /// </summary>
        public VMOperation(string ServerName, string UserName, string Password,int port)
        {
            vmcp = new VVMCOMLib.VmConnectParamsClass();
            if (!string.IsNullOrEmpty(ServerName))
                vmcp.Hostname = ServerName;
            if (!string.IsNullOrEmpty(UserName))
                vmcp.Username = UserName;
            if (!string.IsNullOrEmpty(Password))
                vmcp.Password = Password;
            if (port > 0)
                vmcp.Port = port;

            _ht_VmGuestInfo = new Hashtable();
        }
        ~VMOperation(){
            vmcp = null ;
            vmsc = null;
            vmc = null ;
            vmcc = null;
        }

        /// <summary>
        /// Steps run in order: copy the template folder, connect to the server, register the copied
        /// .vmx, set config and guest info, start, then add the Serv-U FTP user. A failure stops at
        /// that step and leaves the earlier steps done.
        /// </summary>
        public void createVM(VMEntity vme)
        {
            //Create VMFolder From VMTemplateDirectory;

            Folder _fd = new Folder(vme.serverVMTplSrc);
            _fd.copy(vme.EntityPath );
            vmsc = new VVMCOMLib.VmServerCtlClass ();
            vmc = new VVMCOMLib.VmCtlClass();

            bool blCpnnect_Ok = false ;
            StringBuilder ExceptionInfo = new StringBuilder(); 
            // Up to 12 attempts, 10 s apart. The sleep also follows the last failed attempt, so
            // total failure throws after about 120 s.
            for (int i = 0; i < 12; i++){

                try{
                    vmsc.Connect(vmcp);
                    blCpnnect_Ok = true;
                    break;
                }catch(Exception ex){
                    ExceptionInfo.Append  (string.Format ("第{0}次尝试，错误信息：{1}\n" ,  i+1 , ex .ToString ()) ) ;
                }
                Thread.Sleep(10000);//10 s过去;
            }
            if (!blCpnnect_Ok )
                throw new Exception(string.Format ("对不起,VMWare系统异常，已尝试12次链接，均告失败，错误集合为{0}", ExceptionInfo.ToString()));

            // The registered file is VM_PrimaryFile inside the folder just copied to EntityPath.
            vmsc.RegisterVm(Path.Combine(vme.EntityPath, vme.VM_PrimaryFile));
            vmcc = vmsc.RegisteredVmNames;
            // Indexes the collection by its Count, taking the last registered name as this VM.
            vmc.Connect(vmcp, vmcc[vmcc.Count].ToString());

            vmc.set_Config("displayName", SysFunc.getMachineName(vme.VM_Ip, vme.VM_ManageName));
            vmc.set_Config("memsize", vme.VM_MemSize.ToString());

            vmc.set_Config("scsi0:1.present", "TRUE");
            // The file name carries the size. For example, size 7 gives VM_SecondDisk_7.vmdk.
            vmc.set_Config("scsi0:1.fileName", "VM_SecondDisk_" + vme.VM_SecondVolumeSize + ".vmdk");

            // The VM is a copy of a template. This makes VMware create a new UUID instead of
            // asking whether it was moved or copied.
            vmc.set_Config("uuid.action", "create");//非常重要

            vmc.set_GuestInfo("VMFtpPort", vme.VM_ServU_Port.ToString());
            vmc.set_GuestInfo("VMFtpUser", vme.VM_FtpUser);
            // Stored as "8x" followed by Encrypt.md5 of "8x" plus the password.
            vmc.set_GuestInfo("VMFtpPassword", "8x" + Encrypt.md5("8x" + vme.VM_FtpPassword));
            vmc.set_GuestInfo("VMIp", vme.VM_Ip);
            vmc.set_GuestInfo("VMGateWay", vme.VM_Getway);
            vmc.set_GuestInfo("VMDNS1", vme.VM_Dns1);
            vmc.set_GuestInfo("VMDNS2", vme.VM_Dns2);

            //加入Machine名字
            vmc.set_GuestInfo("VMMachineName", (vme.VM_MachineName.Length > 15) ? vme.VM_MachineName.Substring(0, 15) : vme.VM_MachineName);
            vmc.set_GuestInfo("VMSystemPassword", vme.VM_SystemPassword);

            vmc.SetRunAsUser("SYSTEM", "");
            // If Start throws, addFtpUser never runs for this VM.
            vmc.Start(VVMCOMLib.VmPowerOpMode.vmPowerOpMode_TrySoft);//同时可能有延迟,引起异常
            vmc = null;
            vmsc = null;

            //Change The Serv-u
            addFtpUser(vme);

        }
        private void addFtpUser(VMEntity vme)
        {
            if (!Directory.Exists(vme.serverFtpPath))
                Directory.CreateDirectory(vme.serverFtpPath);

            IniFile.FilePath = Path.Combine(vme.serverServUPath, "ServUDaemon.ini");
            string key;
            // Takes the first free slot from User1 to User99 in Domain1. If all 99 are taken, no
            // slot is written, but the user section below is still written.
            for (int iUserNumber = 1; iUserNumber < 100; iUserNumber++)
            {
                key = "User" + iUserNumber;
                string key_value = IniFile.read("Domain1", key);
                if (key_value.Length == 0)
                {
                    IniFile.write("Domain1", key, vme.serverFtpUser + "|1|0");
                    break;
                }
            }

            // For example, user ftp1 gives the section [USER=ftp1|1].
            string userkey = "USER=" + vme.serverFtpUser + "|1";

            // Stored as "4c" followed by Encrypt.md5 of "4c" plus the password.
            IniFile.write(userkey, "Password", "4c" + Encrypt.md5("4c" + vme.serverFtpPassword));
            IniFile.write(userkey, "HomeDir", vme.serverFtpPath);
            IniFile.write(userkey, "RelPaths", "1");
            // The quota is (second volume + 8) × 1024³ bytes. For example, 7 gives 15 ×
            // 1073741824, written as "1|16106127360|0".
            IniFile.write(userkey, "DiskQuota", "1|" + ((int.Parse(vme.VM_SecondVolumeSize) + 8) * Math.Pow(1024, 3)).ToString() + "|0");
            //分区大小+8 G * 这么多B
            IniFile.write(userkey, "PasswordLastChange", ((int)(DateTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).TotalSeconds).ToString());
            IniFile.write(userkey, "TimeOut", "600");
            IniFile.write(userkey, "IPAccess1", "A|" + vme.VM_Ip);
            IniFile.write(userkey, "Access1", vme.serverFtpPath + "|RWAMLCDP");

            //不用调用任何子进程

        }

        /// <summary>
        /// Every read opens a new server connection and replaces vmsc.
        /// </summary>
        public int ItemsCount
        {
            get
            {
                vmsc = new VVMCOMLib.VmServerCtlClass();
                vmsc.Connect(vmcp);
                vmcc = vmsc.RegisteredVmNames;
                int count = vmcc.Count;
                vmsc = null;

                return count;
            }
        }
        public void resetSystemPassword(string newPassword)
        {
        }

        #region VM Power  operations

        /// <summary>
        /// Replaces vmc with a new control connected to VMId. Callers set it back to null when
        /// done.
        /// </summary>
        private void ConnectVM(VVMCOMLib.VmConnectParamsClass VMCPs, string VMId)
        {
            vmc = new VVMCOMLib.VmCtlClass();
            vmc.Connect(VMCPs, VMId);
        }
        public void stopVM(string VMId)
        {

            ConnectVM(vmcp, VMId);
            vmc.Stop(VVMCOMLib.VmPowerOpMode.vmPowerOpMode_TrySoft);
            vmc = null;
        }
        public void suspendVM(string VMId)
        {
            ConnectVM(vmcp, VMId);
            vmc.Suspend(VVMCOMLib.VmPowerOpMode.vmPowerOpMode_TrySoft);
            vmc = null;
        }
        public void startVM(string VMId)
        {
            ConnectVM(vmcp, VMId);
            // The collected guest info is written before the power operation, on each start.
            setGuestInfo(ref vmc, _ht_VmGuestInfo);
            vmc.Start(VVMCOMLib.VmPowerOpMode.vmPowerOpMode_TrySoft);
            vmc = null;

        }

        public void resetVM(string VMId)
        {
            ConnectVM(vmcp, VMId);
            setGuestInfo(ref vmc, _ht_VmGuestInfo);
            vmc.Reset(VVMCOMLib.VmPowerOpMode.vmPowerOpMode_TrySoft);
            vmc = null;
        }
        /// <summary>
        /// Ip is read only while the VM is on; otherwise it keeps the Vps default. Processors is
        /// always 1. If memsize does not parse, int.Parse throws, but vmc is still dropped.
        /// </summary>
        public Vps getState(string VMId)
        {
            Vps _vp = new Vps();
            try
            {
                ConnectVM(vmcp, VMId);

                _vp.State = vmc.ExecutionState;
                _vp.gOS = vmc.get_Config("guestOS");
                _vp.ID = vmc.Id;
                _vp.PID = vmc.Pid;
                _vp.Processors = 1;
                _vp.MemSize = int.Parse(vmc.get_Config("memsize"));
                if (_vp.State == VVMCOMLib.VmExecutionState.vmExecutionState_On)
                {
                    _vp.Ip = vmc.get_GuestInfo("ip");
                }
                _vp.DisplayName = vmc.get_Config("displayName");
                _vp.Mac = vmc.get_Config("ethernet0.generatedAddress");
                _vp.ConfigurationFile = VMId;
                _vp.Disk1 = vmc.get_Config("scsi0:0.fileName");
                _vp.Disk2 = vmc.get_Config("scsi0:1.fileName");
            }
            finally { vmc = null; }
            return _vp;

        }
        /// <summary>
        /// One vmc is reconnected for each registered VM. Every entry gets one processor and an
        /// empty IP.
        /// </summary>
        public IList<Vps> getList()
        {
            IList<Vps> ls_Vps = new List<Vps>();
            vmsc = new VVMCOMLib.VmServerCtlClass();
            vmc = new VVMCOMLib.VmCtlClass();
            vmsc.Connect(vmcp);
            vmcc = vmsc.RegisteredVmNames;
            foreach (object vmid in vmcc)
            {
                Vps _vp = new Vps();

                vmc.Connect(vmcp, vmid.ToString());

                int MemSize = int.Parse(vmc.get_Config("memsize"));
                int ProcessCount = 1;
                string ConfigFilename = vmc.ConfigFileName;
                string DisplayName = vmc.get_Config("displayName");
                string Disk1 = vmc.get_Config("scsi0:0.fileName");
                string Disk2 = vmc.get_Config("scsi0:1.fileName");
                VVMCOMLib.VmExecutionState State = vmc.ExecutionState;

                _vp.addHardware(ProcessCount, MemSize, Disk1, Disk2);
                _vp.addOthInfo(DisplayName, ConfigFilename, "", State);
                ls_Vps.Add(_vp);
            }


            return ls_Vps;
        }
        #endregion

        /// <summary>
        /// Adding an existing key overwrites its value.
        /// </summary>
        public void addGuestInfo(string KeyName, string KeyValue)
        {
            if (_ht_VmGuestInfo.Contains(KeyName))
            {
                _ht_VmGuestInfo[KeyName] = KeyValue;
            }
            else
            {
                _ht_VmGuestInfo.Add(KeyName, KeyValue);
            }
        }

        private void setGuestInfo(ref VVMCOMLib.VmCtlClass vmc, Hashtable ht_GuestInfo)
        {

            // Only addGuestInfo fills the table, so every key and value is a string.
            foreach (string kName in ht_GuestInfo.Keys)
            {
                vmc.set_GuestInfo(kName, ht_GuestInfo[kName].ToString());
            }
        }



    }
}
