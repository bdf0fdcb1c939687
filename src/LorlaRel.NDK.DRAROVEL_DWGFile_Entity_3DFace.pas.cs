using System;
#if !GIS_CLSCOMPLIANT
using System.Runtime.InteropServices;
#endif

using _System = global::System;
using _BorlandDelphi = global::Borland.Delphi;
using _LorlaRel = global::LorlaRel;
using _NDK = global::LorlaRel.NDK;

using Initializer = Bootstrap.RuntimeInitializer;
using Resources = Strings.ResourceStrings;

   /// <summary>
   ///   T_DWG_3DFace class.
   /// </summary>
   internal class Face3D : global::LorlaRel.NDK.T_DWG_Object {
      internal Byte HasNoFlags                          ;
      internal Byte ZIsOmitted                          ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D Corner1     ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D Corner2    ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D Corner3     ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D Corner4     ;
      internal UInt32 InvisibleEdges                        ;

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void ReadObject(ref _LorlaRel.NDK.T_DWG_Bits _bits) {
         readObjectHeader( ref _bits );
         HasNoFlags = bit_read_B(ref _bits);
         ZIsOmitted = bit_read_B(ref _bits);
         Corner1.X = bit_read_RD(ref _bits);
         Corner1.Y = bit_read_RD(ref _bits);
         if (ZIsOmitted == 0)
            Corner1.Z = bit_read_RD(ref _bits);
         Corner2.X = bit_read_DD(ref _bits, Corner1.X);
         Corner2.Y = bit_read_DD(ref _bits, Corner1.Y);
         if (ZIsOmitted == 0)
            Corner2.Z = bit_read_DD(ref _bits, Corner1.Z);
         Corner3.X = bit_read_DD(ref _bits, Corner2.X);
         Corner3.Y = bit_read_DD(ref _bits, Corner2.Y);
         if (ZIsOmitted == 0)
            Corner3.Z = bit_read_DD(ref _bits, Corner2.Z);
         Corner4.X = bit_read_DD(ref _bits, Corner3.X);
         Corner4.Y = bit_read_DD(ref _bits, Corner3.Y);
         if (ZIsOmitted == 0)
            Corner4.Z = bit_read_DD(ref _bits, Corner3.Z);
         if (HasNoFlags == 0)
            InvisibleEdges = bit_read_BS(ref _bits);
         readObjectTail( ref _bits );
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void ApplyExtrusion() { 
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void ApplyBlock(
         [_System.Runtime.InteropServices.In] _LorlaRel.NDK.DRAROVEL_Point3D original,
         [_System.Runtime.InteropServices.In] _LorlaRel.NDK.DRAROVEL_Point3D offset,
         [_System.Runtime.InteropServices.In] _LorlaRel.NDK.DRAROVEL_Point3D scale,
         [_System.Runtime.InteropServices.In] Double rotate
      ) {
         Corner1 = CalculateBlock(Corner1, original, offset, scale, rotate);
         Corner2 = CalculateBlock(Corner2, original, offset, scale, rotate);
         Corner3 = CalculateBlock(Corner3, original, offset, scale, rotate);
         Corner4 = CalculateBlock(Corner4, original, offset, scale, rotate);
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override _LorlaRel.NDK.T_DWG_Object Clone(
      ) {
         _LorlaRel.NDK.T_DWG_Object result = new Face3D(graphicsFlag) ;
         result.assignHeader(this);
            ((Face3D)result).Corner1 = this.Corner1;
            ((Face3D)result).Corner2 = this.Corner2;
            ((Face3D)result).Corner3 = this.Corner3;
            ((Face3D)result).Corner4 = this.Corner4;
         return result;
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override _LorlaRel.NDK.DRAROVEL_ShapeType GetShapeType(
      ) {
         return _LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon;
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void BuildShape(
         [_System.Runtime.InteropServices.In] Object context,
         [_System.Runtime.InteropServices.In] _LorlaRel.NDK.DRAROVEL_Shape shp
      ) {
         shp.Lock(_LorlaRel.NDK.DRAROVEL_Lock.gisLockInternal);
         shp.Reset();
         shp.AddPart();
         shp.AddPoint3D(Corner1);
         shp.AddPoint3D(Corner2);
         shp.AddPoint3D(Corner3);
         shp.AddPoint3D(Corner4);
         shp.SetField(Resources.ResolveString(385990),
            Borland.Vcl.VariantHelper.op_Implicit(Resources.ResolveString(386010))
         );
         shp.Params.Area.Color = _LorlaRel.NDK.Units.GisDefs.ConvertColor(
            (Borland.Vcl.TColor)(context as _LorlaRel.NDK.DRAROVEL_DWGFile).getColor(shp, color, layerHandle)
         );
         shp.Params.Area.OutlineColor = shp.Params.Area.Color;
         base.BuildShape(this, shp);
         shp.Unlock();
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      static Face3D() {
        Initializer.Initialize();
         _System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(_LorlaRel.NDK.Units.GisFileDWG ).TypeHandle ) ;
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public Face3D(
         [_System.Runtime.InteropServices.In] Boolean _data_read
      ) : base (_data_read) {
        Initializer.Initialize();
      }

      /// <inheritdoc/>
      #if CLR4        
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      #if !GIS_NOREMOTING
          [_System.Runtime.InteropServices.ComVisible(false)]
      #endif
      #if !GIS_CLSCOMPLIANT
          [global::System.CLSCompliant(false)]
      #endif
      public class ClassDescriptor : _NDK.T_DWG_Object.DwgObjectClass {
         /// <inheritdoc/>
         public static ClassDescriptor Instance ;

         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif
         public ClassDescriptor(
         ) {
            Initializer.Initialize();
            FInstanceTypeHandle = typeof(Face3D).TypeHandle;
            FClassParent = _NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
         }

         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif
         public override Object CreateInstance(
            [_System.Runtime.InteropServices.In] Boolean _data_read
         ) {
            Object result = new Face3D( _data_read);
            return result;
         }
         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif

         static ClassDescriptor() {
            Initializer.Initialize();
            Instance = new ClassDescriptor() ;
            _System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Face3D).TypeHandle);
         }
      }
   }
