/*
 * Maps controls to cells of a grid panel. Each TControlItem records a control with its column, row
 * and spans, and cell lookups scan the items in order for the first one whose span covers the
 * cell. New controls come in through AddControl, which adds an item and lets PlaceInCell pick a
 * cell; it searches for a free cell when column or row is -1, and when the grid is full it asks
 * the owning panel to add a row or column. Setting a cell through the Controls indexer checks the
 * indices against the owner's column and row collections, then moves an existing item or adds a
 * new one. Updates mark the owner's layout pending and invalidate and realign it.
 */
using Borland.Vcl.Units;
using Borland.Delphi.Units;

#region Used units
/*|--RTL['Borland.Vcl.Controls']
  |--RTL['Borland.Vcl.ExtCtrls']*/
#endregion

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public partial class TControlCollection : TOwnedCollection
	{
		/// <summary>A collection of TControlItem owned by AOwner (a grid panel).</summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TControlCollection(global::System.MarshalByRefObject AOwner) : base(AOwner, TControlItem.ControlItemClass.Instance147)
		{
		}

		/// <summary>
		/// Factory that builds TControlCollection instances for a given owner, chained to the
		/// owned-collection factory through FClassParent.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class ControlCollectionFactory : TOwnedCollection.OwnedCollectionFactory
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ControlCollectionFactory() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records the concrete collection type this factory produces, and its parent
				// factory, so the base factory machinery can resolve the class hierarchy.
				FInstanceTypeHandle = typeof(TControlCollection).TypeHandle;
				FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance127;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ControlCollectionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Publishes the shared instance before forcing TControlCollection's own static
				// constructor, so the collection's unit setup has run by the time clients use
				// Instance146.
				Instance146 = new TControlCollection.ControlCollectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlCollection).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateCollection(global::System.MarshalByRefObject AOwner)
			{
				object collection = new TControlCollection(AOwner);
				return collection;
			}

			/// <summary>
			///   <para>Static instance of the factory for use by clients.</para>
			/// </summary>
			public static TControlCollection.ControlCollectionFactory Instance146;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Security.Permissions.UIPermission(global::System.Security.Permissions.SecurityAction.LinkDemand, Window = global::System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal TControl GetControl(int AColumn, int ARow)
		{
			// A null item means no item's span covers the cell, and the method then returns null
			// instead of dereferencing it.
			TControlItem item = GetControlItem(AColumn, ARow);
			TControl control;
			if (item != null)
			{
				control = item.Control;
			}
			else
			{
				control = null;
			}
			return control;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Security.Permissions.UIPermission(global::System.Security.Permissions.SecurityAction.LinkDemand, Window = global::System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal TControlItem GetControlItem(int AColumn, int ARow)
		{
			int count = Count;
			// Linear scan in collection order, so the first item whose span covers the cell wins.
			// For example, an item at Row 1 with RowSpan 2 covers rows 1 and 2. On an empty
			// collection the loop does not run and null is returned.
			for (int index = 0; index < count; index++)
			{
				TControlItem item = get_Items(index);
				if ((ARow >= item.Row) && (ARow <= (item.Row + (int) item.RowSpan - 1)))
				{
					if ((AColumn >= item.Column) && (AColumn <= (item.Column + (int) item.ColumnSpan - 1)))
					{
						return item;
					}
				}
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TControlItem GetItem(int Index)
		{
			// The cast yields null rather than throwing if the stored item is not a TControlItem.
			return base.GetItem(Index) as TControlItem;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetControl(int AColumn, int ARow, TControl Value)
		{
			// Without a grid panel owner there are no bounds to check against, so the call does
			// nothing.
			if (Owner() != null)
			{
				// Column must lie in 0 to ColumnCollection.Count - 1, otherwise a formatted
				// EGridPanelException carrying the column is thrown. The row is checked the same
				// way below.
				if (AColumn < 0 || AColumn >= Owner().ColumnCollection.Count)
				{
					throw EGridPanelException.CreateFmt(
						EGridPanelException.EGridPanelExceptionClass.Instance,
						Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(626058)),
						new global::System.Object[] { AColumn });
				}
				if (ARow < 0 || ARow >= Owner().RowCollection.Count)
				{
					throw EGridPanelException.CreateFmt(
						EGridPanelException.EGridPanelExceptionClass.Instance,
						Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(626138)),
						new global::System.Object[] { ARow });
				}
				// A control already in the collection is moved by writing its column and row
				// fields directly. There is no check that the target cell is free; a new control
				// goes through AddControl and cell placement.
				int index = IndexOf(Value);
				if (index > -1)
				{
					TControlItem item = get_Items(index);
					item.column = AColumn;
					item.row = ARow;
				}
				else
				{
					AddControl(Value, AColumn, ARow);
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetItem(int Index, TControlItem Value)
		{
			base.SetItem(Index, Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Update(TCollectionItem Item)
		{
			// After the base update, the owning panel is flagged for layout, repainted and
			// realigned, so any item change shows in the grid.
			base.Update(Item);
			if (Owner() != null)
			{
				Owner().layoutPending = true;
				Owner().Invalidate();
				Owner().Realign();
			}
		}

		/// <returns>returns TControlItem</returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TControlItem Add()
		{
			return base.Add() as TControlItem;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddControl(TControl AControl, [global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int AColumn, [global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ARow)
		{
			// PlaceInCell reads position.Left as the row and position.Top as the column, so the
			// arguments are stored crosswise here. A value of -1, the default, means that
			// coordinate is left for the search to choose.
			App.CellPlacement.ControlPosition position;
			position.Left = ARow;
			position.Top = AColumn;
			position.Control = AControl;
			// A control that is already present is neither added again nor moved. Add() runs only
			// after this check, so no empty item is created for a duplicate.
			if (IndexOf(position.Control) < 0)
			{
				PlaceInCell(this, ref position, Add());
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveControl(TControl AControl)
		{
			// Scans from the end and removes only the first match found, the last occurrence. The
			// control is detached from its item before the item is deleted.
			for (int index = Count - 1; index >= 0; index--)
			{
				if (object.Equals(this.get_Items(index).Control, AControl))
				{
					this.get_Items(index).Control = null;
					this.Delete(index);
					break;
				}
			}
		}

		/// <returns>returns Int32</returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int IndexOf(TControl AControl)
		{
			// Compares with object.Equals and returns the first matching index, or -1. A null
			// argument matches an item whose Control is null.
			int count = Count;
			for (int index = 0; index < count; index++)
			{
				if (object.Equals(get_Items(index).Control, AControl))
				{
					return index;
				}
			}
			return -1;
		}

		/// <returns>returns TCustomGridPanel</returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomGridPanel Owner()
		{
			// Returns null when the owner is absent or is not a TCustomGridPanel; callers such as
			// SetControl and Update test for this.
			return GetOwner() as TCustomGridPanel;
		}

		[global::System.Runtime.CompilerServices.IndexerName("Controls")]
		[global::System.ComponentModel.Browsable(false)]
		public TControl this[int AColumn, int ARow]
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Read goes through the span-aware lookup, so any cell covered by a spanning item
				// returns that item's control.
				return GetControl(AColumn, ARow);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Write validates the indices and may throw EGridPanelException; see SetControl.
				SetControl(AColumn, ARow, value);
			}
		}

		/// <returns>returns TControlItem</returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName()]
		public TControlItem get_ControlItems(int AColumn, int ARow)
		{
			return GetControlItem(AColumn, ARow);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName()]
		public TControlItem get_Items(int Index)
		{
			return GetItem(Index);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName()]
		public void set_Items(int Index, TControlItem Value)
		{
			SetItem(Index, Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TControlCollection()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the ExtCtrls unit's static initialization to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void PlaceInCell([global::System.Runtime.InteropServices.In()] TControlCollection collection, [global::System.Runtime.InteropServices.In()] ref App.CellPlacement.ControlPosition position, TControlItem item)
		{
			try
			{
				// The item is already in the collection. Parking it at -1,-1 keeps it out of the
				// valid cells that the lookups below probe.
				item.Control = position.Control;
				item.row = -1;
				item.column = -1;
				// With both row and column given, the item is placed directly, even if that cell
				// is already taken. Each successful exit clears the runtime's pending exception
				// slot.
				if (position.Left > -1 && position.Top > -1)
				{
					item.Row = position.Left;
					item.Column = position.Top;
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
				// Column given and row free: takes the first empty row in that column. If every
				// row there is taken, the column is dropped, so the full scan below runs instead.
				if (position.Left == -1 && position.Top > -1)
				{
					int rowCount = collection.Owner().RowCollection.Count;
					for (int row = 0; row < rowCount; row++)
					{
						if (collection[position.Top, row] == null)
						{
							item.Row = row;
							item.Column = position.Top;
							Borland.Delphi.Units.System.ExceptionObject = null;
							return;
						}
					}
					position.Top = -1;
				}
				// Row given and column free: takes the first empty column in that row. If none is
				// empty, the row is dropped and the full scan follows.
				if (position.Top == -1 && position.Left > -1)
				{
					int columnCount = collection.Owner().ColumnCollection.Count;
					for (int column = 0; column < columnCount; column++)
					{
						if (collection[column, position.Left] == null)
						{
							item.Column = column;
							item.Row = position.Left;
							Borland.Delphi.Units.System.ExceptionObject = null;
							return;
						}
					}
					position.Left = -1;
				}
				// Full scan, row by row then column by column, takes the first empty cell. In a
				// full 2x2 grid nothing is found and the code falls through to expansion.
				if (position.Left == -1 && position.Top == -1)
				{
					int rowCount = collection.Owner().RowCollection.Count;
					for (int row = 0; row < rowCount; row++)
					{
						int columnCount = collection.Owner().ColumnCollection.Count;
						for (int column = 0; column < columnCount; column++)
						{
							if (collection[column, row] == null)
							{
								item.Row = row;
								item.Column = column;
								Borland.Delphi.Units.System.ExceptionObject = null;
								return;
							}
						}
					}
				}
				// Reached only when no cell was found. The grid grows unless ExpandStyle is
				// emFixedSize; otherwise the placement fails with an exception.
				if (item.Row == -1 || item.Column == -1)
				{
					if (collection.Owner() != null && collection.Owner().ExpandStyle != TExpandStyle.emFixedSize)
					{
						if (collection.Owner().ExpandStyle == TExpandStyle.emAddRows)
						{
							collection.Owner().AutoAddRow();
						}
						else
						{
							collection.Owner().AutoAddColumn();
						}
						// Retries with the possibly widened position. For example, a request for
						// column 1 in a full 2x2 grid with emAddRows adds a row and then
						// full-scans, so if that row is empty the item lands at column 0, row 2,
						// not column 1.
						PlaceInCell(collection, ref position, item);
					}
					else
					{
						throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(626212)));
					}
				}
			}
			catch (global::System.Exception exception)
			{
				// On any failure the exception is recorded, and the item is detached from its
				// control and freed before rethrowing, so the collection keeps no unplaced item.
				Borland.Delphi.Units.System.ExceptionObject = exception;
				item.Control = null;
				item.Free();
				throw;
			}
		}
	}
}
