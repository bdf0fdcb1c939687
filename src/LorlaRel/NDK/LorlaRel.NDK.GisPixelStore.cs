/*
 * Reads a tiled raster from a database reached through ADO, one cell bitmap at a time. Open
 * connects using Path and loads the grid's metadata. SetScope or SetScopeEx then turns a world
 * extent and zoom into a reduction factor, found by halving, and a rectangle of cell indexes.
 * MoveFirst and MoveNext walk that rectangle row by row from the top. At each step LoadCell fills
 * the shared bitmap from the cell's record, or with white, and serializes it into the stream of
 * the single reused cell object that Cell returns. The cursor state in cellRange, cellPosition,
 * factor and eof is shared by these methods, so a scope must be set before iterating.
 */
namespace LorlaRel.NDK { 
using System;using System.ComponentModel;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using App.Data.Recordsets;using App.Caching.Lists;

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisPixelStore")]
public class DRAROVEL_PixelStore :System.IDisposable {
#region DRAROVEL_PixelStore

/// <summary>
/// Class reference for DRAROVEL_PixelStore in the Delphi runtime's metaclass scheme; one shared
/// Instance is built by the static constructor, and CreateInstance makes new stores from it.
/// </summary>
[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
public class PixelStoreMetaclass: Borland.Delphi.ComponentClassType {
/// <summary>
/// Created by the static constructor, which also runs the class constructor of DRAROVEL_PixelStore.
/// </summary>
public static PixelStoreMetaclass Instance;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public PixelStoreMetaclass(){this.FInstanceTypeHandle=typeof(DRAROVEL_PixelStore).TypeHandle;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static PixelStoreMetaclass(){Instance=new PixelStoreMetaclass();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_PixelStore).TypeHandle);}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual object CreateInstance(){object result=new DRAROVEL_PixelStore();return result;} 
}

internal string path;
/// <summary>
/// World bounds of the image, filled by Open from the metadata row; inside this class only the
/// Extent property reads it.
/// </summary>
internal DRAROVEL_Extent extent;
/// <summary>
/// Cell size in pixels, from Open; together with pixel size and factor it sets how many world units
/// one cell spans, and it sizes the blank white cell when a record is missing or empty.
/// </summary>
internal int cellWidth;
internal int cellHeight;
/// <summary>
/// World units per source pixel, from Open or Initialize; ExtentToCellRange divides by it, Cell
/// multiplies by it, and strict SetScopeEx uses the larger of width and height.
/// </summary>
internal double pixelWidth;
internal double pixelHeight;
internal int compression;
internal int imageType;
/// <summary>
/// Largest reduction factor, from Open; SetScopeEx starts its halving search here in strict mode
/// and at twice this value otherwise.
/// </summary>
internal int maxFactor;
/// <summary>
/// Origin of the cell grid in world coordinates; cell (0,0) starts here. Open does not set it.
/// </summary>
internal DRAROVEL_Point cardinalPoint;


/// <summary>
/// True when there is no current cell: after construction, after SetScopeEx with an empty extent,
/// and once MoveNext steps below the bottom row. MoveNext loads a cell only while it is false.
/// </summary>
internal bool eof;
/// <summary>
/// When true, SetScopeEx ignores zoom and always uses factor 1.
/// </summary>
internal bool cellMode;





protected internal DRAROVEL_BusyEvent FOnBusy;
/// <summary>
/// Holds the RecentBitmapList created in the constructor; every use casts it back with as.
/// </summary>
internal object cellEventSink;
internal Borland.Vcl._Connection connection;
/// <summary>
/// Shared by LoadCell and Initialize, each of which closes it when done, so it is closed between
/// calls.
/// </summary>
internal Borland.Vcl._Recordset recordset;
/// <summary>
/// One 24-bit device-dependent bitmap that receives every cell's pixels; Cell exposes it as
/// cachedBitmap, so its contents change on each MoveNext.
/// </summary>
internal Borland.Vcl.TBitmap bitmap;
/// <summary>
/// Decode buffers for stored types 1 and 2, created on first use in LoadCell and kept for later
/// cells; Dispose frees them.
/// </summary>
internal Borland.Vcl.TBitmap tileBitmapMode1;
internal Borland.Vcl.TBitmap tileBitmapMode2;
/// <summary>
/// The one cell object Cell returns; its extent, progress and stream are overwritten for each cell.
/// </summary>
internal DRAROVEL_PixelStoreCell cell;
/// <summary>
/// Inclusive cell-index rectangle of the current scope. Row indexes grow upward, so Top holds the
/// larger row and Bottom the smaller, and iteration runs from Top down to Bottom.
/// </summary>
internal Borland.Vcl.TRect cellRange;
/// <summary>
/// Current cell index; SetScopeEx parks it one column left of TopLeft so the first MoveNext lands
/// on the first cell.
/// </summary>
internal Borland.Vcl.TPoint cellPosition;
/// <summary>
/// Reduction factor of the current scope: one cell spans factor times CellWidth source pixels
/// across.
/// </summary>
internal int factor;
/// <summary>
/// Set by Dispose so a second Dispose does nothing.
/// </summary>
protected internal bool Disposed_;





/// <summary>
/// Closes the recordset before the connection and skips whichever is already closed, so Open can
/// call it before connecting, even on a fresh store.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal void CloseRecordsets(){ {if(this.recordset.State!=Borland.Vcl.Units.ADOInt.adStateClosed)this.recordset.Close();if(this.connection.State!=Borland.Vcl.Units.ADOInt.adStateClosed)this.connection.Close();}}
/// <summary>
/// Fills the shared bitmap for cellPosition at the current factor and copies it into the cell
/// stream. If RecentBitmapList.TryRestore returns true, no query runs and the bitmap as it stands
/// is serialized. Otherwise a query is built by formatting a resource string with factor, X and Y
/// in that order. It is opened forward-only on the connection and closed again in the outer
/// finally, whether decoding succeeds or throws.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal void LoadCell(){if((this.cellEventSink as RecentBitmapList).TryRestore(factor,cellPosition)){ {Cell().Stream.Clear();this.bitmap.SaveToStream(Cell().Stream);}}else{ RecordsetStream stream;Borland.Vcl.TMemoryStream buffer;Borland.Vcl.TBitmap tile;string sql;object[]args=new object[3];args[0]=( factor);args[1]=( this.cellPosition.X);args[2]=( this.cellPosition.Y);sql=Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(403178),args);this.recordset.Open(Borland.Vcl.OleVariantHelper.op_Implicit( sql),connection,Borland.Vcl.Units.ADOInt.adOpenForwardOnly,Borland.Vcl.Units.ADOInt.adLockOptimistic,0);try{
// No row, or a row with an empty blob, gives a white CellWidth by CellHeight bitmap. Otherwise a
// type field picks the decoding. Type 0 loads the blob straight into the bitmap. Types 1 and 2
// load it into their tile bitmap, copy that into a temporary bitmap and draw it at (0,0) onto the
// shared bitmap, resized to the tile at 24 bits. Other types leave the bitmap as it was. The
// no-row path and types 0 to 2 register the cell with RecentBitmapList. Cell() returns the same
// object on each call, so both calls at the end reach one stream.
this.bitmap.Canvas.Lock();try{if( this.recordset.EOF==0){stream=new RecordsetStream(this.recordset,Strings.ResourceStrings.ResolveString(403354));try{if(stream.Size==0){this.bitmap.Width=this.CellWidth;this.bitmap.Height=this.CellHeight;this.bitmap.Canvas.Brush.Color=Borland.Vcl.Units.Graphics.clWhite;this.bitmap.Canvas.Brush.Style=Borland.Vcl.TBrushStyle.bsSolid;this.bitmap.Canvas.FillRect(Borland.Vcl.Units.Types.Rect(0,0,CellWidth,CellHeight));}else{ int storedType=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(this.recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403364))].Value));switch( storedType){case 0:buffer=new Borland.Vcl.TMemoryStream();try{ {buffer.CopyFrom(stream,stream.Size);buffer.Position=0;this.bitmap.LoadFromStream(buffer);(this.cellEventSink as RecentBitmapList).AddOrUpdate(this.factor,this.cellPosition);}}finally{buffer.Free();}break;case 1:buffer=new Borland.Vcl.TMemoryStream();try{ {buffer.CopyFrom(stream,stream.Size);buffer.Position=0;if(this.tileBitmapMode1==null)this.tileBitmapMode1=new Borland.Vcl.TBitmap();this.tileBitmapMode1.LoadFromStream(buffer);tile=new Borland.Vcl.TBitmap();tile.Canvas.Lock();try{ {this.bitmap.PixelFormat=Borland.Vcl.TPixelFormat.pf24bit;this.bitmap.Width=this.tileBitmapMode1.Width;this.bitmap.Height=this.tileBitmapMode1.Height;this.bitmap.PixelFormat=Borland.Vcl.TPixelFormat.pf24bit;tile.Assign(this.tileBitmapMode1);this.bitmap.Canvas.Draw(0,0,tile);}}finally{tile.Canvas.Unlock();tile.Free();}(this.cellEventSink as RecentBitmapList).AddOrUpdate(this.factor,this.cellPosition);}}finally{buffer.Free();}break;case 2:buffer=new Borland.Vcl.TMemoryStream();try{ {buffer.CopyFrom(stream,stream.Size);buffer.Position=0;if(this.tileBitmapMode2==null)this.tileBitmapMode2=new Borland.Vcl.TBitmap();this.tileBitmapMode2.LoadFromStream(buffer);tile=new Borland.Vcl.TBitmap();tile.Canvas.Lock();try{ {this.bitmap.PixelFormat=Borland.Vcl.TPixelFormat.pf24bit;this.bitmap.Width=this.tileBitmapMode2.Width;this.bitmap.Height=this.tileBitmapMode2.Height;this.bitmap.PixelFormat=Borland.Vcl.TPixelFormat.pf24bit;tile.Assign(this.tileBitmapMode2);this.bitmap.Canvas.Draw(0,0,tile);}}finally{tile.Canvas.Unlock();tile.Free();}(this.cellEventSink as RecentBitmapList).AddOrUpdate(this.factor,this.cellPosition);}}finally{buffer.Free();}break;}}}finally{stream.Free();bitmap.Modified=true;}}else{ {this.bitmap.Width=this.CellWidth;this.bitmap.Height=this.CellHeight;this.bitmap.Canvas.Brush.Color=Borland.Vcl.Units.Graphics.clWhite;this.bitmap.Canvas.Brush.Style=Borland.Vcl.TBrushStyle.bsSolid;this.bitmap.Canvas.FillRect(Borland.Vcl.Units.Types.Rect(0,0,this.CellWidth,this.CellHeight));this.bitmap.Modified=false;(this.cellEventSink as RecentBitmapList).AddOrUpdate(this.factor,this.cellPosition);}}Cell().Stream.Clear();this.bitmap.SaveToStream(Cell().Stream);}finally{bitmap.Canvas.Unlock();}}finally{recordset.Close();}}}
/// <summary>
/// Width and height of cellRange in cells, both bounds inclusive. Example: Left 2, Right 4, Top 5,
/// Bottom 3 gives (3, 3); since Top is the larger row index, Y is Top minus Bottom.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal Borland.Vcl.TPoint ComputeScopeInCells() {Borland.Vcl.TPoint result=default(Borland.Vcl.TPoint);result.X =cellRange.Right -cellRange.Left +1; result.Y =cellRange.Top -cellRange.Bottom +1; return result;}


