/*
 * Holds a static table of 21 integers in KeyCodeTable and declares TCursorRec, a record with Next,
 * Index and Handle fields. KeyCodeTable has no instance fields and a fixed one-byte layout. Its
 * only content is the table, which its static constructor fills once, after the Forms unit is
 * initialised. TCursorRec passes object operations to TObjectHelper, and its class queries take
 * its nested class reference.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace KeyCodes
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct KeyCodeTable
	{
		static KeyCodeTable()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			// The order of the entries is fixed, and 32646 appears at both index 0 and index 17.
			// Because the field is readonly, only the array reference cannot change: code in this
			// assembly can still change its elements.
			Codes = new int[]
			{
				32646, 32761, 32651, 32650, 32648, 32762, 32763, 32764, 32765, 32767, 32766,
				32514, 32516, 32644, 32642, 32645, 32643, 32646, 32513, 32515, 32512
			};
		}

		internal static readonly int[] Codes;
	}
}

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Forms")]
	public class TCursorRec
	{
		static TCursorRec()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		public TCursorRec()
		{
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TCursorRec.CursorRecClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TCursorRec.CursorRecClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TCursorRec.CursorRecClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TCursorRec.CursorRecClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TCursorRec.CursorRecClassRef Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(TCursorRec.CursorRecClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(TCursorRec.CursorRecClassRef Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class CursorRecClassRef : ComponentClassType
		{
			public CursorRecClassRef()
			{
				FInstanceTypeHandle = typeof(TCursorRec).TypeHandle;
			}

			static CursorRecClassRef()
			{
				TCursorRec.CursorRecClassRef.SharedInstance = new TCursorRec.CursorRecClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(TCursorRec).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new TCursorRec();
				return result;
			}

			public static TCursorRec.CursorRecClassRef SharedInstance;
		}

		/// <summary>
		/// Next refers to another TCursorRec, so records can be linked into a chain. A new record
		/// starts with Next null, Index 0 and Handle zero.
		/// </summary>
		public TCursorRec Next;
		public int Index;
		public nint Handle;
	}
}
