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
   ///   T_DWG_Text class.
   /// </summary>
   internal class TextEntity : global::LorlaRel.NDK.T_DWG_Object {
      internal _LorlaRel.NDK.DRAROVEL_Point3D Extrusion ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D InsertionPoint ;
      internal Double             Elevation        ;
      internal Int32             DataFlags        ;
      internal String               Text       ;
      internal Double             Rotation        ;
      internal Double             Height        ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D AlignmentPoint ;
      internal Double             ObliqueAngle        ;
      internal Int32            HorizontalAlignment        ;
      internal Int32            VerticalAlignment        ;
      internal Double             WidthFactor        ;
      internal Double             Thickness        ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D SecondPoint ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D ThirdPoint ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D FourthPoint ;
      internal _LorlaRel.NDK.DRAROVEL_Point3D FifthPoint ;
      internal Double             Spacing        ;
      internal Double             Margin              ;
      internal Int32            StyleHandle        ;
      internal Int32            LinetypeHandle              ;

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void ReadObject(ref _LorlaRel.NDK.T_DWG_Bits _bits) {
         readObjectHeader( ref _bits );
         Extrusion.X = bit_read_BD(ref _bits);
         Extrusion.Y = bit_read_BD(ref _bits);
         Extrusion.Z = bit_read_BD(ref _bits);
         InsertionPoint.X = bit_read_RD(ref _bits);
         InsertionPoint.Y = bit_read_RD(ref _bits);
         Elevation = bit_read_BD(ref _bits);
         DataFlags = bit_read_RC(ref _bits);
         Text = bit_read_T(ref _bits);
         Rotation = bit_read_BD(ref _bits);
         Height = bit_read_BD(ref _bits);
         AlignmentPoint.X = bit_read_BD(ref _bits);
         AlignmentPoint.Y = bit_read_BD(ref _bits);
         AlignmentPoint.Z = bit_read_BD(ref _bits);
         ObliqueAngle = bit_read_BD(ref _bits);
         HorizontalAlignment = (Int32)bit_read_BS(ref _bits);
         VerticalAlignment = (Int32)bit_read_BS(ref _bits);
         WidthFactor = bit_read_BD(ref _bits);
         Thickness = bit_read_BD(ref _bits);
         SecondPoint.X = bit_read_RD(ref _bits);
         SecondPoint.Y = bit_read_RD(ref _bits);
         ThirdPoint.X = bit_read_BD(ref _bits);
         ThirdPoint.Y = bit_read_BD(ref _bits);
         ThirdPoint.Z = bit_read_BD(ref _bits);
         FourthPoint.X = bit_read_BD(ref _bits);
         FourthPoint.Y = bit_read_BD(ref _bits);
         FourthPoint.Z = bit_read_BD(ref _bits);
         FifthPoint.X = bit_read_BD(ref _bits);
         FifthPoint.Y = bit_read_BD(ref _bits);
         FifthPoint.Z = bit_read_BD(ref _bits);
         Spacing = bit_read_BD(ref _bits);
         Margin = bit_read_BD(ref _bits);
         readObjectTail(ref _bits);

         _LorlaRel.NDK.T_DWG_Handler hnd = new _LorlaRel.NDK.T_DWG_Handler() ; // style
         bit_read_H(ref _bits, ref hnd);
         StyleHandle = (Int32)hnd.value;
         bit_read_H(ref _bits, ref hnd);
         LinetypeHandle = (Int32)hnd.value;
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override void ApplyExtrusion() {
         InsertionPoint = CalculateExtrusion(InsertionPoint, Extrusion);
         SecondPoint = CalculateExtrusion(SecondPoint, Extrusion);
         ThirdPoint = CalculateExtrusion(ThirdPoint, Extrusion);
         FourthPoint = CalculateExtrusion(FourthPoint, Extrusion);
         FifthPoint = CalculateExtrusion(FifthPoint, Extrusion);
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
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public override _LorlaRel.NDK.DRAROVEL_ShapeType GetShapeType(
      ) {
         return _LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint;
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
         shp.AddPoint3D(InsertionPoint);
         shp.SetField(Resources.ResolveString( 386026), Borland.Vcl.VariantHelper.op_Implicit(Text));
         shp.SetField(Resources.ResolveString( 386048),
            Borland.Vcl.VariantHelper.op_Implicit(Resources.ResolveString(386068))
         );
         shp.Params.Marker.Size = 1;
         shp.Params.Labels.Alignment = _LorlaRel.NDK.DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
         shp.Params.Labels.Field = Resources.ResolveString(386080);
         shp.Params.Labels.Rotate = -Rotation;
         shp.Params.Labels.FontColor = _LorlaRel.NDK.Units.GisDefs.ConvertColor(
            (Borland.Vcl.TColor)(context as _LorlaRel.NDK.DRAROVEL_DWGFile).getColor(shp, color, layerHandle)
         );
         base.BuildShape(this, shp);
         shp.Unlock();
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      static TextEntity() {
        Initializer.Initialize();
         _System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(_LorlaRel.NDK.Units.GisFileDWG ).TypeHandle ) ;
      }

      /// <inheritdoc/>
      ///        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public TextEntity(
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
         public static ClassDescriptor Instance;

         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif
         public ClassDescriptor(
         ) {
            Initializer.Initialize();
            FInstanceTypeHandle = typeof(TextEntity).TypeHandle;
            FClassParent = _NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
         }

         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif
         public override Object CreateInstance(
            [_System.Runtime.InteropServices.In] Boolean _data_read
         ) {
            Object result = new TextEntity( _data_read);
            return result;
         }
         #if CLR4
             [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         #endif

         static ClassDescriptor() {
            Initializer.Initialize();
            Instance = new ClassDescriptor() ;
            _System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextEntity).TypeHandle);
         }
      }
   }
