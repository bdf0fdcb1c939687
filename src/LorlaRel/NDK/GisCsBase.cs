/*
 * Two datum transforms plug into the DRAROVEL_CSTransformAbstract pipeline by overriding
 * RefToWGS3D and RefFromWGS3D, which change a DRAROVEL_Point3D in place. Each class carries a
 * nested factory whose static constructor builds one shared instance and links it to
 * TransformAbstractMetaClass.Instance362 as its parent. The factory's CreateInstance passes the
 * fifteen constructor arguments on unchanged. The offsets transform adds two constant offsets to X
 * and Y on the way to WGS and subtracts them on the way back. The Molodenski-Badekas transform
 * converts the point to geocentric form, applies a scaled rotation about a centre plus a shift,
 * and converts back; the reverse path uses a precomputed inverse matrix.
 */
using System;
using Borland.Delphi;
namespace LorlaRel.NDK
{
	#region DRAROVEL_CSTransformGeographicalOffsets
	/// <summary>
	/// Moves points by a plain two-axis offset; the five leading constructor arguments go only to
	/// the base class, and of the ten doubles only _a and _b are read here.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSTransformGeographicalOffsets : DRAROVEL_CSTransformAbstract
	{
		#region GeographicalOffsetsFactory

		/// <exclude />
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class GeographicalOffsetsFactory : TransformAbstractMetaClass
		{
		#region GeographicalOffsetsFactory methods

			/// <exclude/>
			public static DRAROVEL_CSTransformGeographicalOffsets.GeographicalOffsetsFactory Instance366 = null;
			/// <exclude/>
			public GeographicalOffsetsFactory() : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSTransformGeographicalOffsets).TypeHandle;
				// Chains this factory under the shared abstract-transform factory instance, which
				// mirrors the class inheritance.
				FClassParent        = TransformAbstractMetaClass.Instance362;
			}
			/// <exclude/>
			static GeographicalOffsetsFactory()
			{
				// Any read of Instance366 from outside runs this constructor first, so callers see
				// the built factory rather than the null initializer.
				Instance366 = new DRAROVEL_CSTransformGeographicalOffsets.GeographicalOffsetsFactory();
			}

			/// <exclude/>
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
			
			public virtual object CreateInstance(int _epsg, string _wkt, int _ellipsoid, int _number, int _area, double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
			{
				// The result is typed as object, so callers must cast it back to the transform
				// type.
				object tmp_result__ = new LorlaRel.NDK.DRAROVEL_CSTransformGeographicalOffsets(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j) ;
				return tmp_result__;
			}
		#endregion GeographicalOffsetsFactory methods
		};
		#endregion GeographicalOffsetsFactory

		#region DRAROVEL_CSTransformGeographicalOffsets private fields

		/// <summary>
		/// ApplyOffset adds this value and RemoveOffset subtracts it; while it stays 0 the X axis
		/// passes through unchanged.
		/// </summary>
		internal double XOffset = 0;

		internal double YOffset = 0;
		#endregion DRAROVEL_CSTransformGeographicalOffsets private fields
		#region DRAROVEL_CSTransformGeographicalOffsets constructors
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		public DRAROVEL_CSTransformGeographicalOffsets(int _epsg, string _wkt, int _ellipsoid, int _number, int _area, double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
			: base(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j )
		{
			
				base.method = 9619;
				// X takes the second double and Y the first, so the argument order is (Y offset, X
				// offset); e.g. _a = 2, _b = 5 moves (10, 10) to (15, 12).
				XOffset = _b;
				YOffset = _a;
		}
		#endregion DRAROVEL_CSTransformGeographicalOffsets constructors
		#region DRAROVEL_CSTransformGeographicalOffsets protected methods
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		internal void ApplyOffset( ref DRAROVEL_Point3D a)
				{
				
					// Only the horizontal pair moves; Z and M are left as they were.
					a.X = a.X+ XOffset;
					a.Y = a.Y+ YOffset;
				}
	
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		internal void RemoveOffset( ref DRAROVEL_Point3D a)
				{
				
					// Exactly reverses ApplyOffset: with the offsets above, (15, 12) returns to
					// (10, 10), up to floating-point rounding.
					a.X = a.X - XOffset;
					a.Y = a.Y - YOffset;
				}
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		protected internal override  void RefToWGS3D(ref DRAROVEL_Point3D _ptg)
		{
			ApplyOffset( ref  _ptg);
		}

		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		protected internal override  void RefFromWGS3D(ref DRAROVEL_Point3D _ptg)
		{
			RemoveOffset( ref  _ptg);
		}
		#endregion DRAROVEL_CSTransformGeographicalOffsets protected methods
	
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		static DRAROVEL_CSTransformGeographicalOffsets()
		{
		}
	}
	#endregion DRAROVEL_CSTransformGeographicalOffsets

