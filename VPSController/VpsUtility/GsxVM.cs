/*
 * Wraps a VMCOMLib control to read settings and power state of one virtual machine, identified by
 * the single config file matching a pattern under a root directory. The constructor must find
 * exactly one such file, and Connect must then succeed before any query. getVmSysInfo, getSCSI,
 * getIDE and the three state properties all throw while the connection flag is false. Values are
 * read by config key through get_Config. Disk listing probes fixed slot keys and gathers present
 * slots into SCSI and IDE records of plain strings.
 */
using System;
using System.Collections.Generic;
using VMCOMLib;
using System.Collections;

namespace VPSController.VpsUtility
{
    /// <summary>
    /// Selects which value getVmSysInfo reads; the numbers have no other use in this code.
    /// </summary>
    public enum GsxVmHardwareType
    {
        BIOS = 0,
        MAC = 1,
        IP = 2,
        NETWORK = 3,
        MEMORY = 4
    }

    public class GsxVM
    {
        /// <summary>
        /// Path of the one matching config file; Connect hands it to the control.
        /// </summary>
        private string _Vm_ConfigFile;
        private string _Vm_Root;

        private VmCtlClass _VmCtl;
        private VmConnectParamsClass _VmConnParams;

        /// <summary>
        /// False until Connect succeeds; every query except VmConnectionParameters checks it first
        /// and throws while it is false.
        /// </summary>
        private bool IsConnected;

        /// <summary>
        /// The default pattern accepts any file ending in .vmx in the root directory.
        /// </summary>
        public GsxVM(string VmRootDirectory) : this(VmRootDirectory, "*.vmx") { }

        public GsxVM(string VmRootDirectory, string ConfigFile)
        {
            _Vm_Root = VmRootDirectory;
            string[] configFiles = EvteToHost.fileList(VmRootDirectory, ConfigFile);
            // Anything other than exactly one match throws, so an empty directory fails here too,
            // with the same message as several matches.
            if (configFiles.Length != 1)
            {
                throw new Exception("对不起，系统配置文件有多份，无法正常辨别配置文件的有效性.");
            }
            else
            {
                _Vm_ConfigFile = configFiles[0];
            }

            // The control is only created here; Connect must still be called before queries work.
            _VmCtl = new VmCtlClass();
            _VmConnParams = new VmConnectParamsClass();
        }

        /// <summary>
        /// The finalizer only clears the two references and makes no call on the control.
        /// </summary>
        ~GsxVM()
        {
            _VmCtl = null;
            _VmConnParams = null;
        }

        public void Connect()
        {
            // Any failure from the control becomes a generic exception that carries none of the
            // original detail, and IsConnected stays false.
            try
            {
                _VmCtl.Connect(_VmConnParams, _Vm_ConfigFile);
                IsConnected = true;
            }
            catch
            {
                throw new Exception("对不起，系统无法连接到指定的VirtualMachine上.");
            }
        }

        public string getVmSysInfo(GsxVmHardwareType hardwareType)
        {
            if (!IsConnected)
            {
                throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
            }

            // IP is the only case read from guest info, and only while the machine is on; every
            // other case reads a config key.
            switch (hardwareType)
            {
                case GsxVmHardwareType.BIOS:
                    return _VmCtl.get_Config("uuid.bios");
                case GsxVmHardwareType.IP:
                    if (_VmCtl.ExecutionState==VmExecutionState.vmExecutionState_On)
                        return _VmCtl.get_GuestInfo("ip");
                    else
                        return "0.0.0.0";
                case GsxVmHardwareType.MAC:
                    return _VmCtl.get_Config("ethernet0.generatedAddress");
                case GsxVmHardwareType.MEMORY:
                    return _VmCtl.get_Config("memsize");
                case GsxVmHardwareType.NETWORK:
                    return _VmCtl.get_Config("Ethernet0.vnet");
            }
            // Reached only for values outside the enum, such as (GsxVmHardwareType)7.
            return "UNKNOW";
        }

        public IList<SCSI> getSCSI()
        {
            if (!IsConnected)
            {
                throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
            }

            IList<SCSI> SCSI_list = new List<SCSI>();

            // Probes 4 buses of 16 targets, 64 keys from scsi0:0 to scsi3:15, and keeps only the
            // slots that are present.
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 16; j++)
                {
                    string SCSIPropval = string.Format("scsi{0}:{1}", i, j);
                    SCSI s = new SCSI();

                    // A failed read is swallowed, so a missing key leaves the empty string set by
                    // the SCSI constructor.
                    try
                    {
                        s.present = _VmCtl.get_Config(SCSIPropval+".present");
                    }
                    catch { }
                    // Skips the slot when present is empty or equals "false" in any case; any
                    // other text counts as present, so "TRUE" lowers to "true" and the slot is
                    // kept.
                    if (string.IsNullOrEmpty(s.present) || s.present.ToLower() == "false") continue;
                    // Each remaining read is guarded on its own, so a missing key leaves only that
                    // field empty and the record is still added.
                    try
                    {
                        s.fileName = _VmCtl.get_Config(SCSIPropval + ".fileName");
                    }
                    catch { }
                    try
                    {
                        s.deviceType = _VmCtl.get_Config(SCSIPropval + ".deviceType");
                    }
                    catch { }
                    try
                    {
                        s.startConnected = _VmCtl.get_Config(SCSIPropval + ".startConnected");
                    }
                    catch { }
                    try
                    {
                        // The ".mode" key is stored in the property named mod.
                        s.mod = _VmCtl.get_Config(SCSIPropval + ".mode");
                    }
                    catch { }
                    try
                    {
                        s.redo = _VmCtl.get_Config(SCSIPropval + ".redo");
                    }
                    catch { }
                    SCSI_list.Add(s);

                }

