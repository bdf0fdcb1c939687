/*
 * Lazily creates and hands out one process-wide connection registry object and one
 * critical-section lock, and frees both at program finalization. SharedConnections and
 * GetConnectionLock each create their object on first use and publish it with an atomic
 * compare-and-swap, so concurrent first callers all get the same object. The static constructor
 * initializes the dependency units, hooks Finalization into the runtime's finalize handlers and
 * resets both fields; after Finalization clears them, a later call creates fresh objects.
 */
namespace LorlaRel.NDK.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    /// <summary>
    ///   SharedConnections - DRAROVEL_SharedConnections singleton.
    /// </summary>
    public sealed class GisSharedConnections {
        /// <summary>
        /// Null until the first SharedConnections call; written only by the exchange there, by
        /// Finalization and by ClearSharedState.
        /// </summary>
        internal static DRAROVEL_SharedConnections SharedConnectionsInstance = null;
        /// <summary>
        /// Null until the first GetConnectionLock call, then the same lock for every caller until
        /// Finalization frees it.
        /// </summary>
        internal static TCriticalSection ConnectionLock = null;
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
        ]
        static GisSharedConnections() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSharedConnections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            Borland.Delphi.Units.System.AddFinalizeHandler(
              new _FinalizeHandler(Finalization));
            ClearSharedState();
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
        ]
        public static DRAROVEL_SharedConnections SharedConnections(
        ) {
            // Only one instance is ever published; a thread that loses the race to publish its
            // own frees it.
            if (SharedConnectionsInstance == null) {
                DRAROVEL_SharedConnections created = new DRAROVEL_SharedConnections();
                // CompareExchange stores created only while the field is still null and returns
                // the value it held before; a non-null result means another thread published
                // first.
                if (System.Threading.Interlocked.CompareExchange(ref SharedConnectionsInstance, created, null) != null) {
                    created.Free();
                }
            }
            // Reads the field rather than returning created: if threads A and B both find null,
            // A's exchange returns null and publishes A's object, while B's returns A's object, so
            // B frees its own and both return A's.
            return SharedConnectionsInstance;
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
        ]
        internal static TCriticalSection GetConnectionLock(
        ) {
            // Lazily created like the registry; only one lock is ever published, and a thread that
            // loses the race to publish its own frees it.
            if (ConnectionLock == null) {
                TCriticalSection created = new TCriticalSection();
                if (System.Threading.Interlocked.CompareExchange(ref ConnectionLock, created, null) != null) {
                    created.Free();
                }
            }
            // As in SharedConnections, the field is returned so a losing thread gets the winner's
            // lock.
            return ConnectionLock;
        }
        [
        System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Finalization() {
            if (SharedConnectionsInstance != null)
            {
                // Each object is freed and its field set to null, so running Finalization a second
                // time frees nothing twice.
                SharedConnectionsInstance.Free();
                SharedConnectionsInstance = null;
            }
            if (ConnectionLock != null)
            {
                ConnectionLock.Free();
                ConnectionLock = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearSharedState() {
            // Only drops the references without freeing them; it is called from the static
            // constructor, where both fields are still null from their initializers.
            SharedConnectionsInstance = null;
            ConnectionLock = null;
        }
    }
}
