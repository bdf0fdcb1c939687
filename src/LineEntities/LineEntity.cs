/*
 * Decodes a line segment from a DWG bit stream and emits it as a two-point GIS shape. ReadObject
 * fills both endpoints, thickness and extrusion. ApplyExtrusion and ApplyBlock transform each
 * endpoint the same way. BuildShape writes the endpoints with the line color resolved through the
 * layer. The nested factory creates instances for the registry.
 */
using System;
using Borland.Vcl;
using Strings;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LineEntities {
	internal class LineEntity : T_DWG_Object {
		internal bool HasZ ;
		internal DRAROVEL_Point3D StartPoint ;
		internal DRAROVEL_Point3D EndPoint ;
		internal double Thickness ;
		internal DRAROVEL_Point3D Extrusion ;
		public override void ReadObject( ref T_DWG_Bits bits ) {
			readObjectHeader( ref bits ) ;
			// A zero flag means Z values are stored; otherwise neither Z coordinate is read and
			// both keep whatever the fields already hold.
			HasZ = bit_read_B( ref bits ) == 0 ;
			StartPoint.X = bit_read_RD( ref bits ) ;
			// Each end coordinate is read with the matching start coordinate as its reference
			// value, so the start value must be read first; the X, Y, Z interleaving follows the
			// stream layout.
			EndPoint.X = bit_read_DD( ref bits, StartPoint.X ) ;
			StartPoint.Y = bit_read_RD( ref bits ) ;
			EndPoint.Y = bit_read_DD( ref bits, StartPoint.Y ) ;
			if( HasZ ) {
				StartPoint.Z = bit_read_RD( ref bits ) ;
				EndPoint.Z = bit_read_DD( ref bits, StartPoint.Z ) ;
			}
			Thickness = bit_read_BT( ref bits ) ;
			bit_read_BE( ref bits, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z ) ;
			readObjectTail( ref bits ) ;
		}
		/// <summary>
		/// Both endpoints go through the same extrusion so the segment stays consistent.
		/// </summary>
		public override void ApplyExtrusion() {
			StartPoint = CalculateExtrusion( StartPoint, Extrusion ) ;
			EndPoint = CalculateExtrusion( EndPoint, Extrusion ) ;
		}

		/// <summary>
		/// Each endpoint is transformed on its own with the same block parameters; thickness and
		/// extrusion are left unchanged.
		/// </summary>
		public override void ApplyBlock( DRAROVEL_Point3D ipt, DRAROVEL_Point3D bpt, DRAROVEL_Point3D scale, double rotation ) {
		  StartPoint = CalculateBlock( StartPoint, ipt, bpt, scale, rotation ) ;
		  EndPoint = CalculateBlock( EndPoint, ipt, bpt, scale, rotation ) ;
		}

		public override DRAROVEL_ShapeType GetShapeType() {
			return DRAROVEL_ShapeType.gisShapeTypeArc ; // return proper shapeType
		}

        /// <summary>
        /// The shape is locked while it is reset and filled with one part of two vertices, start
        /// then end; Unlock follows base.BuildShape.
        /// </summary>
        public override void BuildShape( object graph, DRAROVEL_Shape shape ) {
            shape.Lock(  DRAROVEL_Lock.gisLockInternal) ;
			 shape.Reset() ;
			 shape.AddPart() ;
			 shape.AddPoint3D( StartPoint ) ;
			 shape.AddPoint3D( EndPoint ) ;
			// Line.Color
			shape.Params.Line.Color = GisDefs.
				ConvertColor( (TColor)(graph as DRAROVEL_DWGFile).getColor( shape, color, layerHandle ) ) ;
			// store metadata attributes
			shape.SetField( ResourceStrings.ResolveString( 385476 ),
				ResourceStrings.ResolveString( 385496 ) ) ;

			base.BuildShape( this, shape ) ;

			shape.Unlock() ;

		}

        /// <summary>
        /// assignHeader copies the header, then HasZ, both endpoints, thickness and extrusion are
        /// set on the new object.
        /// </summary>
        public override T_DWG_Object Clone() {
		  T_DWG_Object result = new LineEntity( graphicsFlag ) ;
		  result.assignHeader( this ) ;
		  ( result as LineEntity ).HasZ = HasZ ;
		  ( result as LineEntity ).StartPoint = StartPoint ;
		  ( result as LineEntity ).EndPoint = EndPoint ;
		  ( result as LineEntity ).Thickness = Thickness ;
		  ( result as LineEntity ).Extrusion = Extrusion ;
		  return result ;
		}

        /// <summary>
        /// The static constructor creates the shared Instance; CreateInstance returns a new
        /// LineEntity with the given graphics flag.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible( false )]
        [CLSCompliant( false )]
        public class LineEntityFactory : T_DWG_Object.DwgObjectClass {
		 public static LineEntityFactory Instance;  // unique class instance
		 public LineEntityFactory() {
      this.FInstanceTypeHandle = typeof(LineEntity).TypeHandle ;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }
		 static LineEntityFactory() {
      Instance = new LineEntityFactory();
			 }

      public override object CreateInstance( bool graphicsFlag ) {
        object result = new LineEntity( graphicsFlag ) ;
        return result ;
      }
    }

        public LineEntity( bool graphicsFlag )
          : base( graphicsFlag ) {
        }
	}
}


// eof