            return SCSI_list;
        }

        public IList<IDE> getIDE()
        {
            if (!IsConnected)
            {
                throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
            }

            IList<IDE> IDE_list = new List<IDE>();

            // Both loops run once, so only ide0:0 is probed and the list holds zero or one entry.
            for (int i = 0; i < 1; i++)
                for (int j = 0; j < 1; j++)
                {
                    string IDEPropval = string.Format("ide{0}:{1}", i, j);
                    IDE s = new IDE();

                    try
                    {
                        s.present = _VmCtl.get_Config(IDEPropval + ".present");
                    }
                    catch { }
                    // Uses the same present test as getSCSI.
                    if (string.IsNullOrEmpty(s.present) || s.present.ToLower() == "false") continue;
                    try
                    {
                        s.fileName = _VmCtl.get_Config(IDEPropval + ".fileName");
                    }
                    catch { }
                    try
                    {
                        s.deviceType = _VmCtl.get_Config(IDEPropval + ".deviceType");
                    }
                    catch { }
                    try
                    {
                        s.startConnected = _VmCtl.get_Config(IDEPropval + ".startConnected");
                    }
                    catch { }
                    try
                    {
                        s.mode = _VmCtl.get_Config(IDEPropval + ".mode");
                    }
                    catch { }

                    IDE_list.Add(s);

                }

            return IDE_list;
        }

        /// <summary>
        /// True only for the On state; suspended and off both give false.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (!IsConnected)
                {
                    throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
                }

                if (_VmCtl.ExecutionState == VmExecutionState.vmExecutionState_On)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True only for the Suspended state.
        /// </summary>
        public bool IsPause
        {
            get
            {
                if (!IsConnected)
                {
                    throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
                }

                if (_VmCtl.ExecutionState == VmExecutionState.vmExecutionState_Suspended)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True only for the Off state.
        /// </summary>
        public bool IsPowerOff
        {
            get
            {
                if (!IsConnected)
                {
                    throw new Exception("请先链接到指定的虚拟机上再进行此项操作.");
                }

                if (_VmCtl.ExecutionState == VmExecutionState.vmExecutionState_Off)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Connect passes whatever object this holds at call time, so a replacement must be set
        /// before Connect for it to be used.
        /// </summary>
        public VmConnectParamsClass VmConnectionParameters
        {
            get
            {
                return _VmConnParams;
            }
            set
            {
                _VmConnParams = value;
            }
        }
    }

    #region "GSX和VDN中使用的关键数据结构"
    /// <summary>
    /// Config strings of one SCSI slot, filled by getSCSI; the parameterless constructor starts
    /// every field as an empty string, so unread keys stay "".
    /// </summary>
    public sealed class SCSI
    {
        private string _present;
        private string _fileName;
        private string _deviceType;
        private string _startConnected;
        private string _mod;
        private string _redo;

        /// <summary>
        /// Chains to the full constructor with six empty strings.
        /// </summary>
        public SCSI() : this("", "", "", "", "", "") { }
        public SCSI(string present, string fileName, string deviceType, string startConnected, string mod, string redo)
        {
            _present = present;
            _fileName = fileName;
            _deviceType = deviceType;
            _startConnected = startConnected;
            _mod = mod;
            _redo = redo;
        }

        public string present
        {
            get
            {
                return _present;
            }
            set
            {
                _present = value;
            }
        }

        public string fileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public string deviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        public string startConnected
        {
            get
            {
                return _startConnected;
            }
            set
            {
                _startConnected = value;
            }
        }

        public string mod
        {
            get
            {
                return _mod;
            }
            set
            {
                _mod = value;
            }
        }

        public string redo
        {
            get
            {
                return _redo;
            }
            set
            {
                _redo = value;
            }
        }
    }

    /// <summary>
    /// Config strings of one IDE slot, filled by getIDE; it has mode where SCSI has mod, and no
    /// redo field.
    /// </summary>
    public sealed class IDE
    {
        private string _present;
        private string _fileName;
        private string _deviceType;
        private string _startConnected;
        private string _mode;

        /// <summary>
        /// Chains to the full constructor with five empty strings, which getIDE relies on as
        /// defaults for missing keys.
        /// </summary>
        public IDE() : this("", "", "", "", "") { }
        public IDE(string present, string fileName, string deviceType, string startConnected, string mode)
        {
            _present = present;
            _fileName = fileName;
            _deviceType = deviceType;
            _startConnected = startConnected;
            _mode = mode;
        }

        public string present
        {
            get
            {
                return _present;
            }
            set
            {
                _present = value;
            }
        }

        public string fileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public string deviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        public string startConnected
        {
            get
            {
                return _startConnected;
            }
            set
            {
                _startConnected = value;
            }
        }

        public string mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }
    }
    #endregion
}
