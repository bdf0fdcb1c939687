/*
 * Walks a TCollection by index for foreach-style loops. The constructor parks the cursor before
 * the first item, MoveNext advances it while an item remains, and Current or GetCurrent reads the
 * item at the cursor through the collection's indexer. No snapshot is taken, so the bounds come
 * from the live Count on each MoveNext call. The remaining instance and static members pass
 * class-identity queries, Free and Dispatch to TObjectHelper, and the nested factory creates
 * enumerators through a shared Instance.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using NilMethods;

namespace Borland.Vcl
{
	/// <summary><para>TCollectionEnumerator walks the items of a TCollection.</para></summary>
	/// <remarks>MoveNext checks the collection's current Count on every call.</remarks>
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public class TCollectionEnumerator
	{
		/// <summary>
		/// Zero-based index of the current item; -1 means MoveNext has not yet succeeded.
		/// </summary>
		internal int position;
		internal TCollection collection;
		
		/// <summary>Create an instance that is ready to enumerate the specified collection.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCollectionEnumerator(TCollection ACollection)
		{
			// Starting at -1 makes the first MoveNext land on index 0. The collection is stored as
			// given, with no check for null.
			this.position = -1;
			this.collection = ACollection;
		}
		
		/// <summary>Get the current item in this enumeration.</summary>
		/// <returns>TCollectionItem</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCollectionItem GetCurrent()
		{
			// No bounds check is made here. Before the first successful MoveNext, position -1 is
			// passed straight to the indexer, and after MoveNext returns false the cursor still
			// points at the last item.
			return this.collection[this.position];
		}
		
		/// <summary>Move the next item in this enumeration.
		/// Until the enumeration passes the last item, this method
		/// returns true.</summary>
		/// <returns>Boolean</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool MoveNext()
		{
			// Advances only while a further item exists. With Count 3 the cursor goes from -1 to
			// 0, 1 and 2, and the fourth call finds 2 < 2 false, leaving position at 2. With Count
			// 0 the first call compares -1 < -1 and returns false at once. Count is read on every
			// call, so removing items during the walk shortens the range.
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
				return this.GetCurrent();
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These static members take the factory as Self, the class-level counterpart of an
		/// instance, and pass it to TObjectHelper unchanged.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(TCollectionEnumerator.CollectionEnumeratorFactory Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(TCollectionEnumerator.CollectionEnumeratorFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(TCollectionEnumerator.CollectionEnumeratorFactory Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(TCollectionEnumerator.CollectionEnumeratorFactory Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(TCollectionEnumerator.CollectionEnumeratorFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TCollectionEnumerator()
		{
			// Forces the Classes unit's type initializer to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CollectionEnumeratorFactory : Borland.Delphi.ComponentClassType
		{
			public static TCollectionEnumerator.CollectionEnumeratorFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CollectionEnumeratorFactory()
			{
				// Ties the factory to the enumerator type; no parent metaclass is set here.
				this.FInstanceTypeHandle = typeof(TCollectionEnumerator).TypeHandle;
			}
			
			static CollectionEnumeratorFactory()
			{
				// Instance exists once the factory type is initialized. The enumerator's static
				// constructor, which in turn runs the Classes unit's, is then forced.
				Instance = new TCollectionEnumerator.CollectionEnumeratorFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCollectionEnumerator).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TCollection ACollection)
			{
				// Returns a fresh enumerator positioned before the first item of ACollection.
				object Result = new TCollectionEnumerator(ACollection);
				return Result;
			}
		}
	}

}
