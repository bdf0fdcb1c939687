using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI
	{
		/// <summary>
		/// Starts transparent drawing over _device: drawing goes into a layer of the device's size
		/// (InitTransparent), which UnlockTransparent lays onto the device with _factorA percent
		/// opacity (100 = opaque). The device's selection state is carried over, as
		/// UnlockTransparent carries it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LockTransparent(DRAROVEL_GDI _device, [In] int _factorA, [In] int _factorB)
		{
			DRAROVEL_GDIPlus dev = _device as DRAROVEL_GDIPlus;

			BaseGraphics = _device.Canvas;
			RenderMode = _factorA;
			Font.PixelsPerInch = _device.Font.PixelsPerInch;
			InitTransparent(_device.Width, _device.Height);

			if (dev != null)
			{
				SetSelectionState(dev.SelectionState.IsSolid,
				                  dev.SelectionState.Color,
				                  dev.SelectionState.PenStyle,
				                  dev.SelectionState.Width,
				                  dev.SelectionState.Style,
				                  dev.SelectionState.Hatch,
				                  dev.SelectionState.IsTransparent,
				                  dev.SelectionState.Texture,
				                  dev.SelectionState.PatternBitmap,
				                  dev.SelectionState.ImageBitmap,
				                  dev.SelectionState.IsCached);
				RegionSelectedFull = dev.RegionSelectedFull;
				RegionSelectedInside = dev.RegionSelectedInside;
			}
		}

		/// <summary>
		/// Adds a polygon part (a hole or an island of a selected shape) to the selection region;
		/// parts of fewer than three points add nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SelectPolygonWithRegions([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _winding)
		{
			if (_count >= 3)
			{
				BeginPath();
				AddPolygonPath(this, _points, _part, _count);
				EndPath();
				SelectionPolygonPathToRegion(_winding);
			}
		}
	}
}