/// <summary>
/// Maps a world extent to inclusive cell indexes at scaleFactor. Each bound is shifted by
/// CardinalPoint, divided by PixelWidth*CellWidth*scaleFactor (or the height equivalents) and
/// truncated, and a negative result is lowered by one. Example with pixel size 1, cells of 256 and
/// factor 1: 300 gives 1.17, which becomes 1; -300 gives -1.17, truncated to -1 and stored as -2;
/// -100 gives -0.39, which truncates to 0 and stays 0. YMax feeds Top and YMin feeds Bottom.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal Borland.Vcl.TRect ExtentToCellRange([System.Runtime.InteropServices.In] int scaleFactor ,[System.Runtime.InteropServices.In] DRAROVEL_Extent worldExtent){int index;Borland.Vcl.TRect range;DRAROVEL_Extent shifted;shifted.XMin=worldExtent.XMin-this.CardinalPoint .X;shifted.XMax=worldExtent.XMax-this.CardinalPoint .X;shifted.YMin=worldExtent.YMin-this.CardinalPoint .Y;shifted.YMax=worldExtent.YMax-this.CardinalPoint .Y;index=(int)Borland.Delphi.Units.System.TruncToInt64(shifted.XMin/PixelWidth/CellWidth/scaleFactor);if(index>=0)range.Left=( index);else range.Left=( index-1);index=(int)Borland.Delphi.Units.System.TruncToInt64(shifted.XMax/PixelWidth/CellWidth/scaleFactor);if(index>=0)range.Right=( index);else range.Right=( index-1);index=(int)Borland.Delphi.Units.System.TruncToInt64(shifted.YMin/PixelHeight/CellHeight/scaleFactor);if(index>=0)range.Bottom=( index);else range.Bottom=( index-1);index=(int)Borland.Delphi.Units.System.TruncToInt64(shifted.YMax/PixelHeight/CellHeight/scaleFactor);if(index>=0)range.Top=( index);else range.Top=( index-1);return range;}


