/*
 * Declares managed COM interop types for an ActiveX control: a coclass whose methods are
 * dispatched to the COM object by DispId, plus an event source interface backed by a
 * connection-point event provider. Callers create BasicInfo, which maps to BasicInfoClass, and
 * calls travel through _DBasicInfo. The provider keeps the object's connection point container;
 * Init then looks up one connection point and starts an empty list of sink helpers.
 */
namespace BASICINFOLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Because of the CoClass attribute, `new BasicInfo()` in C# creates a BasicInfoClass instance.
    /// </summary>
    [ComImport, CoClass(typeof(BasicInfoClass))]
    [Guid("5B296B9D-F61F-4A44-8CD6-09C47240B100")]
    public interface BasicInfo : _DBasicInfo, _DBasicInfoEvents_Event
    {
    }

    /// <summary>
    /// ComSourceInterfaces names _DBasicInfoEvents as the event source; the string is terminated by
    /// nul characters.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("01949E45-A9F8-4655-8708-282F3D23485B"), ComSourceInterfaces("BASICINFOLib._DBasicInfoEvents\0\0")]
    public class BasicInfoClass : _DBasicInfo, BasicInfo, _DBasicInfoEvents_Event
    {
        
        /// <summary>
        /// These extern InternalCall members have no managed body; the runtime forwards each call
        /// to the COM object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowLog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void SaveFile();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DevMgmtMsc();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void HtmlHelp();
        /// <summary>
        /// DispId -552 is the standard OLE dispatch id for a control's About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// As an IDispatch interface, calls go through IDispatch::Invoke keyed by DispId, so each
    /// DispId must match the control's type library.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("5B296B9D-F61F-4A44-8CD6-09C47240B100")]
    public interface _DBasicInfo
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowLog();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaveFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void DevMgmtMsc();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void HtmlHelp();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    [Guid("3267073A-8389-4136-A4C0-B9ABBF731060"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _DBasicInfoEvents
    {
    }

    [ComVisible(false), ComEventInterface(typeof(_DBasicInfoEvents), typeof(_DBasicInfoEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DBasicInfoEvents_Event
    {
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DBasicInfoEvents_SinkHelper : _DBasicInfoEvents
    {
        
        internal _DBasicInfoEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
        public int m_dwCookie;
    }
    internal sealed class _DBasicInfoEvents_EventProvider : _DBasicInfoEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The Guid(byte[]) constructor reads the first three fields from the array in
            // little-endian order.
            Guid eventsGuid = new Guid(new byte[] { 58, 7, 103, 50, 137, 131, 54, 65, 164, 192, 185, 171, 191, 115, 16, 96 });
            // This signature returns void, so a failure HRESULT from the container is raised as an
            // exception.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // The list exists only after Init, so it is null before then.
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DBasicInfoEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        public void Dispose()
        {
            // Only suppresses finalization; it releases nothing itself.
            GC.SuppressFinalize(this);
        }

        
    }
}
