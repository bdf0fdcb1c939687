/*
 * Decodes a geometry-heavy DWG object: 3D points and doubles, 2D points, curve counts and flags,
 * then a list of knot handles and four trailing handles. Unlike the other readers here, it reads
 * no reactor count. It also calls readObjectTail before the handle section, so the knot and style,
 * layer, linetype and material handles are read after the tail. The nested factory keeps a single
 * Instance, and its static constructor chains to this class's static constructor and then to
 * GisFileDWG's.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
namespace DwgPointListEntities
{
	internal class DwgPointListEntity : LorlaRel.NDK.T_DWG_Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwgPointListEntity()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DwgPointListEntity([System.Runtime.InteropServices.In] bool _utf_cstrings): base(_utf_cstrings)
		{
		}

		/// <summary>
		/// Each 3D point takes three consecutive bit_read_BD calls, in X, Y, Z order.
		/// </summary>
		internal global::LorlaRel.NDK.DRAROVEL_Point3D Origin;

		internal double Radius, Thickness;

		internal global::LorlaRel.NDK.DRAROVEL_Point3D Center, Normal;

		internal double Scale, Factor, Offset, Angle, ArcLength, Ratio;

		/// <summary>
		/// These 2D points are read with bit_read_RD rather than bit_read_BD, so they use a
		/// different reader from the 3D points.
		/// </summary>
		internal global::LorlaRel.NDK.DRAROVEL_Point Start, End;

		internal global::LorlaRel.NDK.DRAROVEL_Point Control, Corner;

		/// <summary>
		/// KnotCount sets the size of Knots and the number of knot handle reads. ControlCount and
		/// Degree are only stored.
		/// </summary>
		internal int Degree, KnotCount, ControlCount;

		internal string Label;

		internal byte Closed, Periodic, Rational;

		internal global::LorlaRel.NDK.DRAROVEL_Point3D Vertex, Tangent, Midpoint;

		internal double Tolerance;

		internal int FitCount;

		/// <summary>
		/// Filled from handle values, not from doubles, after the tail has been read.
		/// </summary>
		internal uint[] Knots;

		internal uint StyleHandle, LayerHandle, LinetypeHandle, MaterialHandle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref global::LorlaRel.NDK.T_DWG_Bits _bits)
		{
			// The reactor count read in the other entity readers does not appear here; the body
			// starts directly with Origin.
			readObjectHeader(ref _bits);
			Origin.X = bit_read_BD(ref _bits);
			Origin.Y = bit_read_BD(ref _bits);
			Origin.Z = bit_read_BD(ref _bits);
			Radius = bit_read_BD(ref _bits);
			Thickness = bit_read_BD(ref _bits);
			Center.X = bit_read_BD(ref _bits);
			Center.Y = bit_read_BD(ref _bits);
			Center.Z = bit_read_BD(ref _bits);
			Normal.X = bit_read_BD(ref _bits);
			Normal.Y = bit_read_BD(ref _bits);
			Normal.Z = bit_read_BD(ref _bits);
			Scale = bit_read_BD(ref _bits);
			Factor = bit_read_BD(ref _bits);
			Offset = bit_read_BD(ref _bits);
			Angle = bit_read_BD(ref _bits);
			ArcLength = bit_read_BD(ref _bits);
			Ratio = bit_read_BD(ref _bits);
			// Eight RD reads fill Start, End, Control and Corner in that order.
			Start.X = bit_read_RD(ref _bits);
			Start.Y = bit_read_RD(ref _bits);
			End.X = bit_read_RD(ref _bits);
			End.Y = bit_read_RD(ref _bits);
			Control.X = bit_read_RD(ref _bits);
			Control.Y = bit_read_RD(ref _bits);
			Corner.X = bit_read_RD(ref _bits);
			Corner.Y = bit_read_RD(ref _bits);
			Degree = (int)bit_read_BS(ref _bits);
			// KnotCount and ControlCount are read as BL, whereas Degree and FitCount are read as
			// BS.
			KnotCount = (int)bit_read_BL(ref _bits);
			ControlCount = (int)bit_read_BL(ref _bits);
			Label = bit_read_T(ref _bits);
			// Closed is read with bit_read_RC, while Periodic and Rational are single bits from
			// bit_read_B.
			Closed = bit_read_RC(ref _bits);
			Periodic = bit_read_B(ref _bits);
			Rational = bit_read_B(ref _bits);
			Vertex.X = bit_read_BD(ref _bits);
			Vertex.Y = bit_read_BD(ref _bits);
			Vertex.Z = bit_read_BD(ref _bits);
			Tangent.X = bit_read_BD(ref _bits);
			Tangent.Y = bit_read_BD(ref _bits);
			Tangent.Z = bit_read_BD(ref _bits);
			Midpoint.X = bit_read_BD(ref _bits);
			Midpoint.Y = bit_read_BD(ref _bits);
			Midpoint.Z = bit_read_BD(ref _bits);
			Tolerance = bit_read_BD(ref _bits);
			FitCount = (int)bit_read_BS(ref _bits);
			// The tail is read here, before the knot and other handles, so those handles are taken
			// from the stream after it.
			readObjectTail(ref _bits);
			global::LorlaRel.NDK.T_DWG_Handler _handle = default(global::LorlaRel.NDK.T_DWG_Handler);
			{
				// Knots is reallocated to KnotCount entries, or zero entries when the count is
				// negative, and up to that many old values are carried over before the loop
				// replaces them.
				uint[] _arr = Knots;
				int _cnt = KnotCount;
				uint[] _src = _arr;
				int _sz_0 = _cnt;
				if (_cnt < 0)
				    _sz_0 = 0;
				this.Knots = new uint[_sz_0];
				uint[] _dest = this.Knots;
				if (_cnt > 0 && _src != null)
				{
				    int _sz = _src.Length;
				    if (_sz > _cnt)
				        _sz = _cnt;
				    if (_sz > 0)
				        System.Array.Copy(_src, _dest, _sz);
				}
				int _i_2 = 0;
				// With KnotCount 4, _last_2 is 3 and then 4, and the loop reads indices 0 to 3;
				// with zero or a negative count, no knot handle is read.
				int _last_2 = KnotCount - 1;
				if (_i_2 <= _last_2)
				{
					_last_2 ++;
					do
					{
						bit_read_H(ref _bits, ref _handle);
						// The handler value is stored as is, with no cast, because Knots is uint.
						Knots[_i_2] = _handle.value;
						  _i_2 ++;
					} while (_i_2 != _last_2);
				}
			}
			// The four handles follow the knots in the order style, layer, linetype, material.
			// Each read reuses the same handler.
			bit_read_H(ref _bits, ref _handle);
			StyleHandle = _handle.value;
			bit_read_H(ref _bits, ref _handle);
			LayerHandle = _handle.value;
			bit_read_H(ref _bits, ref _handle);
			LinetypeHandle = _handle.value;
			bit_read_H(ref _bits, ref _handle);
			MaterialHandle = _handle.value;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class PointListEntityFactory : T_DWG_Object.DwgObjectClass
		{
			public static PointListEntityFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PointListEntityFactory() : base()
			{
				FInstanceTypeHandle = typeof(global::DwgPointListEntities.DwgPointListEntity).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PointListEntityFactory()
			{
				// Builds the single factory, then makes sure DwgPointListEntity's static
				// constructor has run.
				Instance = new PointListEntityFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgPointListEntities.DwgPointListEntity).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] bool _utf_cstrings)
			{
				object _temp = new global::DwgPointListEntities.DwgPointListEntity(_utf_cstrings);
				return _temp;
			}
		}
	}
}
