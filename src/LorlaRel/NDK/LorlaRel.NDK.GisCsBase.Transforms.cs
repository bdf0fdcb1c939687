/*
 * Defines four transforms that move a point in RefToWGS3D and move it back in RefFromWGS3D. Each
 * is built by a nested factory, which passes the same fifteen constructor arguments on unchanged.
 * Three of the classes wrap their adjustment between a ConvertGeodeticToGeocentric call and a
 * ConvertGeocentricToGeodetic call, made on Ellipsoid and outputEpsg. The fourth shifts the point
 * with no conversion at all. The two seven-parameter classes build a rotation matrix and its
 * inverse once, in the constructor, and share identical apply and remove formulas that differ only
 * through the matrix signs.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;


	/// <summary>
	/// Shifts a point by three constant offsets between the Ellipsoid call and the outputEpsg call.
	/// There is no rotation or scale.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]



public class DRAROVEL_CSTransformGeocentricTranslations : LorlaRel.NDK.DRAROVEL_CSTransformAbstract
	{
		/// <summary>
		/// Forces GisCsBase's type initializer to run before this class is used, so any static
		/// state in that unit is ready; RunClassConstructor does nothing if that initializer has
		/// already run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static DRAROVEL_CSTransformGeocentricTranslations() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		[System.CLSCompliant(false)]



		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class GeocentricTranslationsFactory : DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass
		{
			/// <summary>
			/// Singleton factory for this transform, created by the static constructor below, so
			/// callers can reach the factory without constructing one.
			/// </summary>
			public static DRAROVEL_CSTransformGeocentricTranslations.GeocentricTranslationsFactory Instance364;
			/// <summary>
			/// Creates the singleton first, then runs the outer class's type initializer, which in
			/// turn runs GisCsBase's.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static GeocentricTranslationsFactory() {
				Instance364 = new DRAROVEL_CSTransformGeocentricTranslations.GeocentricTranslationsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSTransformGeocentricTranslations).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public GeocentricTranslationsFactory() {
				// Records which type this factory produces and sets its parent to the abstract
				// transform's meta class Instance362.
				this.FInstanceTypeHandle = typeof(DRAROVEL_CSTransformGeocentricTranslations).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass.Instance362;
			}

			/// <summary>
			/// Forwards all fifteen arguments unchanged to the constructor and returns the new
			/// transform typed as object, so a caller holding only the base meta class type can
			/// build it.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public virtual object CreateInstance([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j)
			{
				Object result = new DRAROVEL_CSTransformGeocentricTranslations( _epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j );
				return result;
			}
		}
		/// <summary>
		/// Shifts added by ApplyOffset and subtracted by RemoveOffset, taken from _a, _b and _c in
		/// that order; they act on whatever values the Ellipsoid call leaves in X, Y and Z.
		/// </summary>
		internal double OffsetX;
		internal double OffsetY;
		internal double OffsetZ;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSTransformGeocentricTranslations ( [System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j )
			: base(  _epsg,  _wkt,  _ellipsoid,  _number,  _area,  _a,  _b,  _c,  _d,  _e,  _f,  _g,  _h,  _i,  _j)
		{
			// Sets the inherited method code after the base constructor has run, so this value
			// replaces anything the base assigned; each class here sets its own value.
			method = 9603;
			OffsetX = _a;
			OffsetY = _b;
			OffsetZ = _c;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyOffset(ref DRAROVEL_Point3D a)
		{
			// Adds the offsets in place; for example X = 4,000,000 with OffsetX = -87 becomes
			// 3,999,913.
			a.X = a.X + OffsetX;
			a.Y = a.Y + OffsetY;
			a.Z = a.Z + OffsetZ;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveOffset(ref DRAROVEL_Point3D a)
		{
			// Undoes ApplyOffset up to floating-point rounding, so ApplyOffset followed by
			// RemoveOffset returns the original X, Y and Z.
			a.X = a.X - OffsetX;
			a.Y = a.Y - OffsetY;
			a.Z = a.Z - OffsetZ;
		}

		/// <summary>
		/// The offset is applied between the Ellipsoid call and the outputEpsg call. RefFromWGS3D
		/// runs the mirrored sequence, so reordering one side needs the same change on the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefToWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// Each call writes back into _ptg through ref, so the offset acts on the first call's
			// output and the last call reads the shifted values.
			Ellipsoid.ConvertGeodeticToGeocentric( ref _ptg );
			ApplyOffset( ref _ptg );
			outputEpsg.ConvertGeocentricToGeodetic( ref _ptg );
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefFromWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// Mirror of RefToWGS3D: the outputEpsg call comes first and the Ellipsoid call last,
			// with the offset removed in between.
			outputEpsg.ConvertGeodeticToGeocentric( ref _ptg );
			// Subtracting here rather than adding is what undoes RefToWGS3D; if the sign
			// convention of the offsets changes, both methods must change together.
			RemoveOffset( ref _ptg );
			Ellipsoid.ConvertGeocentricToGeodetic( ref _ptg );
		}

	}

	/// <summary>
	/// Seven-parameter transform using the position-vector sign layout of RotationMatrix. It
	/// differs from DRAROVEL_CSTransformCoordinateFrameRotation only in the signs of the off-diagonal
	/// entries.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]



public class DRAROVEL_CSTransformPositionVector7Params : LorlaRel.NDK.DRAROVEL_CSTransformAbstract
	{
		/// <summary>
		/// Runs GisCsBase's type initializer before this class is used, as the translation class
		/// does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static DRAROVEL_CSTransformPositionVector7Params() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		[System.CLSCompliant(false)]



		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class PositionVector7ParamsFactory : DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass
		{
			/// <summary>
			/// Singleton factory created by the static constructor below.
			/// </summary>
			public static DRAROVEL_CSTransformPositionVector7Params.PositionVector7ParamsFactory Instance369;
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static PositionVector7ParamsFactory() {
				Instance369 = new DRAROVEL_CSTransformPositionVector7Params.PositionVector7ParamsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSTransformPositionVector7Params).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public PositionVector7ParamsFactory() {
				// Ties this factory to the seven-parameter type and to the abstract base meta
				// class Instance362.
				this.FInstanceTypeHandle = typeof(DRAROVEL_CSTransformPositionVector7Params).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass.Instance362;
			}

			/// <summary>
			/// Passes all fifteen arguments to the constructor unchanged and returns the result as
			/// object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public virtual object CreateInstance([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j)
			{
				Object result = new DRAROVEL_CSTransformPositionVector7Params( _epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j );
				return result;
			}
		}
		/// <summary>
		/// Copied from _a to _g. The offsets are added after rotation and scale, the rotation
		/// values only feed the matrices built in the constructor, and Scale holds one plus _g.
		/// </summary>
		internal double OffsetX;
		internal double OffsetY;
		internal double OffsetZ;
		internal double RotationX;
		internal double RotationY;
		internal double RotationZ;
		internal double Scale;
		/// <summary>
		/// Both matrices are filled once in the constructor; changing the rotation fields later
		/// does not rebuild them.
		/// </summary>
		internal double[,] RotationMatrix;
		internal double[,] InverseRotationMatrix;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSTransformPositionVector7Params ( [System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j )
			: base(  _epsg,  _wkt,  _ellipsoid,  _number,  _area,  _a,  _b,  _c,  _d,  _e,  _f,  _g,  _h,  _i,  _j)
		{
			RotationMatrix = new double[3, 3 ];
			InverseRotationMatrix = new double[3, 3 ];
			// Inherited method code for this class; the coordinate frame class assigns a different
			// one.
			method = 9606;
			OffsetX = _a;
			OffsetY = _b;
			OffsetZ = _c;
			RotationX = _d;
			RotationY = _e;
			RotationZ = _f;
			// Scale is 1 + _g, so _g is a difference from unity: _g = 2e-6 gives 1.000002 and _g =
			// 0 leaves lengths unchanged. _g = -1 makes Scale zero, and the division in
			// RemoveTransform then yields infinities or NaN.
			Scale = 1.0f + _g;
			// Rows are [1, Rz, -Ry], [-Rz, 1, Rx] and [Ry, -Rx, 1], with the rotation values used
			// as given and no trigonometry. For nonzero angles this matrix is not orthogonal, so
			// its transpose is not its inverse, and RemoveTransform relies on the inverse built
			// below.
			RotationMatrix[0, 0] = 1;
			RotationMatrix[0, 1] = RotationZ;
			RotationMatrix[0, 2] = -RotationY;
			RotationMatrix[1, 0] = -RotationZ;
			RotationMatrix[1, 1] = 1;
			RotationMatrix[1, 2] = RotationX;
			RotationMatrix[2, 0] = RotationY;
			RotationMatrix[2, 1] = -RotationX;
			RotationMatrix[2, 2] = 1;
			// Array.Copy treats both 3x3 arrays as nine elements in row-major order, so Invert3x3
			// must return at least nine doubles laid out the same way.
			System.Array.Copy(LorlaRel.NDK.Units.GisCsBase.Invert3x3(  RotationMatrix), InverseRotationMatrix, 9);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyTransform(ref DRAROVEL_Point3D a)
		{
			// Every output formula reads from b rather than a, because a.X is overwritten before
			// a.Y and a.Z are formed.
			DRAROVEL_Point3D b = a;
			// Reads the matrix by column, which multiplies the row vector (X, Y, Z) by
			// RotationMatrix, then scales the result and adds the offset. With Rz = 1e-6, Scale 1,
			// zero offsets and the point (0, 6,000,000, 0), X becomes 6,000,000 × R[1,0] = -6 and
			// Y stays 6,000,000.
			a.X = Scale * ( b.X * RotationMatrix[0, 0] + b.Y * RotationMatrix[1, 0] + b.Z * RotationMatrix[2, 0] ) + OffsetX;
			a.Y = Scale * ( b.X * RotationMatrix[0, 1] + b.Y * RotationMatrix[1, 1] + b.Z * RotationMatrix[2, 1] ) + OffsetY;
			a.Z = Scale * ( b.X * RotationMatrix[0, 2] + b.Y * RotationMatrix[1, 2] + b.Z * RotationMatrix[2, 2] ) + OffsetZ;
			// M passes through untouched; only X, Y and Z are transformed.
			a.M = b.M;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveTransform(ref DRAROVEL_Point3D a)
		{
			DRAROVEL_Point3D b = a;
			// Reverses ApplyTransform step by step: subtract the offsets, multiply by the inverse
			// read by column in the same way, then divide by Scale. The example point (-6,
			// 6,000,000, 0) comes back to (0, 6,000,000, 0) up to rounding.
			a.X = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 0] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 0] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 0] ) / Scale;
			a.Y = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 1] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 1] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 1] ) / Scale;
			a.Z = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 2] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 2] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 2] ) / Scale;
			a.M = b.M;
		}

		/// <summary>
		/// Same sequence as the geocentric translation, with the seven-parameter transform between
		/// the Ellipsoid call and the outputEpsg call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefToWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			Ellipsoid.ConvertGeodeticToGeocentric( ref _ptg );
			// Works on the values the Ellipsoid call left in _ptg, and the outputEpsg call then
			// reads the transformed result.
			ApplyTransform( ref _ptg );
			outputEpsg.ConvertGeocentricToGeodetic( ref _ptg );
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefFromWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// Mirror of RefToWGS3D: the outputEpsg call first, then RemoveTransform, then the
			// Ellipsoid call.
			outputEpsg.ConvertGeodeticToGeocentric( ref _ptg );
			// Must call RemoveTransform rather than ApplyTransform, or a round trip through both
			// methods would apply the rotation, scale and offset twice.
			RemoveTransform( ref _ptg );
			Ellipsoid.ConvertGeocentricToGeodetic( ref _ptg );
		}

	}

	/// <summary>
	/// Same as DRAROVEL_CSTransformPositionVector7Params except that every off-diagonal sign of
	/// RotationMatrix is flipped. For the same parameters this reverses the direction of rotation.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]



public class DRAROVEL_CSTransformCoordinateFrameRotation : LorlaRel.NDK.DRAROVEL_CSTransformAbstract
	{
		/// <summary>
		/// Runs GisCsBase's type initializer before this class is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static DRAROVEL_CSTransformCoordinateFrameRotation() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		[System.CLSCompliant(false)]



		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class CoordinateFrameRotationFactory : DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass
		{
			/// <summary>
			/// Singleton factory created by the static constructor below.
			/// </summary>
			public static DRAROVEL_CSTransformCoordinateFrameRotation.CoordinateFrameRotationFactory Instance363;
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static CoordinateFrameRotationFactory() {
				Instance363 = new DRAROVEL_CSTransformCoordinateFrameRotation.CoordinateFrameRotationFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSTransformCoordinateFrameRotation).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public CoordinateFrameRotationFactory() {
				// Links this factory to the coordinate frame type and to the abstract base meta
				// class Instance362.
				this.FInstanceTypeHandle = typeof(DRAROVEL_CSTransformCoordinateFrameRotation).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass.Instance362;
			}

			/// <summary>
			/// Passes all fifteen arguments to the constructor unchanged and returns the result as
			/// object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public virtual object CreateInstance([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j)
			{
				Object result = new DRAROVEL_CSTransformCoordinateFrameRotation( _epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j );
				return result;
			}
		}
		/// <summary>
		/// Same parameter layout as the position-vector class: offsets from _a to _c, rotations
		/// from _d to _f, and Scale as one plus _g.
		/// </summary>
		internal double OffsetX;
		internal double OffsetY;
		internal double OffsetZ;
		internal double RotationX;
		internal double RotationY;
		internal double RotationZ;
		internal double Scale;
		internal double[,] RotationMatrix;
		internal double[,] InverseRotationMatrix;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSTransformCoordinateFrameRotation ( [System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j )
			: base(  _epsg,  _wkt,  _ellipsoid,  _number,  _area,  _a,  _b,  _c,  _d,  _e,  _f,  _g,  _h,  _i,  _j)
		{
			RotationMatrix = new double[3, 3 ];
			InverseRotationMatrix = new double[3, 3 ];
			// Inherited method code for this class, distinct from the position-vector value.
			method = 9607;
			OffsetX = _a;
			OffsetY = _b;
			OffsetZ = _c;
			RotationX = _d;
			RotationY = _e;
			RotationZ = _f;
			// Same 1 + _g rule as the position-vector class, including the zero Scale when _g is
			// -1.
			Scale = 1.0f + _g;
			// Rows are [1, -Rz, Ry], [Rz, 1, -Rx] and [-Ry, Rx, 1], the transpose of the
			// position-vector matrix for the same values. For the point (0, 6,000,000, 0) with Rz
			// = 1e-6, ApplyTransform now gives X = +6 instead of -6.
			RotationMatrix[0, 0] = 1;
			RotationMatrix[0, 1] = -RotationZ;
			RotationMatrix[0, 2] = RotationY;
			RotationMatrix[1, 0] = RotationZ;
			RotationMatrix[1, 1] = 1;
			RotationMatrix[1, 2] = -RotationX;
			RotationMatrix[2, 0] = -RotationY;
			RotationMatrix[2, 1] = RotationX;
			RotationMatrix[2, 2] = 1;
			// Inverse built once from the flipped matrix; it is copied as nine row-major elements,
			// as in the position-vector class.
			System.Array.Copy(LorlaRel.NDK.Units.GisCsBase.Invert3x3(  RotationMatrix), InverseRotationMatrix, 9);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyTransform(ref DRAROVEL_Point3D a)
		{
			DRAROVEL_Point3D b = a;
			// Same column-wise formulas as the position-vector class; only the matrix contents
			// differ, so the two classes stay consistent as long as the formulas match.
			a.X = Scale * ( b.X * RotationMatrix[0, 0] + b.Y * RotationMatrix[1, 0] + b.Z * RotationMatrix[2, 0] ) + OffsetX;
			a.Y = Scale * ( b.X * RotationMatrix[0, 1] + b.Y * RotationMatrix[1, 1] + b.Z * RotationMatrix[2, 1] ) + OffsetY;
			a.Z = Scale * ( b.X * RotationMatrix[0, 2] + b.Y * RotationMatrix[1, 2] + b.Z * RotationMatrix[2, 2] ) + OffsetZ;
			a.M = b.M;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveTransform(ref DRAROVEL_Point3D a)
		{
			DRAROVEL_Point3D b = a;
			// Subtracts the offsets, applies the inverse and divides by Scale, the exact reverse
			// order of ApplyTransform.
			a.X = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 0] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 0] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 0] ) / Scale;
			a.Y = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 1] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 1] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 1] ) / Scale;
			a.Z = ( ( b.X - OffsetX ) * InverseRotationMatrix[0, 2] + ( b.Y - OffsetY ) * InverseRotationMatrix[1, 2] + ( b.Z - OffsetZ ) * InverseRotationMatrix[2, 2] ) / Scale;
			a.M = b.M;
		}

		/// <summary>
		/// The seven-parameter transform sits between the Ellipsoid call and the outputEpsg call,
		/// mirrored by RefFromWGS3D.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefToWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			Ellipsoid.ConvertGeodeticToGeocentric( ref _ptg );
			// Sits between the two conversion calls and reads and writes _ptg through ref, as in
			// the other classes.
			ApplyTransform( ref _ptg );
			outputEpsg.ConvertGeocentricToGeodetic( ref _ptg );
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefFromWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// Runs the RefToWGS3D chain backwards: the outputEpsg conversion to geocentric, then
			// RemoveTransform, then the Ellipsoid conversion back.
			outputEpsg.ConvertGeodeticToGeocentric( ref _ptg );
			RemoveTransform( ref _ptg );
			Ellipsoid.ConvertGeocentricToGeodetic( ref _ptg );
		}

	}

	/// <summary>
	/// Adds offsets straight to the point with no Ellipsoid or outputEpsg calls. The offsets must
	/// therefore be in the same units as the point's X, Y and Z at this stage.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]



public class DRAROVEL_CSTransformGeographicalAndHighOffsets : LorlaRel.NDK.DRAROVEL_CSTransformAbstract
	{
		/// <summary>
		/// Runs GisCsBase's type initializer before this class is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static DRAROVEL_CSTransformGeographicalAndHighOffsets() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		[System.CLSCompliant(false)]



		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class GeographicalAndHighOffsetsFactory : DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass
		{
			/// <summary>
			/// Singleton factory created by the static constructor below.
			/// </summary>
			public static DRAROVEL_CSTransformGeographicalAndHighOffsets.GeographicalAndHighOffsetsFactory Instance365;
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] static GeographicalAndHighOffsetsFactory() {
				Instance365 = new DRAROVEL_CSTransformGeographicalAndHighOffsets.GeographicalAndHighOffsetsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSTransformGeographicalAndHighOffsets).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public GeographicalAndHighOffsetsFactory() {
				// Links this factory to the offsets type and to the abstract base meta class
				// Instance362.
				this.FInstanceTypeHandle = typeof(DRAROVEL_CSTransformGeographicalAndHighOffsets).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_CSTransformAbstract.TransformAbstractMetaClass.Instance362;
			}

			/// <summary>
			/// Passes all fifteen arguments to the constructor unchanged and returns the result as
			/// object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public virtual object CreateInstance([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j)
			{
				Object result = new DRAROVEL_CSTransformGeographicalAndHighOffsets( _epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j );
				return result;
			}
		}
		internal double OffsetX;
		internal double OffsetY;
		internal double OffsetZ;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSTransformGeographicalAndHighOffsets ( [System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] System.String _wkt, [System.Runtime.InteropServices.In] int _ellipsoid, [System.Runtime.InteropServices.In] int _number, [System.Runtime.InteropServices.In] int _area, [System.Runtime.InteropServices.In] double _a, [System.Runtime.InteropServices.In] double _b, [System.Runtime.InteropServices.In] double _c, [System.Runtime.InteropServices.In] double _d, [System.Runtime.InteropServices.In] double _e, [System.Runtime.InteropServices.In] double _f, [System.Runtime.InteropServices.In] double _g, [System.Runtime.InteropServices.In] double _h, [System.Runtime.InteropServices.In] double _i, [System.Runtime.InteropServices.In] double _j )
			: base(  _epsg,  _wkt,  _ellipsoid,  _number,  _area,  _a,  _b,  _c,  _d,  _e,  _f,  _g,  _h,  _i,  _j)
		{
			// Inherited method code for this offsets class.
			method = 9618;
			// X takes _b and Y takes _a, the reverse of the translation class: with _a = 0.001 and
			// _b = 0.002, X gains 0.002 and Y gains 0.001.
			OffsetX = _b;
			OffsetY = _a;
			OffsetZ = _c;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyOffset(ref DRAROVEL_Point3D a)
		{
			// Adds the offsets in place, with no scaling or unit conversion.
			a.X = a.X + OffsetX;
			a.Y = a.Y + OffsetY;
			a.Z = a.Z + OffsetZ;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveOffset(ref DRAROVEL_Point3D a)
		{
			// Subtracts exactly what ApplyOffset added, so the two cancel up to rounding.
			a.X = a.X - OffsetX;
			a.Y = a.Y - OffsetY;
			a.Z = a.Z - OffsetZ;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefToWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// No conversion calls are made, so the offsets act directly on _ptg in whatever form
			// the caller passes it.
			ApplyOffset( ref _ptg );
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
protected internal		override void RefFromWGS3D ( ref DRAROVEL_Point3D
 _ptg )
		{
			// Direct inverse of RefToWGS3D; both methods touch only X, Y and Z.
			RemoveOffset( ref _ptg );
		}

	}
}
