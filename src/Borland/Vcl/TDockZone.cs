namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TDockZone
	{
		
		internal TControl Control;
		
		internal TDockZone FirstChild;
		
		internal TDockZone NextSibling;
		
		internal TDockOrientation Orientation;
		
		internal TDockZone Parent;
		
		internal TDockZone PrevSibling;
		
		internal TDockTree Tree;
		
		internal int StoredZoneLimit;
		
		internal int SpareCounter;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int CountChildren()
		{
			// Counts hidden children too; VisibleChildCount counts only visible ones.
			TDockZone zone;
			int count = 0;
			zone = FirstChild;
			if (zone != null)
			{
				do
				{
					zone = zone.NextSibling;
					count++;
				}
				while (zone != null);
			}
			return count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetControlName()
		{
			string name = "";
			if (Control != null)
			{
				// A docked control must have a non-empty Name or an exception is raised. With no
				// control the result is "".
				if (Borland.Delphi.Units.System.CompareStrings(Control.Name, "") == 0)
				{
					throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(28880)));
				}
				name = Control.Name;
			}
			return name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLimitBegin()
		{
			TDockZone zone;
			// The root has no parent, so it measures along its own split axis; every other zone
			// measures along its parent's. A horizontal split stacks children on the vertical axis
			// (Top, Height); a vertical split uses Left and Width. Any other orientation throws.
			if (object.Equals(Tree.RootZone, this))
			{
				zone = this;
			}
			else
			{
				zone = Parent;
			}
			int limit;
			if (zone.Orientation == TDockOrientation.doHorizontal)
			{
				limit = Top;
			}
			else if (zone.Orientation == TDockOrientation.doVertical)
			{
				limit = Left;
			}
			else
			{
				throw new System.Exception("");
			}
			return limit;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLimitSize()
		{
			TDockZone zone;
			if (object.Equals(Tree.RootZone, this))
			{
				zone = this;
			}
			else
			{
				zone = Parent;
			}
			int size;
			if (zone.Orientation == TDockOrientation.doHorizontal)
			{
				size = Height;
			}
			else if (zone.Orientation == TDockOrientation.doVertical)
			{
				size = Width;
			}
			else
			{
				throw new System.Exception("");
			}
			return size;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetPosition([In] int orientation)
		{
			TDockZone zone;
			TDockOrientation kind = (TDockOrientation)orientation;
			// Climb until a zone whose parent splits along the requested axis and which has an
			// earlier sibling; that sibling's limit is the start. If none is found, the zone
			// begins at the dock site's adjusted client origin.
			for (zone = this; !object.Equals(zone, Tree.RootZone); zone = zone.Parent)
			{
				if (zone.Parent.Orientation == kind && zone.PrevSibling != null)
				{
					return zone.PrevSibling.ZoneLimit;
				}
			}
			TRect rect = Tree.DockSite.ClientRect;
			Tree.DockSite.AdjustClientRect(ref rect);
			if (kind == TDockOrientation.doHorizontal)
			{
				return rect.Top;
			}
			if (kind == TDockOrientation.doVertical)
			{
				return rect.Left;
			}
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSize([In] int orientation)
		{
			TDockZone zone;
			int size;
			TDockOrientation kind = (TDockOrientation)orientation;
			// The root zone, or a control that is the root's only visible child, fills the whole
			// adjusted client rect.
			if 
			(
				object.Equals(this, Tree.RootZone) || object.Equals(Parent, Tree.RootZone) && Control != null && Tree.RootZone.VisibleChildCount == 1
			)
			{
				TRect rect = Tree.DockSite.ClientRect;
				Tree.DockSite.AdjustClientRect(ref rect);
				if (kind == TDockOrientation.doHorizontal)
				{
					size = rect.Bottom - rect.Top;
				}
				else
				{
					size = rect.Right - rect.Left;
				}
			}
			else
			{
				for (zone = this; !object.Equals(zone, Tree.RootZone); zone = zone.Parent)
				{
					if (zone.Parent.Orientation == kind)
					{
						// Size is limit minus start along the nearest ancestor split on this axis.
						// For example, LimitBegin 120 and ZoneLimit 300 give 180.
						return zone.ZoneLimit - zone.LimitBegin;
					}
				}
				// No ancestor splits on this axis, so the extent comes from the root: RootZoneSize
				// when the root splits on this axis, the root's ZoneLimit otherwise.
				if (Tree.RootZone.Orientation == kind)
				{
					size = Tree.RootZoneSize;
				}
				else
				{
					size = Tree.RootZone.ZoneLimit;
				}
			}
			return size;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool AncestorHasNextVisible([In] TDockZone zone)
		{
			TDockZone ancestor;
			bool found = false;
			ancestor = zone.Parent;
			if (ancestor != null)
			{
				do
				{
					if (ancestor.NextVisible() != null)
					{
						found = true;
						break;
					}
					ancestor = ancestor.Parent;
				}
				while (ancestor != null);
			}
			return found;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TDockZone LastChild(TDockZone zone)
		{
			// Requires zone.FirstChild to be non-null; the caller checks ChildCount first.
			TDockZone child = zone.FirstChild;
			for (; child.NextSibling != null; child = child.NextSibling)
			{
			}
			return child;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsVisible()
		{
			TDockZone zone;
			bool visible;
			if (Control != null)
			{
				visible = Control.Visible;
			}
			else
			{
				// A zone with no control counts as visible only when some child zone is visible.
				visible = false;
				zone = FirstVisibleChild();
				if (zone != null)
				{
					do
					{
						if (zone.Visible)
						{
							visible = true;
							break;
						}
						zone = zone.NextSibling;
					}
					while (zone != null);
				}
			}
			return visible;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int CountVisibleChildren()
		{
			TDockZone zone;
			int count = 0;
			zone = FirstVisibleChild();
			if (zone != null)
			{
				do
				{
					zone = zone.NextVisible();
					count++;
				}
				while (zone != null);
			}
			return count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetZoneLimit()
		{
			int limit;
			// When HasZoneOrientation holds for a hidden zone, its limit equals its own start, so it
			// takes no length. The next visible zone then begins where the previous visible one
			// ended.
			if (!(Visible) && Borland.Vcl.Units.Controls.HasZoneOrientation(this))
			{
				limit = GetLimitBegin();
			}
			else
			{
				limit = StoredZoneLimit;
			}
			return limit;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool DockNamedControl([In] string name)
		{
			TDockTree tree;
			bool docked;
			TControl control = null;
			tree = Tree;
			tree.DockSite.ReloadDockedControl(name, ref control);
			docked = control != null;
			if (docked)
			{
				// ReplacingZone stays set only while ManualDock runs and is cleared even if
				// docking throws.
				tree.ReplacingZone = this;
				try
				{
					control.ManualDock(tree.DockSite, null, TAlign.alNone);
				}
				finally
				{
					tree.ReplacingZone = null;
				}
			}
			return docked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetStoredZoneLimit([In] int value)
		{
			StoredZoneLimit = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDockZone(TDockTree Tree)
		: base()
		{
			this.Tree = Tree;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExpandZoneLimit([In] int NewLimit)
		{
			// Only the last child of each child zone is widened, recursively, so the new limit
			// reaches the trailing edge of every nested split.
			ZoneLimit = NewLimit;
			TDockZone zone = FirstChild;
			if (zone != null)
			{
				do
				{
					if (zone.ChildCount > 0)
					{
						TDockZone last = LastChild(zone);
						last.ExpandZoneLimit(NewLimit);
					}
					zone = zone.NextSibling;
				}
				while (zone != null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDockZone FirstVisibleChild()
		{
			return Borland.Vcl.Units.Controls.GetVisibleDockZone(FirstChild);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDockZone NextVisible()
		{
			return Borland.Vcl.Units.Controls.GetVisibleDockZone(NextSibling);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDockZone PrevVisible()
		{
			TDockZone zone;
			// Stops at the first visible earlier sibling, or at null when none remains.
			for (zone = PrevSibling; zone?.Visible == false; zone = zone.PrevSibling)
			{
			}
			return zone;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetChildren()
		{
			// Returning early also avoids dividing by a zero visible count.
			if (VisibleChildCount == 0)
			{
				return;
			}
			else if (Orientation == TDockOrientation.doNoOrient)
			{
				return;
			}
			TDockZone zone = FirstVisibleChild();
			int total;
			switch (Orientation)
			{
				case TDockOrientation.doHorizontal:
					total = Height;
					break;
				case TDockOrientation.doVertical:
					total = Width;
					break;
				default:
					total = 0;
					break;
			}
			int share = total / VisibleChildCount;
			if (zone != null)
			{
				do
				{
					if (zone.NextSibling == null)
					{
						// Integer division leaves a remainder. The zone with no NextSibling is set
						// to total instead of LimitBegin + share, so it takes that remainder. For
						// example, Height 301 over 3 visible children gives a share of 100.
						zone.ZoneLimit = total;
					}
					else
					{
						// LimitBegin reads the previous sibling's ZoneLimit through GetPosition,
						// so limits must be assigned front to back. Each start depends on the
						// limit set just before it.
						zone.ZoneLimit = zone.LimitBegin + share;
					}
					zone.Update();
					zone = zone.NextVisible();
				}
				while (zone != null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetZoneLimits()
		{
			TDockZone zone = FirstChild;
			if (zone != null)
			{
				do
				{
					// A child limit outside this zone's range means the stored layout no longer
					// fits. Space is shared evenly again and every zone under this one is
					// refreshed before recursing.
					if (zone.ZoneLimit < zone.LimitBegin || zone.ZoneLimit > LimitSize)
					{
						ResetChildren();
						Tree.ForEachZone(this, new TForEachZoneProc(this.Tree.UpdateZone));
					}
					zone.ResetZoneLimits();
					zone = zone.NextSibling;
				}
				while (zone != null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update()
		{
			// No layout happens while the tree's UpdateLevel is nonzero or the control is missing
			// or hidden.
			if (Control != null && Control.Visible && Tree.UpdateLevel == 0)
			{
				// The control takes the orientation of the split it sits in.
				Control.DockOrientation = Parent.Orientation;
				int width = Width;
				int height = Height;
				// A later visible sibling of any ancestor puts a splitter across this zone's other
				// axis, so the zone gives up one splitter width there. With SplitterWidth 4, a
				// horizontal parent and Width 200, the control gets 196.
				if (TDockZone.AncestorHasNextVisible(this))
				{
					if (Parent.Orientation == TDockOrientation.doHorizontal)
					{
						width -= Tree.SplitterWidth;
					}
					else
					{
						height -= Tree.SplitterWidth;
					}
				}
				// Reserve a trailing splitter along the parent's axis when a visible sibling
				// follows. Also reserve it when the zone's limit stops short of the root's extent
				// on that axis: RootZoneSize when the parent splits like the root, the root's
				// ZoneLimit when it does not. && binds tighter than || here, so each alternative
				// is tested on its own.
				if (NextVisible() != null || (!object.Equals(Parent, Tree.RootZone) && Parent.Orientation == Tree.RootZone.Orientation && ZoneLimit < Tree.RootZoneSize || Parent.Orientation != Tree.RootZone.Orientation && ZoneLimit < Tree.RootZone.ZoneLimit))
				{
					if (Parent.Orientation == TDockOrientation.doHorizontal)
					{
						height -= Tree.SplitterWidth;
					}
					else
					{
						width -= Tree.SplitterWidth;
					}
				}
				TRect bounds = Borland.Vcl.Units.Types.Bounds(Left, Top, width, height);
				Tree.AdjustDockRect(Control, ref bounds);
				Control.BoundsRect = bounds;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int ChildCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CountChildren();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TControl ChildControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Control;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetSize((int)TDockOrientation.doHorizontal);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Left
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPosition((int)TDockOrientation.doVertical);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int LimitBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetLimitBegin();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int LimitSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetLimitSize();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Top
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPosition((int)TDockOrientation.doHorizontal);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IsVisible();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int VisibleChildCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CountVisibleChildren();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetSize((int)TDockOrientation.doVertical);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int ZoneLimit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetZoneLimit();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetStoredZoneLimit(value);
			}
			
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TDockZone.DockZoneMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TDockZone.DockZoneMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TDockZone.DockZoneMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TDockZone.DockZoneMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TDockZone.DockZoneMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TDockZone.DockZoneMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TDockZone.DockZoneMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DockZoneMetaclass : Borland.Delphi.ComponentClassType
		{
			
			public static TDockZone.DockZoneMetaclass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DockZoneMetaclass()
			: base()
			{
				FInstanceTypeHandle = typeof(TDockZone).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DockZoneMetaclass()
			{
				// Creates the shared metaclass, then forces TDockZone's static constructor, which
				// runs the Controls unit constructor.
				Instance = new TDockZone.DockZoneMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TDockZone).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TDockTree Tree)
			{
				object zone = new TDockZone(Tree);
				return zone;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDockZone()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
	}
}



namespace DockOrientationTables
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct DockOrientationLookup
    {
        internal static readonly Borland.Vcl.TDockOrientation[] AlignOrientations;
		internal static readonly bool[] AlignAtEnd;
    	[MethodImpl(MethodImplOptions.NoInlining)]
		static DockOrientationLookup()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Parallel tables of equal length; the same index reads both.
			AlignOrientations = new Borland.Vcl.TDockOrientation[] {Borland.Vcl.TDockOrientation.doNoOrient, Borland.Vcl.TDockOrientation.doHorizontal, Borland.Vcl.TDockOrientation.doHorizontal, Borland.Vcl.TDockOrientation.doVertical, Borland.Vcl.TDockOrientation.doVertical, Borland.Vcl.TDockOrientation.doNoOrient, Borland.Vcl.TDockOrientation.doNoOrient};
			AlignAtEnd = new bool[] {false, false, true, false, true, false, false};
		}
	}
}



namespace CursorTables
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct CursorLookup
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CursorLookup()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			OrientationCursors = new Borland.Vcl.TCursor[] {Borland.Vcl.TCursor.crDefault, Borland.Vcl.TCursor.crVSplit, Borland.Vcl.TCursor.crHSplit};
		}
        internal static readonly Borland.Vcl.TCursor[] OrientationCursors;
	}
}