[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Build([System.Runtime.InteropServices.In] string _path,[System.Runtime.InteropServices.In] int _cellWidth,[System.Runtime.InteropServices.In] int _cellHeight,[System.Runtime.InteropServices.In] int _imageType,[System.Runtime.InteropServices.In] int _compression){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
    }
/// <summary>
        /// Constructor.
        /// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public  DRAROVEL_PixelStore() {
       // eof starts true, so MoveNext loads nothing until SetScopeEx has run. Creates the shared
       // bitmap, the reusable cell, the ADO connection and recordset objects, and the
       // RecentBitmapList bound to this store; the tile bitmaps stay null until LoadCell needs
       // them.
       eof=true; cellMode=false; 
       {bitmap = new Borland.Vcl.TBitmap(); bitmap.HandleType=Borland.Vcl.TBitmapHandleType.bmDDB; bitmap.PixelFormat=Borland.Vcl.TPixelFormat.pf24bit; tileBitmapMode1 = null; tileBitmapMode2 = null;cell = new DRAROVEL_PixelStoreCell();connection=Borland.Vcl.CoConnection._Create(Borland.Vcl.CoConnection.ClassRefType.Instance);recordset=Borland.Vcl.CoRecordset._Create(Borland.Vcl.CoRecordset.CoRecordsetClass.Instance);cellEventSink=new RecentBitmapList(this);}
    }

