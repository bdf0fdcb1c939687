/*
 * Defines the event data for shape painting and for help requests, each with a nested factory that
 * records the argument type's handle and builds instances on request. The paint arguments find a
 * Graphics for the shape's viewer canvas: an already assigned canvas Graphics is reused, otherwise
 * one is created from the canvas device context handle, and only in that second case do the
 * arguments own it and free it in Dispose.
 */
namespace LorlaRel.NDK
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Borland.Delphi;
using LorlaRel.NDK;

public class DRAROVEL_PaintShapeEventArgs : EventArgs, IDisposable 
{
  internal DRAROVEL_Shape TargetShape ;
  internal Graphics CanvasGraphics ;
  /// <summary>
  /// True only when the constructor created the Graphics from the device context handle, so Dispose
  /// never frees a Graphics borrowed from the viewer canvas.
  /// </summary>
  internal bool OwnsGraphics ;
  protected internal bool Disposed_ ;

  /// <summary>
  ///   Create an event object.
  /// </summary>
  /// <param name="_shape">
  ///   shape instance
  /// </param>
  public DRAROVEL_PaintShapeEventArgs( DRAROVEL_Shape _shape )
  {
    TargetShape = _shape ;
    CanvasGraphics = null ;
    OwnsGraphics = false ;

    // initialize canvas
    if (_shape.Viewer.Canvas.AssignedGraphics)
      CanvasGraphics = _shape.Viewer.Canvas.Canvas ;
    else if (_shape.Viewer.Canvas.Handle != IntPtr.Zero)
    {
      CanvasGraphics = Graphics.FromHdc( _shape.Viewer.Canvas.Handle ) ;
      OwnsGraphics = true ;
    }
  }

  /// <inheritdoc/>
  public virtual void Dispose()
  {
    // The Disposed_ flag turns a second Dispose call into a no-op, so an owned Graphics is freed
    // at most once.
    if( !Disposed_ )
    {
      if( CanvasGraphics != null && OwnsGraphics )
      {
        object o = CanvasGraphics;
        // FreeObject works on an object reference, so the field is passed through a temporary and
        // the reference it leaves behind is cast back into the field.
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref o ); CanvasGraphics = o as System.Drawing.Graphics;
      };
      Disposed_ = true;
    }
  }

  /// <summary>
  ///   Shape to be drawn.
  /// </summary>
  [Browsable(false)]
  public DRAROVEL_Shape Shape
  {
    get { return TargetShape ; }
  }

  /// <summary>
  ///   Graphics to be used.
  /// </summary>
  [Browsable(false)]
  public Graphics Graphics
  {
    get { return CanvasGraphics ; }
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class PaintShapeEventArgsFactory : ComponentClassType
  {
    /// <summary>
    /// Shared factory instance; the constructor stores the paint argument type handle in
    /// FInstanceTypeHandle.
    /// </summary>
    public static PaintShapeEventArgsFactory Instance = new PaintShapeEventArgsFactory();

    public PaintShapeEventArgsFactory() : base()
    {
      FInstanceTypeHandle = typeof(DRAROVEL_PaintShapeEventArgs).TypeHandle;
    }

    public virtual object CreateInstance( DRAROVEL_Shape _shape )
    {
      return new DRAROVEL_PaintShapeEventArgs( _shape ) ;
    }
  }
}

public class DRAROVEL_HelpEventArgs : EventArgs
{
  internal string TopicName ;

  /// <summary>
  ///   Create an event object.
  /// </summary>
  /// <param name="_name">
  ///   dialog name
  /// </param>
  public DRAROVEL_HelpEventArgs( string _name )
  {
    TopicName = _name ;
  }

  /// <summary>
  ///   Dialog name.
  /// </summary>
  [Browsable(false)]
  public string Name
  {
    get { return TopicName ; }
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HelpEventArgsFactory : ComponentClassType
  {
    /// <summary>
    /// Shared factory instance; CreateInstance passes the name straight into a new help argument
    /// object.
    /// </summary>
    public static HelpEventArgsFactory Instance = new HelpEventArgsFactory();

    public HelpEventArgsFactory() : base()
    {
      FInstanceTypeHandle = typeof(DRAROVEL_HelpEventArgs).TypeHandle;
    }

    public virtual object CreateInstance( string _name )
    {
      return new DRAROVEL_HelpEventArgs( _name ) ;
    }
  }
}

}
