/*
 * Keeps an ordered list of layout objects from a DWG drawing and finds them by name, also
 * reporting the position, or by a range-checked index. LayoutObject.ReadObject fills a long run of
 * paper, plot, view and viewport fields and then seven handles from a shared bit reader, strictly
 * in stream order, so moving any read shifts every later value. The manager stores entries as
 * T_DWG_Object and casts them back to LayoutObject on lookup. Type-info classes give each type a
 * shared descriptor with a parent link and a factory. Static constructors run the GisFileDWG
 * unit's initialization first.
 */
using System.Runtime.InteropServices;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class T_DWG_Layout_Manager : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>
		/// Layouts in insertion order; created in the constructor, released in doDestroy and
		/// counted by LayoutsCount.
		/// </summary>
		internal global::Borland.Vcl.TList Layouts;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getLayoutsCount()
		{
			int _result = default(int);
			_result = Layouts.Count;
			return _result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes an object by ref, so the list passes through a local and the result
			// is cast back into Layouts before base cleanup.
			object listRef = Layouts;
			
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref listRef);
			Layouts = listRef as global::Borland.Vcl.TList;
			
			base.doDestroy();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_Layout_Manager()
		{
			Layouts = new global::Borland.Vcl.TList();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddLayout([global::System.Runtime.InteropServices.In()] LorlaRel.NDK.T_DWG_Object _layout)
		{
			// No name check: duplicate names are all kept, and GetLayoutByName reports only the
			// first.
			Layouts.Add(_layout);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.T_DWG_Object GetLayoutByName([global::System.Runtime.InteropServices.In()] string _name, ref int _idx)
		{
			
			LorlaRel.NDK.T_DWG_Object _result = default(LorlaRel.NDK.T_DWG_Object);
			// Set before the scan so that a miss, including on an empty list, leaves _idx at -1
			// along with a null result.
			_idx = -1;
			int i = default(int);
			
				int lastIndex = default(int);
				
					lastIndex = Layouts.Count - 1;
					for (i  = 0 ; i  <= lastIndex ; i ++)
					{
						// A match is CompareStrings returning 0, and the loop breaks on the first
						// one, so for layouts named Model, Layout1, Model a search for Model
						// returns the first entry with _idx 0.
						if (global::Borland.Delphi.Units.System.CompareStrings((Layouts [i ] as global::DwgLayouts.LayoutObject).Name, _name) == 0)
						{
							_result = Layouts [i ] as global::DwgLayouts.LayoutObject;
							_idx = i ;
							break;
						}
					}
				
			
			return _result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.T_DWG_Object GetLayoutByIndex([global::System.Runtime.InteropServices.In()] int _idx)
		{
			
			LorlaRel.NDK.T_DWG_Object _result = default(LorlaRel.NDK.T_DWG_Object);
			// Indexes out of range give null instead of reaching the list; with two layouts, _idx
			// 2 or -1 returns null while 0 or 1 returns an entry.
			if ((_idx >= 0) && (_idx < Layouts.Count))
			{
				_result = Layouts [_idx] as global::DwgLayouts.LayoutObject;
			}
			else
			{
				_result = null;
			}
			return _result;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public int LayoutsCount
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int _result = default(int);
				_result = getLayoutsCount();
				return _result;
			}
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static T_DWG_Layout_Manager()
		{
			// Runs the GisFileDWG unit's class constructor before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
		
		
		[global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
		public new class LayoutManagerTypeInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static global::LorlaRel.NDK.T_DWG_Layout_Manager.LayoutManagerTypeInfo Instance;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayoutManagerTypeInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.T_DWG_Layout_Manager).TypeHandle;
				// Links this descriptor to the disposable base class's descriptor, forming the
				// parent chain.
				FClassParent = global::LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayoutManagerTypeInfo()
			{
				Instance = new LorlaRel.NDK.T_DWG_Layout_Manager.LayoutManagerTypeInfo();
				// Also triggers the outer manager's static constructor, and through it the
				// GisFileDWG unit's initialization.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.T_DWG_Layout_Manager).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
			{
				
				object _result = default(object);
				// Returns a new manager whose list is empty.
				_result = new LorlaRel.NDK.T_DWG_Layout_Manager();
				return _result;
			}
		}
	}
}

namespace DwgLayouts
{
	
	/// <summary>
	/// One layout record decoded from a DWG bit stream; every field is set by ReadObject, and each
	/// value's position in the stream is fixed by the order of the reads.
	/// </summary>
	internal class LayoutObject : LorlaRel.NDK.T_DWG_Object
	{
		internal string Description;
		internal string PaperName;
		internal int Flags;
		internal double LimMinX;
		internal double LimMinY;
		internal double LimMaxX;
		internal double LimMaxY;
		internal double PaperWidth;
		internal double PaperHeight;
		internal string PrintStyleName;
		internal LorlaRel.NDK.DRAROVEL_Point MinLimit;
		internal int PlotRotation;
		internal int PlotType;
		internal int ScaleType;
		internal LorlaRel.NDK.DRAROVEL_Point ExtentMin;
		internal LorlaRel.NDK.DRAROVEL_Point ExtentMax;
		internal string StyleSheet;
		internal double PrintScaleNum;
		internal double PrintScaleDen;
		internal string ViewName;
		internal int ShadePlotMode;
		internal double ShadePlotScale;
		internal LorlaRel.NDK.DRAROVEL_Point ViewOrigin;
		internal string Name;
		internal int ShadePlotId;
		internal int Visibility;
		internal LorlaRel.NDK.DRAROVEL_Point3D InsertionPoint;
		internal LorlaRel.NDK.DRAROVEL_Point ClipMin;
		internal LorlaRel.NDK.DRAROVEL_Point ClipMax;
		internal LorlaRel.NDK.DRAROVEL_Point3D Origin;
		internal LorlaRel.NDK.DRAROVEL_Point3D Extent;
		internal LorlaRel.NDK.DRAROVEL_Point3D Normal;
		internal double Rotation;
		internal int ViewportCount;
		internal LorlaRel.NDK.DRAROVEL_Point3D DisplayOrigin;
		internal LorlaRel.NDK.DRAROVEL_Point3D DisplayExtent;
		internal uint OwnerHandle;
		internal uint PlotSettingsHandle;
		internal uint BlockRecordHandle;
		internal uint LastActiveHandle;
		internal uint ViewportHandle;
		internal uint ExtDictHandle;
		internal uint ReactorHandle;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref LorlaRel.NDK.T_DWG_Bits bits)
		{
			// Header and reactor count come first, as in the block record; numReactors is kept on
			// the base object.
			readObjectHeader(ref bits);
			numReactors = (int) (bit_read_BL(ref bits));
			Description = bit_read_T(ref bits);
			PaperName = bit_read_T(ref bits);
			Flags = (int) (bit_read_BS(ref bits));
			LimMinX = bit_read_BD(ref bits);
			LimMinY = bit_read_BD(ref bits);
			LimMaxX = bit_read_BD(ref bits);
			LimMaxY = bit_read_BD(ref bits);
			PaperWidth = bit_read_BD(ref bits);
			PaperHeight = bit_read_BD(ref bits);
			PrintStyleName = bit_read_T(ref bits);
			MinLimit.X = bit_read_BD(ref bits);
			MinLimit.Y = bit_read_BD(ref bits);
			PlotRotation = (int) (bit_read_BS(ref bits));
			PlotType = (int) (bit_read_BS(ref bits));
			ScaleType = (int) (bit_read_BS(ref bits));
			ExtentMin.X = bit_read_BD(ref bits);
			ExtentMin.Y = bit_read_BD(ref bits);
			ExtentMax.X = bit_read_BD(ref bits);
			ExtentMax.Y = bit_read_BD(ref bits);
			StyleSheet = bit_read_T(ref bits);
			PrintScaleNum = bit_read_BD(ref bits);
			PrintScaleDen = bit_read_BD(ref bits);
			ViewName = bit_read_T(ref bits);
			ShadePlotMode = (int) (bit_read_BS(ref bits));
			ShadePlotScale = bit_read_BD(ref bits);
			ViewOrigin.X = bit_read_BD(ref bits);
			ViewOrigin.Y = bit_read_BD(ref bits);
			// The layout's Name sits mid-record, after the view fields; GetLayoutByName compares
			// against this value.
			Name = bit_read_T(ref bits);
			ShadePlotId = (int) (bit_read_BS(ref bits));
			Visibility = (int) (bit_read_BS(ref bits));
			InsertionPoint.X = bit_read_BD(ref bits);
			InsertionPoint.Y = bit_read_BD(ref bits);
			InsertionPoint.Z = bit_read_BD(ref bits);
			// The clip corners use bit_read_RD rather than the bit_read_BD used for the doubles
			// around them, and swapping the two readers would misread the rest of the record.
			ClipMin.X = bit_read_RD(ref bits);
			ClipMin.Y = bit_read_RD(ref bits);
			ClipMax.X = bit_read_RD(ref bits);
			ClipMax.Y = bit_read_RD(ref bits);
			Origin.X = bit_read_BD(ref bits);
			Origin.Y = bit_read_BD(ref bits);
			Origin.Z = bit_read_BD(ref bits);
			Extent.X = bit_read_BD(ref bits);
			Extent.Y = bit_read_BD(ref bits);
			Extent.Z = bit_read_BD(ref bits);
			Normal.X = bit_read_BD(ref bits);
			Normal.Y = bit_read_BD(ref bits);
			Normal.Z = bit_read_BD(ref bits);
			Rotation = bit_read_BD(ref bits);
			ViewportCount = (int) (bit_read_BS(ref bits));
			DisplayOrigin.X = bit_read_BD(ref bits);
			DisplayOrigin.Y = bit_read_BD(ref bits);
			DisplayOrigin.Z = bit_read_BD(ref bits);
			DisplayExtent.X = bit_read_BD(ref bits);
			DisplayExtent.Y = bit_read_BD(ref bits);
			DisplayExtent.Z = bit_read_BD(ref bits);
			// Seven handles close the record and are read in fixed order into OwnerHandle through
			// ReactorHandle. One local handler is reused, and only its value is kept after each
			// read.
			LorlaRel.NDK.T_DWG_Handler handle = default(LorlaRel.NDK.T_DWG_Handler);
			bit_read_H(ref bits, ref handle);
			OwnerHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			PlotSettingsHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			BlockRecordHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			LastActiveHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			ViewportHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			ExtDictHandle = handle.value;
			bit_read_H(ref bits, ref handle);
			ReactorHandle = handle.value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LayoutObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LayoutObject([global::System.Runtime.InteropServices.In()] bool flag) : base(flag)
		{
		}
		
		
		[global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
		public new class LayoutObjectTypeInfo : LorlaRel.NDK.T_DWG_Object.DwgObjectClass
		{
			public static global::DwgLayouts.LayoutObject.LayoutObjectTypeInfo Instance;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayoutObjectTypeInfo()
			{
				FInstanceTypeHandle = typeof(global::DwgLayouts.LayoutObject).TypeHandle;
				// Parent descriptor is DwgObjectClass.Descriptor2, the same one the block object
				// type uses.
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayoutObjectTypeInfo()
			{
				Instance = new global::DwgLayouts.LayoutObject.LayoutObjectTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgLayouts.LayoutObject).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.In()] bool flag)
			{
				
				object _result = default(object);
				// Fields stay at their defaults until ReadObject is called on the new layout.
				_result = new global::DwgLayouts.LayoutObject(flag);
				return _result;
			}
		}
	}
}
