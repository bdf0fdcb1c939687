/*
 * Wraps a native image-list handle in a class that converts implicitly to IntPtr and compares
 * directly with raw handles, and stores a flag saying whether its images are shared. A nested
 * class-info type keeps one shared instance that can create new wrappers. Static constructors run
 * the ImgList unit's class constructor before these types are used. A small internal struct holds
 * a two-entry index map.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    // Type declarations for unit ImgList

    [TUnitName("Borland.Vcl.ImgList")]
    public class TImageListHandle : TResHandleWrapper
    {
        internal bool ShareImagesFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        public static implicit operator System.IntPtr(TImageListHandle AValue)
        {
            // The result is the stored Handle, so a null AValue raises NullReferenceException here
            // instead of yielding IntPtr.Zero.
            System.IntPtr result = AValue.Handle;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(TImageListHandle Left, [THandle] System.IntPtr Right)
        {
            // This compares by handle value, not by wrapper identity, and Left must not be null.
            return Left.Handle == Right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(TImageListHandle Left, [THandle] System.IntPtr Right)
        {
            return Left.Handle != Right;
        }

        [System.ComponentModel.Browsable(false)]
        public bool ShareImages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShareImagesFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ShareImagesFlag = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TImageListHandle()
        {
            // This runs the ImgList unit's class constructor, so that unit is initialized before
            // any wrapper member is reached.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TImageListHandle()
        {
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ImageListClassInfo : TResHandleWrapper.ResHandleWrapperClass
        {
            public static TImageListHandle.ImageListClassInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImageListClassInfo()
            {
                FInstanceTypeHandle = typeof(TImageListHandle).TypeHandle;
                // Linking to the base wrapper's class info chains this type's metadata to its
                // parent.
                FClassParent = TResHandleWrapper.ResHandleWrapperClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ImageListClassInfo()
            {
                // SharedInstance is assigned before TImageListHandle's static constructor is
                // triggered, so it already exists when that runs.
                SharedInstance = new TImageListHandle.ImageListClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TImageListHandle).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TImageListHandle();
                return result;
            }
        }
    }
}

namespace ImageListMaskFlags
{
    /// <summary>
    /// Size = 1 gives this field-less struct a one-byte layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct ImageIndexMapA
    {
        internal static readonly int[] IndexMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImageIndexMapA()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            // The map sends index 0 to 0 and 1 to 1, and it is filled only after the unit's
            // initialization has run.
            IndexMap = new int[] {0, 1};
        }
    }
}
