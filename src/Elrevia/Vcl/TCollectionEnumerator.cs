using System;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using NilMethods;

namespace Elrevia.Vcl
{
	/// <summary><para>TCollectionEnumerator walks the items of a TCollection.</para></summary>
	/// <remarks>MoveNext checks the collection's current Count on every call.</remarks>
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
	public class TCollectionEnumerator
	{
		/// <summary>
		/// -1 before the first MoveNext; afterwards, the index of the current item.
		/// </summary>
		internal int position;
		internal TCollection collection;
		
		/// <summary>Create an instance that is ready to enumerate the specified collection.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCollectionEnumerator(TCollection ACollection)
		{
			// Starts before the first item, so the first MoveNext lands on index 0.
			this.position = -1;
			this.collection = ACollection;
		}
		
		/// <summary>Get the current item in this enumeration.</summary>
		/// <returns>TCollectionItem</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCollectionItem GetCurrent()
		{
			// Only meaningful after MoveNext has returned true. No range check is made here.
			TCollectionItem Result = this.collection[this.position];
			return Result;
		}
		
		/// <summary>Move the next item in this enumeration.
		/// Until the enumeration passes the last item, this method
		/// returns true.</summary>
		/// <returns>Boolean</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool MoveNext()
		{
			// Count is read on every call, so items added during enumeration are visited. With
			// Count 3, calls move to 0, 1 and 2, then return false. An empty collection gives -1 <
			// -1, which is false on the first call.
			bool Result = this.position < (this.collection.Count - 1);
			if (Result)
				this.position++;
			return Result;
		}
		
		/// <summary>the current item in the enumeration.</summary>
		[System.ComponentModel.Browsable(false)]
		public TCollectionItem Current
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TCollectionItem Result = this.GetCurrent();
				return Result;
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Elrevia.Delphi.ComponentClassType ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(TCollectionEnumerator.CollectionEnumeratorFactory Self, string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Elrevia.Delphi.ComponentClassType ClassParent(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(TCollectionEnumerator.CollectionEnumeratorFactory Self, Elrevia.Delphi.ComponentClassType AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(TCollectionEnumerator.CollectionEnumeratorFactory Self, string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(TCollectionEnumerator.CollectionEnumeratorFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the Classes unit's class constructor before the enumerator is used.
		/// </summary>
		static TCollectionEnumerator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
		}
		
		/// <summary>
		/// Metaclass for TCollectionEnumerator. CreateInstance returns a new enumerator placed
		/// before the first item.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CollectionEnumeratorFactory : Elrevia.Delphi.ComponentClassType
		{
			public static TCollectionEnumerator.CollectionEnumeratorFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CollectionEnumeratorFactory()
			{
				this.FInstanceTypeHandle = typeof(TCollectionEnumerator).TypeHandle;
			}
			
			static CollectionEnumeratorFactory()
			{
				// Instance is set before the enumerator's class constructor is forced, so it is
				// available while that runs.
				Instance = new TCollectionEnumerator.CollectionEnumeratorFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCollectionEnumerator).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TCollection ACollection)
			{
				object Result = new TCollectionEnumerator(ACollection);
				return Result;
			}
		}
	}

}
