/*
 * Decodes a circular arc from a DWG bit stream and turns it into a GIS arc shape. ReadObject fills
 * the center, radius, thickness, extrusion and both angles in stream order. ApplyExtrusion and
 * ApplyBlock then move the geometry into world or block coordinates. BuildShape emits the arc with
 * the color resolved through the layer. The nested factory lets the object registry create
 * instances through CreateInstance.
 */
using System;
using Borland.Vcl;
using Strings;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace ArcEntities {
	internal class ArcEntity : T_DWG_Object {
		internal DRAROVEL_Point3D Center ;
		internal double Radius ;
		internal double Thickness ;
		internal double StartAngle ;
		internal double EndAngle ;
		internal DRAROVEL_Point3D Extrusion ;
		/// <summary>
		/// Fields are read in the exact order they appear in the stream, between the header read
		/// and the tail read on the shared bit cursor, so reordering or skipping any read shifts
		/// every later value.
		/// </summary>
		public override void ReadObject( ref T_DWG_Bits bits ) {
			readObjectHeader( ref bits ) ;
			Center.X = bit_read_BD( ref bits ) ;
			Center.Y = bit_read_BD( ref bits ) ;
			Center.Z = bit_read_BD( ref bits ) ;
			Radius = bit_read_BD( ref bits ) ;
			Thickness = bit_read_BT( ref bits ) ;
			bit_read_BE( ref bits, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z ) ;
			StartAngle = bit_read_BD( ref bits ) ;
			EndAngle = bit_read_BD( ref bits ) ;
			readObjectTail( ref bits ) ;
		}
		/// <summary>
		/// Only the center is transformed; radius and angles stay as read.
		/// </summary>
		public override void ApplyExtrusion() {
			Center = CalculateExtrusion( Center, Extrusion ) ;
		}

		/// <summary>
		/// The radius follows only the X scale factor. Both angles are shifted by the block
		/// rotation, e.g. a start of 0.5 with rotation 0.25 gives 0.75 before normalizing.
		/// </summary>
		public override void ApplyBlock( DRAROVEL_Point3D ipt, DRAROVEL_Point3D bpt, DRAROVEL_Point3D scale, double rotation ) {
		  Center = CalculateBlock( Center, ipt, bpt, scale, rotation ) ;
		  Radius *= scale.X ;
		  StartAngle = NormalizeAngle( StartAngle + rotation ) ;
		  EndAngle = NormalizeAngle( EndAngle + rotation ) ;
		}

        /// <summary>
        /// assignHeader copies the shared header first, then each arc field is set on the new
        /// object.
        /// </summary>
        public override T_DWG_Object Clone() {
		  T_DWG_Object result = new ArcEntity( graphicsFlag ) ;
		  result.assignHeader( this ) ;
		  ( result as ArcEntity ).Center = Center ;
		  ( result as ArcEntity ).Radius = Radius ;
		  ( result as ArcEntity ).Thickness = Thickness ;
		  ( result as ArcEntity ).StartAngle = StartAngle ;
		  ( result as ArcEntity ).EndAngle = EndAngle ;
		  ( result as ArcEntity ).Extrusion = Extrusion ;
		  return result ;
		}

		public override DRAROVEL_ShapeType GetShapeType() {
			return DRAROVEL_ShapeType.gisShapeTypeArc ; // return proper shapeType
		}

        /// <summary>
        /// Lock comes before Reset and all edits, and Unlock comes after base.BuildShape, so the
        /// base class also writes while the shape is locked.
        /// </summary>
        public override void BuildShape( object graph, DRAROVEL_Shape shape ) {
            shape.Lock(  DRAROVEL_Lock.gisLockInternal) ;
			 shape.Reset() ;
			 shape.AddPart() ;
			// Stored angles are radians and are converted to degrees for the arc builder, e.g. π/2
			// becomes 90.
			double p1 = StartAngle ;
			double p2 = p1 * 180 / Math.PI ;
			double p3 = EndAngle ;
			double p4 = p3 * 180 / Math.PI ;
			CalculateGisModelArc( Center, Radius, p2, p4, shape ) ;

			// Line.Color
			shape.Params.Line.Color = GisDefs.
				ConvertColor( (TColor)(graph as DRAROVEL_DWGFile).getColor( shape, color, layerHandle ) ) ;
			// store metadata attributes
			shape.SetField( ResourceStrings.ResolveString( 385542 ),
				ResourceStrings.ResolveString( 385562 ) ) ;

			base.BuildShape( this, shape ) ;

			shape.Unlock() ;

		}

        /// <summary>
        /// Registers ArcEntity in the object class hierarchy; the static constructor creates the
        /// single shared Instance when the type is first used.
        /// </summary>
        [CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class ArcEntityFactory : T_DWG_Object.DwgObjectClass {
		 public static ArcEntityFactory Instance;  // unique class instance
		 public ArcEntityFactory() {
      this.FInstanceTypeHandle = typeof(ArcEntity).TypeHandle ;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }
		 static ArcEntityFactory() {
      Instance = new ArcEntityFactory();
			 }

      public override object CreateInstance( bool graphicsFlag ) {
        object instance = new ArcEntity( graphicsFlag ) ;
        return instance ;
      }
    }

        public ArcEntity( bool graphicsFlag )
          : base( graphicsFlag ) {
        }
	}
}


// eof
