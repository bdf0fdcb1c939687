/*
 * Reads a DWG ellipse record and builds a GIS arc shape from it. ReadObject takes the center, the
 * axis, the extrusion, the axis ratio and the start and end angles from the bit stream, in that
 * order. ApplyBlock places the ellipse inside a block insert. BuildShape converts the angles to
 * degrees and passes them to CalculateGisModelEllipse to generate the points. EllipseFactory
 * supplies new instances through its shared Instance, and its static constructor forces
 * DwgEllipse's and then GisFileDWG's to run.
 */
namespace Cad.Ellipse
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

	internal class DwgEllipse : T_DWG_Object
	{
			internal DRAROVEL_Point3D Center;
			internal DRAROVEL_Point3D Axis;
			internal double AxisRatio;
			internal double StartAngle;
			internal double EndAngle;
			internal DRAROVEL_Point3D Extrusion;

		static DwgEllipse()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileDWG).TypeHandle);
		}

		public DwgEllipse(bool graphics) : base(graphics)
		{
		}

		public override void ReadObject(ref T_DWG_Bits bits)
		{
			// Extrusion is read between Axis and AxisRatio; moving any of these reads would shift
			// every value that follows.
			readObjectHeader(ref bits);
			Center.X = bit_read_BD(ref bits);
			Center.Y = bit_read_BD(ref bits);
			Center.Z = bit_read_BD(ref bits);
			Axis.X = bit_read_BD(ref bits);
			Axis.Y = bit_read_BD(ref bits);
			Axis.Z = bit_read_BD(ref bits);
			Extrusion.X = bit_read_BD(ref bits);
			Extrusion.Y = bit_read_BD(ref bits);
			Extrusion.Z = bit_read_BD(ref bits);
			AxisRatio = bit_read_BD(ref bits);
			StartAngle = bit_read_BD(ref bits);
			EndAngle = bit_read_BD(ref bits);
			readObjectTail(ref bits);
		}

		public override void ApplyExtrusion()
		{
		}

		public override void ApplyBlock(DRAROVEL_Point3D insertPoint, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
		{
			Center = CalculateBlock(Center, insertPoint, basePoint, scale, rotation);
			// Axis is scaled per component but not rotated; the block rotation is added to the
			// angles below instead, so StartAngle 0.5 with rotation 0.25 becomes
			// NormalizeAngle(0.75).
			Axis.X = Axis.X * scale.X;
			Axis.Y = Axis.Y * scale.Y;
			Axis.Z = Axis.Z * scale.Z;
			StartAngle = NormalizeAngle(StartAngle + rotation);
			EndAngle = NormalizeAngle(EndAngle + rotation);
		}

		public override T_DWG_Object Clone()
		{
			// The copy is built with the graphics flag true and receives the header and all six
			// ellipse fields.
			DwgEllipse copy = new DwgEllipse(true);
			copy.assignHeader(this);
			copy.Center = Center;
			copy.Axis = Axis;
			copy.AxisRatio = AxisRatio;
			copy.StartAngle = StartAngle;
			copy.EndAngle = EndAngle;
			copy.Extrusion = Extrusion;
			return copy;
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
			// Multiplies radians by 180/π, so an angle of π/2 becomes 90 degrees before it goes to
			// CalculateGisModelEllipse.
			double startDegrees = StartAngle * 57.29577951308232;
			double endDegrees = EndAngle * 57.29577951308232;
			// Center, Axis and AxisRatio are passed as stored, and this call generates the ellipse
			// points into shape.
			CalculateGisModelEllipse(Center, Axis, AxisRatio, startDegrees, endDegrees, shape);
			// file must be a DRAROVEL_DWGFile; otherwise the cast yields null and this call throws.
			shape.Params.Line.Color = GisDefs.ConvertColor((TColor)(file as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			shape.SetField(ResourceStrings.ResolveString(385952), ResourceStrings.ResolveString(385972));
			base.BuildShape(this, shape);
			shape.Unlock();
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EllipseFactory : T_DWG_Object.DwgObjectClass
		{
			public static DwgEllipse.EllipseFactory
				Instance ;

			static EllipseFactory()
			{
				Instance = new DwgEllipse.EllipseFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgEllipse).TypeHandle);
			}

			public EllipseFactory()
			{
				FInstanceTypeHandle = typeof(DwgEllipse).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			public override object CreateInstance(bool graphics)
			{
				return new DwgEllipse(graphics);
			}
		}
	}
}
