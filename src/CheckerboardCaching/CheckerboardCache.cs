/*
 * Keeps a list of 8-by-8 two-color checkerboard bitmaps keyed by a background and foreground color
 * pair, and builds a bitmap only when its pair is not yet listed. GetOrCreateEntry holds the
 * monitor on the cache instance while it walks the entries from CacheHead through each Owner link.
 * On a miss it calls CreateCheckerboard and pushes the new entry at the head. Lock and Unlock are
 * public, so callers can hold that same monitor. The nested metaclass and the static wrappers pass
 * class queries on to TObjectHelper.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace CheckerboardCaching
{
    internal class CheckerboardCache
    {
        /// <summary>
        /// Head of a singly linked list threaded through each entry's Owner field, newest first and
        /// null while empty; only GetOrCreateEntry changes it, under the monitor.
        /// </summary>
        internal CacheEntries.VclObject CacheHead;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TBitmap CreateCheckerboard(TColor background, TColor foreground)
        {
            int i;
            Borland.Vcl.TCanvas canvas;
            Borland.Vcl.TBitmap result = new Borland.Vcl.TBitmap();
            // If any drawing step throws, the catch frees the bitmap, so no half-built bitmap
            // escapes; on success the caller owns the result.
            try
            {
                result.Width = 8;
                result.Height = 8;
                canvas = result.Canvas;
                canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
                canvas.Brush.Color = background;
                // Paints the whole bitmap in the background color first, so every pixel the loop
                // skips keeps that color.
                canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, result.Width, result.Height));
                for (i = 0; i <= 8; ++i)
                {
                    for (int j = 0; j <= 8; ++j)
                    {
                        // Pixels whose row and column have the same parity get the foreground; for
                        // example (0,0), (1,1) and (0,2) turn foreground while (0,1) keeps the
                        // background, giving a one-pixel checkerboard.
                        if ((i % 2) == (j % 2))
                        {
                            canvas[j, i] = foreground;
                        }
                    }
                }
                // Releases the bitmap's device handle but keeps its image in memory, so cached
                // bitmaps don't each keep a handle open.
                result.Dormant();
            }
            catch (System.Exception ex)
            {
                object exceptionObject = ex;
                // Records the exception in the Delphi runtime's ExceptionObject before the
                // cleanup; the bare throw then rethrows it with its stack intact.
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result.Free();
                throw;
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CacheEntries.VclObject GetOrCreateEntry(uint background, uint foreground)
        {
            // Taken before the try, so the finally calls Unlock only after Monitor.Enter has
            // succeeded.
            Lock();
            CacheEntries.VclObject entry;
            try
            {
                entry = CacheHead;
                // Linear search for the first entry matching both colors; an entry's Width holds
                // the background and its Height holds the foreground.
                while ((((entry != null)) && ((entry.Width != background) || (entry.Height != foreground))))
                {
                    entry = entry.Owner;
                }
                if (entry == null)
                {
                    // The new entry is linked in front of the old head, and CacheHead changes only
                    // after the bitmap is built; if CreateCheckerboard throws, the list stays as
                    // it was and the exception leaves after Unlock.
                    entry = new CacheEntries.VclObject();
                    entry.Owner = CacheHead;
                    // The uint bits are reused as an int color; for example 0x00FF0000 becomes
                    // 16711680 unchanged.
                    entry.Bitmap = CreateCheckerboard((TColor)(int)background, (TColor)(int)foreground);
                    entry.Width = background;
                    entry.Height = foreground;
                    CacheHead = entry;
                }
            }
            finally
            {
                Unlock();
            }
            // The same entry object goes to every later caller asking for this color pair, so its
            // bitmap is shared.
            return entry;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Lock()
        {
            // Locks on this instance; Monitor is re-entrant, so a thread that already holds it
            // through Lock can still call GetOrCreateEntry.
            Monitor.Enter(this);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Unlock()
        {
            // Must run on the thread that called Lock; otherwise Monitor.Exit throws
            // SynchronizationLockException.
            Monitor.Exit(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DestroyInstance()
        {
            // Frees the cache through the Delphi object helper.
            TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: TAliasType( typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            // Returns the metaclass of this instance's runtime type.
            return TObjectHelper.ClassType(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string GetClassName(CheckerboardCacheClass classType)
        {
            return TObjectHelper.ClassName(classType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool IsClassNamed(CheckerboardCacheClass classType, [System.Runtime.InteropServices.In] string name)
        {
            return TObjectHelper.ClassNameIs(classType, name);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType( typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(CheckerboardCacheClass classType)
        {
            return TObjectHelper.ClassParent(classType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Type GetClassInfo(CheckerboardCacheClass classType)
        {
            return TObjectHelper.ClassInfo(classType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFromClass(CheckerboardCacheClass classType, ComponentClassType parentType)
        {
            return TObjectHelper.InheritsFrom(classType, parentType);
        }
            
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo FindMethodAddress(CheckerboardCacheClass classType, [System.Runtime.InteropServices.In] string name)
        {
            return TObjectHelper.MethodAddress(classType, name);
        }
                
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string GetMethodName(CheckerboardCacheClass classType, System.Reflection.MemberInfo method)
        {
            return TObjectHelper.MethodName(classType, method);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string name)
        {
            return TObjectHelper.FieldAddress(this, name);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            TObjectHelper.Dispatch(this, ref message);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CheckerboardCache()
        {
            // Runs the Graphics unit's class constructor before any code in this class creates
            // bitmaps or colors.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CheckerboardCacheClass : ComponentClassType
        {
            /// <summary>
            /// Single metaclass object, created by the static constructor below.
            /// </summary>
            public static CheckerboardCache.CheckerboardCacheClass Instance;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CheckerboardCacheClass(): base()
            {
                // Ties this metaclass to the CheckerboardCache type.
                this.FInstanceTypeHandle=typeof(CheckerboardCache).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static CheckerboardCacheClass()
            {
                Instance = new CheckerboardCache.CheckerboardCacheClass();
                // Also runs CheckerboardCache's static constructor, so the Graphics unit is set up
                // whenever this metaclass is.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckerboardCache).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each call returns a new, separate cache whose list starts empty.
                object instance = new CheckerboardCache();
                return instance;
            }
        }
    }
}
