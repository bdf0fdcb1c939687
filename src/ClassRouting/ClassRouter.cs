/*
 * Keeps a list of ClassResolver groups, each started by a registered class, and routes class
 * operations to the group that FindEntry picks by folding PickCloserResolver over every entry. The
 * constructor seeds one group for MarshalByRefObject. SetCurrentClass recomputes each group's
 * Hidden flag, and FindClass searches only groups whose flag is set. MoveClassToGroup adds a class
 * to a target group and pulls matching descendants out of other groups. Lock and Unlock take and
 * release the monitor on the router itself, so callers pair them around multi-step work.
 * ClassReference is the metaclass object whose CreateInstance builds routers.
 */
namespace ClassRouting
{
  using System;
  using System.ComponentModel;
  using Borland.Delphi;
  using Borland.Vcl;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Vcl.Units;

  #region internal class ClassRouter
	internal class ClassRouter
	{
		/// <summary>
		/// Holds only ClassResolver objects; every method casts its items to that type.
		/// </summary>
		internal Borland.Vcl.TList entries;
		
		/// <summary>
		/// Lets SetCurrentClass skip the recomputation when it is handed the class already current.
		/// </summary>
		internal Borland.Delphi.ComponentClassType currentClass = null;
		
		internal ClassGroups.ClassResolver FindEntry([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			int i;
			ClassGroups.ClassResolver result = null;
			for(i = 0;i<=this.entries.Count-1;++i)
			{
				ClassGroups.ClassResolver resolver = this.entries[i] as ClassGroups.ClassResolver;
				// The best group so far is passed back into PickCloserResolver with each
				// candidate, so the result is whatever it leaves after the last entry; with an
				// empty list it stays null.
				result = ClassGroups.ClassResolver.PickCloserResolver(ClassGroups.ClassResolver.ResolverFactory.Instance, resolver, result, AClass);
				
			}
			
			return result;
		}
		
		public ClassRouter()
		{
			this.entries = new Borland.Vcl.TList();
			ClassGroups.ClassResolver rootResolver = new ClassGroups.ClassResolver(Borland.Delphi.Units.System.GetClassInfo(typeof(System.MarshalByRefObject).TypeHandle));
			
			this.entries.Add(rootResolver);
			// The root group starts with Hidden set, so FindClass searches it until
			// SetCurrentClass recomputes the flags.
			rootResolver.Hidden = true;
		}
		
		public void SetCurrentClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			// Because currentClass starts as null, a first call with null changes nothing.
			if((System.Object.Equals(this.currentClass, (AClass))==false))
			{
				this.currentClass = AClass;
				int i;
				ClassGroups.ClassResolver ClassList;
				for(i = 0;i<=this.entries.Count-1;++i)
				{
					ClassList = this.entries[i] as ClassGroups.ClassResolver;
					// Each group's flag becomes whether AClass inherits from a class registered in
					// that group.
					ClassList.Hidden = ClassList.InheritsFromRegistered(AClass);
				}
				
			}
		}
		
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType FindClass([In] string AClassName)
		{
			int i;
			ClassGroups.ClassResolver resolver;
			Borland.Delphi.ComponentClassType result = null;
			for(i = 0;i<=this.entries.Count-1;++i)
			{
				resolver = this.entries[i] as ClassGroups.ClassResolver;
				// Only flagged groups are searched, and the first match in list order wins because
				// the loop stops once result is non-null.
				if(resolver.Hidden)
				{
					result = resolver.FindClassByName(AClassName);
				}
				
				if(result != null)
				{
					break;
				}
				
			}
			
			return result;
		}
		
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetRootClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			ClassGroups.ClassResolver ClassList;
			Borland.Delphi.ComponentClassType result = null;
			ClassList = FindEntry(AClass);
			if(ClassList != null)
			{
				// The root reported is the first registered class of the group FindEntry chooses;
				// null comes back when no group is chosen.
				result = Borland.Delphi.Units.System.GetObjectClassInfo(ClassList.RegisteredClasses[0]);
			}
			
			return result;
		}
		
