/*
 * Connects a COM connection point's events to .NET FileProgress delegates. The first
 * add_FileProgress call runs Init, which finds the connection point through a weakly held
 * container. Each added delegate then gets its own sink helper, advised on that point and tracked
 * with its cookie. remove_FileProgress unadvises the first matching helper and, when it was the
 * only one, releases the connection point so a later add starts over. Both methods lock on this
 * instance.
 */
namespace Galtarix.PrideNia
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class __HelperClass_EventProvider : __HelperClass_Event, IDisposable
    {
        /// <summary>
        /// Holds one sink helper per added delegate. It is null before Init runs and again after
        /// the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Held weakly, so this provider does not keep the COM container alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface id of the event source, passed by ref to FindConnectionPoint.
            Guid catid = new Guid(new byte[] { 0x08, 0x50, 0x2f, 0x90, 0x9e, 0x27, 0x77, 0x48, 0xba, 0xcf, 0xb9, 0xb5, 0xd6, 230, 0x72, 0xcb });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref catid, out pCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public __HelperClass_EventProvider(object RCWContainingUCPContainer)
        {
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) RCWContainingUCPContainer, false);
        }

        public void add_FileProgress(__HelperClass_FileProgressEventHandler d)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy setup runs on the first add, and again after a removal has torn the
                // connection point down.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __HelperClass_SinkHelper connectionHelper = new __HelperClass_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(connectionHelper, out pdwCookie);
                // The cookie is kept so remove_FileProgress can pass it to Unadvise.
                connectionHelper.m_dwCookie = pdwCookie;
                connectionHelper.m_FileProgressDelegate = d;
                this.m_aEventSinkHelpers.Add(connectionHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        public void remove_FileProgress(__HelperClass_FileProgressEventHandler d)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is taken before RemoveAt, so count <= 1 means this helper was the
                    // only one. With one delegate, count is 1: it is removed, and the point is
                    // released.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __HelperClass_SinkHelper helper = (__HelperClass_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (((helper.m_FileProgressDelegate != null) && helper.m_FileProgressDelegate.Equals(d)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first equal delegate is removed, so a delegate added twice
                            // needs two removes.
                            break;
                        }
                    }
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

        public void Dispose()
        {
            this.Finalize();
            // Finalize was already called explicitly above, so the runtime is told not to call it
            // again.
            GC.SuppressFinalize(this);
        }
    }
}
