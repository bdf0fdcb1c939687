/*
 * Gives a .NET object Delphi-style class operations by passing every instance or class query
 * unchanged to Borland.Delphi.TObjectHelper, with either this object or the nested metaclass as
 * the subject. The nested ObjectMetaclass stands for the class itself, and its SharedInstance
 * records DelphiObject's type handle. Static setup runs as a chain: first the metaclass, then
 * DelphiObject, then GisFileS57, so touching the metaclass first prepares all three types.
 */
using Borland.Delphi;
using InteropMarshalling;

namespace RuntimeTypes
{
	internal class DelphiObject
	{
		/// <summary>
		/// Class reference for DelphiObject; the static helpers below take it in place of an
		/// instance, so name, parent and method queries need no constructed object.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ObjectMetaclass : ComponentClassType
		{
			/// <summary>
			/// Assigned in the static constructor before DelphiObject's static constructor is
			/// forced to run, so it is already set when that chain proceeds.
			/// </summary>
			public static DelphiObject.ObjectMetaclass SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ObjectMetaclass()
			{
				// Stores DelphiObject's type handle in the inherited field; this is what links the
				// metaclass to the class it describes.
				this.FInstanceTypeHandle = typeof(RuntimeTypes.DelphiObject).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ObjectMetaclass()
			{
				// Creating the instance first means the shared metaclass exists before
				// DelphiObject's static constructor is forced below.
				RuntimeTypes.DelphiObject.ObjectMetaclass.SharedInstance = new RuntimeTypes.DelphiObject.ObjectMetaclass();
				// RunClassConstructor runs a static constructor at most once, so this does nothing
				// extra if DelphiObject is already initialized; it makes GisFileS57's setup happen
				// whenever the metaclass is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RuntimeTypes.DelphiObject).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Uses the parameterless constructor, so Payload keeps its default value.
				object instance = new RuntimeTypes.DelphiObject();
				return instance;
			}
		}

		public InteropRecord Payload;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			// Asks the helper for this object's class reference at run time, as distinct from the
			// static SharedInstance.
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass)
		{
			// Class-level queries take the metaclass explicitly; passing SharedInstance asks about
			// DelphiObject itself.
			return Borland.Delphi.TObjectHelper.ClassName(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass, [System.Runtime.InteropServices.In] string name)
		{
			// Name comparison rules come from the helper; nothing is normalized here.
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type GetClassInfo(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass, ComponentClassType parentClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, parentClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo FindMethodAddress(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass, [System.Runtime.InteropServices.In] string name)
		{
			// The result is a reflection MemberInfo rather than a raw address, and GetMethodName
			// accepts such a MemberInfo back.
			return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(RuntimeTypes.DelphiObject.ObjectMetaclass metaclass, System.Reflection.MemberInfo method)
		{
			return Borland.Delphi.TObjectHelper.MethodName(metaclass, method);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In] string fieldName)
		{
			// Returns object, so callers must cast to whatever the helper yields for the named
			// field.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, fieldName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			// The message is passed by reference, so any replacement made during dispatch is
			// visible to the caller afterwards.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DelphiObject()
		{
			// Forces GisFileS57's static constructor before DelphiObject is used; this is the last
			// link of the chain started by the metaclass.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DelphiObject()
		{
		}
	}
}
