/*
 * Decodes a single point from a DWG bit stream and emits it as a one-vertex GIS point shape.
 * ReadObject fills the location, thickness, extrusion and an X-axis angle. ApplyExtrusion moves
 * the location. BuildShape writes the location with a marker color taken from the color resolved
 * through the layer. A nested factory creates instances for the registry.
 */
using System;
using Borland.Vcl;
using Strings;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace PointEntities {
	internal class PointEntity : T_DWG_Object {
		internal DRAROVEL_Point3D Location ;
		internal double Thickness ;
		internal DRAROVEL_Point3D Extrusion ;
		internal double XAxisAngle ;
		/// <summary>
		/// The read order mirrors the stream layout between header and tail; the X-axis angle comes
		/// last and is stored but not used when building the shape.
		/// </summary>
		public override void ReadObject( ref T_DWG_Bits bits ) {
			readObjectHeader( ref bits ) ;
			Location.X = bit_read_BD( ref bits ) ;
			Location.Y = bit_read_BD( ref bits ) ;
			Location.Z = bit_read_BD( ref bits ) ;
			Thickness = bit_read_BT( ref bits ) ;
			bit_read_BE( ref bits, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z ) ;
			XAxisAngle = bit_read_BD( ref bits ) ;
			readObjectTail( ref bits ) ;
		}

		/// <summary>
		/// Only the location changes; thickness and the angle are not altered.
		/// </summary>
		public override void ApplyExtrusion() {
			Location = CalculateExtrusion( Location, Extrusion ) ;
		}

		public override DRAROVEL_ShapeType GetShapeType() {
			return DRAROVEL_ShapeType.gisShapeTypePoint ; // return proper shapeType
		}

        public override void BuildShape( object graph, DRAROVEL_Shape shape ) {
            shape.Lock(  DRAROVEL_Lock.gisLockInternal) ;
			 shape.Reset() ;
			 shape.AddPart() ;
			 shape.AddPoint3D( Location ) ;

			// A point is drawn as a marker, so the resolved color goes to the marker rather than
			// to a line or area.
			shape.Params.Marker.Color = GisDefs.
				ConvertColor( (TColor)(graph as DRAROVEL_DWGFile).getColor( shape, color, layerHandle ) ) ;
			// store metadata attributes
			shape.SetField( ResourceStrings.ResolveString( 385442 ),
				ResourceStrings.ResolveString( 385462 ) ) ;

			base.BuildShape( this, shape ) ;

			shape.Unlock() ;

		}

        /// <summary>
        /// The static constructor creates the shared Instance; CreateInstance builds a new
        /// PointEntity with the given graphics flag.
        /// </summary>
        [CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class PointEntityFactory : T_DWG_Object.DwgObjectClass {
		 public static PointEntityFactory Instance;  // unique class instance
		 public PointEntityFactory() {
      this.FInstanceTypeHandle = typeof(PointEntity).TypeHandle ;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }
		 static PointEntityFactory() {
      Instance = new PointEntityFactory();
			 }

      public override object CreateInstance( bool graphicsFlag ) {
        object result = new PointEntity( graphicsFlag ) ;
        return result ;
      }
    }

        public PointEntity( bool graphicsFlag )
          : base( graphicsFlag ) {
        }
	}
}


// eof
