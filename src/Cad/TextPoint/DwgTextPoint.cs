/*
 * Reads a DWG record that carries a location and a text string, and shows it as a labelled point
 * in the GIS layer. ReadObject first decodes a flag byte. A set bit among its low eight skips one
 * optional field, which then keeps its previous value (zero or null on a new instance). BuildShape
 * places one point at Location, stores Text as a field, and sets the label to be centred and
 * rotated by the negated Rotation. ApplyBlock moves only Location, and TextPointFactory creates
 * instances through its shared Instance.
 */
namespace Cad.TextPoint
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

	internal class DwgTextPoint : T_DWG_Object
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
			internal String Tag;
			internal int HandleValue;

		static DwgTextPoint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileDWG).TypeHandle);
		}

		public DwgTextPoint(bool graphics) : base(graphics)
		{
		}

		public override void ReadObject(ref T_DWG_Bits bits)
		{
			readObjectHeader(ref bits);
			// A set bit skips its field: 1 Elevation, 2 SecondPoint, 4 Scale, 8 Rotation, 16
			// Reach, 32 ColorIndex, 64 LineTypeIndex, 128 LayerIndex. For example, Flags 10 (bits
			// 2 and 8) skips SecondPoint and Rotation, so a new object keeps Rotation 0.
			Flags = bit_read_RC(ref bits);
			if ((Flags & 1) == 0)
			{
				Elevation = bit_read_RD(ref bits);
			}
			// Only X and Y come from the stream; Location.Z keeps its previous value and Elevation
			// is stored separately.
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
			Mode = bit_read_RC(ref bits);
			Tag = bit_read_T(ref bits);
			// The handle follows the tail, so it is read after readObjectTail, and only its value
			// is kept, as an int.
			readObjectTail(ref bits);
			T_DWG_Handler handle = default(T_DWG_Handler);
			bit_read_H(ref bits, ref handle);
			HandleValue = (int)handle.value;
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
			shape.SetField(ResourceStrings.ResolveString(385792), Text);
			shape.SetField(ResourceStrings.ResolveString(385814), ResourceStrings.ResolveString(385834));
			shape.Params.Marker.Size = 1;
			shape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
			// Rotation is negated, so a text rotation of 0.3 gives a label rotation of -0.3.
			shape.Params.Labels.Rotate = -Rotation;
			shape.Params.Labels.Field = ResourceStrings.ResolveString(385850);
			// Label and font get the same colour. file must be a DRAROVEL_DWGFile, or the cast yields
			// null and this throws.
			shape.Params.Labels.Color = GisDefs.ConvertColor((TColor)(file as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			shape.Params.Labels.FontColor = GisDefs.ConvertColor((TColor)(file as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			base.BuildShape(this, shape);
			shape.Unlock();
		}

		public override T_DWG_Object Clone()
		{
			// Copies the header and only Location, Rotation and Text, the class fields that
			// BuildShape reads; Flags, Tag, Size and the other fields keep their defaults in the
			// copy.
			DwgTextPoint copy = new DwgTextPoint(graphicsFlag);
			copy.assignHeader(this);
			copy.Location = Location;
			copy.Rotation = Rotation;
			copy.Text = Text;
			return copy;
		}

		public override void ApplyBlock(DRAROVEL_Point3D insertPoint, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
		{
			// Only Location changes; Rotation is not adjusted by the block rotation, so the label
			// keeps its own angle.
			Location = CalculateBlock(Location, insertPoint, basePoint, scale, rotation);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TextPointFactory : T_DWG_Object.DwgObjectClass
		{
			public static DwgTextPoint.TextPointFactory
				Instance ;

			static TextPointFactory()
			{
				Instance = new DwgTextPoint.TextPointFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgTextPoint).TypeHandle);
			}

			public TextPointFactory()
			{
				FInstanceTypeHandle = typeof(DwgTextPoint).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			public override object CreateInstance(bool graphics)
			{
				return new DwgTextPoint(graphics);
			}
		}
	}
}
