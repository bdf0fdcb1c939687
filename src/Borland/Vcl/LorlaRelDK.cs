/*
 * Defines a native scroll-info struct, three one-byte holder structs that each expose a
 * two-element static code array, and a scroll message wrapper with a nested factory. Every static
 * constructor shown calls Bootstrap.RuntimeInitializer.Initialize first and then uses
 * RunClassConstructor to force another type's static constructor, so the first use of any of these
 * types starts that chain. TWMScroll keeps no fields of its own: each property reads and writes
 * through inherited WParam or LParam accessors. tagSCROLLINFO's seven 4-byte fields, laid out
 * sequentially, give a 28-byte structure.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	///  Scroll bar parameters.
	/// </summary>

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagSCROLLINFO
    {
		/// <summary>
		/// The size, in bytes, of this structure.
		/// </summary>
        public uint cbSize;

		/// <summary>
		/// Scroll bar parameters to set or retrieve.
		/// </summary>
        public uint fMask;

		/// <summary>
		/// The minimum scrolling position.
		/// </summary>
        public int nMin;

		/// <summary>
		/// The maximum scrolling position.
		/// </summary>
        public int nMax;

		/// <summary>
		/// The page size of the scroll box (that is, the thumb).
		/// </summary>
        public uint nPage;

		/// <summary>
		/// The position of the scroll box.
		/// </summary>
        public int nPos;

		/// <summary>
		/// The immediate position of a scroll box that the user is dragging.
		/// </summary>
        public int nTrackPos;
        /// <summary>
        /// A struct's static constructor runs only when a static member is used or an explicitly
        /// declared constructor is called, so default(tagSCROLLINFO) or a new array of it does not
        /// run this. RunClassConstructor does nothing if NativeMethods is already initialized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static tagSCROLLINFO()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
        }
    }
}
namespace App.ScrollButtonSizeMetrics
{
    /// <summary>
    /// With no instance fields, Size = 1 gives the struct a one-byte layout; it exists only to hold
    /// the static Codes array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct LayoutTableA
    {
        /// <summary>
        /// Codes stays null until the static constructor assigns it. Readonly fixes only the array
        /// reference, not its elements.
        /// </summary>
        internal static readonly int[] Codes;
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LayoutTableA()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // The Forms unit's class constructor is forced before Codes is assigned, so any code
            // it runs that reads LayoutTableA.Codes would see null.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);

            Codes = new int[]{21, 2};
        }
    }
}
namespace App.ScrollBarSizeMetrics
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct LayoutTableB
    {
        /// <summary>
        /// Set once by the static constructor, after Forms is initialized; readonly covers the
        /// reference only, not its elements.
        /// </summary>
        internal static readonly int[] Codes;
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LayoutTableB()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);

            Codes = new int[]{3, 20};
        }
    }
}
namespace App.MdiTileModes
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct LayoutTableC
    {
        /// <summary>
        /// Unlike the other two tables, this one holds ushort values, so entries range from 0 to
        /// 65535.
        /// </summary>
        internal static readonly ushort[] Codes;
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LayoutTableC()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);

            Codes = new ushort[]{1, 0};
        }
    }
}
namespace Borland.Vcl
{
	/// <summary>
	/// Winapi.Windows WM_H/VSCROLL message parameters.
	/// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
    public class TWMScroll : TWMNoParams
    {
        /// <summary>
        /// ScrollCode is a signed short taken from the low part of WParam through the inherited
        /// GetWParamLoSmall and SetWParamLoSmall pair.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public short ScrollCode
        {
            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                short Result;
                Result = GetWParamLoSmall();
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetWParamLoSmall( value); }
        }

        /// <summary>
        /// Pos uses the high part of WParam, so it shares one WParam with ScrollCode. Because it is
        /// a short, values are limited to -32768..32767.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public short Pos
        {
            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                short Result;
                Result = GetWParamHiSmall();
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetWParamHiSmall( value); }
        }

        /// <summary>
        /// ScrollBar reads and writes the LParam as a window handle. The THandle attribute marks
        /// the property, the getter's return value and the setter's parameter.
        /// </summary>
        [THandle]
        [System.ComponentModel.Browsable(false)]
        public IntPtr ScrollBar
        {
            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: THandle]
                get
            {
                IntPtr Result;
                Result = GetLParamHWND();
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            [param: THandle]
                set { SetLParamHWND( value); }
        }
        /// <summary>
        /// Forces the Messages unit's class constructor whenever TWMScroll is first touched,
        /// including through the factory's static constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TWMScroll()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);

        }

        /// <summary>
        /// The base parameterless constructor runs before this body, so Initialize is called only
        /// after TWMNoParams has built the object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMScroll()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// The base constructor receives Message before Initialize runs; the parameters are taken
        /// from that message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMScroll(TMessage Message) : base(Message)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }
        /// <summary>
        /// The factory lets callers create TWMScroll objects through the NoParamsMessageClass
        /// interface without naming the type directly.
        /// </summary>
        [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)] public class ScrollMessageFactory : TWMNoParams.NoParamsMessageClass
		{
			[System.Runtime.CompilerServices.MethodImpl(
			  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ScrollMessageFactory()
			{
			  Bootstrap.RuntimeInitializer.Initialize();
			  // FInstanceTypeHandle and FClassParent are inherited fields; here they tie the
			  // factory to TWMScroll and to the base class info.
			  FInstanceTypeHandle = typeof(TWMScroll).TypeHandle;
			  FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			/// <summary>
			/// Set once by the static constructor. Because the field is not readonly, other code
			/// can still replace it.
			/// </summary>
			public static TWMScroll.ScrollMessageFactory Instance;
			[System.Runtime.CompilerServices.MethodImpl(
			  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ScrollMessageFactory() {
			  Bootstrap.RuntimeInitializer.Initialize();
			  // Instance is created before TWMScroll's class constructor is forced, because
			  // building the factory does not itself construct a TWMScroll.
			  TWMScroll.ScrollMessageFactory.Instance = new TWMScroll.ScrollMessageFactory();

			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMScroll).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(
			  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
			  System.Object Result= null;
			  Result = new TWMScroll();
			  return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(
			  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(TMessage Message)
			{
			  System.Object Result= null;
			  Result = new TWMScroll(Message);
			  return Result;
			}
	    }
	}
}
