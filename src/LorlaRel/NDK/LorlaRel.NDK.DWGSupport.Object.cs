/*
 * Reads the common part of a DWG object record from a bit stream and keeps its display attributes,
 * handles and layer reference for later shape building. readObjectHeader has to run before
 * readObjectTail, because the tail's layout depends on mode, numReactors, noLinks, lineTypeFlags
 * and plotStyleFlags, and only the header read sets them. The base ReadObject reads only the
 * header. GetShapeType reports an unknown type, and BuildShape only sets visibility and a handle
 * field on the shape. A nested descriptor class records this type and links to the
 * transform-manager descriptor as its parent.
 */
using System;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	  /// <summary>
      /// Internal.
      /// </summary>
	  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	  public class T_DWG_Object : T_DWG_TransformManager
    {
	      #region internal declarations

	  /// <summary>
      /// Internal.
      /// </summary>					
      protected internal uint typeId ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal uint handle ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int layerHandleCode ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal string version ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int mode ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int layerHandle ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int color ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int numReactors ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal bool noLinks ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal double lineTypeScale ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int lineTypeFlags ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int plotStyleFlags ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal uint invisible ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal byte lineWeight ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int sizeInBits ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal byte[] extendedData ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal byte[] graphicData ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal uint subEntityHandle ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal int xDicObjHandle ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal bool graphicsFlag ;

      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal bool isValid ;
 
      /// <summary>
      /// Internal.
      /// </summary>					
      protected internal bool allowFree ;

      /// <summary>
      /// Reads the header fields in stream order, and each bit_read_* call advances _data, so
      /// reordering or dropping a read shifts every later field. Values that are not kept, such as
      /// the graphic-data bytes, are still read so the position stays aligned.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void readObjectHeader( ref T_DWG_Bits _data ) {
        sizeInBits = (int)bit_read_RL( ref _data) ;

        // Only the handle's value is kept here; its code is dropped, unlike the layer handle in
        // readObjectTail.
        T_DWG_Handler pHandle = default(T_DWG_Handler) ;
        bit_read_H( ref  _data, ref pHandle ) ;
        handle = pHandle.value ;
        // Called only for its effect on _data; any result is not stored.
        bit_read_X( ref  _data)  ;
        // Only objects constructed with _isGraphic true have the optional graphic block: a flag
        // byte, then, when the flag is nonzero, an unsigned count and that many bytes, all read
        // and discarded.
        if  (graphicsFlag) {
        unchecked {
          byte tmp1___ = bit_read_B( ref  _data) ;
          if ( ( tmp1___ )  > ( 0 )) {
            uint tmp2___ = bit_read_RL( ref  _data) ;
            int tmp3___ = 0 ;
            unchecked {
              // The count minus one is the loop bound. A count of 3 gives tmp4 = 2 and three byte
              // reads, while a count of 0 wraps to -1 so the guard skips the loop entirely.
              int tmp4___ = (int) (tmp2___ - 1u);
              int tmp5___ = tmp3___ ;
              int tmp6___ = (  tmp4___ ) ;
              tmp6___++ ;
              if ( tmp4___ >= tmp5___)
              {
                do {
                bit_read_RC( ref  _data) ;
                tmp6___--;
                } 
                while(tmp6___!=0);
              }
            }
          }
        }
        // mode decides in readObjectTail whether a sub-entity handle comes first.
        mode = bit_read_BB( ref  _data) ;
        // readObjectTail reads this many reactor handles and discards them.
        numReactors = (int)bit_read_BL( ref  _data) ;
        // Only a flag value of exactly 1 sets noLinks; while it is false, readObjectTail reads two
        // extra handles.
        noLinks = (bit_read_B( ref  _data)) == 1 ;
        color = (int)bit_read_BS( ref  _data) ;
        lineTypeScale = bit_read_BD( ref  _data) ;
        // A value of 3 in lineTypeFlags or plotStyleFlags makes readObjectTail read one more
        // handle for that flag.
        lineTypeFlags = bit_read_BB( ref  _data) ;
        plotStyleFlags = bit_read_BB( ref  _data) ;
        invisible = bit_read_BS( ref  _data) ;
        lineWeight = bit_read_RC( ref  _data) ;
      }
     }
      
      /// <summary>
      /// Reads the handle section that follows the object's own data. Every branch depends on
      /// fields set by readObjectHeader, so calling it before the header has been read consumes the
      /// wrong number of handles.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void readObjectTail( ref T_DWG_Bits _data ) {
        T_DWG_Handler pHandle = default(T_DWG_Handler) ;

        // With mode 0 the first handle is the sub-entity handle; any other mode starts directly
        // with the reactors.
        if  (mode == 0) {
          bit_read_H( ref  _data, ref pHandle ) ;
          subEntityHandle = pHandle.value ;
        }

        {
            unchecked {
              // Same bound pattern as the header loop: numReactors 2 gives two handle reads, and 0
              // or a negative count gives no reads. Every value read is dropped.
              int tmp14___ = numReactors - 1;
              int tmp15___ = 0 ;
              int tmp16___ = (  tmp14___ ) ;
              tmp16___++ ;
              if ( tmp14___ >= tmp15___)
              {
                do {
              bit_read_H( ref  _data, ref pHandle ) ;
              tmp16___--;
                } 
                while(tmp16___!=0);
              }
            }

        }

        // xDicObjHandle is read unconditionally after the reactors, and only the handle's value is
        // kept.
        bit_read_H( ref  _data, ref pHandle ) ;
        xDicObjHandle = (int)pHandle.value ;
        // These two handles are present only when noLinks is false; both are read so the layer
        // handle that follows lines up.
        if  (!noLinks) {
          bit_read_H( ref  _data, ref pHandle ) ;
          bit_read_H( ref  _data, ref pHandle ) ;
        }
        // Both the code and the value of the layer handle are kept, unlike the other handles in
        // this section.
        bit_read_H( ref  _data, ref pHandle ) ;
        layerHandleCode = pHandle.code ;
        layerHandle = (int)pHandle.value ;
        // Each optional handle is consumed to keep the stream aligned, and its value is not
        // stored.
        if  (lineTypeFlags == 3) {
          bit_read_H( ref  _data, ref pHandle ) ;
        }
        if  (plotStyleFlags == 3) {
          bit_read_H( ref  _data, ref pHandle ) ;
        }
      }
      
      /// <summary>
      /// Copies colour, line type scale, both flag fields, visibility, line weight and layer handle
      /// from _obj, and sets handle to 0 instead of copying it. mode, numReactors, noLinks and
      /// layerHandleCode are left as they were.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void assignHeader( [System.Runtime.InteropServices.In] T_DWG_Object _obj  ) {
        handle = 0 ;
        color = _obj.color ;
        lineTypeScale = _obj.lineTypeScale ;
        lineTypeFlags = _obj.lineTypeFlags ;
        plotStyleFlags = _obj.plotStyleFlags ;
        invisible = _obj.invisible ;
        lineWeight = _obj.lineWeight ;
        layerHandle = _obj.layerHandle ;
      }
    #endregion

    #region protected and public methods
      /// <summary>
	  /// Object initialization.
	  /// </summary>
	  /// <param name="_isGraphic"></param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public T_DWG_Object(  [System.Runtime.InteropServices.In] bool _isGraphic) {

        // Fixed at construction because readObjectHeader uses it to decide whether the optional
        // graphic block is in the stream.
        graphicsFlag = _isGraphic ;
        isValid = false ;
        allowFree = false ;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static T_DWG_Object() {
        // Forces the class constructor of the GisFileDWG unit type to run before this type is
        // first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle) ;
      }

      /// <summary>
      /// Object's unpacking from a bit stream.
      /// </summary>
      /// <param name="_data">source bit stream</param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public void ReadObject( ref T_DWG_Bits _data ) {
        // Only the header is read; the base implementation does not call readObjectTail.
        readObjectHeader( ref  _data) ;
      }
      
      /// <summary>
      /// Apply extrusion vector.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public void ApplyExtrusion(  ) {

      }
      
      /// <summary>
      /// Apply block transformation.
      /// </summary>
      /// <param name="_bPoint">basePoint</param>
      /// <param name="_iPoint">insPoint</param>
      /// <param name="_scale">scale</param>
      /// <param name="_rotation">rotation</param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public void ApplyBlock( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _bPoint, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _iPoint, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _scale, [System.Runtime.InteropServices.In] double _rotation ) {

      }
      
      /// <summary>
      /// Get shape type.
      /// </summary>
      /// <returns></returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public DRAROVEL_ShapeType GetShapeType(  ) {
        return DRAROVEL_ShapeType.gisShapeTypeUnknown;
      }
      
      /// <summary>
      /// Create a Shape within Layer.
      /// </summary>
      /// <param name="_sender">Layer to contain shape.</param>
      /// <param name="_shp">Shape to built.</param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public void BuildShape( [System.Runtime.InteropServices.In] object _sender, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape _shp ) {
        // Any nonzero invisible value hides the shape: 0 keeps it visible, while 1 or any other
        // value hides it.
        _shp.IsHidden = invisible != 0;
        // The stored handle is taken from this object itself.
        _shp.SetField( global::Strings.ResourceStrings.ResolveString(380080), Borland.Vcl.VariantHelper.op_Implicit(handle) ) ;

      }

      /// <summary>
      /// Create Clone of an element.
      /// </summary>
      /// <returns></returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      virtual public T_DWG_Object Clone(  ) {
        // The clone is a new object with only graphicsFlag carried over. Header fields, handles
        // and byte data are not copied; assignHeader copies the display fields separately.
        return new LorlaRel.NDK.T_DWG_Object(graphicsFlag);
      }
    #endregion
    
    #region InstanceTypeHandle
  /// <summary>
  /// Descriptor for T_DWG_Object. It records the instance type and names the transform-manager
  /// descriptor as its parent, which in turn points to the byte-utils descriptor.
  /// </summary>
  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class DwgObjectClass : LorlaRel.NDK.T_DWG_TransformManager.DwgTransformManagerClass
  {
    static public LorlaRel.NDK.T_DWG_Object.DwgObjectClass Descriptor2 = new LorlaRel.NDK.T_DWG_Object.DwgObjectClass();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DwgObjectClass(
      )
    {

      FInstanceTypeHandle = typeof(LorlaRel.NDK.T_DWG_Object).TypeHandle ;
      FClassParent = LorlaRel.NDK.T_DWG_TransformManager.DwgTransformManagerClass.Descriptor ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DwgObjectClass(
    )
    {
      // Runs T_DWG_Object's class constructor, and through it the GisFileDWG unit's, before this
      // descriptor is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.T_DWG_Object).TypeHandle) ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateInstance( [System.Runtime.InteropServices.In] bool _isGraphic ) {
      // Passes the graphics flag through so the new object reads its header with the same layout
      // rule.
      return new LorlaRel.NDK.T_DWG_Object( _isGraphic ) ;
    }
  }
  #endregion

    }
}
