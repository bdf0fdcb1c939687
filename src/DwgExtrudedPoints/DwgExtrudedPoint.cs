/*
 * Reads a DWG record that carries a location and a text string into a labelled point, and can
 * project that point along its extrusion direction. ReadObject uses the same flag-byte scheme as
 * DwgTextPoint but stops after Mode, with no Tag string before the tail and the handle.
 * ApplyExtrusion lifts Location to Elevation and transforms it by the Extrusion vector. BuildShape
 * places the point with Text as its label, and ApplyBlock moves Location for block inserts.
 * ExtrudedPointFactory creates instances through its shared Instance.
 */
namespace DwgExtrudedPoints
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

	internal class DwgExtrudedPoint : T_DWG_Object
	{
			internal int Flags;
			internal double Elevation;
			internal DRAROVEL_Point3D Location;
			internal DRAROVEL_Point SecondPoint;
			internal DRAROVEL_Point3D Extrusion;
			internal double Thickness;
			internal double Scale;
			internal double Rotation;
			internal double Size;
			internal double Reach;
			internal String Text;
			internal int ColorIndex;
			internal int LineTypeIndex;
			internal int LayerIndex;
			internal String StyleName;
			internal int AlignmentCode;
			internal int Mode;
			internal int HandleValue;

		static DwgExtrudedPoint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileDWG).TypeHandle);
		}

		public DwgExtrudedPoint(bool graphics) : base(graphics)
		{
		}

		public override void ReadObject(ref T_DWG_Bits bits)
		{
			readObjectHeader(ref bits);
			// A set bit skips the matching optional field: 1 Elevation, 2 SecondPoint, 4 Scale, 8
			// Rotation, 16 Reach, 32 ColorIndex, 64 LineTypeIndex, 128 LayerIndex; skipped fields
			// keep their previous values.
			Flags = bit_read_RC(ref bits);
			if ((Flags & 1) == 0)
			{
				// When bit 1 is set, Elevation is not read, so a new object keeps 0 and
				// ApplyExtrusion later starts the point at Z 0.
				Elevation = bit_read_RD(ref bits);
			}
			Location.X = bit_read_RD(ref bits);
			Location.Y = bit_read_RD(ref bits);
			if ((Flags & 2) == 0)
			{
				// Each coordinate is read with the matching Location coordinate as its default
				// value.
				SecondPoint.X = bit_read_DD(ref bits, Location.X);
				SecondPoint.Y = bit_read_DD(ref bits, Location.Y);
			}
			bit_read_BE(ref bits, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z);
			Thickness = bit_read_BT(ref bits);
			if ((Flags & 4) == 0)
			{
				Scale = bit_read_RD(ref bits);
			}
			if ((Flags & 8) == 0)
			{
				Rotation = bit_read_RD(ref bits);
			}
			Size = bit_read_RD(ref bits);
			if ((Flags & 16) == 0)
			{
				Reach = bit_read_RD(ref bits);
			}
			Text = bit_read_T(ref bits);
			if ((Flags & 32) == 0)
			{
				ColorIndex = (int)bit_read_BS(ref bits);
			}
			if ((Flags & 64) == 0)
			{
				LineTypeIndex = (int)bit_read_BS(ref bits);
			}
			if ((Flags & 128) == 0)
			{
				LayerIndex = (int)bit_read_BS(ref bits);
			}
			StyleName = bit_read_T(ref bits);
			AlignmentCode = (int)bit_read_BS(ref bits);
			// Mode is the last field before the tail; unlike in DwgTextPoint, no Tag string
			// follows here.
			Mode = bit_read_RC(ref bits);
			readObjectTail(ref bits);
			T_DWG_Handler handle = default(T_DWG_Handler);
			bit_read_H(ref bits, ref handle);
			HandleValue = (int)handle.value;
		}

		public override void ApplyExtrusion()
		{
			// Location.Z is never read from the stream, so it must be set from Elevation before
			// the transform; for example, Elevation 5 turns Location (1,2,z) into (1,2,5) before
			// CalculateExtrusion.
			Location.Z = Elevation;
			Location = CalculateExtrusion(Location, Extrusion);
			// Writes the transformed Z back, so Elevation and Location.Z agree after the call.
			Elevation = Location.Z;
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
			return DRAROVEL_ShapeType.gisShapeTypePoint;
		}

		public override void BuildShape(object file, DRAROVEL_Shape shape)
		{
			shape.Lock(DRAROVEL_Lock.gisLockInternal);
			shape.Reset();
			shape.AddPart();
			shape.AddPoint3D(Location);
			shape.SetField(ResourceStrings.ResolveString(385872), Text);
			shape.SetField(ResourceStrings.ResolveString(385894), ResourceStrings.ResolveString(385914));
			shape.Params.Marker.Size = 1;
			shape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
			// The label turns by the negated Rotation, so 0.3 becomes -0.3.
			shape.Params.Labels.Rotate = -Rotation;
			shape.Params.Labels.Field = ResourceStrings.ResolveString(385930);
			// Only the font colour is set here, not Labels.Color. file must be a DRAROVEL_DWGFile or
			// the cast yields null.
			shape.Params.Labels.FontColor = GisDefs.ConvertColor((TColor)(file as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			base.BuildShape(this, shape);
			shape.Unlock();
		}

		public override T_DWG_Object Clone()
		{
			// Copies Elevation and Extrusion along with Location, Rotation and Text, so
			// ApplyExtrusion on the copy gets the same inputs; the other fields keep their
			// defaults.
			DwgExtrudedPoint copy = new DwgExtrudedPoint(graphicsFlag);
			copy.assignHeader(this);
			copy.Location = Location;
			copy.Elevation = Elevation;
			copy.Extrusion = Extrusion;
			copy.Rotation = Rotation;
			copy.Text = Text;
			return copy;
		}

		public override void ApplyBlock(DRAROVEL_Point3D insertPoint, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
		{
			// Only Location is moved and Elevation is left as it was, so calling ApplyExtrusion
			// after this would set Location.Z back to the old Elevation.
			Location = CalculateBlock(Location, insertPoint, basePoint, scale, rotation);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ExtrudedPointFactory : T_DWG_Object.DwgObjectClass
		{
			public static DwgExtrudedPoint.ExtrudedPointFactory
				Instance ;

			static ExtrudedPointFactory()
			{
				Instance = new DwgExtrudedPoint.ExtrudedPointFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgExtrudedPoint).TypeHandle);
			}

			public ExtrudedPointFactory()
			{
				FInstanceTypeHandle = typeof(DwgExtrudedPoint).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			public override object CreateInstance(bool graphics)
			{
				return new DwgExtrudedPoint(graphics);
			}
		}
	}
}
