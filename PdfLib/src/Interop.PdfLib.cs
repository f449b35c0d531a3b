/*
 * Declares the managed view of a COM control driven through OLE Automation. _DPdf lists its
 * dispatch methods, PdfClass is the creatable COM class that implements them, and Pdf ties the two
 * together so client code can write new Pdf(). Every call goes through IDispatch, so the control
 * picks each member by its DispId, and the ids in _DPdf and PdfClass must stay equal. _DPdfEvents
 * is the control's empty outgoing interface. _DPdfEvents_EventProvider takes the control's
 * connection-point container in its constructor; Init then finds the connection point for that
 * interface and starts an empty list of sink helpers.
 */
namespace PdfLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    // OLE Automation

    [ComImport() 
    , Guid("CA8A9781-280D-11CF-A24D-444553540000")
    , InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    , TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DPdf
    {
        /// <summary>
        /// Returns the control's bool result, and the file name crosses as a BSTR. Because the
        /// interface is IDispatch-only, the runtime routes the call through Invoke with DispId 2,
        /// so renaming the method changes nothing, while changing the id would reach another
        /// member.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool LoadFile([MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// The DispIds from here on run from 2 to 25 in declaration order with no gaps. A new
        /// member needs an id that is unused in both _DPdf and PdfClass.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setShowToolbar(bool On);

        [DispId(4)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void gotoFirstPage();

        [DispId(5)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void gotoLastPage();

        [DispId(6)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void gotoNextPage();

        [DispId(7)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void gotoPreviousPage();

        /// <summary>
        /// The page number n reaches the control unchanged, since nothing on the managed side
        /// checks its range.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setCurrentPage(int n);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void goForwardStack();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void goBackwardStack();

        /// <summary>
        /// pageMode, layoutMode and namedDest are free strings marshaled as BSTR. No value is
        /// checked here, so only the control sees a wrong spelling.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setPageMode([MarshalAs(UnmanagedType.BStr)] string pageMode);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setLayoutMode([MarshalAs(UnmanagedType.BStr)] string layoutMode);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setNamedDest([MarshalAs(UnmanagedType.BStr)] string namedDest);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Print();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void printWithDialog();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setZoom(float percent);

        /// <summary>
        /// Takes the same percent as setZoom plus left and top values, all sent as floats exactly
        /// as given.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setZoomScroll(float percent, float left, float top);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setView([MarshalAs(UnmanagedType.BStr)] string viewMode);

        /// <summary>
        /// Combines the viewMode string of setView with a float offset, in that argument order.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setViewScroll([MarshalAs(UnmanagedType.BStr)] string viewMode, float offset);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setViewRect(float left, float top, float width, float height);

        /// <summary>
        /// from and to are passed as given, neither ordered nor clamped, so printPages(5, 2)
        /// reaches the control as 5 and 2.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void printPages(int from, int to);

        /// <summary>
        /// Same page pair as printPages, with shrinkToFit as a third dispatch argument.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void printPagesFit(int from, int to, bool shrinkToFit);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void printAll();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void printAllFit(bool shrinkToFit);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setShowScrollbars(bool On);

        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX value, unlike the positive ids above.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AboutBox();
    }


    // OLE Automation: the control's outgoing events

    [ComImport
    , Guid("CA8A9782-280D-11CF-A24D-444553540000")
    , InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    , TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DPdfEvents
    {
    }


    /// <summary>
    /// Ties _DPdfEvents to its provider. _DPdfEvents has no member, so no event is declared here.
    /// </summary>
    [ComEventInterface(typeof(_DPdfEvents), typeof(_DPdfEvents_EventProvider))
    , TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPdfEvents_Event
    {
    }


    /// <summary>
    /// The coclass interface: new Pdf() creates a PdfClass.
    /// </summary>
    [ComImport
    , Guid("CA8A9781-280D-11CF-A24D-444553540000")
    , CoClass(typeof(PdfClass))]
    public interface Pdf : _DPdf, _DPdfEvents_Event
    {
    }


    /// <summary>
    /// As a ComImport class with this Guid, new PdfClass() (or new Pdf()) makes the runtime create
    /// the COM object by this CLSID and wrap it. Its extern methods have no managed body and are
    /// forwarded to that object. The ComSourceInterfaces string names the event interface by full
    /// name and ends with two null characters, the list terminator that attribute expects.
    /// </summary>
    [ComImport
    , Guid("CA8A9780-280D-11CF-A24D-444553540000")
    , ClassInterface(ClassInterfaceType.None)
    , ComSourceInterfaces("PdfLib._DPdfEvents\0\0")
    , TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class PdfClass : _DPdf, Pdf, _DPdfEvents_Event
    {
        /// <summary>
        /// Each DispId and signature in this class mirrors the matching _DPdf member. If one side
        /// changes without the other, a call through the interface and a call through the class
        /// would reach different members of the control.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern  bool LoadFile([MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern  void setShowToolbar(bool On);

        [DispId(4)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
     public virtual extern  void gotoFirstPage();

        [DispId(5)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
     public virtual extern  void gotoLastPage();

        [DispId(6)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
     public virtual extern  void gotoNextPage();

        [DispId(7)]     
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
     public virtual extern  void gotoPreviousPage();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setCurrentPage(int n);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void goForwardStack();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void goBackwardStack();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern  void setPageMode([MarshalAs(UnmanagedType.BStr)] string pageMode);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setLayoutMode([MarshalAs(UnmanagedType.BStr)] string layoutMode);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setNamedDest([MarshalAs(UnmanagedType.BStr)] string namedDest);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Print();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void printWithDialog();

        /// <summary>
        /// percent is sent as a float exactly as given, with no conversion or bounds check on this
        /// side.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setZoom(float percent);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setZoomScroll(float percent, float left, float top);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setView([MarshalAs(UnmanagedType.BStr)] string viewMode);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setViewScroll([MarshalAs(UnmanagedType.BStr)] string viewMode, float offset);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setViewRect(float left, float top, float width, float height);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void printPages(int from, int to);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void printPagesFit(int from, int to, bool shrinkToFit);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void printAll();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void printAllFit(bool shrinkToFit);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setShowScrollbars(bool On);

        /// <summary>
        /// Keeps the same -552 id as _DPdf.AboutBox so both paths reach the same member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }
    #region Event Sink Helper 

    /// <summary>
    /// Implements the empty _DPdfEvents, so it has no handler methods. ClassInterfaceType.None
    /// stops the runtime from generating a class interface for it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPdfEvents_SinkHelper : _DPdfEvents
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal _DPdfEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }

        /// <summary>
        /// Public int field that the constructor starts at 0; nothing in this class changes it
        /// afterwards.
        /// </summary>
        public int m_dwCookie;
    }

    #endregion // Event Sink Helper 

    #region Event Provider Class 

    sealed partial class _DPdfEvents_EventProvider : _DPdfEvents_Event, IDisposable
    {
        /// <summary>
        /// Needs m_ConnectionPointContainer, so it can only work after the constructor has run; a
        /// null container makes FindConnectionPoint throw NullReferenceException. It asks the
        /// container for the connection point of the IID built below and stores it. It then starts
        /// a new empty ArrayList of sink helpers, which replaces any earlier list if Init runs
        /// twice.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint ConnectionPoint = null;
            // Guid(byte[]) needs exactly 16 bytes and reads its first three fields little-endian,
            // so the byte order here does not match the textual form of a GUID.
            Guid OrigInterfaceIId = new Guid(new byte[] {0x82, 0x97, 0x8a, 0xca, 0xd, 0x28, 0xcf, 0x11, 0xa2, 0x4d, 0x44, 0x45, 0x53, 0x54, 0x0, 0x0});
            // The IID goes in by ref, and the found connection point comes back through the out
            // local.
            m_ConnectionPointContainer.FindConnectionPoint(ref OrigInterfaceIId, out ConnectionPoint);
            // Copied to the field only after the call returns, so if the lookup throws, the field
            // keeps its earlier value.
            m_ConnectionPoint = ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast queries the runtime callable wrapper for the connection-point container
        /// interface. An object lacking it throws InvalidCastException, while null passes through
        /// as null and fails only later, in Init.
        /// </summary>
        public _DPdfEvents_EventProvider(object RCWPdf)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)RCWPdf;
        }

        /// <summary>
        /// Runs the cleanup in Finalize directly, then calls SuppressFinalize so the garbage
        /// collector does not run the finalizer again for this object.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set only by the constructor and read by Init.
        /// </summary>
        UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until Init runs, which replaces it with a new empty list each time.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init stores the connection point the container returned.
        /// </summary>
        UCOMIConnectionPoint m_ConnectionPoint;
    } 

    #endregion // Event Provider Class 

}
