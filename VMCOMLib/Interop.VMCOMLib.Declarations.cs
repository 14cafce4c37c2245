namespace VMCOMLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The declarations of the VmCOM type library that the other files of this interop use.
    // The coclass interfaces carry the IID of their default interface, as tlbimp makes them, and the
    // event interfaces the IIDs that the event providers ask for. VMware's GUIDs for VmConnectParams,
    // VmConnectParamsClass and VmQuestion cannot be had here: the ones below are new.

    [ComImport]
    [Guid("A4EA45AF-9C4C-4034-B667-BB95BA356455")]
    [TypeLibType(4160)]
    public interface VmConnectParams
    {
        /// <summary>
        /// DispIds 1 to 4 must match those on VmConnectParamsClass, since late-bound calls go by
        /// id.
        /// </summary>
        [DispId(1)]
        string Hostname { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        int Port { get; [param: In] set; }

        [DispId(3)]
        string Username { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        string Password { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("52EC4230-73FC-4D5B-9D0A-7D0988986AAC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VmConnectParamsClass : VmConnectParams
    {
        [DispId(1)]
        public virtual extern string Hostname { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(3)]
        public virtual extern string Username { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Declares no members, so an instance can only be passed back, for example from
    /// PendingQuestion to AnswerQuestion.
    /// </summary>
    [ComImport]
    [Guid("9658307C-B46F-4E43-96E7-887F310EA68C")]
    [TypeLibType(4160)]
    public interface VmQuestion
    {
    }

    /// <summary>
    /// CoClass lets "new VmCollection()" create a VmCollectionClass, as VmCtl and VmServerCtl below
    /// do for their classes.
    /// </summary>
    [ComImport]
    [Guid("70A96509-27B8-4198-A365-4274804E7D1C")]
    [CoClass(typeof(VmCollectionClass))]
    public interface VmCollection : IVmCollection
    {
        [DispId(1)]
        int Count { get; }

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers reach items by index.
        /// </summary>
        [DispId(0)]
        object this[int index] { get; }
    }

    public partial class VmCollectionClass
    {
        [DispId(1)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0)]
        public virtual extern object this[int index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This carries the same GUID as IVmCtl3, so a cast to VmCtl asks the object for IVmCtl3. VmCtl
    /// adds no members of its own.
    /// </summary>
    [ComImport]
    [Guid("C48A8F14-D1EA-468E-A0D8-59E0DFD601E4")]
    [CoClass(typeof(VmCtlClass))]
    public interface VmCtl : IVmCtl3, _IVmCtlEvents_Event
    {
    }

    public partial class VmCtlClass
    {
        /// <summary>
        /// The public form, with id 11, of the getter that IVmCtl3 declares.
        /// </summary>
        [DispId(11)]
        public virtual extern VmExecutionState ExecutionState { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// get_GuestInfo and set_GuestInfo share id 12 because they are the accessors of the
        /// indexer that IVmCtl3 names GuestInfo.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GuestInfo([In, MarshalAs(UnmanagedType.BStr)] string key);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_GuestInfo([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(24)]
        public virtual extern string ConfigFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(27)]
        public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(28)]
        public virtual extern int Pid { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        // The members that IVmCtl3 redeclares from IVmCtl2 and that have no public member above or in the class.
        extern VmQuestion IVmCtl3.PendingQuestion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern string IVmCtl3.this[[In, MarshalAs(UnmanagedType.BStr)] string key] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern int IVmCtl3.Heartbeat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl3.ToolsLastActive { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl3.Uptime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl3.Capabilities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IVmCtl3.RemoteConnections { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This carries the same GUID as IVmServerCtl2, so a cast asks the object for that interface.
    /// </summary>
    [ComImport]
    [Guid("52284452-032D-4F6C-A00D-9960106F2B33")]
    [CoClass(typeof(VmServerCtlClass))]
    public interface VmServerCtl : IVmServerCtl2, _IVmServerCtlEvents_Event
    {
    }

    public partial class VmServerCtlClass
    {
        [DispId(7)]
        public virtual extern VmCollection RegisteredVmNames { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport]
    [Guid("8A5DE76C-1CD1-40E4-82BE-430E266CB730")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVmCtlEvents
    {
    }

    /// <summary>
    /// ComEventInterface ties the event interface to its provider, and ComVisible(false) keeps it
    /// out of anything exported to COM.
    /// </summary>
    [ComEventInterface(typeof(_IVmCtlEvents), typeof(_IVmCtlEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IVmCtlEvents_Event
    {
    }

    [ComImport]
    [Guid("9D0ECB5A-2B42-4C47-8056-A3E497E3C817")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVmServerCtlEvents
    {
    }

    [ComEventInterface(typeof(_IVmServerCtlEvents), typeof(_IVmServerCtlEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IVmServerCtlEvents_Event
    {
    }

    internal sealed partial class _IVmCtlEvents_EventProvider
    {
        // Releases the connection point that Init() found; no sink is ever advised.
        public void Finalize()
        {
            if (m_ConnectionPoint != null)
            {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
            }
        }
    }

    internal sealed partial class _IVmServerCtlEvents_EventProvider
    {
        // Releases the connection point that Init() found; no sink is ever advised.
        public void Finalize()
        {
            if (m_ConnectionPoint != null)
            {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
            }
        }
    }
}
