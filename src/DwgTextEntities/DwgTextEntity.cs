/*
 * Decodes a text-like DWG object. After the header and reactor count come a string, then a long
 * fixed run of bits, shorts, doubles and 2D and 3D points, then six handles, and last the tail.
 * Each value is pulled in sequence from the shared bit reader, so the field order in ReadObject is
 * the stream layout. The nested factory offers a single Instance, and its static constructor also
 * runs this class's static constructor, which forces GisFileDWG's class constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
namespace DwgTextEntities
{
	internal class DwgTextEntity : LorlaRel.NDK.T_DWG_Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwgTextEntity()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DwgTextEntity([System.Runtime.InteropServices.In] bool _utf_cstrings): base(_utf_cstrings)
		{
		}

		/// <summary>
		/// Read with bit_read_T right after the reactor count; every later field sits after this
		/// string in the stream.
		/// </summary>
		internal string Text;

		internal byte Alignment;

		internal int Style;

		internal byte GenerationFlags;

		internal double Height, Rotation;

		/// <summary>
		/// This 2D point is read as two RD values, while Extrusion and Offset each take three BD
		/// values.
		/// </summary>
		internal global::LorlaRel.NDK.DRAROVEL_Point InsertionPoint;

		internal global::LorlaRel.NDK.DRAROVEL_Point3D Extrusion;

		internal global::LorlaRel.NDK.DRAROVEL_Point3D Offset;

		internal double ObliqueAngle, Thickness, Elevation, WidthFactor;

		internal byte DataFlags;

		/// <summary>
		/// Read with bit_read_RC; DataFlags just before it is a single bit.
		/// </summary>
		internal byte TextFlags;

		internal global::LorlaRel.NDK.DRAROVEL_Point AlignmentPoint, SecondAlignmentPoint;

		internal byte Direction;

		/// <summary>
		/// A BS value widened to int, like Style, ExtraCount and RunIndex.
		/// </summary>
		internal int Justification;

		internal byte StyleFlags, LineSpacingStyle, SpacingFlags;

		internal global::LorlaRel.NDK.DRAROVEL_Point ScalePoint;

		internal byte Mode, Kind;

		internal int ExtraCount;

		internal double Scale;

		internal global::LorlaRel.NDK.DRAROVEL_Point Anchor, Reference;

		internal byte Visibility;

		internal global::LorlaRel.NDK.DRAROVEL_Point3D Direction3D, Target, UpVector;

		internal double Weight;

		internal int RunIndex;

		/// <summary>
		/// Filled from the six handle reads at the end of ReadObject, in declaration order.
		/// </summary>
		internal uint StyleHandle, LayerHandle, LinetypeHandle, ShapeHandle, MaterialHandle, PlotStyleHandle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref global::LorlaRel.NDK.T_DWG_Bits _bits)
		{
			readObjectHeader(ref _bits);
			numReactors = (int)bit_read_BL(ref _bits);
			Text = bit_read_T(ref _bits);
			Alignment = bit_read_B(ref _bits);
			Style = (int)bit_read_BS(ref _bits);
			GenerationFlags = bit_read_B(ref _bits);
			Height = bit_read_BD(ref _bits);
			Rotation = bit_read_BD(ref _bits);
			InsertionPoint.X = bit_read_RD(ref _bits);
			InsertionPoint.Y = bit_read_RD(ref _bits);
			Extrusion.X = bit_read_BD(ref _bits);
			Extrusion.Y = bit_read_BD(ref _bits);
			Extrusion.Z = bit_read_BD(ref _bits);
			Offset.X = bit_read_BD(ref _bits);
			Offset.Y = bit_read_BD(ref _bits);
			Offset.Z = bit_read_BD(ref _bits);
			ObliqueAngle = bit_read_BD(ref _bits);
			Thickness = bit_read_BD(ref _bits);
			Elevation = bit_read_BD(ref _bits);
			WidthFactor = bit_read_BD(ref _bits);
			DataFlags = bit_read_B(ref _bits);
			// TextFlags uses bit_read_RC, while the neighbouring flag fields use bit_read_B.
			TextFlags = bit_read_RC(ref _bits);
			AlignmentPoint.X = bit_read_RD(ref _bits);
			AlignmentPoint.Y = bit_read_RD(ref _bits);
			SecondAlignmentPoint.X = bit_read_RD(ref _bits);
			SecondAlignmentPoint.Y = bit_read_RD(ref _bits);
			Direction = bit_read_B(ref _bits);
			Justification = (int)bit_read_BS(ref _bits);
			StyleFlags = bit_read_B(ref _bits);
			LineSpacingStyle = bit_read_B(ref _bits);
			SpacingFlags = bit_read_B(ref _bits);
			ScalePoint.X = bit_read_RD(ref _bits);
			ScalePoint.Y = bit_read_RD(ref _bits);
			Mode = bit_read_B(ref _bits);
			Kind = bit_read_B(ref _bits);
			// ExtraCount is stored but sizes nothing; the reads after it stay fixed.
			ExtraCount = (int)bit_read_BS(ref _bits);
			Scale = bit_read_BD(ref _bits);
			Anchor.X = bit_read_RD(ref _bits);
			Anchor.Y = bit_read_RD(ref _bits);
			Reference.X = bit_read_RD(ref _bits);
			Reference.Y = bit_read_RD(ref _bits);
			// This bit is read and thrown away. It must still be consumed so that Visibility and
			// every later field line up with the stream.
			bit_read_B(ref _bits);
			Visibility = bit_read_B(ref _bits);
			// Direction3D, Target and UpVector are each three BD reads, in X, Y, Z order.
			Direction3D.X = bit_read_BD(ref _bits);
			Direction3D.Y = bit_read_BD(ref _bits);
			Direction3D.Z = bit_read_BD(ref _bits);
			Target.X = bit_read_BD(ref _bits);
			Target.Y = bit_read_BD(ref _bits);
			Target.Z = bit_read_BD(ref _bits);
			UpVector.X = bit_read_BD(ref _bits);
			UpVector.Y = bit_read_BD(ref _bits);
			UpVector.Z = bit_read_BD(ref _bits);
			Weight = bit_read_BD(ref _bits);
			RunIndex = (int)bit_read_BS(ref _bits);
			// One handler is reused for six reads in a fixed order: style, layer, linetype, shape,
			// material, plot style.
			global::LorlaRel.NDK.T_DWG_Handler i = default(global::LorlaRel.NDK.T_DWG_Handler);
			bit_read_H(ref _bits, ref i);
			StyleHandle = i.value;
			bit_read_H(ref _bits, ref i);
			LayerHandle = i.value;
			bit_read_H(ref _bits, ref i);
			LinetypeHandle = i.value;
			bit_read_H(ref _bits, ref i);
			ShapeHandle = i.value;
			bit_read_H(ref _bits, ref i);
			MaterialHandle = i.value;
			bit_read_H(ref _bits, ref i);
			PlotStyleHandle = i.value;
			// The tail follows the last handle, unlike DwgPointListEntity, which reads its tail
			// before its handles.
			readObjectTail(ref _bits);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TextEntityFactory : T_DWG_Object.DwgObjectClass
		{
			public static TextEntityFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TextEntityFactory() : base()
			{
				FInstanceTypeHandle = typeof(global::DwgTextEntities.DwgTextEntity).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TextEntityFactory()
			{
				// Creates the shared factory, then forces DwgTextEntity's static constructor.
				Instance = new TextEntityFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgTextEntities.DwgTextEntity).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] bool _utf_cstrings)
			{
				object _temp = new global::DwgTextEntities.DwgTextEntity(_utf_cstrings);
				return _temp;
			}
		}
	}
}
