// Stand-in for VMware GSX Server and its VmCOM server (stubs/, not the product's code).
// It replaces the Interop.VMCOMLib.dll that VMCOMLib/ builds, at run time, with plain managed code, for the
// members that VPSController calls. A VM is its .vmx file of `key = "value"` lines: get_Config/set_Config read and
// write them, guestinfo keys are kept there as `guestinfo.<key>`, absent keys read as "". The execution
// state is kept as VMware marks it beside the .vmx: a `.vmx.lck` folder while on, a `.vmss` file while
// suspended. The registered VMs are one path per line in VmServer.list beside this assembly.
// No virtual machine runs here: Pid is 0.
namespace VMCOMLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    public enum VmErr
    {
        vmErr_NOSUCHVM = -2147220981,
        vmErr_BADSTATE = -2147220984,
        vmErr_NOTCONNECTED = -2147220987,
        vmErr_VMEXISTS = -2147220972
    }

    public enum VmExecutionState
    {
        vmExecutionState_On = 1,
        vmExecutionState_Off = 2,
        vmExecutionState_Suspended = 3,
        vmExecutionState_Stuck = 4,
        vmExecutionState_Unknown = 5
    }

    public enum VmPlatform
    {
        vmPlatform_WINDOWS = 1,
        vmPlatform_LINUX = 2,
        vmPlatform_VMNIX = 3,
        vmPlatform_UNKNOWN = 4
    }

    public enum VmPowerOpMode
    {
        vmPowerOpMode_Soft = 2,
        vmPowerOpMode_Hard = 1,
        vmPowerOpMode_TrySoft = 3
    }

    public enum VmProduct
    {
        vmProduct_WS = 1,
        vmProduct_GSX = 2,
        vmProduct_ESX = 3,
        vmProduct_UNKNOWN = 4
    }

    public interface VmConnectParams
    {
        string Hostname { get; set; }
        int Port { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }

    public class VmConnectParamsClass : VmConnectParams
    {
        public virtual string Hostname { get; set; }
        public virtual int Port { get; set; }
        public virtual string Username { get; set; }
        public virtual string Password { get; set; }
    }

    public interface IVmCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
    }

    public interface VmCollection : IVmCollection
    {
        int Count { get; }
        object this[int index] { get; }
    }

    public class VmCollectionClass : VmCollection
    {
        private readonly List<string> _names;

        internal VmCollectionClass(List<string> names)
        {
            _names = names;
        }

        public virtual int Count
        {
            get { return _names.Count; }
        }

        // 1-based, like every COM collection
        public virtual object this[int index]
        {
            get { return _names[index - 1]; }
        }

        public virtual IEnumerator GetEnumerator()
        {
            return _names.GetEnumerator();
        }
    }

    public class VmServerCtlClass
    {
        private static readonly string ListFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VmServer.list");

        internal static List<string> Registered()
        {
            return File.Exists(ListFile) ? new List<string>(File.ReadAllLines(ListFile)) : new List<string>();
        }

        /// <summary>
        /// Credentials are ignored and nothing is contacted in this stub, so a wrong host or
        /// password never fails here, unlike VmCOM, whose Connect raises an error when it cannot
        /// reach or log in to the server.
        /// </summary>
        public virtual void Connect(VmConnectParams credentials)
        {
        }

        public virtual VmCollection RegisteredVmNames
        {
            get { return new VmCollectionClass(Registered()); }
        }

        public virtual void RegisterVm(string vmName)
        {
            string path = Path.GetFullPath(vmName);
            if (!File.Exists(path))
                throw new COMException("No such virtual machine: " + path, (int)VmErr.vmErr_NOSUCHVM);
            List<string> names = Registered();
            if (names.Contains(path))
                throw new COMException("The virtual machine is already registered: " + path, (int)VmErr.vmErr_VMEXISTS);
            names.Add(path);
            File.WriteAllLines(ListFile, names.ToArray());
        }
    }

    public class VmCtlClass
    {
        private string _vmx;

        public virtual void Connect(VmConnectParams credentials, string vmIdentifier)
        {
            if (!File.Exists(vmIdentifier))
                throw new COMException("No such virtual machine: " + vmIdentifier, (int)VmErr.vmErr_NOSUCHVM);
            _vmx = Path.GetFullPath(vmIdentifier);
        }

        public virtual string ConfigFileName
        {
            get { return Vmx; }
        }

        public virtual int Id
        {
            get { return VmServerCtlClass.Registered().IndexOf(Vmx) + 1; }
        }

        public virtual int Pid
        {
            get { return 0; }
        }

        public virtual VmExecutionState ExecutionState
        {
            get
            {
                if (Directory.Exists(LockDir)) return VmExecutionState.vmExecutionState_On;
                if (File.Exists(SuspendFile)) return VmExecutionState.vmExecutionState_Suspended;
                return VmExecutionState.vmExecutionState_Off;
            }
        }

        public virtual string get_Config(string key)
        {
            string[] lines = File.ReadAllLines(Vmx);
            int at = FindKey(lines, key);
            return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim().Trim('"');
        }

        public virtual void set_Config(string key, string pVal)
        {
            List<string> lines = new List<string>(File.ReadAllLines(Vmx));
            string entry = key + " = \"" + pVal + "\"";
            int at = FindKey(lines, key);
            if (at >= 0) lines[at] = entry; else lines.Add(entry);
            File.WriteAllLines(Vmx, lines.ToArray());
        }

        // the line of a key; keys are case-insensitive
        private static int FindKey(IList<string> lines, string key)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public virtual string get_GuestInfo(string key)
        {
            return get_Config("guestinfo." + key);
        }

        public virtual void set_GuestInfo(string key, string pVal)
        {
            set_Config("guestinfo." + key, pVal);
        }

        // The account the VM process runs as: there is no VM process here.
        public virtual void SetRunAsUser(string user, string Password)
        {
        }

        public virtual void Start(VmPowerOpMode mode)
        {
            if (ExecutionState == VmExecutionState.vmExecutionState_On) BadState("start");
            File.Delete(SuspendFile);
            Directory.CreateDirectory(LockDir);
        }

        public virtual void Stop(VmPowerOpMode mode)
        {
            if (ExecutionState != VmExecutionState.vmExecutionState_On) BadState("stop");
            Directory.Delete(LockDir, true);
        }

        public virtual void Suspend(VmPowerOpMode mode)
        {
            if (ExecutionState != VmExecutionState.vmExecutionState_On) BadState("suspend");
            File.WriteAllText(SuspendFile, "");
            Directory.Delete(LockDir, true);
        }

        /// <summary>
        /// This stub only checks the state and changes no file, so the machine simply stays On;
        /// VmCOM restarts the virtual machine.
        /// </summary>
        public virtual void Reset(VmPowerOpMode mode)
        {
            if (ExecutionState != VmExecutionState.vmExecutionState_On) BadState("reset");
        }

        private string Vmx
        {
            get
            {
                if (_vmx == null) throw new COMException("Not connected to a virtual machine.", (int)VmErr.vmErr_NOTCONNECTED);
                return _vmx;
            }
        }

        private string LockDir
        {
            get { return Vmx + ".lck"; }
        }

        private string SuspendFile
        {
            get { return Path.ChangeExtension(Vmx, ".vmss"); }
        }

        private void BadState(string operation)
        {
            throw new COMException("Cannot " + operation + " the virtual machine in state " + ExecutionState + ".", (int)VmErr.vmErr_BADSTATE);
        }
    }
}
