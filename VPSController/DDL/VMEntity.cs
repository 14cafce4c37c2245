using System;


using Quarovel;
using Quarovel.SystemObjects;

namespace VPSController.DDL
{
    /// <summary>
    /// Holds the host-side settings and the parameters for one new VM. Numbers arrive as strings
    /// and fall back to defaults when they do not parse.
    /// </summary>
    class VMEntity
    {
        /*保存当前虚拟机的配置信息*/
        private string _EntityPath = null;
         
        /*保存new VM的配置信息*/
        private string _serverFtpPath = null;
        private string _serverFtpUser=null;
        private string _serverFtpPassword = null;
        private string _serverVMSrc = null;
        private string _serverServUPath = null;

        /*保存创建虚拟机所需的参数*/
        private string _VM_MachineName = null;
        private string _VM_PrimaryFile = null;
        private string _VM_ManageName = null;
        private string _VM_SystemPassword = null;
        private string _VM_Ip = null;
        private int _VM_ServU_Port = 0;
        private string _VM_FtpUser = null;
        private string _VM_FtpPassword = null;
        private string _VM_Getway = null;
        private string _VM_Dns1 = null;
        private string _VM_Dns2 = null;
        private int _VM_SecondVolume= 0;
        private int _VM_MemSize = 0;

        /// <summary>
        /// createVM copies the folder serverVMSrcTpl into EntityPath. addFtpUser uses the serverFtp
        /// values and serverServUPath to write the Serv-U user.
        /// </summary>
        public void addHostingConfig(string EntityPath,string serverFtpPath, string serverFtpUser, string serverFtpPassword, string serverVMSrcTpl, string serverServUPath)
        {
            _EntityPath = EntityPath;
            _serverFtpPath = serverFtpPath;
            _serverFtpUser = serverFtpUser;
            _serverFtpPassword = serverFtpPassword;
            _serverVMSrc = serverVMSrcTpl;
            _serverServUPath = serverServUPath;
        }

        public void addVMConfig(string MachineName, string PrimaryFile, string ManageName, string SystemPassword, string Ip, string ServU_Port, string FtpUser, string FtpPassword, string GetWay, string DNS1, string DNS2, string SecondVolumeSize, string MemorySize)
        {
            _VM_MachineName =  MachineName;
            _VM_PrimaryFile = PrimaryFile;
            _VM_ManageName = ManageName;
            _VM_SystemPassword = SystemPassword;
            _VM_Ip = Ip;

            // A port that is missing, empty or not a number becomes 21.
            if (!int.TryParse(ServU_Port,out _VM_ServU_Port)) _VM_ServU_Port = 21;            

            _VM_FtpUser = FtpUser;
            _VM_FtpPassword = FtpPassword;
            _VM_Getway = GetWay;
            _VM_Dns1 = DNS1;
            _VM_Dns2 = DNS2;
            
            // Fallbacks are 7 for the second volume and 384 for memory. The volume size goes into
            // the second disk's file name and the FTP quota, and the memory goes into memsize.
            if (!Int32.TryParse(SecondVolumeSize,out _VM_SecondVolume)) _VM_SecondVolume = 7;
            if (!Int32.TryParse(MemorySize, out _VM_MemSize)) _VM_MemSize = 384;
        }

        public string EntityPath
        {
            get { return _EntityPath; }
            set { _EntityPath = value; }
        }

        public string serverFtpPath
        {
            get { return _serverFtpPath; }
            set { _serverFtpPath = value; }
        }
        public string serverFtpUser
        {
            get { return _serverFtpUser; }
            set { _serverFtpUser = value; }
        }
        public string serverFtpPassword
        {
            get { return _serverFtpPassword; }
            set { _serverFtpPassword = value; }
        }
        public string serverVMTplSrc
        {
            get { return _serverVMSrc; }
            set { _serverVMSrc = value; }
        }
        public string serverServUPath
        {
            get { return _serverServUPath; }
            set { _serverServUPath = value; }
        }

        public  string VM_MachineName
        {
            get { return _VM_MachineName; }
            set { _VM_MachineName = value; }
        }
        
        public string VM_PrimaryFile
        {
            get { return _VM_PrimaryFile; }
            set { _VM_PrimaryFile = value; }
        }
       
        public string VM_ManageName
        {
            get { return _VM_ManageName; }
            set { _VM_ManageName = value; }
        }
        
        public string VM_SystemPassword
        {
            get { return _VM_SystemPassword; }
            set { _VM_SystemPassword = value; }
        }
        
        public string VM_Ip
        {
            get { return _VM_Ip; }
            set { _VM_Ip = value; }
        }
       
        public int VM_ServU_Port
        {
            get { return _VM_ServU_Port; }
            set { _VM_ServU_Port = value; }
        }
        public int VM_MemSize
        {
            get { return _VM_MemSize; }
            set { _VM_MemSize = value; }
        }
     
        public string VM_FtpUser
        {
            get { return _VM_FtpUser;}
            set { _VM_FtpUser = value; }
        }
    
        public string VM_FtpPassword
        {
            get { return _VM_FtpPassword; }
            set { _VM_FtpPassword = value; }
        }
      
        public string VM_Getway
        {
            get { return _VM_Getway; }
            set { _VM_Getway = value; }
        }
     
        public string VM_Dns1
        {
            get { return _VM_Dns1; }
            set { _VM_Dns1 = value; }
        }
       
        public string VM_Dns2
        {
            get { return _VM_Dns2; }
            set { _VM_Dns2 = value; }
        }
       
        /// <summary>
        /// Stored as int but exposed as a string. A value that does not parse, null included,
        /// becomes 7, so the getter always returns digits such as "7". addFtpUser relies on that in
        /// its int.Parse.
        /// </summary>
        public string VM_SecondVolumeSize
        {
            get { return _VM_SecondVolume.ToString(); }
            set { if(!int.TryParse(value,out _VM_SecondVolume )) _VM_SecondVolume=7;}
        }
    }
}
