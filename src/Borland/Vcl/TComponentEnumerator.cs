/*
 * Walks through an owner component's child components by index: MoveNext advances a position, and
 * GetCurrent or Current reads the child at that position through TComponentHelper. The nested
 * factory keeps one shared instance that builds enumerators for a given owner. Static constructors
 * make sure the enumerator class, and through it the Classes unit, are initialized before use. The
 * other members hand object and class queries to TObjectHelper, passing either the enumerator
 * itself or the factory as Self.
 */
namespace Borland.Vcl
{
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

	/// <summary>
	/// Provides the ability to enumerate components in a component list
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TComponentEnumerator
	{
		
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ComponentEnumeratorFactory : ComponentClassType
		{
			public static ComponentEnumeratorFactory Instance;
			
			public ComponentEnumeratorFactory()
				: base()
			{
				// Ties this class reference to the TComponentEnumerator type.
				this.FInstanceTypeHandle = typeof(TComponentEnumerator).TypeHandle;
			}
			
			static ComponentEnumeratorFactory()
			{
				Instance = new ComponentEnumeratorFactory();
				// Running the enumerator's static constructor here also runs the Classes unit
				// initializer it calls, so both are ready when the factory is first used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TComponentEnumerator).TypeHandle);
			}
			
			
			public virtual object CreateEnumerator(System.ComponentModel.Component AComponent)
			{
				object _Result = new TComponentEnumerator(AComponent);
				return _Result;
			}
		}
		
		internal int CurrentIndex;
		
		internal System.ComponentModel.Component Owner;
		
		public TComponentEnumerator(System.ComponentModel.Component AComponent)
		{
			{
				// Starting at -1 makes the first MoveNext land on index 0; before any MoveNext
				// succeeds, Current would read index -1.
				this.CurrentIndex = -1;
				this.Owner = AComponent;
			}
		}
		
		public System.ComponentModel.Component GetCurrent()
		{
			// Reads the owner's list at the current index on every access, so nothing is cached
			// between calls.
			return TComponentHelper.get_Components(this.Owner, this.CurrentIndex);
		}
		
		public bool MoveNext()
		{
			// The count is read again on each call. With 3 children, indices 0, 1 and 2 are
			// visited; at index 2 the test 2 < 2 fails, so the index stays on the last child. With
			// 0 children, -1 < -1 fails at once and nothing is visited.
			bool _Result = this.CurrentIndex < (TComponentHelper.get_ComponentCount(this.Owner) - 1);
			if (_Result)
			{
				this.CurrentIndex++;
			}
			return _Result;
		}
		
		
		/// <summary>
		/// Fetches the current component pointed by this enumerator
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.Component Current {
			get { return this.GetCurrent(); }
			}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These class-level methods take the factory instance as Self and pass it on to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TComponentEnumerator.ComponentEnumeratorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TComponentEnumerator.ComponentEnumeratorFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TComponentEnumerator.ComponentEnumeratorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(TComponentEnumerator.ComponentEnumeratorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TComponentEnumerator.ComponentEnumeratorFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TComponentEnumerator.ComponentEnumeratorFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TComponentEnumerator.ComponentEnumeratorFactory Self, System.Reflection.MemberInfo ACode)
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
		
		static TComponentEnumerator()
		{
			// Runs the Classes unit's static initialization before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
	}
}