/// <summary>
/// Release resources.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual void Dispose(){
// Runs once, guarded by Disposed_. Closes the recordset and connection before dropping them, then
// releases the bitmaps, the cell and the RecentBitmapList through GisDefs.FreeObject, writing the
// result back into the bitmap and cell fields.
if(!Disposed_){ {CloseRecordsets();recordset=null;connection=null;object bitmapObject=bitmap;LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);bitmap=(bitmapObject as Borland.Vcl.TBitmap);object mode1Object=tileBitmapMode1;LorlaRel.NDK.Units.GisDefs.FreeObject(ref mode1Object);tileBitmapMode1=(mode1Object as Borland.Vcl.TBitmap);object mode2Object=tileBitmapMode2;LorlaRel.NDK.Units.GisDefs.FreeObject(ref mode2Object);tileBitmapMode2=(mode2Object as Borland.Vcl.TBitmap);object cellObject=cell;LorlaRel.NDK.Units.GisDefs.FreeObject(ref cellObject);cell=(cellObject as DRAROVEL_PixelStoreCell);object listObject=cellEventSink as RecentBitmapList;LorlaRel.NDK.Units.GisDefs.FreeObject(ref listObject);Disposed_=true;}}
}
/// <summary>
/// Open an existing PixelStore.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Open(){
// Any earlier connection is closed first, then the connection opens on Path passed through
// GetDequotedStr with the double-quote character. A separate recordset reads one metadata row; if
// it returns no row an EGIS_Exception is raised before any field changes. Otherwise eleven values
// fill the extent, cell size, pixel size, compression, image type and maxFactor. The metadata
// recordset is closed in the finally, while the connection stays open for LoadCell and Initialize.
CloseRecordsets();connection.Open(LorlaRel.NDK.Units.GisDefs.GetDequotedStr(this.Path,'"'),"","",0);Borland.Vcl._Recordset info=Borland.Vcl.CoRecordset._Create(Borland.Vcl.CoRecordset.CoRecordsetClass.Instance);info.Open(Borland.Vcl.OleVariantHelper.op_Implicit( Strings.ResourceStrings.ResolveString(403382)),connection,Borland.Vcl.Units.ADOInt.adOpenForwardOnly,Borland.Vcl.Units.ADOInt.adLockOptimistic,0);try{ {if(info.EOF!=0)throw new EGIS_Exception(Strings.ResourceStrings.ResolveString(403446),"",0);extent.XMin=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403468))].Value));extent.XMax=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403480))].Value));extent.YMin=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403492))].Value));extent.YMax=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403504))].Value));cellWidth=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403516))].Value));cellHeight=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403538))].Value));pixelWidth=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403562))].Value));pixelHeight=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403586))].Value));compression=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403612))].Value));imageType=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403632))].Value));maxFactor=Borland.Vcl.VariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.ConvertVar(info.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403650))].Value));}}finally{info.Close();info=null;}
         
    }

