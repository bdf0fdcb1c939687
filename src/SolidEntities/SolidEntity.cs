/*
 * Decodes a four-corner filled solid from a DWG bit stream and emits it as a GIS polygon. The
 * stream stores only X and Y for each corner plus one shared elevation, so ApplyExtrusion must run
 * before the corners are used in 3D. It gives every corner the elevation as Z, transforms the
 * corners, and writes the resulting Z back. ApplyBlock moves the corners into block coordinates,
 * and BuildShape fills and outlines the polygon in the color resolved through the layer. A nested
 * factory creates instances.
 */
using System;
using Borland.Vcl;
using Strings;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace SolidEntities {
	internal class SolidEntity : T_DWG_Object {
		/// <summary>
		/// Holds the shared Z of all four corners; after ApplyExtrusion it holds the transformed Z
		/// of the first corner.
		/// </summary>
		internal double Elevation ;
		internal DRAROVEL_Point3D FirstCorner ;
		internal DRAROVEL_Point3D SecondCorner ;
		internal DRAROVEL_Point3D ThirdCorner ;
		internal DRAROVEL_Point3D FourthCorner ;
		internal double Thickness ;
		internal DRAROVEL_Point3D Extrusion ;
		/// <summary>
		/// Thickness and elevation come before the geometry here, and the corners are read as raw
		/// X/Y pairs with no Z, all in stream order between header and tail.
		/// </summary>
		public override void ReadObject( ref T_DWG_Bits bits ) {
			readObjectHeader( ref bits ) ;
			Thickness = bit_read_BT( ref bits ) ;
			Elevation = bit_read_BD( ref bits ) ;
			FirstCorner.X = bit_read_RD( ref bits ) ;
			FirstCorner.Y = bit_read_RD( ref bits ) ;
			SecondCorner.X = bit_read_RD( ref bits ) ;
			SecondCorner.Y = bit_read_RD( ref bits ) ;
			ThirdCorner.X = bit_read_RD( ref bits ) ;
			ThirdCorner.Y = bit_read_RD( ref bits ) ;
			FourthCorner.X = bit_read_RD( ref bits ) ;
			FourthCorner.Y = bit_read_RD( ref bits ) ;
			bit_read_BE( ref bits, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z ) ;
			readObjectTail( ref bits ) ;
		}
		/// <summary>
		/// The Z assignments must come before the extrusion calls, or the corners would be
		/// transformed from whatever Z the fields held; e.g. an elevation of 5 gives every corner Z
		/// 5 before the transform.
		/// </summary>
		public override void ApplyExtrusion() {
			FirstCorner.Z = Elevation ;
			SecondCorner.Z = Elevation ;
			ThirdCorner.Z = Elevation ;
			FourthCorner.Z = Elevation ;
			FirstCorner = CalculateExtrusion( FirstCorner, Extrusion ) ;
			SecondCorner = CalculateExtrusion( SecondCorner, Extrusion ) ;
			ThirdCorner = CalculateExtrusion( ThirdCorner, Extrusion ) ;
			FourthCorner = CalculateExtrusion( FourthCorner, Extrusion ) ;
			 // update Z
			Elevation = FirstCorner.Z ;
		}

        /// <summary>
        /// All four corners get the same block transform; Elevation is not updated here, so it
        /// keeps the value set by ApplyExtrusion.
        /// </summary>
        public override void ApplyBlock( DRAROVEL_Point3D ipt, DRAROVEL_Point3D bpt, DRAROVEL_Point3D scale, double rotation ) {
			FirstCorner = CalculateBlock( FirstCorner, ipt, bpt, scale, rotation ) ;
			SecondCorner = CalculateBlock( SecondCorner, ipt, bpt, scale, rotation ) ;
			ThirdCorner = CalculateBlock( ThirdCorner, ipt, bpt, scale, rotation ) ;
			FourthCorner = CalculateBlock( FourthCorner, ipt, bpt, scale, rotation ) ;
		}

        /// <summary>
        /// assignHeader copies the header, then elevation, all four corners, thickness and
        /// extrusion are set on the new object.
        /// </summary>
        public override T_DWG_Object Clone() {
		  T_DWG_Object result = new SolidEntity( graphicsFlag ) ;
		  result.assignHeader( this ) ;
		  ( result as SolidEntity ).Elevation = Elevation ;
		  ( result as SolidEntity ).FirstCorner = FirstCorner ;
		  ( result as SolidEntity ).SecondCorner = SecondCorner ;
		  ( result as SolidEntity ).ThirdCorner = ThirdCorner ;
		  ( result as SolidEntity ).FourthCorner = FourthCorner ;
		  ( result as SolidEntity ).Thickness = Thickness ;
		  ( result as SolidEntity ).Extrusion = Extrusion ;
		  return result ;
		}

        public override DRAROVEL_ShapeType GetShapeType() {
			return DRAROVEL_ShapeType.gisShapeTypePolygon ; // return proper shapeType
		}

        public override void BuildShape( object graph, DRAROVEL_Shape shape ) {
            shape.Lock(  DRAROVEL_Lock.gisLockInternal) ;
			 shape.Reset() ;
			 shape.AddPart() ;
			 // Vertices are added second, first, third, fourth, so the polygon ring follows that
			 // sequence rather than the field numbering.
			 shape.AddPoint3D( SecondCorner ) ;
			 shape.AddPoint3D( FirstCorner ) ;
			 shape.AddPoint3D( ThirdCorner ) ;
			 shape.AddPoint3D( FourthCorner ) ;
			shape.Params.Area.Color = GisDefs.
				ConvertColor( (TColor)(graph as DRAROVEL_DWGFile).getColor( shape, color, layerHandle ) ) ;
			// The outline reuses the fill color, so the edge matches the area.
			shape.Params.Area.OutlineColor = shape.Params.Area.Color ;
			// store metadata attributes
			shape.SetField( ResourceStrings.ResolveString( 385508 ),
				ResourceStrings.ResolveString( 385528 ) ) ;

			base.BuildShape( this, shape ) ;

			shape.Unlock() ;

		}

    /// <summary>
    /// The static constructor creates the shared Instance; CreateInstance builds a new SolidEntity
    /// with the given graphics flag.
    /// </summary>
    [CLSCompliant( false )]
    [System.Runtime.InteropServices.ComVisible( false )]
    public class SolidEntityFactory : T_DWG_Object.DwgObjectClass {
		 public static SolidEntityFactory Instance;  // unique class instance
		 public SolidEntityFactory() {
      this.FInstanceTypeHandle = typeof(SolidEntity).TypeHandle ;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }
		 static SolidEntityFactory() {
      Instance = new SolidEntityFactory();
			 }

      public override object CreateInstance( bool graphicsFlag ) {
        object result = new SolidEntity( graphicsFlag ) ;
        return result ;
      }
    }

        public SolidEntity( bool graphicsFlag )
          : base( graphicsFlag ) {
        }
	}
}


// eof
