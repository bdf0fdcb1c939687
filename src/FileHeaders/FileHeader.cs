/*
 * Holds a group of header values as public fields and ties them to a nested metaclass,
 * FileHeaderClass, in the style of the Borland runtime. Instance methods and static class-level
 * methods do no work of their own and pass their arguments straight to TObjectHelper. The static
 * class-level methods take the metaclass rather than an object. Both static constructors first
 * call Bootstrap.RuntimeInitializer.Initialize and then force another type's static constructor,
 * so this order of setup holds whichever type is touched first.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace FileHeaders
{
	internal class FileHeader
	{
		public byte Version;
		public byte Flags;
		public byte Reserved;
		public byte Status;
		public int RecordCount;
		public short Width;
		public short Height;
		public short Offset;
		public byte Mode;
		public byte Kind;
		/// <summary>
		/// Each new object gets its own 12-byte array. The field stays assignable, so another array
		/// of any length can replace it.
		/// </summary>
		public byte[] Signature = new byte[12];
		public byte Marker;
		public byte Extra;
		public short Checksum;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileHeader()
		{
			// Only runs the initializer. Every field except Signature keeps its default of zero.
			Bootstrap.RuntimeInitializer.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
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
		public class FileHeaderClass : ComponentClassType
		{
			public static FileHeaderClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileHeaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// FInstanceTypeHandle is not declared here, so it comes from ComponentClassType.
				// Setting it binds this metaclass to FileHeader.
				FInstanceTypeHandle = typeof(FileHeader).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileHeaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is assigned before FileHeader's static constructor is forced, so the
				// singleton exists when that constructor runs.
				Instance = new FileHeaderClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileHeader).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				// Goes through the public constructor, so objects made through the metaclass get
				// the same initializer call.
				object result = new FileHeader();
				return result;
			}
		}
		/// <summary>
		/// These static helpers take the metaclass as a, so class-level queries work without an
		/// existing FileHeader object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(FileHeaderClass a)
		{
			return TObjectHelper.ClassName(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool IsClassNamed(FileHeaderClass a, [In]string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(FileHeaderClass a)
		{
			return TObjectHelper.ClassParent(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type GetClassInfo(FileHeaderClass a)
		{
			return TObjectHelper.ClassInfo(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(FileHeaderClass a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo FindMethod(FileHeaderClass a, [In]string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(FileHeaderClass a, MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In]string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			// The message is passed by reference, so TObjectHelper.Dispatch can replace the
			// caller's object.
			TObjectHelper.Dispatch(this, ref a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FileHeader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// RunClassConstructor runs GisFileDBF's static constructor at most once, so
			// FileHeader's setup follows that type's.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDBF).TypeHandle);
		}
	}
}
