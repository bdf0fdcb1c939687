/*
 * Holds per-record values as public fields, with fixed-size byte arrays for Title and Data, and
 * pairs them with the nested metaclass RecordHeaderClass. RecordHeaderClass keeps a singleton in
 * Instance and creates new ShapeLink objects through NewInstance. Every other member forwards to
 * TObjectHelper, either with this or with a metaclass passed as a. Each constructor starts with
 * Bootstrap.RuntimeInitializer.Initialize. ShapeLink's static constructor also forces GisFileDBF's
 * static constructor to run first.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace RecordHeaders
{
	internal class ShapeLink
	{
		/// <summary>
		/// Title is allocated at 11 bytes and Data at 10 bytes for each object. Neither length is
		/// checked if the array is replaced.
		/// </summary>
		public byte[] Title = new byte[11];
		public byte Type;
		public int Length;
		public byte Precision;
		public byte Scale;
		public short Offset;
		public byte Flag;
		public byte[] Data = new byte[10];
		public byte Index;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShapeLink()
		{
			// Fields other than the two arrays start at zero.
			Bootstrap.RuntimeInitializer.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			// Release passes this object to TObjectHelper.Free.
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RecordHeaderClass : ComponentClassType
		{
			public static RecordHeaderClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RecordHeaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Links the metaclass to ShapeLink through the handle field inherited from
				// ComponentClassType.
				FInstanceTypeHandle = typeof(ShapeLink).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RecordHeaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The singleton is built before ShapeLink's static constructor is forced to run.
				Instance = new RecordHeaderClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShapeLink).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				// Creates the object through the public constructor, so the initializer runs here
				// too.
				object result = new ShapeLink();
				return result;
			}
		}
		/// <summary>
		/// The class-level helpers take a RecordHeaderClass, usually Instance, and return whatever
		/// TObjectHelper reports for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(RecordHeaderClass a)
		{
			return TObjectHelper.ClassName(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool IsClassNamed(RecordHeaderClass a, [In]string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(RecordHeaderClass a)
		{
			return TObjectHelper.ClassParent(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type GetClassInfo(RecordHeaderClass a)
		{
			return TObjectHelper.ClassInfo(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(RecordHeaderClass a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo FindMethod(RecordHeaderClass a, [In]string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(RecordHeaderClass a, MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In]string a)
		{
			// The field name is forwarded unchanged, together with this object.
			return TObjectHelper.FieldAddress(this, a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ShapeLink()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces GisFileDBF's static constructor to run before ShapeLink is first used. A
			// second request has no effect.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDBF).TypeHandle);
		}
	}
}
