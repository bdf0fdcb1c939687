using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace LorlaRel.NDK.Units
{
    public sealed class GisRTree
    {
        private static class RTreeHolder
        {
            private static DRAROVEL_RTreeItem item;
            private static DRAROVEL_RTreeHeader header;
            private static DRAROVEL_RTreePageData pageData;
            private static DRAROVEL_RTreePage page;
            private static DRAROVEL_RTree tree;
        }

        #region various constants
        /// <summary>
        /// These are const, so their values are copied into every compiled caller. Changing one
        /// needs a rebuild of all code that uses it, or callers will keep the old value.
        /// </summary>
        public const ushort GIS_RT_PAGESIZE = 512;

        public const byte GIS_RT_PAGECNT = 0x0E;

        public const string GIS_RT_COPYRIGHT = "LorlaRel DK6 RTree";

        public const byte GIS_RT_VERSION = 6;

        public const byte GIS_RT_SUBVERSION = 2;

        public const uint GIS_RT_MAGIC = 0x04407AAD;

        /// <summary>
        /// The two page-kind markers have different values from each other, so a byte holding one
        /// of them can be told apart from the other by a plain comparison.
        /// </summary>
        public const byte GIS_RT_PAGE_NOTLEAF = 0x01;

        public const byte GIS_RT_PAGE_LEAF = 0x02;

        /// <summary>
        /// The dirty marker is zero and the committed marker is not, so a zero-filled state byte
        /// compares equal to GIS_RT_DIRTY, not GIS_RT_COMMITED.
        /// </summary>
        public const byte GIS_RT_DIRTY = 0x00;

        public const byte GIS_RT_COMMITED = 0x49;
        #endregion various constants

        #region unit .Create / .Destroy
        /// <summary>
        /// Runs at most once, before the first static member access. Each listed unit's static
        /// constructor is run, if it has not run already, before InitializeRTree is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisRTree()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRTree).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            // Runs last, once all the units above have been initialized.
            InitializeRTree();
        }
        #endregion unit .Create / .Destroy

        /// <summary>
        /// The body is empty; calling it from outside only serves to make the static constructor
        /// run on first use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeRTree()
        {
        }
    }
}
