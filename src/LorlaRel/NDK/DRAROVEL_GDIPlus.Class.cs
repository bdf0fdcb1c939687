/*
 * Turns a canvas's pen and brush settings into Win32 LOGPEN and LOGBRUSH structures, creates GDI
 * objects from them and selects those objects into the canvas's device context through
 * NativeMethods. Each Select helper stores the created handle and the handle it displaced in a
 * holder struct, so the caller can put the old object back and then delete the new one. DrawLine
 * shows the required order: select the pen, select the brush, draw, then reselect the saved
 * objects in reverse order before deleting the created ones. A factory singleton creates
 * DRAROVEL_GDIPlus instances from a graphics object, device context, bitmap or metafile.
 */
namespace LorlaRel.NDK;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using sd = LorlaRel.NDK.Units.GisDefs;
using sg = LorlaRel.NDK.Units.GisGDI;

using LorlaRel.NDK.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi;
using Interop;
using PenStyles;
using HandleSetModels;
using LogBrushModels;
using App.PenValues;

/// <summary>
/// GDI Plus graphics object.
/// </summary>
public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI
{
    /// <summary>
    /// Fills a LOGPEN from the canvas pen. The style is cut to a byte and the width goes in
    /// lopnWidth.X. The colour passes through GisSafeColor and ColorToRGB, so the struct gets a
    /// plain RGB value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FillLogPen(DRAROVEL_GDIPlus _canvas, ref PenStyleHolder _logPen)
    {
        _logPen.Pen.lopnStyle = (byte)_canvas.pen.Style;
        _logPen.Pen.lopnWidth.X = _canvas.pen.Width;
        _logPen.Pen.lopnColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(_canvas.pen.Color));
    }

    /// <summary>
    /// Third receives the created brush and Fourth the object it displaced in the device context.
    /// The caller must reselect Fourth before deleting Third.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SelectBrushHandle(ref HandleSet _handles, DRAROVEL_GDIPlus _canvas)
    {
        LogBrushHolder logBrush = default;
        FillLogBrush(_canvas, ref logBrush);
        _handles.Third = NativeMethods.CreateBrushIndirect(ref logBrush.Brush);
        _handles.Fourth = NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), _handles.Third);
    }

    /// <summary>
    /// Uses the same colour path as the pen. lbHatch is zero, so no hatch handle is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FillLogBrush(DRAROVEL_GDIPlus _canvas, ref LogBrushHolder _logBrush)
    {_logBrush.Brush.lbStyle = (byte)_canvas.brush.Style;
        _logBrush.Brush.lbColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(_canvas.brush.Color));
		_logBrush.Brush.lbHatch = System.IntPtr.Zero;
    }

    /// <summary>
    /// Besides creating and selecting the pen, sets the raster operation by looking up the pen Mode
    /// in sg.PermutationTable, so Mode must be a valid index into that table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SelectPenHandle(ref App.HandleValues.HandlePair _handles, DRAROVEL_GDIPlus _canvas)
    {
        PenHolder logPen = default;
        FillLogPenAlt( _canvas, ref logPen ) ;
        _handles.Handle = NativeMethods.CreatePenIndirect(ref logPen.Pen);
        _handles.SecondHandle = NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), _handles.Handle);
        NativeMethods.SetROP2(new IntPtr((int)_canvas.Handle), sg.PermutationTable[(int)_canvas.pen.Mode]);
    }

    /// <summary>
    /// Performs the same fill as FillLogPen, but into the PenHolder type that SelectPenHandle uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FillLogPenAlt(DRAROVEL_GDIPlus _canvas, ref PenHolder _logPen)
    {
        _logPen.Pen.lopnStyle = (byte)_canvas.pen.Style;
        _logPen.Pen.lopnWidth.X = _canvas.pen.Width;
        _logPen.Pen.lopnColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(_canvas.pen.Color));
    }

    /// <summary>
    /// Draws one line with the canvas pen and brush selected as native GDI objects. The finally
    /// block restores the device context even if drawing throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void DrawLine(DRAROVEL_GDIPlus _canvas, int _x1, int _y1, int _x2, int _y2)
    {
        HandlePairModels.HandlePair handles = default;
        SelectPenObject( ref handles, _canvas ) ;
        SelectBrushObject( ref handles, _canvas ) ;
        // The previous background mode is kept so the finally block can restore it.
        int bkMode = NativeMethods.SetBkMode(new IntPtr((int)_canvas.Handle), 1);
        try
        {
            TPoint _;
            // MoveToEx sets the start point; the old current position it returns is not needed.
            NativeMethods.MoveToEx(new IntPtr((int)_canvas.Handle), _x1, _y1, out _);
            NativeMethods.LineTo(new IntPtr((int)_canvas.Handle), _x2, _y2);
        }
        finally
        {
            NativeMethods.SetBkMode(new IntPtr((int)_canvas.Handle), bkMode);
            // Reselects the displaced brush and then the displaced pen, reversing the selection
            // order, so the created objects are no longer selected when they are deleted. GDI
            // objects should not be deleted while they are selected into a device context.
            NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), handles.Fourth);
            NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), handles.Second);
            NativeMethods.DeleteObject(handles.Third);
            NativeMethods.DeleteObject(handles.First);
        }
    }

    /// <summary>
    /// Unlike FillLogPen, passes the pen colour through ConvertColor before GisSafeColor and
    /// ColorToRGB. First holds the created pen and Second the object it displaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SelectPenObject(ref HandlePairModels.HandlePair _handles, DRAROVEL_GDIPlus _canvas)
    {
	tagLOGPEN logPen = default;
        logPen.lopnStyle = (byte)_canvas.pen.Style;
        logPen.lopnWidth.X = _canvas.pen.Width;
        logPen.lopnColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(LorlaRel.NDK.Units.GisDefs.ConvertColor(_canvas.pen.Color)));
        _handles.First = NativeMethods.CreatePenIndirect(ref logPen);
        _handles.Second = NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), _handles.First);
        NativeMethods.SetROP2(new IntPtr((int)_canvas.Handle), sg.PermutationTable[(int)_canvas.pen.Mode]);
    }

    /// <summary>
    /// Third and Fourth of the same holder take the created brush and the displaced object, so one
    /// holder carries everything DrawLine must undo.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SelectBrushObject(ref HandlePairModels.HandlePair _handles, DRAROVEL_GDIPlus _canvas)
    {
        BrushHolder logBrush = default;
        FillLogBrushAlt( _canvas, ref logBrush ) ;
        _handles.Third = NativeMethods.CreateBrushIndirect(ref logBrush.Brush);
        _handles.Fourth = NativeMethods.SelectObject(new IntPtr((int)_canvas.Handle), _handles.Third);
    }

    /// <summary>
    /// Identical to FillLogBrush, but for the BrushHolder type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FillLogBrushAlt(DRAROVEL_GDIPlus _canvas, ref BrushHolder _logBrush)
    {
        _logBrush.Brush.lbStyle = (byte)_canvas.brush.Style;
        _logBrush.Brush.lbColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(_canvas.brush.Color));
		_logBrush.Brush.lbHatch = System.IntPtr.Zero;
    }

	/// <summary>
	/// Creates an object.
	/// </summary>
	/// <returns>
	/// Created object.
	/// </returns>
	[System.CLSCompliant(false)]
	[ComVisible(false)]
	public new class GdiPlusClassFactory : DRAROVEL_GDI.GdiMetaclass {
        /// <summary>
        /// The singleton instance of the class.
        /// </summary>
        public static GdiPlusClassFactory Instance;

        static GdiPlusClassFactory()
        {
            Instance = new GdiPlusClassFactory();
            // Forces the DRAROVEL_GDIPlus static constructor to run as soon as the factory is first
            // touched, before any instance is created.
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GDIPlus).TypeHandle);
        }

		/// <summary>
		/// Standard constructor.
		/// </summary>
		public GdiPlusClassFactory()
        {
            // Records the created type and chains the factory to the base GDI metaclass singleton
            // as its parent.
            FInstanceTypeHandle = typeof(DRAROVEL_GDIPlus).TypeHandle;
            FClassParent = DRAROVEL_GDI.GdiMetaclass.MetaclassInstance;
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        /// <returns>
        /// Newly created instance.
        /// </returns>
        public virtual object CreateInstance()
        {
            // Each CreateInstance overload forwards its arguments to the matching DRAROVEL_GDIPlus
            // constructor and returns the result typed as object.
            return new DRAROVEL_GDIPlus();
        }

		/// <summary>
		/// Standard new instance method.
		/// </summary>
		public virtual object CreateInstance(System.Drawing.Graphics _graphics, System.Drawing.Rectangle _clipRect)
        {
            return new DRAROVEL_GDIPlus(_graphics, _clipRect);
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        public virtual object CreateInstance(IntPtr _dc)
        {
            return new DRAROVEL_GDIPlus(_dc);
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        public virtual object CreateInstance(System.Drawing.Bitmap _bitmap)
        {
            return new DRAROVEL_GDIPlus(_bitmap);
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        public virtual object CreateInstance(System.Drawing.Graphics _graphics, DRAROVEL_Metafile _metafile)
        {
            return new DRAROVEL_GDIPlus(_graphics, _metafile);
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        public virtual object CreateInstance(DRAROVEL_Metafile _metafile)
        {
            return new DRAROVEL_GDIPlus(_metafile);
        }
    }

    /// <summary>
    /// Sequential layout with 8-byte packing fixes the field order and alignment as declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct CanvasBuffer
    {   
        public bool IsSolid;
        public System.Drawing.Color Color;
        public DRAROVEL_PenStyle PenStyle;
        public int Width;
        public int Style;
        public int Hatch;
        public bool IsTransparent;
        public System.Drawing.Bitmap Texture;
        public System.Drawing.Bitmap PatternBitmap;
        public System.Drawing.Bitmap ImageBitmap;
        public bool IsCached;
    }
}
