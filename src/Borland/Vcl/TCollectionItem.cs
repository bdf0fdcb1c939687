/*
 * Represents one member of a TCollection and keeps its membership consistent. The item never
 * stores its own position: Index is looked up in the owner's ItemList each time. Moving and
 * re-parenting go through SetIndex and SetCollection, which call the collection's Move, DetachItem
 * and AttachItem. Changes are reported to the owner through Changed, which stays silent while the
 * owner's UpdateDepth is nonzero. Persistence and designer hooks pass through to
 * TPersistentHelper, and explicit interface members route to the virtual methods so subclass
 * overrides apply either way.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl
{
	/// <summary><para>TCollectionItem is a generic collection item, intended to be the item type for a TCollection object.</para></summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public class TCollectionItem : System.MarshalByRefObject, IDesignCollectionItem, System.IDisposable, Borland.Vcl.IPersistentComponent
	{
		/// <summary>
		/// Returns -1 for an unowned item. Otherwise the result is the item's current position in
		/// ItemList, looked up on every call, so it stays right after other items are inserted or
		/// removed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GetIndexInCollection()
		{
			int Result;
			if (this.ownerCollection != null)
				Result = this.ownerCollection.ItemList.IndexOf(this);
			else
				Result = -1;
			return Result;
		}
		
		/// <summary>
		/// Owning collection, or null. This class only reads it; SetCollection does not assign it
		/// and leaves that to the collection's attach and detach calls.
		/// </summary>
		internal TCollection ownerCollection;
		
		/// <summary>
		/// Returned by ID; this class never assigns it.
		/// </summary>
		internal int itemId;
		
		/// <summary>
		/// Set by the first Dispose so that later calls do nothing.
		/// </summary>
		protected internal bool Disposed_;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Changed(bool AllItems)
		{
			// Nothing is reported when the item has no owner or the owner is inside an update,
			// meaning UpdateDepth is nonzero. AllItems true passes null to Update; otherwise this
			// item itself is passed.
			if ((this.ownerCollection != null) && (this.ownerCollection.UpdateDepth == 0))
			{
				TCollectionItem TempItem;
				if (AllItems)
					TempItem = null;
				else
					TempItem = this;
				this.ownerCollection.Update(TempItem);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject Result = this.ownerCollection;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		System.MarshalByRefObject Borland.Vcl.IDesignCollectionItem.GetOwner()
		{
			return this.GetOwner();
		}
		
		/// <summary>
		/// The default display name is the runtime class name, found through the object's metaclass
		/// cast to CollectionItemFactory.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetDisplayName()
		{
			return ClassName((Borland.Delphi.Units.System.GetObjectClassInfo(this) as Borland.Vcl.TCollectionItem.CollectionItemFactory));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetCollection(Borland.Vcl.TCollection Value)
		{
			// Assigning the current owner again does nothing, and two nulls count as equal.
			// Otherwise the item is detached from the old owner before being attached to the new
			// one; a null Value only detaches.
			if (!Equals(this.ownerCollection, Value))
			{
				if (this.ownerCollection != null)
					this.ownerCollection.DetachItem(this);
				if (Value != null)
					Value.AttachItem(this);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetIndex(int Value)
		{
			// Only a listed item whose position differs is moved; an unowned item gets -1 here and
			// is left alone. Value is passed to Move without a range check. A move can change
			// other items' indices as well, so Changed(true) reports the whole collection rather
			// than this item alone.
			int LIndex = this.GetIndexInCollection();
			if ((LIndex >= 0) && (LIndex != Value))
			{
				this.ownerCollection.ItemList.Move(LIndex, Value);
				this.Changed(true);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetDisplayName(string Value)
		{
			// The base version only raises a single-item change notification.
			this.Changed(false);
		}
		
		/// <summary>Create a collection item and add it to the specified collection.</summary>
		/// <param name="Collection">The collection this instance will be added to.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCollectionItem(Borland.Vcl.TCollection Collection)
		{
			// Helper setup runs before the item joins the collection; a null Collection leaves the
			// item unowned.
			TPersistentHelper.Create(this);
			this.SetCollection(Collection);
		}
		
		/// <summary>Destroy a TCollectionItem. Remove itself from its collection.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				// Leaving the collection happens before the flag is set; later calls skip both
				// steps.
				this.SetCollection(null);
				this.Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			string Result;
			// With an owner, the path combines the owner's name path and this item's Index through
			// a resource format string. Without an owner it falls back to the class name.
			if (this.ownerCollection != null)
				Result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(6910), new object[]{this.ownerCollection.GetNamePath(), this.Index});
			else
				Result = ClassName((Borland.Delphi.Units.System.GetObjectClassInfo(this) as Borland.Vcl.TCollectionItem.CollectionItemFactory));
			return Result;
		}
		
		/// <summary>
		/// Setting Collection moves the item between collections via SetCollection.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TCollection Collection
		{
			get
			{
				return this.ownerCollection;
			}
			set
			{
				this.SetCollection(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public int ID
		{
			get
			{
				return this.itemId;
			}
			
		}
		
		/// <summary>
		/// Reading Index searches the owner each time and gives -1 when the item is unowned;
		/// writing it calls SetIndex.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Index
		{
			get
			{
				return this.GetIndexInCollection();
			}
			set
			{
				this.SetIndex(value);
			}
			
		}
		
		/// <summary>The name of this TCollectionItem, as it should appear in designers.</summary>
		[System.ComponentModel.Browsable(false)]
		public string DisplayName
		{
			// Both accessors call virtual methods, so a subclass override changes what designers
			// see and store.
			get
			{
				return this.GetDisplayName();
			}
			set
			{
				this.SetDisplayName(value);
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		/// <summary>
		/// Explicit interface members pass through to the protected virtual versions, so calls made
		/// through IPersistentComponent reach subclass overrides.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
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
		/// Static class-level queries take the metaclass as Self and delegate to TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(TCollectionItem.CollectionItemFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(TCollectionItem.CollectionItemFactory Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(TCollectionItem.CollectionItemFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(TCollectionItem.CollectionItemFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(TCollectionItem.CollectionItemFactory Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(TCollectionItem.CollectionItemFactory Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(TCollectionItem.CollectionItemFactory Self, System.Reflection.MemberInfo ACode)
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

		static TCollectionItem()
		{
			// Forces the Classes unit's type initializer to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CollectionItemFactory : Borland.Delphi.ComponentClassType
		{
			public static TCollectionItem.CollectionItemFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CollectionItemFactory()
			{
				this.FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle;
			}
			
			/// <summary>
			/// Creating Instance and then forcing TCollectionItem's static constructor makes sure
			/// the Classes unit is initialized whenever the factory is first used.
			/// </summary>
			static CollectionItemFactory()
			{
				Instance = new TCollectionItem.CollectionItemFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCollectionItem).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				// The new item adds itself to Collection in its constructor, so the factory needs
				// no separate attach step.
				object Result = new TCollectionItem(Collection);
				return Result;
			}
		}
	}

}