		public void MoveClassToGroup([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass, [TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AGroupClass)
		{
			global::FwWrapper local = default(global::FwWrapper);
			local.Fw = AGroupClass;
			int i, j;
			Borland.Delphi.ComponentClassType FoundClass;
			// If no group covers AGroupClass, it is registered as a new group and the lookup
			// repeats; a second miss raises an error.
			ClassGroups.ClassResolver ms = FindEntry(local.Fw);
			if(ms == null)
			{
				this.RegisterClass(local.Fw);
				ms = FindEntry(local.Fw);
				if(ms == null)
				{
					ThrowGroupNotFound(ref local);
				}
				
			}
			
			// Descendants of AClass are checked against the other groups only after it joins ms,
			// so FindEntry can already route them to ms.
			ms.AppendClass(AClass);
			ClassGroups.ClassResolver OtherClassList;
			ClassReferences.LazyClassReference[] ClassMap;
			for(i = 0;i<=this.entries.Count-1;++i)
			{
				OtherClassList = this.entries[i] as ClassGroups.ClassResolver;
				if((System.Object.Equals(OtherClassList, (ms))==false))
				{
					// The values are copied into an array first, because entries are removed from
					// EntriesByName inside the loop.
					ClassMap = new ClassReferences.LazyClassReference[OtherClassList.EntriesByName.Count];
					OtherClassList.EntriesByName.Values.CopyTo(ClassMap, 0);
					for(j = ClassMap.Length-1;j>=0;--j)
					{
						// Unassigned references are skipped without being resolved.
						if(ClassMap[j].IsAssigned())
						{
							FoundClass = ClassMap[j].ResolveClassRef();
							if(Borland.Delphi.TObjectHelper.InheritsFrom(FoundClass, AClass))
							{
								// Classes that inherit from AClass and now resolve to ms are moved
								// from the other group into ms, keyed by their own names.
								if(System.Object.Equals(FindEntry(FoundClass), (ms)))
								{
									OtherClassList.EntriesByName.Remove(Borland.Delphi.TObjectHelper.ClassName(FoundClass));
									ms.EntriesByName[(Borland.Delphi.TObjectHelper.ClassName(FoundClass))] = ClassMap[j];
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			
		}
		
		public void Lock()
		{
			// Must be balanced by Unlock on the same thread, or other threads entering the monitor
			// will block.
			System.Threading.Monitor.Enter(this);
		}
		
		public void ReleaseClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			ClassGroups.ClassResolver ClassList;
			ClassList = FindEntry(AClass);
			if(ClassList != null)
			{
				// Registers AClass again in the group FindEntry picks for it; nothing happens when
				// no group is chosen.
				ClassList.RegisterClass(AClass);
			}
			
		}
		
		public void RenameClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass, [In] string AAlias)
		{
			ClassGroups.ClassResolver ClassList;
			ClassList = FindEntry(AClass);
			if(ClassList != null)
			{
				ClassList.RegisterAlias(AClass, AAlias);
			}
			
		}
		
		public void UnregisterClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			int i;
			ClassGroups.ClassResolver ClassList;
			// Walking backward keeps Delete(i) from shifting an unvisited entry into slot i; any
			// group left with no registered classes is removed, the root group included.
			for(i = this.entries.Count-1;i>=0;--i)
			{
				ClassList = this.entries[i] as ClassGroups.ClassResolver;
				ClassList.UnregisterClass(AClass);
				if(ClassList.RegisteredClasses.Count == 0)
				{
					this.entries.Delete(i);
				}
				
			}
			
		}
		
		public bool IsRegistered([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			int i;
			bool result = false;
			for(i = 0;i<=this.entries.Count-1;++i)
			{
				// Returns true as soon as any group reports AClass as registered.
				if((this.entries[i] as ClassGroups.ClassResolver).IsRegistered(AClass))
				{
					result = true;
					break;
				}
				
			}
			
			return result;
		}
		
		public void RegisterClass([TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass)
		{
			int i;
			for(i = 0;i<=this.entries.Count-1;++i)
			{
				// A class already registered in any group leaves the list unchanged; otherwise a
				// new group started by AClass is appended at the end.
				if((this.entries[i] as ClassGroups.ClassResolver).RegisteredClasses.IndexOf(AClass) >= 0)
				{
					return;
				}
				
			}
			
			this.entries.Add(new ClassGroups.ClassResolver(AClass));
		}
		
		public void Unlock()
		{
			System.Threading.Monitor.Exit(this);
		}
		
		[Browsable(false)]
		[TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType CurrentClass
		{
			[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))] get
			{
				Borland.Delphi.ComponentClassType result;
				result = this.currentClass;
				return result;
			}
		}
		
		public void DestroyRegistry()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
  		/// <summary>
  		/// These static members forward a metaclass argument to the matching TObjectHelper routine
  		/// without adding logic.
  		/// </summary>
  		[TMethodAttribute(4)]
		public static string GetClassName(ClassRouter.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.ClassName(AClass);
		}
		
  		[TMethodAttribute(4)]
		public static bool IsClassNamed(ClassRouter.ClassReference AClass, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(AClass, AName);
		}
		
  		[TMethodAttribute(4)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(ClassRouter.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(AClass);
		}
		
  		[TMethodAttribute(4)]
		public static System.Type GetClassInfo(ClassRouter.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(AClass);
		}
		
  		[TMethodAttribute(4)]
		public static bool InheritsFromClass(ClassRouter.ClassReference AClass, Borland.Delphi.ComponentClassType AParent)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(AClass, AParent);
		}
		
  		[TMethodAttribute(4)]
		public static MemberInfo FindMethod(ClassRouter.ClassReference AClass, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(AClass, AName);
		}
		
  		[TMethodAttribute(4)]
		public static string GetMethodName(ClassRouter.ClassReference AClass, MemberInfo AMethod)
		{
			return Borland.Delphi.TObjectHelper.MethodName(AClass, AMethod);
		}
		
		public object GetFieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void DispatchMessage(ref object AMessage)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref AMessage);
		}
		
		private static void ThrowGroupNotFound(ref global::FwWrapper AGroup)
		{
			Borland.Vcl.EFilerError.FilerErrorMeta errorClass = Borland.Vcl.EFilerError.FilerErrorMeta.Instance89;
			// The message format is loaded from the RTLConsts resources by a resource-string key,
			// and the group class name is its only argument.
			string format = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(1088));
			object[] args = new object[1];
			args[0] = Borland.Delphi.TObjectHelper.ClassName(AGroup.Fw);
			throw Borland.Vcl.EStreamError.CreateFmt(errorClass, format, args);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ClassReference : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// A shared metaclass instance; its constructor binds the type handle to ClassRouter,
			/// and CreateInstance returns a new router each call.
			/// </summary>
			public static ClassRouter.ClassReference Instance = new ClassRouter.ClassReference();

			public virtual object CreateInstance()
			{
				return new ClassRouter();
			}

			public ClassReference()
				: base()
			{
				FInstanceTypeHandle = typeof(ClassRouter).TypeHandle;
			}
		}

  }
  #endregion internal class ClassRouter

}
