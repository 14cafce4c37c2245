/*
 * Declares managed views of COM interfaces and one creatable COM class, so .NET code can call a
 * COM server either through the vtable or late-bound through IDispatch dispatch IDs. Each type
 * maps onto one COM type named by its Guid, and derived interfaces redeclare inherited members
 * with new so that their own vtable layout includes them. Strings cross the boundary as BSTRs and
 * object arguments as interface pointers, while enum values keep their type-library alias names.
 * VmCollectionClass becomes enumerable through a custom marshaler that wraps the COM enumerator
 * returned for dispatch ID -4.
 */
namespace VMCOMLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual interface: early-bound calls use vtable slots that follow the declaration order here,
    /// and late-bound calls use each DispId, so reordering members or changing a DispId misroutes
    /// calls to the server.
    /// </summary>
    [ComImport()]
    [Guid("C48A8F14-D1EA-468E-A0D8-59E0DFD601E4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVmCtl3 : IVmCtl2 {
        
        /// <summary>
        /// Start, Stop, Reset and Suspend each pass a VmPowerOpMode value to the server unchanged.
        /// </summary>
        [DispId(2)]
        void Start([In()] [ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        
        [DispId(3)]
        void Stop([In()] [ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        
        [DispId(4)]
        void Reset([In()] [ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        
        /// <summary>
        /// Credentials travel as an interface pointer and the identifier as a BSTR.
        /// </summary>
        [DispId(8)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials, [In()] [MarshalAs(UnmanagedType.BStr)] string vmIdentifier);
        
        [DispId(9)]
        new VmQuestion PendingQuestion {
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Receives a VmQuestion object, such as the one PendingQuestion returns, together with an
        /// int choice that is passed through without any range check here.
        /// </summary>
        [DispId(10)]
        void AnswerQuestion([In()] [MarshalAs(UnmanagedType.Interface)] VmQuestion question, [In()] int choice);
        
        [ComAliasName("VMCOMLib.VmExecutionState")]
        [DispId(11)]
        new VmExecutionState ExecutionState {
            [DispId(11)]
            [return: ComAliasName("VMCOMLib.VmExecutionState")]
            get;
        }
        
        /// <summary>
        /// C# callers reach this as ctl[key], while COM sees a property named GuestInfo; the getter
        /// and setter share DispId 12.
        /// </summary>
        [IndexerName("GuestInfo")]
        [DispId(12)]
        new string this[[In()] [MarshalAs(UnmanagedType.BStr)] string key] {
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Config is a keyed property that C# cannot declare by name, so it appears as a get/set
        /// method pair sharing DispId 13, which late-bound callers still see as one property.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Config([In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        [DispId(13)]
        void set_Config([In()] [MarshalAs(UnmanagedType.BStr)] string key, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [DispId(14)]
        new int Heartbeat {
            [DispId(14)]
            get;
        }
        
        [DispId(15)]
        new int ToolsLastActive {
            [DispId(15)]
            get;
        }
        
        [DispId(16)]
        void ConnectDevice([In()] [MarshalAs(UnmanagedType.BStr)] string devName);
        
        [DispId(17)]
        void DisconnectDevice([In()] [MarshalAs(UnmanagedType.BStr)] string devName);
        
        [DispId(18)]
        void Suspend([In()] [ComAliasName("VMCOMLib.VmPowerOpMode")] VmPowerOpMode mode);
        
        [DispId(19)]
        int get_ProductInfo([In()] [ComAliasName("VMCOMLib.VmProdInfoType")] VmProdInfoType infotype);
        
        /// <summary>
        /// FHidden only hides this from type browsers; the method is still callable.
        /// </summary>
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LegacyVariable([In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        [DispId(21)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LegacyServerVariable([In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        [DispId(22)]
        int get_DeviceIsConnected([In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        /// <summary>
        /// Timeout is keyed by VmTimeoutId and uses the same get/set pair pattern, sharing DispId
        /// 23.
        /// </summary>
        [DispId(23)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_Timeout([In()] VmTimeoutId Id);
        
        [DispId(23)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_Timeout([In()] VmTimeoutId Id, [In()] int pVal);
        
        [DispId(24)]
        new string ConfigFileName {
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Resource follows the same keyed get/set pattern as Config, with both methods sharing
        /// DispId 25.
        /// </summary>
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Resource([In()] [MarshalAs(UnmanagedType.BStr)] string key);
        
        [DispId(25)]
        void set_Resource([In()] [MarshalAs(UnmanagedType.BStr)] string key, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [DispId(26)]
        new int Uptime {
            [DispId(26)]
            get;
        }
        
        [DispId(27)]
        new int Id {
            [DispId(27)]
            get;
        }
        
        [DispId(28)]
        new int Pid {
            [DispId(28)]
            get;
        }
        
        [DispId(29)]
        new int Capabilities {
            [DispId(29)]
            get;
        }
        
        [DispId(30)]
        new int RemoteConnections {
            [DispId(30)]
            get;
        }
        
        [DispId(31)]
        void AddRedo([In()] [MarshalAs(UnmanagedType.BStr)] string diskDevName);
        
        /// <summary>
        /// level, freeze and wait are passed to the server as plain ints, with no checks in this
        /// declaration.
        /// </summary>
        [DispId(32)]
        void Commit([In()] [MarshalAs(UnmanagedType.BStr)] string diskDevName, [In()] int level, [In()] int freeze, [In()] int wait);
        
        [DispId(34)]
        void SetRunAsUser([In()] [MarshalAs(UnmanagedType.BStr)] string user, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
    }
    
    [ComImport()]
    [Guid("BFBBE61C-DBBE-40C7-A1DF-5EBD3A9A31FC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class VmCollectionClass : IVmCollection, VmCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID, and the marshaler wraps the returned COM
        /// enumerator as an IEnumerator so that foreach works. Because the method is extern with
        /// InternalCall, the runtime forwards the call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Server-level interface: after Connect with credentials, it lists registered names and
    /// registers or unregisters one by name.
    /// </summary>
    [ComImport()]
    [Guid("52284452-032D-4F6C-A00D-9960106F2B32")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVmServerCtl {
        
        [DispId(6)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials);
        
        /// <summary>
        /// Returns the names as a VmCollection interface, which VmCollectionClass makes enumerable.
        /// </summary>
        [DispId(7)]
        VmCollection RegisteredVmNames {
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(8)]
        void RegisterVm([In()] [MarshalAs(UnmanagedType.BStr)] string vmName);
        
        [DispId(9)]
        void UnregisterVm([In()] [MarshalAs(UnmanagedType.BStr)] string vmName);
    }
    
    /// <summary>
    /// Redeclares all four inherited members with their original DispIds so that its own vtable
    /// starts with them. It adds no members of its own.
    /// </summary>
    [ComImport()]
    [Guid("52284452-032D-4F6C-A00D-9960106F2B33")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVmServerCtl2 : IVmServerCtl {
        
        [DispId(6)]
        new void Connect([In()] [MarshalAs(UnmanagedType.Interface)] VmConnectParams credentials);
        
        [DispId(7)]
        new VmCollection RegisteredVmNames {
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(8)]
        new void RegisterVm([In()] [MarshalAs(UnmanagedType.BStr)] string vmName);
        
        [DispId(9)]
        new void UnregisterVm([In()] [MarshalAs(UnmanagedType.BStr)] string vmName);
    }
}