	#region DRAROVEL_CSTransformMolodenskiBadekas
	/// <summary>
	/// Seven-parameter shift about a centre point: _a to _c give the shift, _d to _f the rotations,
	/// _g a scale difference and _h to _j the centre.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSTransformMolodenskiBadekas : DRAROVEL_CSTransformAbstract
	{
		#region MolodenskiBadekasFactory

		/// <exclude />
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MolodenskiBadekasFactory : TransformAbstractMetaClass
		{
		#region MolodenskiBadekasFactory methods

			/// <exclude/>
			public static DRAROVEL_CSTransformMolodenskiBadekas.MolodenskiBadekasFactory Instance368 = null;
			/// <exclude/>
			public MolodenskiBadekasFactory() : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSTransformMolodenskiBadekas).TypeHandle;
				FClassParent        = TransformAbstractMetaClass.Instance362;
			}
			/// <exclude/>
			static MolodenskiBadekasFactory()
			{
				Instance368 = new DRAROVEL_CSTransformMolodenskiBadekas.MolodenskiBadekasFactory();
			}

			/// <exclude/>
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
			
			public virtual object CreateInstance(int _epsg, string _wkt, int _ellipsoid, int _number, int _area, double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
			{
				object tmp_result__ = new LorlaRel.NDK.DRAROVEL_CSTransformMolodenskiBadekas(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j) ;
				return tmp_result__;
			}
		#endregion MolodenskiBadekasFactory methods
		};
		#endregion MolodenskiBadekasFactory

		#region DRAROVEL_CSTransformMolodenskiBadekas private fields

		/// <summary>
		/// Translation added after rotation and scaling, in the same units as the geocentric
		/// coordinates; ShiftY and ShiftZ follow the same rule.
		/// </summary>
		internal double ShiftX = 0;

		internal double ShiftY = 0;

		internal double ShiftZ = 0;

		/// <summary>
		/// Rotation terms go straight into the matrix with no trigonometric functions, so they act
		/// as small angles in whatever units the caller supplies.
		/// </summary>
		internal double RotationX = 0;

		internal double RotationY = 0;

		internal double RotationZ = 0;

		/// <summary>
		/// Holds 1 plus the supplied difference, never the raw _g; a _g of -1 makes it 0, and
		/// RemoveTransform then divides by zero.
		/// </summary>
		internal double Scale = 0;

		/// <summary>
		/// Rotation and scaling pivot about this point rather than the origin; both directions
		/// subtract it first and add it back last.
		/// </summary>
		internal double CenterX = 0;

		internal double CenterY = 0;

		internal double CenterZ = 0;

		/// <summary>
		/// Linearized 3x3 rotation, which ApplyTransform indexes as [input axis, output axis].
		/// </summary>
		internal double[,] RotationMatrix;

