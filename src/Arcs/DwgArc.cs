using System;
using LorlaRel.NDK;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Arcs
{
	/// <summary>
	///   Class for DWG arc object.
	/// </summary>
	internal class DwgArc : T_DWG_Object
	{
		/// <summary>
		/// A new instance starts with all counts at zero. Knot and control point counts are read
		/// only when their flag bits are set, so they may keep earlier values.
		/// </summary>
		internal int DataFlags;
		internal double Thickness;
		internal double Elevation;
		internal double Radius;
		internal DRAROVEL_Point3D Extrusion;
		internal int PointCount;
		internal DRAROVEL_Point3D[] Points;
		internal int KnotCount;
		internal double[] Knots;
		internal int ControlPointCount;
		internal double[][] ControlPoints;

		/// <summary>
		///  Read object entirely.
		/// </summary>
		/// <param name="bits">
		///  BIT stream
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadObject(ref T_DWG_Bits bits)
		{
			// Header, own fields and tail must be read in this order, since each reader continues
			// at the stream position the previous one left.
			readObjectHeader(ref bits);
			DataFlags = (int)bit_read_BS(ref bits);
			// With a negative flag value all own fields are skipped, so only header and tail are
			// read and every field keeps its current value.
			if (DataFlags >= 0)
			{
				// Each set bit means the matching value is present in the stream. The checks
				// follow stream order 4, 8, 2, 1, not bit order.
				if ((DataFlags & 4) > 0)
				{
					Thickness = bit_read_BD(ref bits);
				}
				if ((DataFlags & 8) > 0)
				{
					Elevation = bit_read_BD(ref bits);
				}
				if ((DataFlags & 2) > 0)
				{
					Radius = bit_read_BD(ref bits);
				}
				if ((DataFlags & 1) > 0)
				{
					Extrusion.X = bit_read_BD(ref bits);
					Extrusion.Y = bit_read_BD(ref bits);
					Extrusion.Z = bit_read_BD(ref bits);
				}
				// The point count is always present. The knot and control point counts follow only
				// when bits 16 and 32 are set, and all counts come before any array data.
				PointCount = (int)bit_read_BL(ref bits);
				if ((DataFlags & 16) > 0)
				{
					KnotCount = (int)bit_read_BL(ref bits);
				}
				if ((DataFlags & 32) > 0)
				{
					ControlPointCount = (int)bit_read_BL(ref bits);
				}
				// Math.Max turns a negative count into an empty array instead of letting
				// Array.Resize throw.
				Array.Resize(ref Points, Math.Max(PointCount, 0));
				int i = 0;
				int last = PointCount - 1;
				if (last >= i)
				{
					while (true)
					{
						// The first point is stored as raw doubles. Each later coordinate is read
						// with the previous point's coordinate as its default, so points must be
						// decoded in order.
						if (i == 0)
						{
							Points[i].X = bit_read_RD(ref bits);
							Points[i].Y = bit_read_RD(ref bits);
						}
						else
						{
							Points[i].X = bit_read_DD(ref bits, Points[i - 1].X);
							Points[i].Y = bit_read_DD(ref bits, Points[i - 1].Y);
						}
						if (i == last)
						{
							break;
						}
						i++;
					}
				}
				if (KnotCount > 0)
				{
					Array.Resize(ref Knots, KnotCount);
					int k = 0;
					last = KnotCount - 1;
					if (last >= k)
					{
						while (true)
						{
							Knots[k] = bit_read_BD(ref bits);
							if (k == last)
							{
								break;
							}
							k++;
						}
					}
				}
				else
				{
					Array.Resize(ref Knots, Math.Max(PointCount, 0));
				}
				if (ControlPointCount > 0)
				{
					Array.Resize(ref ControlPoints, ControlPointCount);
					int n = 0;
					last = ControlPointCount - 1;
					if (last >= n)
					{
						while (true)
						{
							// Each control point gets its own two-element array, filled by two
							// doubles read in sequence.
							Array.Resize(ref ControlPoints[n], 2);
							ControlPoints[n][0] = bit_read_BD(ref bits);
							ControlPoints[n][1] = bit_read_BD(ref bits);
							if (n == last)
							{
								break;
							}
							n++;
						}
					}
				}
				else
				{
					Array.Resize(ref ControlPoints, Math.Max(PointCount, 0));
				}
			}
			readObjectTail(ref bits);
		}

		/// <summary>
		///   Apply extrusion vector.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyExtrusion()
		{
			// A zero extrusion vector is replaced by (0,0,1), and this replacement stays in the
			// field.
			if (Extrusion.X == 0f && Extrusion.Y == 0f && Extrusion.Z == 0f)
			{
				Extrusion.Z = 1.0;
			}
			int i = 0;
			int last = PointCount - 1;
			if (last >= i)
			{
				while (true)
				{
					// Stored points carry only X and Y, so Z is set from Elevation before the
					// extrusion is applied.
					Points[i].Z = Elevation;
					Points[i] = CalculateExtrusion(Points[i], Extrusion);
					if (i == last)
					{
						break;
					}
					i++;
				}
			}
		}

		/// <summary>
		///   Apply attribute values from inserted block to this object.
		/// </summary>
		/// <param name="vectorA">
		///  vector
		/// </param>
		/// <param name="vectorB">
		///  vector
		/// </param>
		/// <param name="vectorC">
		///  vector
		/// </param>
		/// <param name="extrusionNorm">
		///  extrusion norm
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyBlock([In] DRAROVEL_Point3D vectorA, [In] DRAROVEL_Point3D vectorB, [In] DRAROVEL_Point3D vectorC, [In] double extrusionNorm)
		{
			int i = 0;
			int last = PointCount - 1;
			if (last >= i)
			{
				while (true)
				{
					// Points are replaced in place, so each call transforms the current, already
					// modified coordinates.
					Points[i] = CalculateBlock(Points[i], vectorA, vectorB, vectorC, extrusionNorm);
					if (i == last)
					{
						break;
					}
					i++;
				}
			}
		}

		/// <summary>
		///  Return shape type supported by this object.
		/// </summary>
		/// <returns>
		///  shape type
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType gisShapeTypeArc = DRAROVEL_ShapeType.gisShapeTypeArc;
			return gisShapeTypeArc;
		}

		/// <summary>
		///  Create a shape without attributes.
		/// </summary>
		/// <param name="dwgFile">
		///  DWGFile object
		/// </param>
		/// <param name="shape">
		///  shape
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BuildShape([In] object dwgFile, [In] DRAROVEL_Shape shape)
		{
			// The shape stays locked from Reset through base.BuildShape, and Unlock is reached
			// only if nothing before it throws.
			shape.Lock(DRAROVEL_Lock.gisLockInternal);
			shape.Reset();
			shape.AddPart();
			int i = 0;
			int end = PointCount - 1;
			if (end >= i)
			{
				end++;
				do
				{
					shape.AddPoint3D(Points[i]);
					i++;
				}
				while (i != end);
			}
			// For exactly these three flag values the first point is appended again, so the
			// outline ends where it starts.
			if (DataFlags == 512 || DataFlags == 776 || DataFlags == 768)
			{
				shape.AddPoint3D(Points[0]);
			}
			// dwgFile must be a DRAROVEL_DWGFile, since the result of the cast is used without a
			// check.
			shape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(
				 (Borland.Vcl.TColor)(dwgFile as DRAROVEL_DWGFile).getColor(shape, color, layerHandle));
			shape.SetField(Strings.ResourceStrings.ResolveString(380192),
				Strings.ResourceStrings.ResolveString(380212));
			// Base processing runs after points, color and field are set, while the shape is still
			// locked.
			base.BuildShape(this, shape);
			shape.Unlock();
		}

		/// <summary>
		///  Cloning all object structures to the new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override T_DWG_Object Clone()
		{
			DwgArc result = new DwgArc(graphicsFlag);
			result.assignHeader(this);
			result.DataFlags = DataFlags;
			result.Thickness = Thickness;
			result.Elevation = Elevation;
			result.Radius = Radius;
			result.Extrusion = Extrusion;
			result.PointCount = PointCount;
			Array.Resize(ref result.Points, System.Math.Max(PointCount, 0));
			int i = 0;
			int last = PointCount - 1;
			if (last >= i)
			{
				while (true)
				{
					result.Points[i] = Points[i];
					if (i == last)
					{
						break;
					}
					i++;
				}
			}
			result.KnotCount = KnotCount;
			Array.Resize(ref result.Knots, System.Math.Max(KnotCount, 0));
			int k = 0;
			int lastKnot = KnotCount - 1;
			if (lastKnot >= k)
			{
				while (true)
				{
					result.Knots[k] = Knots[k];
					if (k == lastKnot)
					{
						break;
					}
					k++;
				}
			}
			result.ControlPointCount = ControlPointCount;
			Array.Resize(ref result.ControlPoints, System.Math.Max(ControlPointCount, 0));
			int n = 0;
			int lastControlPoint = ControlPointCount - 1;
			if (lastControlPoint >= n)
			{
				while (true)
				{
					// Inner arrays are assigned by reference, so clone and source share each
					// control point's coordinate array.
					result.ControlPoints[n] = ControlPoints[n];
					if (n == lastControlPoint)
					{
						break;
					}
					n++;
				}
			}
			return result;
		}

		/// <summary>
		///   Invoked by the .NET runtime before the first use of this class or
		///   any instance of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DwgArc()
		{
			// Forces the GisFileDWG static constructor to run before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="graphics">
		///  true if graphics is requested
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DwgArc([In] bool graphics)
			: base(graphics)
		{
		}

		/// <summary>
		///   Class for exchange.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ArcFactory : T_DWG_Object.DwgObjectClass
		{
			/// <summary>
			///   Singleton instance.
			/// </summary>
			public static DwgArc.ArcFactory Instance;

			/// <summary>
			///   Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArcFactory()
			{
				// Binds this factory to DwgArc as its instance type.
				FInstanceTypeHandle = typeof(DwgArc).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			/// <summary>
			///   Invoked by the .NET runtime before the first use of this class or
			///   any instance of this class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ArcFactory()
			{
				// Instance is assigned before DwgArc's static constructor is forced to run, so it
				// already exists during that chain.
				ArcFactory.Instance = new DwgArc.ArcFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgArc).TypeHandle);
			}

			/// <summary>
			///   Create class object.
			/// </summary>
			/// <param name="graphics">
			///  true if graphics structure to be created
			/// </param>
			/// <returns>class object</returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance([In] bool graphics)
			{
				// Every call returns a new object, and no instance is reused.
				object result = new DwgArc(graphics);
				return result;
			}
		}
	}
}
