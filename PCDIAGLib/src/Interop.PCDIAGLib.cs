/*
 * Declares the managed interop view of a COM diagnostics control: the dispatch interface _DPCDiag
 * names eight parameterless methods by dispatch id, and PCDiagClass is the coclass whose extern
 * methods the runtime forwards to the COM object. The PCDiag interface joins that dispatch
 * interface with an empty event interface and, through its CoClass attribute, lets managed code
 * write new PCDiag() to create PCDiagClass. Event wiring goes through
 * _DPCDiagEvents_EventProvider. It is built around the object's runtime callable wrapper, Init
 * looks up the connection point, and Dispose unadvises each stored sink cookie and releases the
 * point.
 */
namespace PCDIAGLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    #region _DPCDiagEvents Interface
    [Guid("5B0F8510-683D-4BA3-B616-D04A62FA1D3E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _DPCDiagEvents
    {
    }
    #endregion
    #region _DPCDiagEvents_Event Interface
    [ComVisible(false), ComEventInterface(typeof(_DPCDiagEvents), typeof(_DPCDiagEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPCDiagEvents_Event
    {
    }
    #endregion
    #region _DPCDiagEvents_SinkHelper class
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPCDiagEvents_SinkHelper : _DPCDiagEvents
    {
        /// <summary>
        /// Cookie that an Advise call returns; Cleanup passes it to Unadvise to detach this sink.
        /// </summary>
        public int m_dwCookie;

        internal _DPCDiagEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    #endregion
    #region _DPCDiagEvents_EventProvider class
    sealed class _DPCDiagEvents_EventProvider : _DPCDiagEvents_Event, IDisposable
    {
        /// <summary>
        /// Cleanup acts only after this has stored a connection point, so Init must run before any
        /// sink can be unadvised.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cpLocal;
            Guid guidTemp;
            guidTemp = new Guid(new Byte[] {0x10, 0x85, 0x0F, 0x5B, 0x3D, 0x68, 0xA3, 0x4B, 0xB6, 0x16, 0xD0, 0x4A, 0x62, 0xFA, 0x1D, 0x3E}); // SOURCEIID
            // A failing lookup surfaces as an exception from the wrapper, which leaves
            // m_ConnectionPoint null and makes Cleanup return at once.
            m_ConnectionPointContainer.FindConnectionPoint( ref guidTemp, out cpLocal );
            m_ConnectionPoint = cpLocal;
            // The list is created only after a successful lookup; Cleanup checks the point first,
            // so it never walks a list that was never created.
            m_aEventSinkHelpers = new ArrayList();
        }
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers; 
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        public _DPCDiagEvents_EventProvider(Object RCW)
        {
            // The cast throws InvalidCastException if the wrapper does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCW;
        }
        public void Dispose()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Unadvises every sink and releases the connection point; without Init there is none.
        /// </summary>
        void Cleanup()
        {
            if (m_ConnectionPoint == null)
                return;
            // Unadvise runs once for each helper in the list, using the cookie stored on that
            // helper.
            foreach (_DPCDiagEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // Releases the wrapper's reference to the connection point before the field is
            // cleared.
            Marshal.ReleaseComObject(m_ConnectionPoint);
            // With the field nulled, a second Dispose stops at the null check instead of
            // unadvising the same cookies again.
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
        }
    }
    #endregion
    #region PCDiag Interface
    /// <summary>
    /// Uses the same Guid as _DPCDiag, so a cast to either name asks the COM object for the same
    /// interface.
    /// </summary>
    [ComImport, CoClass(typeof(PCDiagClass))]
    [Guid("0EB29C72-BC08-49B6-ACAF-A2924D0710BF")]
    public interface PCDiag : _DPCDiag, _DPCDiagEvents_Event
    {
    }
    #endregion
    #region PCDiagClass
    /// <summary>
    /// The source-interface list is a null-separated string of type names that ends in a double
    /// null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PCDIAGLib._DPCDiagEvents\0\0")]
    [Guid("A8427A28-3400-4F98-BA90-39E78FF07537"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComImport]
    public class PCDiagClass : _DPCDiag, PCDiag, _DPCDiagEvents_Event
    {
        
        /// <summary>
        /// The bodies come from COM interop; each DispId must match the one on _DPCDiag, because
        /// late-bound calls find methods by id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void DevMgmtMsc();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void HtmlHelp();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SaveFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void ShowLog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Diagnosis();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void AllCheckON();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void AllCheckOFF();
        /// <summary>
        /// The negative id is a system-reserved dispatch id, separate from the control's own ids 1
        /// to 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }
    #endregion
    #region _DPCDiag Interface
    [ComImport]
    [Guid("0EB29C72-BC08-49B6-ACAF-A2924D0710BF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPCDiag
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DevMgmtMsc();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void HtmlHelp();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaveFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void ShowLog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void Diagnosis();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllCheckON();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllCheckOFF();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    #endregion
}
