/*
 * Wraps an object carrying an InteropHeader payload and exposes Delphi-style class operations,
 * each one a direct call into Borland.Delphi.TObjectHelper. Instance methods pass this, while
 * static methods pass the nested ObjectMetaclassAlt, which acts as the class reference and keeps
 * one shared instance tied to DelphiObjectAlt's type handle. Initialization order is fixed: the
 * metaclass static constructor builds SharedInstance, then forces DelphiObjectAlt's static
 * constructor, which in turn forces GisFileS57's. Because of that order, first use of the
 * metaclass or of the class itself brings GisFileS57 up before any instance work.
 */
using Borland.Delphi;
using InteropLayouts;

namespace S57AttributeEntries
{
	internal class DelphiObjectAlt
	{
		/// <summary>
		/// Metaclass for DelphiObjectAlt; queries about the class rather than one object go through
		/// it.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ObjectMetaclassAlt : ComponentClassType
		{
			/// <summary>
			/// Filled exactly once by the static constructor below, before DelphiObjectAlt's static
			/// initialization is triggered.
			/// </summary>
			public static DelphiObjectAlt.ObjectMetaclassAlt SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ObjectMetaclassAlt()
			{
				// The inherited handle field is what makes this metaclass describe
				// DelphiObjectAlt; pointing it at another type would change which class it
				// represents.
				this.FInstanceTypeHandle = typeof(S57AttributeEntries.DelphiObjectAlt).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ObjectMetaclassAlt()
			{
				// Built ahead of the forced class constructor call so the shared metaclass already
				// exists while DelphiObjectAlt initializes.
				S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt.SharedInstance = new S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt();
				// A repeated RunClassConstructor call has no further effect, so this is harmless
				// when DelphiObjectAlt was initialized earlier, and otherwise it starts that
				// type's setup now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(S57AttributeEntries.DelphiObjectAlt).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a fresh DelphiObjectAlt typed as object; its Payload header starts at
				// its default.
				object instance = new S57AttributeEntries.DelphiObjectAlt();
				return instance;
			}
		}

		public InteropHeader Payload;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			// Result comes from the helper at run time for this particular object.
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass)
		{
			// Give SharedInstance to query DelphiObjectAlt itself; another metaclass gives that
			// class's answer.
			return Borland.Delphi.TObjectHelper.ClassName(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass, [System.Runtime.InteropServices.In] string name)
		{
			// Whether the match ignores case is decided by the helper, not here.
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type GetClassInfo(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass, ComponentClassType parentClass)
		{
			// True or false is decided by the helper by comparing metaclass with parentClass.
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, parentClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo FindMethodAddress(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass, [System.Runtime.InteropServices.In] string name)
		{
			// Gives a reflection MemberInfo, not a pointer; feeding it to GetMethodName goes back
			// to a name.
			return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(S57AttributeEntries.DelphiObjectAlt.ObjectMetaclassAlt metaclass, System.Reflection.MemberInfo method)
		{
			return Borland.Delphi.TObjectHelper.MethodName(metaclass, method);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In] string fieldName)
		{
			// Untyped result; callers cast it to the helper's representation of the field.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, fieldName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			// By-reference message lets whatever dispatch reaches change it for the caller.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DelphiObjectAlt()
		{
			// Ensures GisFileS57's static setup has run before DelphiObjectAlt is used, ending the
			// initialization chain.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DelphiObjectAlt()
		{
		}
	}
}
