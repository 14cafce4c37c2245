/*
 * Holds the details of one virtual machine as plain fields behind get/set properties, with no
 * logic of its own. Callers fill it either one field at a time through the properties or in groups
 * through the three add methods. Those methods can be called in any order and simply overwrite
 * what was there. Instances come back from VMOperation.getState and getList. ConnectVM reads the
 * identity, hardware, state and network fields to write its log, while Status reads only
 * DisplayName and ConfigurationFile to fill its list.
 */
namespace VPSController.Module
{
    using VMCOMLib;
    using VPSController.Properties;

    internal class Vps
    {
        /// <summary>
        /// Starts false, and only the IsSnapshot setter changes it; none of the add methods touch
        /// it.
        /// </summary>
        private bool _IsSnapshot = false;
        private string _MachineName;
        private string _MacAddress;
        private string _ConfigurationFile;
        private int _Disk1Size;
        private int _Disk2Size;
        private string _Disk1;
        private string _Disk2;
        private string _DNS1;
        private string _DNS2;
        /// <summary>
        /// Set only through the Error property; the add methods leave it at its default.
        /// </summary>
        private VmErr _Error;
        private int _ID;
        private string _Ip;
        private string _gOS;
        private string _Gateway;
        private int _MemSize;
        private int _PID;
        /// <summary>
        /// Platform, PowerMode and Product start with these VMCOMLib enum values and keep them
        /// until a setter replaces them. State and Error have no initializer, so they start at
        /// their enum's zero value.
        /// </summary>
        private VmPlatform _Platform = VmPlatform.vmPlatform_WINDOWS;
        private VmPowerOpMode _PowerMode = VmPowerOpMode.vmPowerOpMode_TrySoft;
        private int _Processors;
        private VmProduct _Product = VmProduct.vmProduct_GSX;
        private VmExecutionState _State;
        private string _WorkingDirectory;

        /// <summary>
        /// Leaves every field at its default: null strings, zero numbers and the initializers
        /// above. Anything the producer never sets therefore reads back as null or zero, which
        /// ConnectVM's log then prints as an empty text or a 0.
        /// </summary>
        public Vps()
        {
        }

        /// <summary>
        /// Sets the CPU count, memory size and the two disk strings in one call. Disk1Size and
        /// Disk2Size are separate fields that change only through addHardwareInfo or their own
        /// setters.
        /// </summary>
        public void addHardware(int iProcessor, int iMemSize, string sDisk1, string sDisk2)
        {
            this._Processors = iProcessor;
            this._MemSize = iMemSize;
            this._Disk1 = sDisk1;
            this._Disk2 = sDisk2;
        }

        /// <summary>
        /// Stores the disk sizes and the network settings exactly as given, with no checks, so a
        /// null or malformed address string is kept unchanged.
        /// </summary>
        public void addHardwareInfo(int iDisk1Size, int iDisk2Size, string sIp, string sDNS1, string sDNS2, string sGateway)
        {
            this._Disk1Size = iDisk1Size;
            this._Disk2Size = iDisk2Size;
            this._Ip = sIp;
            this._DNS1 = sDNS1;
            this._DNS2 = sDNS2;
            this._Gateway = sGateway;
        }

        /// <summary>
        /// Fills the name, configuration file, working directory and execution state. The name goes
        /// into the field that DisplayName exposes, which is the text Status shows for each row of
        /// its list.
        /// </summary>
        public void addOthInfo(string sMachineName, string sConfigurationFile, string sWorkingDirectory, VmExecutionState oState)
        {
            this._MachineName = sMachineName;
            this._ConfigurationFile = sConfigurationFile;
            this._WorkingDirectory = sWorkingDirectory;
            this._State = oState;
        }

        public string ConfigurationFile
        {
            get
            {
                return this._ConfigurationFile;
            }
            set
            {
                this._ConfigurationFile = value;
            }
        }

        public string Disk1
        {
            get
            {
                return this._Disk1;
            }
            set
            {
                this._Disk1 = value;
            }
        }

        public int Disk1Size
        {
            get
            {
                return this._Disk1Size;
            }
            set
            {
                this._Disk1Size = value;
            }
        }

        public string Disk2
        {
            get
            {
                return this._Disk2;
            }
            set
            {
                this._Disk2 = value;
            }
        }

        public int Disk2Size
        {
            get
            {
                return this._Disk2Size;
            }
            set
            {
                this._Disk2Size = value;
            }
        }

        /// <summary>
        /// Exposes the machine-name field under a different name. Setting DisplayName and passing a
        /// name to addOthInfo both write that same field.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this._MachineName;
            }
            set
            {
                this._MachineName = value;
            }
        }

        public string DNS1
        {
            get
            {
                return this._DNS1;
            }
            set
            {
                this._DNS1 = value;
            }
        }

        public string DNS2
        {
            get
            {
                return this._DNS2;
            }
            set
            {
                this._DNS2 = value;
            }
        }

        public VmErr Error
        {
            get
            {
                return this._Error;
            }
            set
            {
                this._Error = value;
            }
        }

        public string Gateway
        {
            get
            {
                return this._Gateway;
            }
            set
            {
                this._Gateway = value;
            }
        }

        /// <summary>
        /// Set only through this property, since no add method covers it, yet ConnectVM logs it; it
        /// stays null unless this setter is called.
        /// </summary>
        public string gOS
        {
            get
            {
                return this._gOS;
            }
            set
            {
                this._gOS = value;
            }
        }

        /// <summary>
        /// ID and PID are also set only through their own setters. ConnectVM logs both with
        /// ToString, so an unset one shows as 0.
        /// </summary>
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public string Ip
        {
            get
            {
                return this._Ip;
            }
            set
            {
                this._Ip = value;
            }
        }

        public bool IsSnapshot
        {
            get
            {
                return this._IsSnapshot;
            }
            set
            {
                this._IsSnapshot = value;
            }
        }

        /// <summary>
        /// Backed by the MAC-address field, which none of the add methods set, so it stays null
        /// unless this setter is used.
        /// </summary>
        public string Mac
        {
            get
            {
                return this._MacAddress;
            }
            set
            {
                this._MacAddress = value;
            }
        }

        public int MemSize
        {
            get
            {
                return this._MemSize;
            }
            set
            {
                this._MemSize = value;
            }
        }

        public int PID
        {
            get
            {
                return this._PID;
            }
            set
            {
                this._PID = value;
            }
        }

        public VmPlatform Platform
        {
            get
            {
                return this._Platform;
            }
            set
            {
                this._Platform = value;
            }
        }

        public VmPowerOpMode PowerMode
        {
            get
            {
                return this._PowerMode;
            }
            set
            {
                this._PowerMode = value;
            }
        }

        public int Processors
        {
            get
            {
                return this._Processors;
            }
            set
            {
                this._Processors = value;
            }
        }

        public VmProduct Product
        {
            get
            {
                return this._Product;
            }
            set
            {
                this._Product = value;
            }
        }

        /// <summary>
        /// ConnectVM compares this value against vmExecutionState_On, Off and Suspended to decide
        /// which power action to allow. It must therefore hold the state at the moment getState
        /// built the object; it is not refreshed afterwards.
        /// </summary>
        public VmExecutionState State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }

        public string WorkingDirectory
        {
            get
            {
                return this._WorkingDirectory;
            }
            set
            {
                this._WorkingDirectory = value;
            }
        }
    }
}
