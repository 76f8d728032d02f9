/*
 * Bridges the Excel refresh connection-point events to .NET handlers. Each BeforeRefresh or
 * AfterRefresh subscription creates a sink helper. The helper is advised on a connection point,
 * which is looked up lazily on the container given to the constructor. The helper is then kept in
 * a list with its cookie. Removing a handler unadvises its matching sink, and when the last sink
 * goes, the connection point is released and both fields are cleared so the next subscription
 * starts over. Every add, remove and teardown holds a monitor lock on the instance, and Dispose or
 * the finalizer unadvises whatever sinks remain.
 */
namespace RefreshEventBridge
{
    internal sealed partial class RefreshEventForwarder : Microsoft.Office.Interop.Excel.RefreshEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Typed as object but always cast to the connection-point container interface; set by the
        /// constructor and used only to look up the connection point.
        /// </summary>
        private object connectionPointContainer;

        /// <summary>
        /// One sink helper per subscribed handler, each carrying its advise cookie; null before the
        /// first subscription and again after the last one is removed.
        /// </summary>
        private object sinkHelpers;

        /// <summary>
        /// A null value means no sinks are advised; the add methods and UnadviseAllSinks test it
        /// before use.
        /// </summary>
        private object connectionPoint;

        /// <summary>
        /// The add methods call this only while the connection point is null, so the fresh list it
        /// creates never replaces one still holding advised sinks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeConnectionPoint()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint point = null;
            byte[] interfaceIdBytes = new byte[16] { 27, 68, 2, 0, 0, 0, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70 };
            // The Guid is built straight from the array, so the bytes follow the byte-array
            // constructor's field layout rather than the string form.
            System.Guid interfaceId = new System.Guid(interfaceIdBytes);
            ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)connectionPointContainer).FindConnectionPoint(ref interfaceId, out point);
            // FindConnectionPoint fills point through its out parameter; the field stores it
            // untyped and each use casts it back.
            connectionPoint = point;
            sinkHelpers = new System.Collections.ArrayList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void add_AfterRefresh(Microsoft.Office.Interop.Excel.RefreshEvents_AfterRefreshEventHandler handler)
        {
            // The lock object is the instance itself, the same one the remove methods and
            // UnadviseAllSinks lock, so subscription changes and teardown in this class do not
            // interleave.
            EnterLock(this);
            try
            {
                // True on the first subscription and on the first one after the last removal.
                if (connectionPoint == null)
                {
                    InitializeConnectionPoint();
                }
                // Each handler gets its own helper and its own advise, so adding the same delegate
                // twice yields two sinks with two cookies.
                Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper sinkHelper = new Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper();
                int cookie = 0;
                ((System.Runtime.InteropServices.UCOMIConnectionPoint)connectionPoint).Advise(sinkHelper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it must travel with the sink.
                sinkHelper.m_dwCookie = cookie;
                // Only the AfterRefresh field is set; the BeforeRefresh field stays null, which is
                // how the remove loops tell the two kinds of sink apart.
                sinkHelper.m_AfterRefreshDelegate = handler;
                // The returned index is not needed; removal finds sinks by scanning.
                AddSink(sinkHelpers, sinkHelper);
            }
            finally
            {
                // If Advise throws, nothing is added to the list, but a connection point found
                // just before stays stored.
                ExitLock(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void remove_AfterRefresh(Microsoft.Office.Interop.Excel.RefreshEvents_AfterRefreshEventHandler handler)
        {
            EnterLock(this);
            try
            {
                if (sinkHelpers != null)
                {
                    // The count is read before any removal, and the loop breaks right after
                    // removing, so it never walks the indexes the removal has shifted.
                    int count = GetSinkCount(sinkHelpers);
                    for (int index = 0; index < count; index++)
                    {
                        Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper sinkHelper = (Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper)GetSinkAt(sinkHelpers, index);
                        // BeforeRefresh sinks have a null AfterRefresh field and are skipped;
                        // Delegate.Equals matches on target and method, so a new delegate built
                        // from the same method and object still finds its sink.
                        if (sinkHelper.m_AfterRefreshDelegate != null && DelegateEquals(sinkHelper.m_AfterRefreshDelegate, handler))
                        {
                            // Only the first match goes, so a handler added twice needs two
                            // removes; a handler never added matches nothing and the call does
                            // nothing.
                            RemoveSinkAt(sinkHelpers, index);
                            UnadviseCookie(connectionPoint, sinkHelper.m_dwCookie);
                            // count is the size before removal, so this tests for an empty list:
                            // with 1 sink, removing it leaves 0 and the point is released; with 3,
                            // two remain and it is kept.
                            if (count <= 1)
                            {
                                ReleaseConnectionPoint(connectionPoint);
                                // Clearing both fields restores the initial state, so the next add
                                // looks the connection point up again.
                                connectionPoint = null;
                                sinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                ExitLock(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void add_BeforeRefresh(Microsoft.Office.Interop.Excel.RefreshEvents_BeforeRefreshEventHandler handler)
        {
            EnterLock(this);
            try
            {
                if (connectionPoint == null)
                {
                    InitializeConnectionPoint();
                }
                Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper sinkHelper = new Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper();
                int cookie = 0;
                ((System.Runtime.InteropServices.UCOMIConnectionPoint)connectionPoint).Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the BeforeRefresh field is set, so remove_AfterRefresh's loop skips this
                // sink.
                sinkHelper.m_BeforeRefreshDelegate = handler;
                AddSink(sinkHelpers, sinkHelper);
            }
            finally
            {
                ExitLock(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void remove_BeforeRefresh(Microsoft.Office.Interop.Excel.RefreshEvents_BeforeRefreshEventHandler handler)
        {
            EnterLock(this);
            try
            {
                if (sinkHelpers != null)
                {
                    int count = GetSinkCount(sinkHelpers);
                    for (int index = 0; index < count; index++)
                    {
                        Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper sinkHelper = (Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper)GetSinkAt(sinkHelpers, index);
                        // Same first-match scan as remove_AfterRefresh, keyed on the BeforeRefresh
                        // field.
                        if (sinkHelper.m_BeforeRefreshDelegate != null && DelegateEquals(sinkHelper.m_BeforeRefreshDelegate, handler))
                        {
                            RemoveSinkAt(sinkHelpers, index);
                            UnadviseCookie(connectionPoint, sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                ReleaseConnectionPoint(connectionPoint);
                                connectionPoint = null;
                                sinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                ExitLock(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RefreshEventForwarder(object container)
        {
            // The start-up hook runs before anything else in the constructor.
            Bootstrap();
            InitializeBase(this);
            // The cast checks the type, so a container without the connection-point container
            // interface throws InvalidCastException here, after Bootstrap has already run.
            connectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // The finalizer's release runs directly, then finalization is suppressed, so the
            // finalizer does not run it a second time for this instance.
            CallUnadviseAllSinks(this);
            // Reached only if UnadviseAllSinks returns normally; if it throws, finalization is not
            // suppressed and the finalizer still runs later.
            SuppressFinalization(this);
        }

        ~RefreshEventForwarder()
        {
            // The garbage collector's finalizer: a forwarder never disposed is released the same way.
            UnadviseAllSinks();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UnadviseAllSinks()
        {
            // Unadvises every sink still in the list and releases the connection point.
            EnterLock(this);
            try
            {
                // Null means nothing is subscribed, so there is nothing to unadvise; after the
                // release the fields are left set.
                if (connectionPoint != null)
                {
                    int count = GetSinkCount(sinkHelpers);
                    for (int index = 0; index < count; index++)
                    {
                        // Each remaining cookie is unadvised in list order before the point itself
                        // is released.
                        UnadviseCookie(connectionPoint, ((Microsoft.Office.Interop.Excel.RefreshEvents_SinkHelper)GetSinkAt(sinkHelpers, index)).m_dwCookie);
                    }
                    // The returned reference count is ignored.
                    ReleaseConnectionPoint(connectionPoint);
                }
            }
            finally
            {
                ExitLock(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeBase(object instance)
        {
            // The base constructor call: C# has already run object's constructor.
        }

        /// <summary>
        /// Monitor locks are reentrant on the owning thread, and each Enter needs one Exit, which
        /// every caller's finally block supplies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnterLock(object lockObject)
        {
            System.Threading.Monitor.Enter(lockObject);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddSink(object list, object sink)
        {
            // ArrayList.Add returns the new element's index; both callers discard it.
            return ((System.Collections.ArrayList)list).Add(sink);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitLock(object lockObject)
        {
            System.Threading.Monitor.Exit(lockObject);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSinkCount(object list)
        {
            // Throws if list is null; callers reach this only while the list exists.
            return ((System.Collections.ArrayList)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSinkAt(object list, int index)
        {
            return ((System.Collections.ArrayList)list)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DelegateEquals(object handler, object other)
        {
            // Delegate.Equals returns false for a null other, so removing a null handler matches
            // no sink.
            return ((System.Delegate)handler).Equals(other);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveSinkAt(object list, int index)
        {
            ((System.Collections.ArrayList)list).RemoveAt(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UnadviseCookie(object point, int cookie)
        {
            ((System.Runtime.InteropServices.UCOMIConnectionPoint)point).Unadvise(cookie);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReleaseConnectionPoint(object point)
        {
            // ReleaseComObject decrements the runtime callable wrapper's reference count and
            // returns the new count.
            return System.Runtime.InteropServices.Marshal.ReleaseComObject(point);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Bootstrap()
        {
            // Runs on every construction, before the container is stored.
            AppStartup.StartupHelper.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallUnadviseAllSinks(object instance)
        {
            ((RefreshEventForwarder)instance).UnadviseAllSinks();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuppressFinalization(object instance)
        {
            // Removes the instance from the finalization queue so ~RefreshEventForwarder is not
            // called for it.
            System.GC.SuppressFinalize(instance);
        }
    }
}
