/*
 * Keeps a legend control's item tree and its viewer's layer list in step with the viewer's
 * hierarchy of groups. SyncAllGroups passes each top-level group to SyncGroupLayers, which
 * recurses through nested groups. For each group it calls EnsureGroupLayer, which uses
 * FindLayerByName to reuse or create a group layer, and, unless FlatMode is set, builds LegendItem
 * nodes for the group and its accepted layers. RemoveStaleLayers drops layers whose names no
 * longer resolve in the hierarchy. Every method works through the LegendControl given to the
 * constructor, and the remaining members forward to TObjectHelper.
 */
using System;
using System.Runtime.CompilerServices;
using LorlaRel.NDK.Units;

namespace LegendHierarchySync
{
	internal class LegendSynchronizer : System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SynchronizerFactory : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Assigned once by the static constructor, so it is already set when any other static
			/// member of the factory is used.
			/// </summary>
			public static LegendSynchronizer.SynchronizerFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SynchronizerFactory() : 
				base()
			{
				// Ties this factory to LegendSynchronizer by storing its type handle in the
				// inherited FInstanceTypeHandle field.
				this.FInstanceTypeHandle = typeof(LegendSynchronizer).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SynchronizerFactory()
			{
				LegendSynchronizer.SynchronizerFactory.Instance = new LegendSynchronizer.SynchronizerFactory();
				// Forces LegendSynchronizer's static constructor to run, which in turn runs
				// GisControlLegend's static constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LegendSynchronizer).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateSynchronizer([System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_ControlLegend a)
			{
				object result;
				object synchronizer;
				// Each call builds a new synchronizer bound to a; nothing is cached or shared
				// between calls.
				synchronizer = new LegendSynchronizer(a) ;
				result = synchronizer;
				return result;
			}
		}
		/// <summary>
		/// The legend whose GIS_Viewer, RootItems, FlatMode and layerSelected the methods below
		/// read or change; it is assigned only in the constructor.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_ControlLegend LegendControl;
		
		/// <summary>
		/// Becomes true on the first Dispose call and then stays true.
		/// </summary>
		protected internal bool IsDisposed;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_LayerAbstract FindLayerByName([System.Runtime.InteropServices.In]  string a)
		{
			// Scans the viewer's layer list from the front and returns the first layer whose Name
			// compares equal to a under CompareStrings, so with duplicate names the lowest index
			// wins; returns null when nothing matches.
			LorlaRel.NDK.DRAROVEL_LayerAbstract result;
			LorlaRel.NDK.DRAROVEL_LayerAbstract foundLayer;
			int lastIndex;
			int firstIndex;
			int index;
			foundLayer = null;
			firstIndex = 0;
			// With an empty list lastIndex is -1, so the loop body never runs and the result is
			// null.
			lastIndex = this.LegendControl.GIS_Viewer.Hierarchy.Layers.Count - 1;
			for (index = firstIndex; index <= lastIndex; index++)
			{
				if (Borland.Delphi.Units.System.CompareStrings((this.LegendControl.GIS_Viewer.Hierarchy.Layers[index] as LorlaRel.NDK.DRAROVEL_LayerAbstract).Name, a) == 0)
				{
					foundLayer = this.LegendControl.GIS_Viewer.Hierarchy.Layers[index] as LorlaRel.NDK.DRAROVEL_LayerAbstract;
					break;
				}
			}
			result = foundLayer;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_LayerAbstract EnsureGroupLayer([System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_HierarchyGroup a)
		{
			// Always returns a non-null layer: either the existing one with the group's name, or a
			// new DRAROVEL_LayerGroup appended to the viewer's layer list.
			LorlaRel.NDK.DRAROVEL_LayerAbstract result;
			LorlaRel.NDK.DRAROVEL_LayerAbstract groupLayer = this.FindLayerByName(a.Name);
			if (groupLayer == null)
			{
				groupLayer = new LorlaRel.NDK.DRAROVEL_LayerGroup() ;
				groupLayer.Caption = a.Caption;
				groupLayer.Name = a.Name;
				// The viewer is assigned before ReadConfig, so ReadConfig runs with the layer
				// already attached to the viewer.
				groupLayer.Viewer = this.LegendControl.GIS_Viewer;
				groupLayer.ReadConfig() ;
				this.LegendControl.GIS_Viewer.Hierarchy.Layers.Add(groupLayer);
			}
			else
			{
				// A layer that already exists is attached again to the legend's current viewer.
				groupLayer.Viewer = this.LegendControl.GIS_Viewer;
				// The caption is copied from the layer to the group, not the other way: a group
				// captioned "Roads" whose layer is captioned "Streets" ends up captioned
				// "Streets".
				if (Borland.Delphi.Units.System.CompareStrings(a.Caption, groupLayer.Caption) != 0)
				{
					a.Caption = groupLayer.Caption;
				}
			}
			result = groupLayer;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LegendSynchronizer([System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_ControlLegend a) : 
			base()
		{
			this.LegendControl = a;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (this.IsDisposed == false)
			{
				this.IsDisposed = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SyncGroupLayers([System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_HierarchyGroup a, [System.Runtime.InteropServices.In]  LayerLegend.LegendItem b)
		{
			int index;
			int lastIndex;
			int firstIndex;
			LayerLegend.LegendItem groupItem;
			LorlaRel.NDK.DRAROVEL_LayerAbstract layer;
			// The group layer is ensured before FlatMode is checked, so it exists in both modes.
			LorlaRel.NDK.DRAROVEL_LayerAbstract groupLayer = this.EnsureGroupLayer(a);
			if (this.LegendControl.FlatMode == false)
			{
				groupItem = new LayerLegend.LegendItem(this.LegendControl, b, groupLayer) ;
				// A null parent b marks a top-level group, whose item goes into RootItems instead
				// of a parent's Children.
				if (b == null)
				{
					this.LegendControl.RootItems.Add(groupItem) ;
				}
				else
				{
					b.Children.Add(groupItem) ;
				}
				firstIndex = 0;
				lastIndex = a.LayersCount - 1;
				// Only the group's own layers that canAddLayer accepts become child items here;
				// nested groups get their items from the recursion below.
				for (index = firstIndex; index <= lastIndex; index++)
				{
					layer = a.get_Layer(index) as LorlaRel.NDK.DRAROVEL_LayerAbstract;
					if (this.LegendControl.canAddLayer(layer) != false)
					{
						groupItem.Children.Add(new LayerLegend.LegendItem(this.LegendControl, groupItem, layer)) ;
					}
				}
			}
			else
			{
				// With FlatMode set, no legend items are built. The recursion below still runs,
				// so every nested group still gets its group layer.
				groupItem = null;
			}
			// groupItem is passed as the parent, so nested groups become children of this group's
			// item; in FlatMode it is null.
			firstIndex = 0;
			lastIndex = a.GroupsCount - 1;
			for (index = firstIndex; index <= lastIndex; index++)
			{
				this.SyncGroupLayers(a.get_Group(index), groupItem) ;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveStaleLayers()
		{
			LorlaRel.NDK.DRAROVEL_LayerAbstract layer;
			int index;
			
			// Walks from the last index down, so Remove only shifts entries already visited. With
			// three layers, removing the one at index 2 leaves indices 0 and 1 in place for the
			// next steps. An empty list gives -1 and skips the loop.
			index = this.LegendControl.GIS_Viewer.Hierarchy.Layers.Count - 1;
			if (index >= 0)
			{
				do
				{
					layer = this.LegendControl.GIS_Viewer.Hierarchy.Layers[index] as LorlaRel.NDK.DRAROVEL_LayerAbstract;
					// A layer is stale when GIS_Viewer.Hierarchy has no entry under its name. Entries
					// that are not DRAROVEL_LayerAbstract cast to null and are left in place.
					if (layer != null && this.LegendControl.GIS_Viewer.Hierarchy[layer.Name] == null)
					{
						// Clear the reference before removing the layer, so layerSelected never keeps
						// pointing at a layer that has left the viewer's list.
						if (object.Equals( layer,this.LegendControl.layerSelected))
						{
							this.LegendControl.layerSelected = null;
						}
						this.LegendControl.GIS_Viewer.Hierarchy.Layers.Remove(layer);
					}
					// The loop stops after index 0 has been checked.
					index--;
				}while (! (index == -1));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SyncAllGroups()
		{
			int firstIndex;
			int lastIndex;
			int index;
			
			firstIndex = 0;
			// Each top-level group is synced with a null parent, so when FlatMode is off its item
			// is added to RootItems.
			lastIndex = this.LegendControl.GIS_Viewer.Hierarchy.GroupsCount - 1;
			for (index = firstIndex; index <= lastIndex; index++)
			{
				this.SyncGroupLayers(this.LegendControl.GIS_Viewer.Hierarchy.get_Group(index), null) ;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DestroyInstance()
		{
			// Hands this instance to TObjectHelper.Free.
			Borland.Delphi.TObjectHelper.Free(this) ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			// Returns the runtime class reference of this instance through
			// TObjectHelper.ClassType.
			return Borland.Delphi.TObjectHelper.ClassType(this) ;
		}
		
		/// <summary>
		/// This and the static helpers that follow take the factory as a and forward a, plus any
		/// name or member given, to the matching TObjectHelper call, returning its result
		/// unchanged.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetClassName(LegendSynchronizer.SynchronizerFactory a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(LegendSynchronizer.SynchronizerFactory a, [System.Runtime.InteropServices.In]  string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a,b) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(LegendSynchronizer.SynchronizerFactory a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type GetClassInfo(LegendSynchronizer.SynchronizerFactory a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool DerivesFrom(LegendSynchronizer.SynchronizerFactory a, Borland.Delphi.ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a,b) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo FindMethodAddress(LegendSynchronizer.SynchronizerFactory a, [System.Runtime.InteropServices.In]  string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a,b) ;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetMethodName(LegendSynchronizer.SynchronizerFactory a, System.Reflection.MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a,b) ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In]  string a)
		{
			// Forwards the field name to TObjectHelper.FieldAddress for this instance.
			return Borland.Delphi.TObjectHelper.FieldAddress(this,a) ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			// Passes the message by reference, so TObjectHelper.Dispatch can replace the caller's
			// object.
			Borland.Delphi.TObjectHelper.Dispatch(this,ref a) ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LegendSynchronizer()
		{
			// Forces GisControlLegend's static constructor to run before any static member of
			// LegendSynchronizer is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegend).TypeHandle);
		}
	}
}