/// <summary>
/// Store the pixel size in the PixelStore.
/// </summary>
/// <param name="_pixelWidth">
/// width of one pixel [in meters]
/// </param>
/// <param name="_pixelHeight">
/// height of one pixel [in meters]
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Initialize([System.Runtime.InteropServices.In] double _pixelWidth,[System.Runtime.InteropServices.In] double _pixelHeight){
// Needs the connection from Open. Opens the shared recordset on a query and raises EGIS_Exception
// if it has no row. Otherwise the in-memory pixel sizes are set first and then assigned to two
// fields of that row through the properties. The recordset is closed in the finally, also when the
// exception is raised.
recordset.Open(Borland.Vcl.OleVariantHelper.op_Implicit( Strings.ResourceStrings.ResolveString(403672)),connection,Borland.Vcl.Units.ADOInt.adOpenForwardOnly,Borland.Vcl.Units.ADOInt.adLockOptimistic,0);try{ {if(recordset.EOF!=0)throw new EGIS_Exception(Strings.ResourceStrings.ResolveString(403736),"",0);pixelWidth=_pixelWidth;pixelHeight=_pixelHeight;recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403770))].Value=LorlaRel.NDK.Units.GisDefs.ConvertVar(Borland.Vcl.VariantHelper.op_Implicit(PixelWidth));recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(403794))].Value=LorlaRel.NDK.Units.GisDefs.ConvertVar(Borland.Vcl.VariantHelper.op_Implicit(PixelHeight));}}finally{if(recordset.State!=Borland.Vcl.Units.ADOInt.adStateClosed)recordset.Close();}
    }

