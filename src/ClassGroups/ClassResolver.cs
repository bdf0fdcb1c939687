/*
 * Keeps a per-group registry of component classes: a list of base classes decides which classes
 * belong to the group, and two case-insensitive name tables map class names and aliases to shared
 * LazyClassReference holders. ResolverFactory builds a resolver seeded with one base class,
 * AppendClass widens it, and PickCloserResolver chooses between two resolvers by which one holds
 * the more derived ancestor of a class. RegisterClass, RegisterAlias and UnregisterClass keep the
 * two tables in step, while FindClassByName and ForEachClass read through the holders and skip any
 * whose class has been cleared.
 */
namespace ClassGroups
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ClassReferences;
	
	internal class ClassResolver
	{
		[ ComVisible( false ),
		  CLSCompliant( false )
		]
		public class ResolverFactory : ComponentClassType
		{
			/// <summary>
			/// Built once per AppDomain; the static constructor below runs first, so
			/// ClassResolver's own static setup is done before any resolver is created.
			/// </summary>
			static public ResolverFactory Instance = new ResolverFactory();
			
			public ResolverFactory()
			{
				// Records ClassResolver as the instance type this factory stands for.
				FInstanceTypeHandle = typeof( ClassResolver ).TypeHandle;
			}
			static ResolverFactory()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( ClassResolver ).TypeHandle );
			}
			public virtual Object CreateResolver( [ System.Runtime.InteropServices.In,
				                         TAliasType( typeof( ComponentClassType ) )] Borland.Delphi.ComponentClassType AClass )
			{
				// Every resolver starts with exactly one registered base class, the AClass passed
				// here.
				Object result = new ClassResolver( AClass );
				return result;
			}
		}
		
		/// <summary>
		/// Maps both real class names and alias names to LazyClassReference holders; an alias maps
		/// to the same holder object as its class name.
		/// </summary>
		internal System.Collections.Hashtable EntriesByName;
		/// <summary>
		/// Holds only the alias names, so UnregisterClass can find and remove every alias that
		/// points at a holder.
		/// </summary>
		internal System.Collections.Hashtable AliasEntries;
		/// <summary>
		/// Base classes that define membership of the group; used only for ancestry checks, not for
		/// name lookup.
		/// </summary>
		internal Borland.Vcl.TList RegisteredClasses;
		internal bool HiddenFlag;
		
		[ MethodImpl( MethodImplOptions.NoInlining )
		]
		[ return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) ) ]
		internal Borland.Delphi.ComponentClassType FindClosestAncestor( [ System.Runtime.InteropServices.In,
			                                      TAliasType( typeof( ComponentClassType ) )] Borland.Delphi.ComponentClassType AClass )
		{
			Borland.Delphi.ComponentClassType lockedClass;
			Borland.Delphi.ComponentClassType result = null;
			int I;
			// Scans every registered base, so an empty list returns null.
			int stop__ = RegisteredClasses.Count - 1;
			for( I = 0 ; I <= stop__ ; I ++ )
			{
				lockedClass = Borland.Delphi.Units.System.GetObjectClassInfo( RegisteredClasses[ I ] );
				if( TObjectHelper.InheritsFrom( AClass , lockedClass ) )
				{
					// Keeps the most derived match: with bases A and B registered (B derived from
					// A) and AClass derived from B, A is taken first, then B replaces it because B
					// inherits from A.
					if( ( result == null ) || TObjectHelper.InheritsFrom( lockedClass , result ) )
					{
						result = lockedClass;
					}
				}
			}
			return result;
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public ClassResolver(
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			// Both tables compare keys case-insensitively, so "TFoo" and "tfoo" reach the same
			// entry.
			EntriesByName = new System.Collections.Hashtable( System.Collections.CaseInsensitiveHashCodeProvider.Default, System.Collections.CaseInsensitiveComparer.Default );
			AliasEntries = new System.Collections.Hashtable( System.Collections.CaseInsensitiveHashCodeProvider.Default, System.Collections.CaseInsensitiveComparer.Default );
			RegisteredClasses = new Borland.Vcl.TList();
			// Seeds the list with the factory's class, so FindClosestAncestor and
			// InheritsFromRegistered always have at least one base until it is unregistered.
			RegisteredClasses.Add( AClass );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public ClassResolver PickCloserResolver( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a,
		
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ClassResolver ) )]	
			ClassResolver b,
		
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ClassResolver ) )]	
			ClassResolver c,
		
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			Borland.Delphi.ComponentClassType aClassGood;
			Borland.Delphi.ComponentClassType bClassGood;
			// A null resolver counts as having no matching ancestor.
			if( b != null )
			{
				bClassGood = b.FindClosestAncestor( AClass );
			}
			else
			{
				bClassGood = null;
			}
			if( c != null )
			{
				aClassGood = c.FindClosestAncestor( AClass );
			}
			else
			{
				aClassGood = null;
			}
			ClassResolver result;
			// Returns null when neither resolver matches and the sole matching one when only one
			// does.
			if( bClassGood == null )
			{
				if( aClassGood == null )
				{
					result = null;
				}
				else
				{
					result = c;
				}
			}
			else if( aClassGood == null )
			{
				result = b;
			}
			else if( TObjectHelper.InheritsFrom( bClassGood , aClassGood ) )
			{
				result = b;
			}
			else
			{
				result = c;
			}
			return result;
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void AppendClass( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			// Duplicates are not checked; adding the same base twice leaves two list entries.
			RegisteredClasses.Add( AClass );
		}
		[ MethodImpl( MethodImplOptions.NoInlining )
		]
		[ return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) ) ]
		public Borland.Delphi.ComponentClassType FindClassByName( 
			[ System.Runtime.InteropServices.In] 
			String a
		)
		{
			Borland.Delphi.ComponentClassType result;
			LazyClassReference lockedRef;
			// Anything that is not a LazyClassReference, including a missing key, is treated as
			// not found.
			lockedRef = EntriesByName[ a ] as LazyClassReference;
			if( lockedRef != null )
			{
				result = lockedRef.ResolveClassRef();
				if( result == null )
				{
					// A holder whose class was cleared is dropped from the name table so later
					// lookups miss at once; the AliasEntries table is left as it is.
					EntriesByName.Remove( a );
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void ForEachClass( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( TGetClass ) )]	
			Borland.Vcl.TGetClass a
		)
		{
			// The enumeration covers values, so a class that also has aliases is passed to the
			// callback once per name it is stored under.
			if( EntriesByName.Count > 0 )
			{
				Borland.Delphi.ComponentClassType lockedClass;
				LazyClassReference lockedRef;
				IEnumerator valueEnum;
				valueEnum = EntriesByName.Values.GetEnumerator();
				while( valueEnum.MoveNext() )
				{
					lockedRef = valueEnum.Current as LazyClassReference;
					lockedClass = lockedRef.ResolveClassRef();
					// Holders cleared by SetClassRef(null) are skipped rather than passed on as
					// null.
					if( lockedClass != null )
					{
						a.Invoke( lockedClass );
					}
				}
			}
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public bool InheritsFromRegistered( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			int I;
			bool result = false;
			int stop__ = RegisteredClasses.Count - 1;
			// Stops at the first base that AClass inherits from; an empty list gives false.
			for( I = 0 ; I <= stop__ ; I ++ )
			{
				if( TObjectHelper.InheritsFrom( AClass , Borland.Delphi.Units.System.GetObjectClassInfo( RegisteredClasses[ I ] ) ) )
				{
					result = true;
					break;
				}
			}
			return result;
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void RegisterClass( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			LazyClassReference lockedRef;
			String key;
			key = TObjectHelper.ClassName( AClass );
			lockedRef = EntriesByName[ key ] as LazyClassReference;
			// A new name gets a new holder; an existing name keeps its holder and only retargets
			// it, so every alias sharing that holder now resolves to AClass too.
			if( lockedRef == null )
			{
				EntriesByName[ key ] = new LazyClassReference( AClass );
			}
			else
			{
				lockedRef.SetClassRef( AClass );
			}
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void UnregisterClass( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			int I;
			LazyClassReference lockedRef;
			String[] keys = null;
			// Lookup is by class name, so any class registered under the same name
			// (case-insensitive) is the one removed.
			lockedRef = EntriesByName[ TObjectHelper.ClassName( AClass ) ] as LazyClassReference;
			if( lockedRef != null )
			{
				// Clearing the holder first makes any other code still holding this reference see
				// null.
				lockedRef.SetClassRef( null );
				EntriesByName.Remove( TObjectHelper.ClassName( AClass ) );
				if( AliasEntries.Count > 0 )
				{
					// The keys are copied to an array first because removing entries from a
					// Hashtable while enumerating its Keys collection would invalidate the
					// enumerator.
					keys = new String[ AliasEntries.Count ];
					AliasEntries.Keys.CopyTo( keys , 0 );
					int stop__ = ( keys != null ? keys.Length : 0 ) - 1;
					for( I = 0 ; I <= stop__ ; I ++ )
					{
						// Object.Equals compares the holders by reference here, so only aliases
						// sharing this exact holder are removed, from both tables.
						if( Object.Equals( AliasEntries[ keys[ I ] ] , lockedRef ) )
						{
							EntriesByName.Remove( keys[ I ] );
							AliasEntries.Remove( keys[ I ] );
						}
					}
				}
			}
			// Base-list removal does not depend on the name entry existing, and only the first
			// matching occurrence is deleted.
			I = RegisteredClasses.IndexOf( AClass );
			if( I != -1 )
			{
				RegisteredClasses.Delete( I );
			}
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void RegisterAlias( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass,
		
			[ System.Runtime.InteropServices.In] 
			String a
		)
		{
			LazyClassReference lockedRef;
			// Registering first guarantees a holder exists under the class name, so the lookup
			// below finds it.
			RegisterClass( AClass );
			lockedRef = EntriesByName[ TObjectHelper.ClassName( AClass ) ] as LazyClassReference;
			if( lockedRef != null )
			{
				// The alias goes into EntriesByName so FindClassByName resolves it, and into
				// AliasEntries so UnregisterClass can remove it later.
				EntriesByName[ a ] = lockedRef;
				AliasEntries[ a ] = lockedRef;
			}
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public bool IsRegistered( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType AClass
		)
		{
			// Checks only that the name key exists, not that its holder still resolves to a class.
			return EntriesByName.Contains( TObjectHelper.ClassName( AClass ) );
		}
		[ Browsable( false ) ]
		public bool Hidden
		{
			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			get
			{
				return HiddenFlag;
			}
			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			set
			{
				HiddenFlag = value;
			}
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void Release()
		{
			// Ends this resolver through the Delphi object helper.
			TObjectHelper.Free( this );
		}
		[ MethodImpl( MethodImplOptions.NoInlining )
		]
		[ return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) ) ]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType( this );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public String GetClassName( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a
		)
		{
			// The static helpers from here down each pass the factory straight to the matching
			// TObjectHelper call.
			return TObjectHelper.ClassName( a );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public bool IsClassNamed( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a,
		
			[ System.Runtime.InteropServices.In] 
			String b
		)
		{
			return TObjectHelper.ClassNameIs( a , b );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		[ return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) ) ]
		static public Borland.Delphi.ComponentClassType GetClassParent( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a
		)
		{
			return TObjectHelper.ClassParent( a );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public System.Type GetClassInfo( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a
		)
		{
			return TObjectHelper.ClassInfo( a );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public bool DerivesFrom( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a,
		
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ComponentClassType ) )]	
			Borland.Delphi.ComponentClassType b
		)
		{
			return TObjectHelper.InheritsFrom( a , b );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public MemberInfo FindMethod( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a,
		
			[ System.Runtime.InteropServices.In] 
			String b
		)
		{
			return TObjectHelper.MethodAddress( a , b );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ),
		  TMethodAttribute( 4 )
		]
		static public String GetMethodName( 
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( ResolverFactory ) )]	
			ResolverFactory a,
		
			[ System.Runtime.InteropServices.In,
				TAliasType( typeof( System.Reflection.MemberInfo ) )]	
			MemberInfo b
		)
		{
			return TObjectHelper.MethodName( a , b );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public Object GetFieldAddress( 
			[ System.Runtime.InteropServices.In] 
			String a
		)
		{
			// Looks up a named field on this resolver instance through the Delphi object helper.
			return TObjectHelper.FieldAddress( this , a );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void Dispatch( 
			ref Object a
		)
		{
			// Hands the message to the Delphi dispatch mechanism for this instance; a is passed by
			// reference, so the call can change the caller's value.
			TObjectHelper.Dispatch( this , ref a );
		}
		static ClassResolver()
		{
			// Forces the Classes unit's static setup to run before any ClassResolver member is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
		}
	}
}