		/// <summary>
		/// Filled once in the constructor, so RemoveTransform does not have to invert a matrix for
		/// each point.
		/// </summary>
		internal double[,] InverseRotationMatrix;
		#endregion DRAROVEL_CSTransformMolodenskiBadekas private fields
		#region DRAROVEL_CSTransformMolodenskiBadekas constructors
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		public DRAROVEL_CSTransformMolodenskiBadekas(int _epsg, string _wkt, int _ellipsoid, int _number, int _area, double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
			: base(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j )
		{
			
				RotationMatrix = new double[3, 3];
				InverseRotationMatrix = new double[3, 3];

				base.method = 9636;

				ShiftX = _a;
				ShiftY = _b;
				ShiftZ = _c;
				RotationX = _d;
				RotationY = _e;
				RotationZ = _f;
				// Example: _g = 0.000002 gives Scale 1.000002, which stretches distances from the
				// centre by two parts per million.
				Scale = 1+ _g;
				CenterX = _h;
				CenterY = _i;
				CenterZ= _j;

				// Ones on the diagonal plus signed rotation terms form a small-angle matrix; it is
				// not orthogonal, so its transpose is not its inverse, and a real inverse is
				// computed below.
				RotationMatrix[0, 0] = 1;
				RotationMatrix[0, 1] = RotationZ;
				RotationMatrix[0, 2] = -RotationY;
				RotationMatrix[1, 0] = -RotationZ;
				RotationMatrix[1, 1] = 1;
				RotationMatrix[1, 2] = RotationX;
				RotationMatrix[2, 0] = RotationY;
				RotationMatrix[2, 1] = -RotationX;
				RotationMatrix[2, 2] = 1;

				// Array.Copy treats both 3x3 arrays as nine elements in row-major order, so each
				// entry [i, j] lands at the same [i, j].
				System.Array.Copy((LorlaRel.NDK.Units.GisCsBase.Invert3x3(RotationMatrix)), 0, (InverseRotationMatrix), 0, 3 * 3);
		}
		#endregion DRAROVEL_CSTransformMolodenskiBadekas constructors
		#region DRAROVEL_CSTransformMolodenskiBadekas protected methods
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		internal void ApplyTransform( ref DRAROVEL_Point3D a)
				{
				
					DRAROVEL_Point3D p=a;
					// Each output axis sums the centred input coordinates times one matrix column,
					// scales the sum, then adds back the centre and the shift; e.g. with no
					// rotation, scale 1, centre (0, 0, 0) and shift (10, 20, 30), (1, 2, 3)
					// becomes (11, 22, 33).
					a.X = Scale*((p.X- CenterX)*RotationMatrix[0, 0] + (p.Y-CenterY)*RotationMatrix[1, 0] + (p.Z-CenterZ)*RotationMatrix[2, 0]) + CenterX+ShiftX;
					a.Y = Scale*((p.X- CenterX)*RotationMatrix[0, 1] + (p.Y-CenterY)*RotationMatrix[1, 1] + (p.Z-CenterZ)*RotationMatrix[2, 1]) + CenterY+ ShiftY;
					a.Z = Scale*((p.X- CenterX)*RotationMatrix[0, 2] + (p.Y-CenterY)*RotationMatrix[1, 2] + (p.Z-CenterZ)*RotationMatrix[2, 2]) + CenterZ+ ShiftZ;
					// The M value is carried over unchanged.
					a.M = p.M;
				}
	
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		internal void RemoveTransform( ref DRAROVEL_Point3D a)
				{
				
					DRAROVEL_Point3D p=a;
					// Undoes ApplyTransform step by step in reverse: it removes the centre and
					// shift, applies the inverse matrix, divides by Scale and restores the centre;
					// with the example parameters, (11, 22, 33) returns to (1, 2, 3).
					a.X =  ((p.X-CenterX-ShiftX)*InverseRotationMatrix[0, 0] + (p.Y-CenterY-ShiftY)*InverseRotationMatrix[1, 0] + (p.Z-CenterZ-ShiftZ)*InverseRotationMatrix[2, 0])/Scale + CenterX;
					a.Y =  ((p.X-CenterX-ShiftX)*InverseRotationMatrix[0, 1] + (p.Y-CenterY-ShiftY)*InverseRotationMatrix[1, 1] + (p.Z-CenterZ-ShiftZ)*InverseRotationMatrix[2, 1])/Scale + CenterY;
					a.Z =  ((p.X-CenterX-ShiftX)*InverseRotationMatrix[0, 2] + (p.Y-CenterY-ShiftY)*InverseRotationMatrix[1, 2] + (p.Z-CenterZ-ShiftZ)*InverseRotationMatrix[2, 2])/Scale + CenterZ;
					a.M = p.M;
				}
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		protected internal override  void RefToWGS3D(ref DRAROVEL_Point3D _ptg)
		{
			
				// The datum shift is applied between a call on Ellipsoid and a call on outputEpsg.
				// RefFromWGS3D must use the mirror order with the two objects swapped, or the
				// round trip will not return the input point.
				Ellipsoid.ConvertGeodeticToGeocentric( ref  _ptg);
				ApplyTransform( ref  _ptg);
				outputEpsg.ConvertGeocentricToGeodetic( ref  _ptg);
				
		}

		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		
		protected internal override  void RefFromWGS3D(ref DRAROVEL_Point3D _ptg)
		{
			
				// Mirror of RefToWGS3D: outputEpsg now converts to geocentric form and Ellipsoid
				// converts back.
				outputEpsg.ConvertGeodeticToGeocentric( ref  _ptg);
				RemoveTransform( ref  _ptg);
				Ellipsoid.ConvertGeocentricToGeodetic( ref  _ptg);
		}
		#endregion DRAROVEL_CSTransformMolodenskiBadekas protected methods
	
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining  | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization  )]
		static DRAROVEL_CSTransformMolodenskiBadekas()
		{
		}
	}
	#endregion DRAROVEL_CSTransformMolodenskiBadekas
}