/// <summary>
/// Set a visible part of the world.
/// </summary>
/// <param name="_extent">
/// visible part of the world
/// </param>
/// <param name="_zoom">
/// scaling factor
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetScope([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,[System.Runtime.InteropServices.In] double _zoom){
// Strict mode: the zoom is scaled by the pixel size before the factor is chosen.
SetScopeEx( _extent,_zoom,true);
}

/// <summary>
/// Set a visible part of the world.
/// </summary>
/// <param name="_extent">
/// visible part of the world
/// </param>
/// <param name="_zoom">
/// scaling factor
/// </param>
/// <param name="_strict">
/// if true, exact resolution management
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetScopeEx([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,[System.Runtime.InteropServices.In] double _zoom,[System.Runtime.InteropServices.In] bool _strict){
// Starts with eof true, and an empty extent leaves it so. In cell mode the factor is 1. Otherwise
// it starts at MaxFactor (strict, with zoom multiplied by the larger pixel dimension) or at twice
// MaxFactor, and integer halving goes on while it is above 1 and exceeds 1/scaledZoom. Example:
// MaxFactor 8, strict, pixel size 1, zoom 0.25 gives a limit of 4, so 8 halves to 4 and stops. A
// zoom of 0 makes the limit infinite and keeps the starting factor.
double scaledZoom=_zoom;eof=true;if(!LorlaRel.NDK.Units.GisDefs.GisIsEmptyExtent( _extent)  ){ if( CellMode  ){ factor=1;cellRange=ExtentToCellRange(factor,_extent);}else{ if(_strict){ factor=MaxFactor;double width=PixelWidth;double height=PixelHeight;double pixelSize=(double)System.Math.Max(width,height);scaledZoom*=pixelSize;}else{ factor=( MaxFactor<<1);}while(factor>1){ if(factor<=1/scaledZoom)break; factor/=2;}cellRange=ExtentToCellRange(factor,_extent);}cellPosition=this.cellRange.TopLeft ;{ref Borland.Vcl.TPoint position=ref cellPosition;position.X--;}eof=false;}
    }

/// <summary>
/// Return PixelStoreCell block.
/// The returned object is internally cached and therefor
/// must not be destroyed!
/// </summary>
/// <returns>
/// current cell
/// </returns>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public unsafe DRAROVEL_PixelStoreCell Cell(){
{cell.cachedBitmap=bitmap;fixed(DRAROVEL_Extent*cellExtent=&cell.cachedExtent){(*cellExtent).XMin=(cellPosition.X+0)*CellWidth*PixelWidth*factor+CardinalPoint.X;(*cellExtent).XMax=(cellPosition.X+1)*CellWidth*PixelWidth*factor+CardinalPoint.X;(*cellExtent).YMin=(cellPosition.Y+0)*CellHeight*PixelHeight*factor+CardinalPoint.Y;(*cellExtent).YMax=(cellPosition.Y+1)*CellHeight*PixelHeight*factor+CardinalPoint.Y;cell.progressValue=(double)(System.Math.Abs(cellRange.Right-cellRange.Left+1)*System.Math.Abs(cellRange.Top-cellPosition.Y)+System.Math.Abs(cellPosition.X-cellRange.Left+1))/(System.Math.Abs(cellRange.Right-cellRange.Left+1)*System.Math.Abs(cellRange.Top-cellRange.Bottom+1));{return cell;}}}
    }

/// <summary>
/// Move pointer to the first image tile.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void MoveFirst(){
// Relies on SetScopeEx having parked the cursor one column left of the first cell. MoveNext steps
// X right; past Right it wraps to Left and moves one row down; below Bottom it sets eof; otherwise
// it calls LoadCell. Example with Left 0, Right 1, Top 1, Bottom 0: cells (0,1), (1,1), (0,0),
// (1,0), then eof. Cell reports progress as (width*(Top-Y) + X-Left+1)/(width*height), here 0.25,
// 0.5, 0.75 and 1.0.
MoveNext();
    }

