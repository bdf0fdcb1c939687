/*
 * Defines one cached georaster cell: the level, origin and band that key it, plus a memory stream
 * holding its block data, which GeorasterCellList fills, reads back and releases. The constructor
 * creates the stream, and Dispose frees it once, guarded by the disposed flag. The static methods
 * pass class-reference queries straight to the Delphi runtime's TObjectHelper, and CellEntryClass
 * supplies the class reference and a factory.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeorasterCells
{
	internal class CellEntry : IDisposable
	{
		/// <summary>
		/// Level, Origin and Band form the lookup key; GeorasterCellList needs Level, Band,
		/// Origin.X and Origin.Y all to match.
		/// </summary>
		public int Level;

		public TPoint Origin;

		public int Band;

		/// <summary>
		/// Created in the constructor and owned by the entry; holds the cell bytes written from
		/// position 0.
		/// </summary>
		public TMemoryStream DataStream;

		/// <summary>
		/// Set by Dispose so the stream is freed at most once.
		/// </summary>
		protected internal bool disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CellEntry()
		{
			DataStream = new TMemoryStream();
		}

		/// <summary>
		/// Frees the stream on the first call only; later calls do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!disposed)
			{
				DataStream.Free();
				disposed = true;
			}
		}

		/// <summary>
		/// Goes through the Delphi runtime's Free helper; GeorasterCellList calls this for each
		/// entry it evicts, trims or drops when it is disposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static helpers pass their class reference unchanged to the matching TObjectHelper
		/// routine and return its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(CellEntryClass a)
		{
			return TObjectHelper.ClassName(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool IsClassNamed(CellEntryClass a, [In] string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(CellEntryClass a)
		{
			return TObjectHelper.ClassParent(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type GetClassInfo(CellEntryClass a)
		{
			return TObjectHelper.ClassInfo(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFromClass(CellEntryClass a, Borland.Delphi.ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo FindMethodAddress(CellEntryClass a, [In] string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(CellEntryClass a, System.Reflection.MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}

		/// <summary>
		/// Makes the GisFileGeoraster unit's class constructor run before CellEntry is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CellEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileGeoraster).TypeHandle);
		}

		/// <summary>
		/// Delphi class reference for CellEntry; its shared Instance is made in the static
		/// constructor, and CreateInstance returns a new entry with a fresh, empty stream.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CellEntryClass : Borland.Delphi.ComponentClassType
		{
			public static CellEntry.CellEntryClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CellEntryClass()
			{
				FInstanceTypeHandle = typeof(CellEntry).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CellEntryClass()
			{
				CellEntry.CellEntryClass.Instance = new CellEntry.CellEntryClass();
				RuntimeHelpers.RunClassConstructor(typeof(CellEntry).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object obj = new CellEntry();
				return obj;
			}
		}
	}
}
