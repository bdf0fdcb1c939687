/*
 * Keeps the rows of a grid panel as a collection of row items, built on the shared cell
 * collection. It supplies a display string for attribute 0 of each item and rejects extracting a
 * row that still holds content unless the owner is being destroyed or updated. Added items are
 * returned typed as rows. A nested metaclass holds one shared instance that records the runtime
 * type and parent metaclass and creates new collections for a given owner.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public partial class TRowCollection : TCellCollection
	{
		/// <summary>A collection of TRowItem owned by AOwner (a grid panel).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TRowCollection(MarshalByRefObject AOwner) : base(AOwner, TRowItem.RowItemClass.Instance200)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetItemAttr(int Index, int ItemIndex)
		{
			string Result = default(string);

			// Attribute 0 is built by formatting a resource string with the item index as its only
			// argument, so item 3 passes 3 to Format; every other attribute index falls through to
			// the base collection.
			if (Index == 0)
				Result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(625926)), new object[]{ItemIndex});
			else
				Result = base.GetItemAttr(Index, ItemIndex);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
		{
			base.Notify(Item, Action);
			// This check runs only after the base notification. Extraction goes through freely
			// while the owner is being destroyed or is in a batch update, so clearing or
			// rebuilding rows does not throw; otherwise a row that is not empty blocks its removal
			// with an exception.
			if (Action == TCollectionNotification.cnExtracting && ((TComponentHelper.get_ComponentState(Owner()) & TComponentState.csDestroying) == 0 && (TComponentHelper.get_ComponentState(Owner()) & TComponentState.csUpdating) == 0 && !Owner().IsRowEmpty(Item.Index)))
				throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(625984)));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TRowItem Add()
		{
			// The as cast yields null if the base creates an item that is not a row item.
			return base.Add() as TRowItem;
		}
		[CLSCompliant(false), ComVisible(false)]
		public class RowCollectionMetaclass : TCellCollection.CellCollectionClass
		{
			public static RowCollectionMetaclass Instance199;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RowCollectionMetaclass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TRowCollection).TypeHandle;
				// Records the cell collection metaclass instance as this metaclass's parent.
				FClassParent = TCellCollection.CellCollectionClass.Instance128;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RowCollectionMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared instance is assigned before the collection's own class constructor is
				// forced to run.
				Instance199 = new RowCollectionMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TRowCollection).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(MarshalByRefObject AOwner)
			{
				object bbc = new Borland.Vcl.TRowCollection(AOwner);
				return bbc;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TRowCollection()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the ExtCtrls unit class constructor to run before this collection type is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}
	}
}
