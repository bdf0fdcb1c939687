/*
 * Declares a class that holds a TCursorRec and a native-sized handle in internal fields and has no
 * behaviour of its own. Its instance methods pass this to TObjectHelper, and its static class
 * queries pass the nested class reference. That reference keeps a shared instance and creates
 * empty TCursorInfo objects through CreateInstance.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Forms")]
	public class TCursorInfo
	{
		/// <summary>
		/// Both fields are internal, so only code in this assembly can set them. A new instance
		/// starts with CursorData null and CursorHandle zero.
		/// </summary>
		internal TCursorRec CursorData;
		internal nint CursorHandle;

		static TCursorInfo()
		{
			// Forces the Forms unit's class constructor before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		public TCursorInfo()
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

		public static string ClassName(TCursorInfo.CursorInfoClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TCursorInfo.CursorInfoClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TCursorInfo.CursorInfoClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TCursorInfo.CursorInfoClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TCursorInfo.CursorInfoClassRef Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(TCursorInfo.CursorInfoClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(TCursorInfo.CursorInfoClassRef Self, MemberInfo ACode)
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
		public class CursorInfoClassRef : ComponentClassType
		{
			public CursorInfoClassRef()
			{
				FInstanceTypeHandle = typeof(TCursorInfo).TypeHandle;
			}

			/// <summary>
			/// The shared instance is assigned before TCursorInfo's static constructor is forced,
			/// and that constructor in turn forces the Forms unit.
			/// </summary>
			static CursorInfoClassRef()
			{
				TCursorInfo.CursorInfoClassRef.SharedInstance = new TCursorInfo.CursorInfoClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(TCursorInfo).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new TCursorInfo();
				return result;
			}

			public static TCursorInfo.CursorInfoClassRef SharedInstance;
		}

	}

}