/// <summary>
/// Move pointer to the next image tile.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void MoveNext(){
{{ref Borland.Vcl.TPoint position=ref cellPosition;position.X++;}if(cellPosition.X>cellRange.Right ){ cellPosition.X=cellRange.Left ;{ref Borland.Vcl.TPoint position=ref cellPosition;position.Y--;}}if(cellPosition.Y<cellRange.Bottom ){ eof=true;}if(!this.Eof()){ LoadCell();}}
    }

/// <summary>
/// Check if pointer is at eof.
/// </summary>
/// <returns>
/// True if pointer is at eof
/// </returns>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool Eof(){return eof;}

/// <summary>
/// Write current tile to storage.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Write(){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
        
    }

/// <summary>
/// AddCell.
/// </summary>
/// <param name="_bmp">
/// bitmap containing tile
/// </param>
/// <param name="_extent">
/// extent of _bmp
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void AddCell([System.Runtime.InteropServices.In] Borland.Vcl.TBitmap _bmp,[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
        
    }

/// <summary>
/// Cells will be deleted when PixelStore is inactive.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void DeleteQuads(){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
    }

/// <summary>
/// Do not delete cells when PixelStore is inactive.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void PrepareQuads(){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
    }

/// <summary>
/// Delete cell.
/// </summary>
/// <param name="_ptg">
/// position of cell
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void DeleteCell([System.Runtime.InteropServices.In] DRAROVEL_Point _ptg){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
        
    }

/// <summary>
/// Convert QT file from one image type to another (default: compression
/// only).
/// </summary>
/// <param name="_imageType">
/// type of image as in ImageType parameter
/// (if -1 then no change)
/// </param>
/// <param name="_compression">
/// if less then 10 - value from compression
/// otherwise - compression quality;
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Convert([System.Runtime.InteropServices.In] int _imageType,[System.Runtime.InteropServices.In] int _compression){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
        
    }

/// <summary>
/// ExportToImage.
/// </summary>
/// <param name="_path">
/// path to the export file
/// </param>
/// <param name="_extent">
/// extent of the exported image
/// </param>
/// <param name="_scale">
/// scale of the image to the source
/// </param>
/// <param name="_quality">
/// quality of an image 0..100, from
/// lowest to highest. By default 90.
/// </param>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void ExportToImage([System.Runtime.InteropServices.In] string _path,[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,[System.Runtime.InteropServices.In] double _scale,[System.Runtime.InteropServices.In, DefaultParameterValue(90)] int _quality){
throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED,"",0);
        
    }

/// <summary>
/// Path to file being base of this PixelStore.
/// If Path is empty PixelStore is inactive.
/// </summary>
[Browsable(false)]
public string Path {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return path;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set{
// Only stored; Open reads it, so a change takes effect at the next Open.
path=value;
}
}

/// <summary>
/// Image extent (might be smaller than layer extent).
/// </summary>
[Browsable(false)]
public DRAROVEL_Extent Extent {
// DRAROVEL_Extent is a value type, so changing the returned copy does not change the store.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return extent;}
}

/// <summary>
/// Cell width [px].
/// </summary>
[Browsable(false)]
public int CellWidth {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return cellWidth;}
}

/// <summary>
/// Cell height [px].
/// </summary>
[Browsable(false)]
public int CellHeight {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return cellHeight;}
}

/// <summary>
/// Pixel width (of original image).
/// </summary>
[Browsable(false)]
[Borland.Delphi.Extended]
public double PixelWidth {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[return: Borland.Delphi.Extended]
get{ return pixelWidth;}
}

/// <summary>
/// Pixel height (of original image).
/// </summary>
[Browsable(false)]
[Borland.Delphi.Extended]
public double PixelHeight {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[return: Borland.Delphi.Extended]
get{ return pixelHeight;}
}

/// <summary>
/// Compression.
/// </summary>
[Browsable(false)]
public int Compression {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return compression;}
}

/// <summary>
/// Image type.
/// </summary>
[Browsable(false)]
public int ImageType {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return imageType;}
}

/// <summary>
/// Maximum factor of an layer zoom.
/// </summary>
[Browsable(false)]
public int MaxFactor {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return maxFactor;}
}

