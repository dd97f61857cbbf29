// The interop types that the type-library importer generates beside the event provider of the COM
// class HelperClass: its source interface, the event's delegate and the sink that Advise registers.
namespace Galtarix.PrideNia
{
    using System;
    using System.Runtime.InteropServices;

    public delegate void __HelperClass_FileProgressEventHandler(int percent);

    [ComVisible(false)]
    public interface __HelperClass_Event
    {
        event __HelperClass_FileProgressEventHandler FileProgress;
    }

    [ComImport, Guid("902f5008-279e-4877-bacf-b9b5d6e672cb"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __HelperClass
    {
        [DispId(1)]
        void FileProgress(int percent);
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __HelperClass_SinkHelper : __HelperClass
    {
        public int m_dwCookie;
        public __HelperClass_FileProgressEventHandler m_FileProgressDelegate;

        internal __HelperClass_SinkHelper()
        {
            m_dwCookie = 0;
            m_FileProgressDelegate = null;
        }

        public void FileProgress(int percent)
        {
            if (m_FileProgressDelegate != null)
            {
                m_FileProgressDelegate(percent);
            }
        }
    }

    internal sealed partial class __HelperClass_EventProvider
    {
        event __HelperClass_FileProgressEventHandler __HelperClass_Event.FileProgress
        {
            add { add_FileProgress(value); }
            remove { remove_FileProgress(value); }
        }

        // Detaches every sink that is still advised, as the generated provider does on release.
        private new void Finalize()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint != null)
                {
                    foreach (__HelperClass_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}
