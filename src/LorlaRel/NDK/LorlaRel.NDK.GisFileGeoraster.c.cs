/*
 * Holds the data of one georaster band: an extent plus a byte buffer or a jagged float grid, which
 * GeorasterCellList copies into and out of cache entries. ResizeGrid and ResizeBuffer replace the
 * arrays with new ones of the requested size. They keep the values that fit and zero the rest.
 * Read-only properties expose the extent, buffer and grid as live references, and the static
 * methods pass class-reference queries to the Delphi runtime's TObjectHelper.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	[TUnitName("LorlaRel.NDK.GisFileGeoraster")]
	public class DRAROVEL_GeorasterBand
	{
		/// <summary>
		/// Written only by SetExtent and read through CellExtent.
		/// </summary>
		internal DRAROVEL_Extent Extent;

		/// <summary>
		/// Byte data of a non-grid band; starts null, and CellBuffer returns this same array, so
		/// the cache writes from and reads into one shared array.
		/// </summary>
		internal byte[] Buffer;

		/// <summary>
		/// Float data of a grid band, indexed Grid[row][column]; the cache reads and writes
		/// blockHeight rows of blockWidth values, so the grid must be at least that large.
		/// </summary>
		internal float[][] Grid;

		/// <summary>
		/// Builds a new outer array of _height rows, each a new array of _width floats, and copies
		/// the values inside both the old and new sizes; the rest are zero. Resizing a 2 × 3 grid
		/// to 3 × 2 keeps the first two values of rows 0 and 1 and gives row 2 two zeros. Negative
		/// sizes count as zero, and a height of zero or less leaves an empty, non-null grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResizeGrid([In] int _height, [In] int _width)
		{
			float[][] array = Grid;
			int num = _height;
			if (_height < 0)
			{
				num = 0;
			}
			float[][] array2 = new float[num][];
			if (_height > 0)
			{
				int num2;
				if (array != null)
				{
					num2 = array.Length;
					if (num2 > _height)
					{
						num2 = _height;
					}
					if (num2 > 0)
					{
						// Old row references are carried over so each surviving row can be copied
						// below; rows past the old height stay null until a zeroed row replaces
						// them.
						Array.Copy(array, array2, num2);
					}
				}
				num2 = 0;
				int num3;
				do
				{
					float[] array3 = array2[num2];
					int num4 = _width;
					if (_width < 0)
					{
						num4 = 0;
					}
					float[] array4 = new float[num4];
					// A null row, or a width of zero or less, gets a new row with nothing copied
					// into it.
					if (_width > 0 && array3 != null)
					{
						int num5;
						if ((num5 = array3.Length) > _width)
						{
							num5 = _width;
						}
						if (num5 > 0)
						{
							Array.Copy(array3, array4, num5);
						}
					}
					// Every row is replaced even when its width is unchanged, so a reference to an
					// old row taken earlier no longer points into Grid.
					array2[num2] = array4;
					num3 = num2 + 1;
					num2 = num3;
				}
				while (num3 < _height);
			}
			Grid = array2;
		}

		/// <summary>
		/// Replaces Buffer with a new array of _width bytes, keeping the first min(old length,
		/// _width) bytes and zeroing the rest. Growing a 4-byte buffer to 6 keeps those 4 and adds
		/// two zeros; a negative width gives an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResizeBuffer([In] int _width)
		{
			byte[] bhw = Buffer;
			int num = _width;
			if (_width < 0)
			{
				num = 0;
			}
			byte[] array = new byte[num];
			if (_width > 0 && bhw != null)
			{
				int num2;
				if ((num2 = bhw.Length) > _width)
				{
					num2 = _width;
				}
				if (num2 > 0)
				{
					Array.Copy(bhw, array, num2);
				}
			}
			Buffer = array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetExtent([In] DRAROVEL_Extent _extent)
		{
			Extent = _extent;
		}

		[Browsable(false)]
		public DRAROVEL_Extent CellExtent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Extent;
			}
		}

		/// <summary>
		/// Returns the live array, not a copy, so the cache's ReadBuffer through this property
		/// fills the band's own Buffer.
		/// </summary>
		[Browsable(false)]
		public byte[] CellBuffer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Buffer;
			}
		}

		/// <summary>
		/// Returns the live jagged array, so writes into its rows change the band directly.
		/// </summary>
		[Browsable(false)]
		public float[][] CellGrid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Grid;
			}
		}

		/// <summary>
		/// Goes through the Delphi runtime's Free helper, as CellEntry.Release does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static methods pass the class reference to the matching TObjectHelper routine and
		/// return its answer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(GeorasterBandClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(GeorasterBandClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(GeorasterBandClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(GeorasterBandClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(GeorasterBandClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(GeorasterBandClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(GeorasterBandClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Makes the GisFileGeoraster unit's class constructor run before the band type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_GeorasterBand()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileGeoraster).TypeHandle);
		}

		/// <summary>
		/// ResizeBuffer or ResizeGrid must run before the cache uses this band, since StoreCell and
		/// TryLoadCell index the arrays directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GeorasterBand()
		{
		}

		/// <summary>
		/// Class reference for DRAROVEL_GeorasterBand. CreateInstance returns a band with no extent,
		/// buffer or grid set.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class GeorasterBandClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared class reference, created once by the static constructor below.
			/// </summary>
			public static GeorasterBandClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GeorasterBandClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_GeorasterBand).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static GeorasterBandClass()
			{
				Instance = new GeorasterBandClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GeorasterBand).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object obj = new DRAROVEL_GeorasterBand();
				return obj;
			}
		}
	}
}
