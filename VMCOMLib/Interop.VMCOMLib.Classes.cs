/*
 * Declares managed bindings for two COM classes, one driving a single virtual machine (power
 * operations, devices, settings) and one managing the set of virtual machines a server knows, plus
 * the enums their calls take and return. Creating VmCtlClass or VmServerCtlClass with new asks COM
 * to create the object named by the class Guid. Each member here is extern, so the runtime
 * forwards every call to that COM object and no logic runs in managed code. Power calls take a
 * VmPowerOpMode, product queries take a VmProdInfoType, and events arrive through the source
 * interface named on each class.
 */
namespace VMCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("38DB77F9-058D-4955-98AA-4A9F3B6A5B06"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("VMCOMLib._IVmCtlEvents\0\0")]
    public partial class VmCtlClass : IVmCtl3, VmCtl, _IVmCtlEvents_Event, IVmCtl2, IVmCtl
    {
        /// <summary>
        /// Public virtual members are reached through a VmCtlClass reference. Interop forwards each
        /// call to the COM object, and a failing HRESULT comes back as a thrown exception, not a
        /// return value. DispId 2 is the number late-bound callers use for Start.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        /// <summary>
        /// The credentials object crosses as a COM interface pointer and the identifier as a BSTR,
        /// so both must already be filled in before the call.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials, [In, MarshalAs(UnmanagedType.BStr)] string vmIdentifier);
        /// <summary>
        /// The VmQuestion passed here is the same type that PendingQuestion returns through IVmCtl2
        /// and IVmCtl, and choice is a plain int.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AnswerQuestion([In, MarshalAs(UnmanagedType.Interface)] VmQuestion question, [In] int choice);
        /// <summary>
        /// set_Config and get_Config share DispId 13, which makes them the write and read halves of
        /// one keyed property: set stores pVal under key, get returns the string for that key.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Config([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Config([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ConnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Suspend([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        /// <summary>
        /// The result is a plain int for every infotype, so the caller must interpret it according
        /// to the VmProdInfoType it asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern int get_ProductInfo([In, ComAliasName("VMCOMLib.VmProdInfoType")] VmProdInfoType infotype);
        /// <summary>
        /// FRestricted marks this and the other restricted members as hidden from macro and
        /// scripting languages; managed callers can still invoke them directly.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LegacyVariable([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LegacyServerVariable([In, MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// The result is an int rather than a bool, so callers compare it themselves instead of
        /// relying on a marshaled true or false.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DeviceIsConnected([In, MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// get_Timeout and set_Timeout share DispId 0x17 (23) and are keyed by VmTimeoutId, which
        /// declares only vmTimeoutId_Default.
        /// </summary>
        [DispId(0x17), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Timeout([In] VmTimeoutId Id);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Timeout([In] VmTimeoutId Id, [In] int pVal);
        /// <summary>
        /// Like Config, the two Resource accessors share one DispId, 0x19 (25), and form a string
        /// property keyed by a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void set_Resource([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Resource([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRedo([In, MarshalAs(UnmanagedType.BStr)] string diskDevName);
        /// <summary>
        /// The three ints after the disk name are passed by value in the order level, freeze, wait;
        /// swapping arguments still compiles because all three share a type.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit([In, MarshalAs(UnmanagedType.BStr)] string diskDevName, [In] int level, [In] int freeze, [In] int wait);
        /// <summary>
        /// User and password both cross as BSTR strings.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRunAsUser([In, MarshalAs(UnmanagedType.BStr)] string user, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Explicit IVmCtl2 members run only when the object is used through an IVmCtl2 reference.
        /// Read-only properties such as PendingQuestion, Heartbeat and Uptime are declared here and
        /// under IVmCtl, so code holding a VmCtlClass casts to one of those interfaces to read
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Start([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Stop([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Reset([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Connect([In, MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials, [In, MarshalAs(UnmanagedType.BStr)] string vmIdentifier);
        /// <summary>
        /// The getter returns a COM interface pointer wrapped as a VmQuestion, which is the
        /// argument AnswerQuestion expects.
        /// </summary>
        extern VmQuestion IVmCtl2.PendingQuestion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.AnswerQuestion([In, MarshalAs(UnmanagedType.Interface)] VmQuestion question, [In] int choice);
        /// <summary>
        /// The state arrives as VmExecutionState, whose members start at 1, so a zero value would
        /// match no named member.
        /// </summary>
        [ComAliasName("VMCOMLib.VmExecutionState")]
        extern VmExecutionState IVmCtl2.ExecutionState { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("VMCOMLib.VmExecutionState")] get; }
        /// <summary>
        /// The indexer takes a BSTR key and both reads and writes a BSTR value, giving IVmCtl2
        /// callers string settings through obj[key] syntax.
        /// </summary>
        extern string IVmCtl2.this[[In, MarshalAs(UnmanagedType.BStr)] string key] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern int IVmCtl2.Heartbeat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl2.ToolsLastActive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.ConnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.DisconnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Suspend([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        extern string IVmCtl2.ConfigFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern int IVmCtl2.Uptime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl2.Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl2.Pid { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl2.Capabilities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl2.RemoteConnections { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.AddRedo([In, MarshalAs(UnmanagedType.BStr)] string diskDevName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl2.Commit([In, MarshalAs(UnmanagedType.BStr)] string diskDevName, [In] int level, [In] int freeze, [In] int wait);
        /// <summary>
        /// The explicit IVmCtl members repeat the IVmCtl2 ones from Start through ConfigFileName;
        /// this class declares no explicit IVmCtl versions of Uptime, Id, Pid, Capabilities,
        /// RemoteConnections, AddRedo or Commit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.Start([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.Stop([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.Reset([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.Connect([In, MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials, [In, MarshalAs(UnmanagedType.BStr)] string vmIdentifier);
        extern VmQuestion IVmCtl.PendingQuestion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.AnswerQuestion([In, MarshalAs(UnmanagedType.Interface)] VmQuestion question, [In] int choice);
        [ComAliasName("VMCOMLib.VmExecutionState")]
        extern VmExecutionState IVmCtl.ExecutionState { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("VMCOMLib.VmExecutionState")] get; }
        extern string IVmCtl.this[[In, MarshalAs(UnmanagedType.BStr)] string key] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern int IVmCtl.Heartbeat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl.ToolsLastActive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.ConnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.DisconnectDevice([In, MarshalAs(UnmanagedType.BStr)] string devName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmCtl.Suspend([In, ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        extern string IVmCtl.ConfigFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Error codes are negative ints. NOMEM through PROXYFAIL run consecutively from -2147220991 to
    /// -2147220969, 23 values in all.
    /// </summary>
    public enum VmErr
    {
        vmErr_NOMEM = -2147220991,
        vmErr_NETFAIL = -2147220990,
        vmErr_INVALIDARGS = -2147220989,
        vmErr_NOACCESS = -2147220988,
        vmErr_NOTCONNECTED = -2147220987,
        vmErr_BADVERSION = -2147220986,
        vmErr_TIMEOUT = -2147220985,
        vmErr_BADSTATE = -2147220984,
        vmErr_NOEXECVMAUTHD = -2147220983,
        vmErr_NOPROPERTY = -2147220982,
        vmErr_NOSUCHVM = -2147220981,
        vmErr_ALREADYCONNECTED = -2147220980,
        vmErr_DISCONNECT = -2147220979,
        vmErr_BADRESPONSE = -2147220978,
        vmErr_GARBAGE = -2147220977,
        vmErr_NEEDINPUT = -2147220976,
        vmErr_NOTSUPPORTED = -2147220975,
        vmErr_INVALIDVM = -2147220974,
        vmErr_VMINITFAILED = -2147220973,
        vmErr_VMEXISTS = -2147220972,
        vmErr_VMBUSY = -2147220971,
        vmErr_INSUFFICIENT_RESOURCES = -2147220970,
        vmErr_PROXYFAIL = -2147220969,
        /// <summary>
        /// UNSPECIFIED lies 976 below PROXYFAIL rather than next to it, so a range test over the
        /// consecutive codes does not cover it.
        /// </summary>
        vmErr_UNSPECIFIED = -2147219993
    }

    /// <summary>
    /// No member is 0, so default(VmExecutionState) and an uninitialized field hold a value that is
    /// not one of the five named states.
    /// </summary>
    public enum VmExecutionState
    {
        vmExecutionState_On = 1,
        vmExecutionState_Off = 2,
        vmExecutionState_Suspended = 3,
        vmExecutionState_Stuck = 4,
        /// <summary>
        /// Unknown is a named value of its own, apart from the unnamed zero default.
        /// </summary>
        vmExecutionState_Unknown = 5
    }

    /// <summary>
    /// Members run 1 to 4 with UNKNOWN last; as with the other enums here, 0 is not named.
    /// </summary>
    public enum VmPlatform
    {
        vmPlatform_WINDOWS = 1,
        vmPlatform_LINUX = 2,
        vmPlatform_VMNIX = 3,
        vmPlatform_UNKNOWN = 4
    }

    /// <summary>
    /// Declaration order differs from numeric order: Hard is 1, Soft 2, TrySoft 3, so a cast from
    /// an int follows these numbers, not the listed order.
    /// </summary>
    public enum VmPowerOpMode
    {
        vmPowerOpMode_Soft = 2,
        vmPowerOpMode_Hard = 1,
        vmPowerOpMode_TrySoft = 3
    }

    /// <summary>
    /// Each value selects one kind of result from get_ProductInfo; the three version parts are
    /// separate queries numbered 4, 5 and 6.
    /// </summary>
    public enum VmProdInfoType
    {
        vmProdInfo_Product = 1,
        vmProdInfo_Platform = 2,
        vmProdInfo_Build = 3,
        vmProdInfo_Version_Major = 4,
        vmProdInfo_Version_Minor = 5,
        vmProdInfo_Version_Revision = 6
    }

    /// <summary>
    /// Members run 1 to 4 with UNKNOWN last and no zero member.
    /// </summary>
    public enum VmProduct
    {
        vmProduct_WS = 1,
        vmProduct_GSX = 2,
        vmProduct_ESX = 3,
        vmProduct_UNKNOWN = 4
    }

    [Guid("74FF4B77-1247-4797-BA08-D4E9F2A1DCF9"), ComSourceInterfaces("VMCOMLib._IVmServerCtlEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class VmServerCtlClass : IVmServerCtl2, VmServerCtl, _IVmServerCtlEvents_Event, IVmServerCtl
    {
        /// <summary>
        /// Unlike VmCtlClass.Connect, this takes only the credentials object and no identifier of a
        /// single machine.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials);
        /// <summary>
        /// Register and unregister each take one BSTR name; both are also declared explicitly under
        /// IVmServerCtl below.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterVm([In, MarshalAs(UnmanagedType.BStr)] string vmName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void UnregisterVm([In, MarshalAs(UnmanagedType.BStr)] string vmName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmServerCtl.Connect([In, MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials);
        /// <summary>
        /// The registered names come back as a VmCollection interface pointer and are read through
        /// an IVmServerCtl reference.
        /// </summary>
        extern VmCollection IVmServerCtl.RegisteredVmNames { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmServerCtl.RegisterVm([In, MarshalAs(UnmanagedType.BStr)] string vmName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVmServerCtl.UnregisterVm([In, MarshalAs(UnmanagedType.BStr)] string vmName);
    }

    /// <summary>
    /// Only vmTimeoutId_Default, value 1, is declared, so it is the one named key for get_Timeout
    /// and set_Timeout.
    /// </summary>
    public enum VmTimeoutId
    {
        vmTimeoutId_Default = 1
    }

    /// <summary>
    /// Holds the same names and values as VmExecutionState but is a distinct type, so converting
    /// between the two needs an explicit cast.
    /// </summary>
    public enum __MIDL___MIDL_itf_VmCOM_0000_0001
    {
        vmExecutionState_On = 1,
        vmExecutionState_Off = 2,
        vmExecutionState_Suspended = 3,
        vmExecutionState_Stuck = 4,
        vmExecutionState_Unknown = 5
    }

    /// <summary>
    /// Mirrors VmPowerOpMode, including Hard at 1 and Soft at 2, as a separate type that needs a
    /// cast to be used where VmPowerOpMode is expected.
    /// </summary>
    public enum __MIDL___MIDL_itf_VmCOM_0000_0002
    {
        vmPowerOpMode_Soft = 2,
        vmPowerOpMode_Hard = 1,
        vmPowerOpMode_TrySoft = 3
    }

    /// <summary>
    /// Mirrors VmProdInfoType value for value; get_ProductInfo takes VmProdInfoType, so values of
    /// this type must be cast before being passed.
    /// </summary>
    public enum __MIDL___MIDL_itf_VmCOM_0000_0003
    {
        vmProdInfo_Product = 1,
        vmProdInfo_Platform = 2,
        vmProdInfo_Build = 3,
        vmProdInfo_Version_Major = 4,
        vmProdInfo_Version_Minor = 5,
        vmProdInfo_Version_Revision = 6
    }
}
