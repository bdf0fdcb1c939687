/*
 * Reads a DWG arc record as two 3D points, Center and Offset, and turns it into a two-point arc
 * shape for the GIS layer. ReadObject fills both points from the bit stream. ApplyBlock moves
 * Center when the arc sits inside a block insert. BuildShape writes Center and Center minus Offset
 * into the shape. ArcFactory holds one shared instance that creates DwgArc objects, and its static
 * constructor forces DwgArc's to run, which in turn forces GisFileDWG's.
 */
namespace Cad.Arc
{
	using System;
	using System.Security ;
	using System.Security.Permissions ;
	using System.Runtime.InteropServices ;
	using System.Runtime.CompilerServices ;

	using Borland.Vcl;
	using Strings;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;

	internal class DwgArc : T_DWG_Object
	{
			internal DRAROVEL_Point3D Center;
			internal DRAROVEL_Point3D Offset;

		static DwgArc()
		{
			// Runs GisFileDWG's static constructor before any DwgArc member is used.
			RuntimeHelpers.RunClassConstructor(typeof(GisFileDWG).TypeHandle);
		}

		public DwgArc(bool graphics) : base(graphics)
		{
		}

		public override void ReadObject(ref T_DWG_Bits bits)
		{
			// Header, the six doubles and the tail all read from one bits value passed by ref, so
			// this order must match the field order in the record.
			readObjectHeader(ref bits);
			Center.X = bit_read_BD(ref bits);
			Center.Y = bit_read_BD(ref bits);
			Center.Z = bit_read_BD(ref bits);
			Offset.X = bit_read_BD(ref bits);
			Offset.Y = bit_read_BD(ref bits);
			Offset.Z = bit_read_BD(ref bits);
			readObjectTail(ref bits);
		}

		public override void ApplyExtrusion()
		{
		}

		public override void ApplyBlock(DRAROVEL_Point3D insertPoint, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
		{
			// Only Center is moved; Offset is applied relative to Center and keeps its value, so
			// the second point follows Center without being scaled or rotated.
			Center = CalculateBlock(Center, insertPoint, basePoint, scale, rotation);
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
			return DRAROVEL_ShapeType.gisShapeTypeArc;
		}

		public override void BuildShape(object file, DRAROVEL_Shape shape)
		{
			shape.Lock(DRAROVEL_Lock.gisLockInternal);
			shape.Reset();
			shape.AddPart();
			shape.AddPoint3D(Center);
			// The second point is Center minus Offset: Center (10,5,0) and Offset (3,4,0) give
			// (7,1,0).
			shape.AddPoint3D(GisDefs.GisPoint3D(Center.X - Offset.X, Center.Y - Offset.Y, Center.Z - Offset.Z));
			// file must be a DRAROVEL_DWGFile; otherwise the cast yields null and this call throws.
			shape.Params.Line.Color = GisDefs.ConvertColor((TColor)(file as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			shape.SetField(ResourceStrings.ResolveString(385762), ResourceStrings.ResolveString(385782));
			base.BuildShape(this, shape);
			shape.Unlock();
		}

		public override T_DWG_Object Clone()
		{
			DwgArc copy = new DwgArc(graphicsFlag);
			copy.assignHeader(this);
			copy.Center = Center;
			copy.Offset = Offset;
			return copy;
		}

		/// <summary>
		/// Factory reached through Instance; CreateInstance returns a new DwgArc with the given
		/// graphics flag, and the constructor records DwgArc's type handle.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ArcFactory : T_DWG_Object.DwgObjectClass
		{
			public static DwgArc.ArcFactory
				Instance ;

			static ArcFactory()
			{
				Instance = new DwgArc.ArcFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgArc).TypeHandle);
			}

			public ArcFactory()
			{
				FInstanceTypeHandle = typeof(DwgArc).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			public override object CreateInstance(bool graphics)
			{
				return new DwgArc(graphics);
			}
		}
	}
}
