/*
 * Declares the managed side of a COM type library for controlling virtual machines. It contains
 * event sink helpers, event providers that locate a COM connection point, and the IVmCollection,
 * IVmCtl and IVmCtl2 interfaces, whose calls the runtime forwards to the underlying COM object. A
 * caller holding an IVmCtl or IVmCtl2 reference drives power operations, pending questions,
 * configuration, guest info and device state, with strings marshalled as BSTRs. Each event
 * provider is built over an object that must implement IConnectionPointContainer, and its Init
 * must run before its connection point or sink list is used. IVmCtl2 repeats every IVmCtl member
 * ahead of its own members so that both interfaces share the same leading slot layout.
 */
namespace VMCOMLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// FHidden keeps this sink out of type-library browsing. ClassInterfaceType.None means COM sees
    /// only the implemented event interface, not a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVmServerCtlEvents_SinkHelper : _IVmServerCtlEvents
    {
        /// <summary>
        /// Public so the event provider can store a per-sink value on it; it holds 0 until
        /// something assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal _IVmServerCtlEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _IVmServerCtlEvents_EventProvider : _IVmServerCtlEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the sink helpers for this provider; null until Init creates it, so any use before
        /// Init fails.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Set only by Init; it stays null after construction until Init succeeds.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Set once by the constructor and used by Init to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        ///Initialization needed by the dispatch events
        ///</summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The IID must equal the Guid of the event interface the COM object fires.
            // FindConnectionPoint matches on it, and a failed lookup surfaces as a COMException
            // rather than a null result.
            Guid eventsIid = new Guid("9D0ECB5A-2B42-4C47-8056-A3E497E3C817");
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            // Assigned only after the lookup returns, so a throwing lookup leaves the previous
            // value in place.
            m_ConnectionPoint = connectionPoint;
            // Created after the lookup, so if FindConnectionPoint throws on the first Init the
            // list is still null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast on a COM object performs a QueryInterface and throws InvalidCastException if
        /// the object is not a connection-point container. No connection point is looked up here;
        /// that waits for Init.
        /// </summary>
        public _IVmServerCtlEvents_EventProvider(object obj)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }
        
        public void Dispose()
        {
            // Runs the finalizer's cleanup right away instead of waiting for the garbage
            // collector.
            Finalize();
            // Called after cleanup so the GC does not run the same cleanup again later.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same pattern as _IVmServerCtlEvents_SinkHelper, but for the _IVmCtlEvents interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVmCtlEvents_SinkHelper : _IVmCtlEvents
    {
        /// <summary>
        /// Holds 0 from construction until the provider assigns it.
        /// </summary>
        public int m_dwCookie;

        internal _IVmCtlEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _IVmCtlEvents_EventProvider : _IVmCtlEvents_Event, IDisposable
    {
        /// <summary>
        /// Null until Init; each provider instance keeps its own list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        ///Initialization needed by the dispatch events
        ///</summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This IID differs from the one in the other provider because each provider must find
            // the connection point for its own event interface.
            Guid eventsIid = new Guid("8A5DE76C-1CD1-40E4-82BE-430E266CB730");
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // Created only after a successful lookup, so a failed Init leaves the list null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IVmCtlEvents_EventProvider(object obj)
        {
            // Throws InvalidCastException if obj does not expose IConnectionPointContainer; Init
            // must still be called to reach the connection point.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }
        
        public void Dispose()
        {
            // Cleanup runs first; suppression afterwards prevents a second run from the finalizer
            // queue.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport with this Guid binds the interface to its COM IID. The runtime uses that IID in
    /// QueryInterface, so changing it makes casts from the COM object fail.
    /// </summary>
    [ComImport]
    [Guid("70A96509-27B8-4198-A365-4274804E7D1C")]
    [TypeLibType(4160)]
    public interface IVmCollection :  System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach works over the collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// For early-bound calls, declaration order fixes the vtable slot each member maps to, so
    /// members must not be reordered, inserted or removed. DispIds are used by late-bound callers.
    /// </summary>
    [ComImport]
    [Guid("C48A8F14-D1EA-468E-A0D8-59E0DFD601E2")]
    [TypeLibType(4160)]
    public interface IVmCtl
    {
        /// <summary>
        /// InternalCall means the runtime supplies the body and forwards the call to the COM
        /// object. The mode is passed by value as its enum number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Start([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Stop([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Reset([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);
        
        /// <summary>
        /// The credentials are passed as a COM interface pointer and the identifier as a BSTR.
        /// Because both are [In], nothing the callee changes is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Connect([MarshalAs(UnmanagedType.Interface), In()] VmConnectParams credentials, [In(), MarshalAs(UnmanagedType.BStr)] string vmIdentifier);

        /// <summary>
        ///COM Wrapper for property PendingQuestion
        ///</summary>
        [DispId(9)]
        VmQuestion PendingQuestion
        {
            // The returned interface pointer is wrapped as a VmQuestion runtime-callable wrapper.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes a VmQuestion, such as the one PendingQuestion returns, together with an int
        /// choice; both are inputs only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void AnswerQuestion([MarshalAs(UnmanagedType.Interface), In()] VmQuestion question, [In()] int choice);

        /// <summary>
        ///COM Wrapper for property ExecutionState
        ///</summary>
        [DispId(11)]
        [ComAliasName("VMCOMLib.VmExecutionState")]
        VmExecutionState ExecutionState
        {
            // The returned value is cast to the VmExecutionState enum; ComAliasName only records
            // the type-library alias and does not change marshalling.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: ComAliasName("VMCOMLib.VmExecutionState")]
            get;
        }

        /// <summary>
        ///COM Wrapper for indexed property GuestInfo
        ///</summary>
        [IndexerName("GuestInfo")]
        [DispId(12)]
        string this[[In(), MarshalAs(UnmanagedType.BStr)] string key]
        {
            // IndexerName exposes this indexer as the keyed property GuestInfo. Its getter and
            // setter share DispId 12, and the key is marshalled as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A type can declare only one indexer, so the keyed Config property appears as explicit
        /// get_/set_ methods. SpecialName marks them as property accessors, and both share DispId
        /// 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Config([In(), MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// Setter counterpart of get_Config; both the key and the new value go in as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        void set_Config([In(), MarshalAs(UnmanagedType.BStr)] string key, [In(), MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(14)]
        int Heartbeat
        {
            // Read-only; no setter is declared, so the value can only be read.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property ToolsLastActive
        ///</summary>
        [DispId(15)]
        int ToolsLastActive
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(15)]
            get;
        }
        
        /// <summary>
        /// The device name is passed as a BSTR; the call returns nothing, so COM failures surface
        /// as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void ConnectDevice([In(), MarshalAs(UnmanagedType.BStr)] string devName);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisconnectDevice([MarshalAs(UnmanagedType.BStr), In()] string devName);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Suspend([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);
        
        /// <summary>
        /// Read-only keyed property returning an int selected by VmProdInfoType; no setter is
        /// declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        int get_ProductInfo([ComAliasName("VMCOMLib.VmProdInfoType")] [In()] VmProdInfoType infotype);
        
        /// <summary>
        /// Read-only keyed property; only the getter exists, so it has no matching set_ method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(64)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LegacyVariable([MarshalAs(UnmanagedType.BStr), In()] string key);

        [DispId(21)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LegacyServerVariable([MarshalAs(UnmanagedType.BStr), In()] string key);

        /// <summary>
        /// Returns an int rather than a bool; with no MarshalAs, the value arrives as a plain
        /// 32-bit integer.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_DeviceIsConnected([MarshalAs(UnmanagedType.BStr), In()] string key);

        /// <summary>
        /// Getter of the Timeout property keyed by VmTimeoutId; set_Timeout below shares DispId 23.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        int get_Timeout([In()] VmTimeoutId Id);

        /// <summary>
        /// Pairs with get_Timeout; the Id and the new value are both passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        [TypeLibFunc(64)]
        void set_Timeout([In()] VmTimeoutId Id, [In()] int pVal);

        /// <summary>
        ///COM Wrapper for property ConfigFileName
        ///</summary>
        [DispId(24)]
        string ConfigFileName
        {
            // Read-only BSTR property; the marshaler converts the returned BSTR into a managed
            // string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// A ComImport interface's vtable holds only the members it declares itself. IVmCtl2 therefore
    /// redeclares each IVmCtl member with new, in the same order, to fill the leading slots. This
    /// way Resource, Uptime and the members after them land in the slots the COM interface defines.
    /// </summary>
    [ComImport]
    [Guid("C48A8F14-D1EA-468E-A0D8-59E0DFD601E3")]
    [TypeLibType(4160)]
    public interface IVmCtl2 : IVmCtl
    {
        /// <summary>
        /// The redeclared members keep the same DispIds as in IVmCtl, so late-bound calls resolve
        /// identically through either interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        new void Start([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new void Stop([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Reset([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        new void Connect([MarshalAs(UnmanagedType.Interface), In()] VmConnectParams credentials, [In(), MarshalAs(UnmanagedType.BStr)] string vmIdentifier);

        /// <summary>
        ///COM Wrapper for property PendingQuestion
        ///</summary>
        [DispId(9)]
        new VmQuestion PendingQuestion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        new void AnswerQuestion([MarshalAs(UnmanagedType.Interface), In()] VmQuestion question, [In()] int choice);

        /// <summary>
        ///COM Wrapper for property ExecutionState
        ///</summary>
        [ComAliasName("VMCOMLib.VmExecutionState")]
        [DispId(11)]
        new VmExecutionState ExecutionState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: ComAliasName("VMCOMLib.VmExecutionState")]
            get;
        }

        /// <summary>
        ///COM Wrapper for indexed property GuestInfo
        ///</summary>
        [IndexerName("GuestInfo")]
        [DispId(12)]
        new string this[[In(), MarshalAs(UnmanagedType.BStr)] string key]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Kept as explicit accessors for the same single-indexer reason as in IVmCtl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_Config([In(), MarshalAs(UnmanagedType.BStr)] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        new void set_Config([In(), MarshalAs(UnmanagedType.BStr)] string key, [In(), MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(14)]
        new int Heartbeat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property ToolsLastActive
        ///</summary>
        [DispId(15)]
        new int ToolsLastActive
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(15)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        new void ConnectDevice([In(), MarshalAs(UnmanagedType.BStr)] string devName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        new void DisconnectDevice([MarshalAs(UnmanagedType.BStr), In()] string devName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        new void Suspend([ComAliasName("VMCOMLib.VmPowerOpMode")] [In()] VmPowerOpMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        new int get_ProductInfo([ComAliasName("VMCOMLib.VmProdInfoType")] [In()] VmProdInfoType infotype);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_LegacyVariable([MarshalAs(UnmanagedType.BStr), In()] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(64)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_LegacyServerVariable([MarshalAs(UnmanagedType.BStr), In()] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(22)]
        new int get_DeviceIsConnected([MarshalAs(UnmanagedType.BStr), In()] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        [TypeLibFunc(64)]
        new int get_Timeout([In()] VmTimeoutId Id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        [TypeLibFunc(64)]
        new void set_Timeout([In()] VmTimeoutId Id, [In()] int pVal);

        /// <summary>
        ///COM Wrapper for property ConfigFileName
        ///</summary>
        [DispId(24)]
        new string ConfigFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property Resource
        ///</summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Resource([MarshalAs(UnmanagedType.BStr), In()] string key);

        /// <summary>
        /// Together with get_Resource it forms the keyed Resource property under DispId 25; both
        /// the key and the value are BSTR inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(25)]
        void set_Resource([In(), MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.BStr), In()] string pVal);

        /// <summary>
        ///COM Wrapper for property Uptime
        ///</summary>
        [DispId(26)]
        int Uptime
        {
            // Read-only int property added in IVmCtl2; it is not available through an IVmCtl
            // reference.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(26)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property Id
        ///</summary>
        [DispId(27)]
        int Id
        {
            // Read-only int, reached only through IVmCtl2.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property Pid
        ///</summary>
        [DispId(28)]
        int Pid
        {
            // Read-only int with no setter declared.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(28)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property Capabilities
        ///</summary>
        [DispId(29)]
        int Capabilities
        {
            // Read-only int; callers receive the raw value with no conversion.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(29)]
            get;
        }

        /// <summary>
        ///COM Wrapper for property RemoteConnections
        ///</summary>
        [DispId(30)]
        int RemoteConnections
        {
            // Read-only int; only a getter is declared.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(30)]
            get;
        }

        /// <summary>
        /// The disk device name is passed as a BSTR input.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddRedo([MarshalAs(UnmanagedType.BStr), In()] string diskDevName);

        /// <summary>
        /// level, freeze and wait are plain 32-bit ints passed by value; with no MarshalAs, no
        /// conversion is applied to them.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([MarshalAs(UnmanagedType.BStr), In()] string diskDevName, [In()] int level, [In()] int freeze, [In()] int wait);
    }
}