/// <summary>
/// Scope in cells.
/// </summary>
[Browsable(false)]
public Borland.Vcl.TPoint ScopeInCells {
// Recomputed from cellRange on every read, so it reflects the latest SetScopeEx.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return ComputeScopeInCells();}
}

/// <summary>
/// Left/top point of the bitmap
/// </summary>
[Browsable(false)]
public DRAROVEL_Point CardinalPoint {
// Cell places column X between X*CellWidth*PixelWidth*factor + CardinalPoint.X and the same term
// with X+1; for example X 2, cells of 256, pixel 0.5 and factor 2 give 512 to 768 past the origin.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return cardinalPoint;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set{
// Not loaded by Open; set it before SetScope, since both ExtentToCellRange and Cell offset by it.
cardinalPoint=value;
}
}

/// <summary>
/// Event fired during lengthy operaton while library is busy.
/// </summary>
[Browsable(false)]
public event DRAROVEL_BusyEvent Busy{
// Synchronized locks this instance while the delegates are combined, so concurrent adds and
// removes do not lose handlers.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add{FOnBusy=((DRAROVEL_BusyEvent)(System.Delegate.Combine(FOnBusy,value)));}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove{FOnBusy=((DRAROVEL_BusyEvent)(System.Delegate.Remove(FOnBusy,value)));}
}

/// <summary>
/// CellMode.
/// </summary>
[Browsable(false)]
public bool CellMode {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get{ return cellMode;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set{
// Read only by SetScopeEx, so a change applies from the next scope.
cellMode=value;
}
}

    #region Unmanaged

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void Free()
    {
      // Delegates to the Delphi runtime helper for this instance.
      Borland.Delphi.TObjectHelper.Free( this );
    }

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.NoInlining )]
    [return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) )]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType( this );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static string ClassName( PixelStoreMetaclass Self )
    {
      // Class-level helpers take the metaclass as Self and forward it to TObjectHelper.
      return Borland.Delphi.TObjectHelper.ClassName( Self );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static bool ClassNameIs( PixelStoreMetaclass Self, [In] string Name )
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    [return: Borland.Delphi.TAliasType( typeof( Borland.Delphi.ComponentClassType ) )]
    public static Borland.Delphi.ComponentClassType ClassParent( PixelStoreMetaclass Self )
    {
      return Borland.Delphi.TObjectHelper.ClassParent( Self );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static Type ClassInfo( PixelStoreMetaclass Self )
    {
      return Borland.Delphi.TObjectHelper.ClassInfo( Self );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static bool InheritsFrom( PixelStoreMetaclass Self, Borland.Delphi.ComponentClassType AClass )
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static System.Reflection.MemberInfo MethodAddress( PixelStoreMetaclass Self, [In] string AName )
    {
      return Borland.Delphi.TObjectHelper.MethodAddress( Self, AName );
    }

    /// <inheritdoc />
    [Borland.Delphi.TMethodAttribute( 4u )]
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static string MethodName( PixelStoreMetaclass Self, System.Reflection.MemberInfo ACode )
    {
      return Borland.Delphi.TObjectHelper.MethodName( Self, ACode );
    }

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.NoInlining )]
    public Object FieldAddress( [In] string AName )
    {
      // Instance-level lookups forward this object to TObjectHelper.
      return Borland.Delphi.TObjectHelper.FieldAddress( this, AName );
    }

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void Dispatch( ref object Message )
    {
      Borland.Delphi.TObjectHelper.Dispatch( this, ref Message );
    }

    [MethodImpl( MethodImplOptions.NoInlining )]
    static DRAROVEL_PixelStore()
    {
      // Forces the class constructor of the GisPixelStore unit type to run before this class is
      // first used; PixelStoreMetaclass's static constructor in turn triggers this one.
      RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisPixelStore ).TypeHandle );
    }

    #endregion // Unmanaged


    #endregion
}

} // namespace
