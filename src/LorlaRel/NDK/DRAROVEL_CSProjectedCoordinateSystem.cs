/*
 * Defines a projected coordinate reference system built from a geographic system, a projection and
 * linear units, each looked up by EPSG code when the object is constructed. Point conversion runs
 * in a fixed chain. Projected coordinates are scaled by the linear unit factor, unprojected,
 * shifted by the prime meridian where applicable, and moved through the datum to WGS. The reverse
 * chain runs the other way. Extent conversion picks one of three methods: converting four corners,
 * casting rays from the projection's validity origin, or intersecting a densified extent polygon
 * with a boundary polygon built by getBoundings. Conversion failures are reported through FError
 * rather than exceptions, and the extent helpers set it to 103 when no point could be converted.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Owns the projection object obtained from CreateCopy and releases it in Dispose. The
	/// geographic system and units come from static lists and are only referenced, not freed here.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsSystems")]
	public class DRAROVEL_CSProjectedCoordinateSystem : DRAROVEL_CSCoordinateSystem, IDisposable
	{
		/// <summary>
		/// Geographic system found by EPSG in the constructor. Its Datum performs every datum step
		/// here and is also handed to the projection. The constructor throws rather than leave it
		/// null.
		/// </summary>
		internal DRAROVEL_CSGeographicCoordinateSystem geographicSystem;
		/// <summary>
		/// Projection object returned by CreateCopy, then given the parameters and the datum. Its
		/// Error property is read after every project or unproject call to set FError.
		/// </summary>
		internal DRAROVEL_CSProjAbstract activeProjection;
		/// <summary>
		/// Linear units. Conversion methods multiply or divide by its Factor to move between
		/// coordinates in this system's units and the values passed to the projection.
		/// </summary>
		internal DRAROVEL_CSUnits linearUnits;
		/// <summary>
		/// Set once Dispose has run, so a second Dispose call frees nothing.
		/// </summary>
		protected internal bool Disposed_;

		/** 
		 *Projected geocoordinate reference system.
		 * 
		 *@param _epsg EPSG code of geocoordinate reference system; can be 0
		 *@param _wkt Well known name for this geocoordinate reference system; can be empty
		 *@param _geogcs Base geographic coordinate reference system
		 *@param _units Base unit of measure
		 *@param _projection Base projection system
		 *@param _parameters Projection parameters
		 *@exception EGIS_Exception Unknown geographic system, projection or units
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjectedCoordinateSystem(
		 [System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] int _geogcs, [System.Runtime.InteropServices.In] int _units, [System.Runtime.InteropServices.In] int _projection, [System.Runtime.InteropServices.In] DRAROVEL_CSProjParameters _parameters) : base(_epsg, _wkt)
		{
			// The three lookups run in order, and each throws EGIS_Exception carrying the unknown
			// code when its list has no entry. A constructed object therefore always has all three
			// fields set.
			geographicSystem = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(_geogcs);
			if (geographicSystem == null) {
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_GEOCS_NOEXIST, "", _geogcs);
			}
			activeProjection = LorlaRel.NDK.Units.GisCsProjections.CSProjList().ByEPSG(_projection);
			if (activeProjection == null) {
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_PROJECTION_NOEXIST, "", _projection);
			}
			// Parameters and Datum below are assigned to the object CreateCopy returns, not to the
			// entry held by the projection list.
			activeProjection = activeProjection.CreateCopy();
			linearUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(_units);
			if (linearUnits == null) {
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_PRJ_UNITS_NOEXIST, "", _units);
			}
			// Parameters are set only after all three lookups have succeeded. The projection then
			// receives the geographic system's Datum.
			activeProjection.Parameters = _parameters;
			activeProjection.Datum = geographicSystem.Datum;
		} /*constructor*/

		/** 
		 *Destructor.
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose() {
			// The Disposed_ guard makes repeated Dispose calls harmless.
			if (!Disposed_) {
				object LObj = activeProjection;
				// FreeObject takes an object by reference, so the field is copied into LObj, and
				// whatever FreeObject leaves there is cast back into activeProjection.
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref LObj);
				activeProjection = LObj as DRAROVEL_CSProjAbstract;
				Disposed_ = true;
			}
		} /*destructor*/

		/** 
		 * {@inheritDoc LorlaRel.NDK.DRAROVEL_CSCoordinateSystem}
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string getFullWKT() {
			// X carries the projected unit factor and Y the geographic unit factor. parametersWKT
			// reads them to express linear values in X's units and angular values in Y's units.
			CoordinateTexts.CoordinateText LParams = default(CoordinateTexts.CoordinateText);
			LParams.Y = this.Geocs.Units.Factor;
			LParams.X = this.Units.Factor;
			// The format resource receives nine arguments in this order: own WKT name, full WKT of
			// the geographic system, projection WKT name, projection authority, parameter list,
			// unit name, unit factor written with a dot separator, unit authority and own
			// authority.
			return Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(47154),
				new object[] {WKT, Geocs.FullWKT, Projection.WKT,
				authorityWKT(Projection), parametersWKT(this, ref LParams), this.Units.WKT, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(this.Units.Factor),
				authorityWKT(this.Units), authorityWKT(this)});
		} /*getFullWKT*/

		/**
		 * Returns a polygon shape that represents the boundaries of the coordinate
		 * system.
		 * 
		 *@param _wgs If true then the boundaries are returned in WGS84 coordinates.
		 *      If false then projected coordinates are returned
		 *@return DRAROVEL_Shape of gisShapeTypeArea type
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override object getBoundings(
			[System.Runtime.InteropServices.In] bool _wgs)
		{
			// Min is the distance walked along the current ray and Max the current step length, in
			// the units of the validity origin's coordinates. Invariant: Min equals the last
			// accepted distance (0 at a ray's start) plus Max.
			App.BoundingSearchSteps.Range2D LParams = default(App.BoundingSearchSteps.Range2D);
			double LAngle;
			double LDx;
			double LDy;
			object Result;
			DRAROVEL_Point LOriginProj;
			DRAROVEL_Point LOrigin;
			DRAROVEL_ShapePolygon LShape;
			DRAROVEL_Extent LOriginProjExt;
			// The validity origin and extent are fed to FromWGS and to the containment test, so
			// they are WGS values. Below, the ...Proj points are WGS inputs and the ...Geo points
			// are their projected results.
			LOriginProj = Projection.ValidityOrigin;
			LOriginProjExt = Projection.ValidityExtent;
			LShape = new DRAROVEL_ShapePolygon();
			// Unlock sits in finally, so the shape is unlocked even if a conversion throws outside
			// the inner handlers.
			LShape.Lock(DRAROVEL_Lock.gisLockExtent);
			try {
				LShape.AddPart();
				// The projected origin only seeds LPointGeoOK. It is never added to the shape,
				// because a ray contributes a point only after at least one success.
				LOrigin = this.FromWGS(LOriginProj);
				// One ray every 5 degrees, in radians. Angle 0 points toward negative Y because
				// the offset is (sin a, -cos a) times the distance.
				for (LAngle = 0; LAngle < (2 * System.Math.PI); LAngle += (5 * System.Math.PI) / 180) {
					// Each ray starts about 0.1745 (10 degrees in radians) from the origin with a
					// step of the same size. It is walked until the distance reaches 2π (about
					// 6.283) or refineStep reports that the step has become too small.
					LParams.Min = (10 * System.Math.PI) / 180;
					bool LPointOK = false;
					DRAROVEL_Point LPointProjOK = LOriginProj;
					DRAROVEL_Point LPointGeoOK = LOrigin;
					LParams.Max = (10 * System.Math.PI) / 180;
					while (LParams.Min < (360 * System.Math.PI) / 180) {
						LDx = Borland.Delphi.Units.System.Sin(LAngle) * LParams.Min;
						LDy = -Borland.Delphi.Units.System.Cos(LAngle) * LParams.Min;
						DRAROVEL_Point LPointProj;
						LPointProj.X = LOriginProj.X + LDx;
						LPointProj.Y = LOriginProj.Y + LDy;
						// A point outside the validity extent counts as a failure just like a
						// conversion error: the walk backs off and retries with a tenfold smaller
						// step.
						if (!LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LPointProj, LOriginProjExt)) {
							if (refineStep(ref LParams)) { break; } else { continue; }
						}
						DRAROVEL_Point LPointGeo = this.FromWGS(LPointProj);
						if (this.Error > 0) {
							if (refineStep(ref LParams)) { break; } else { continue; }
						}
						try {
							// The round trip back to WGS is only a check. Its result is discarded,
							// and only Error or an exception decides whether the point is
							// accepted.
							this.ToWGS(LPointGeo);
							if (this.Error > 0) {
								// ExceptionObject is cleared on both branches, so a handled
								// failure leaves no exception state behind.
								if (refineStep(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
							}
						} catch (System.Exception ex) {
							Borland.Delphi.Units.System.ExceptionObject = ex;
							if (refineStep(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
						}
						// On success the point is remembered and the walk advances by the current
						// step. The step never grows back after a refinement, so after failures
						// the ray creeps forward in small increments until a failure at the finest
						// step ends it.
						LPointOK = true;
						LPointProjOK = LPointProj;
						LPointGeoOK = LPointGeo;
						LParams.Min = LParams.Min + LParams.Max;
					} /* while */
					// Only the farthest accepted point of each ray enters the polygon. Rays with
					// no accepted point add nothing, so the polygon can have fewer vertices than
					// there are rays.
					if (LPointOK) {
						// _wgs true adds the WGS-side point (the one passed to FromWGS); false
						// adds its projected counterpart.
						if (_wgs) {
							LShape.AddPointUnconditional(LPointProjOK);
						} else {
							LShape.AddPointUnconditional(LPointGeoOK);
						}
					}
				} /* for */
			} finally {
				LShape.Unlock();
			}
			Result = LShape;
			return Result;
		} /*getBoundings*/

		/**
		 * Returns a densified polygon shape that follows the border of an extent.
		 *
		 *@param _extent extent to be converted
		 *@return DRAROVEL_ShapePolygon object
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal object getExtentPolygon(
			[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent)
		{
			// Start is the running point, and End holds only the per-step offsets. End.Y and End.X
			// are set once each and then negated for the third and fourth sides.
			PointPairs.PointPair LParams = default(PointPairs.PointPair);
			// When called from ExtentFromWGS or ExtentToWGS, the extent always has nonzero width
			// and height, because degenerate extents are sent to the corner methods instead.
			DRAROVEL_ShapePolygon LShape = new DRAROVEL_ShapePolygon();
			LShape.Lock(DRAROVEL_Lock.gisLockExtent);
			LShape.AddPart();

			// Sides run left going up, top going right, right going down, bottom going left. Each
			// side adds its starting corner plus 17 intermediate points spaced 1/18 of the side
			// apart. Example: YMin 0 and YMax 180 give a step of 10, so the left side gets Y = 0,
			// 10, …, 170, and the top side then adds the corner at 180. The last point added lies
			// one step short of the first corner.
			LParams.Start = LorlaRel.NDK.Units.GisDefs.GisPoint(_extent.XMin, _extent.YMin);
			LShape.AddPoint(LParams.Start);
			LParams.End.Y = (_extent.YMax - _extent.YMin) / 18;
			addSegmentY(ref LParams, LShape);

			LParams.Start = LorlaRel.NDK.Units.GisDefs.GisPoint(_extent.XMin, _extent.YMax);
			LShape.AddPoint(LParams.Start);
			LParams.End.X = (_extent.XMax - _extent.XMin) / 18;
			addSegmentX(ref LParams, LShape);

			LParams.Start = LorlaRel.NDK.Units.GisDefs.GisPoint(_extent.XMax, _extent.YMax);
			LShape.AddPoint(LParams.Start);
			LParams.End.Y = -LParams.End.Y;
			addSegmentY(ref LParams, LShape);

			LParams.Start = LorlaRel.NDK.Units.GisDefs.GisPoint(_extent.XMax, _extent.YMin);
			LShape.AddPoint(LParams.Start);
			LParams.End.X = -LParams.End.X;
			addSegmentX(ref LParams, LShape);

			LShape.Unlock();
			object Result = LShape;
			return Result;
		} /*getExtentPolygon*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point ToGeocs(
			[System.Runtime.InteropServices.In] DRAROVEL_Point _coords)
		{
			// Result starts as the zero point and stays that way when the projection reports an
			// error. Callers must read Error to tell a failure from a real (0, 0).
			DRAROVEL_Point Result = default(DRAROVEL_Point);
			FError = 0;
			DRAROVEL_Point3D LPoint3d;
			// Input is scaled by the linear unit factor before unprojecting, and the output is
			// divided by the geographic unit factor. Input is therefore in this system's units and
			// output in the geographic system's units.
			LPoint3d.X = _coords.X * linearUnits.Factor;
			LPoint3d.Y = _coords.Y * linearUnits.Factor;
			LPoint3d.Z = 0;
			LPoint3d.M = 0;
			activeProjection.Unproject3D_Ref(ref LPoint3d);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				// Unlike ToWGS3D_Ref, no prime meridian shift is applied here.
				geographicSystem.Datum.ToWGS3D_Ref(ref LPoint3d);
				Result.X = LPoint3d.X / this.Geocs.Units.Factor;
				Result.Y = LPoint3d.Y / this.Geocs.Units.Factor;
			}
			return Result;
		} /*ToGeocs*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point3D ToGeocs3D(
			[System.Runtime.InteropServices.In] DRAROVEL_Point3D _coords)
		{
			DRAROVEL_Point3D Result;
			FError = 0;
			Result.X = _coords.X * linearUnits.Factor;
			Result.Y = _coords.Y * linearUnits.Factor;
			// Z and M pass through unscaled. On a projection error, Result keeps whatever
			// Unproject3D_Ref left in it rather than a zero point.
			Result.Z = _coords.Z;
			Result.M = _coords.M;
			activeProjection.Unproject3D_Ref(ref Result);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				geographicSystem.Datum.ToWGS3D_Ref(ref Result);
				Result.X = Result.X / this.Geocs.Units.Factor;
				Result.Y = Result.Y / this.Geocs.Units.Factor;
			}
			return Result;
		} /*ToGeocs3D*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point FromGeocs(
			[System.Runtime.InteropServices.In] DRAROVEL_Point _coords)
		{
			DRAROVEL_Point Result = default(DRAROVEL_Point);
			FError = 0;
			DRAROVEL_Point3D LPoint3d;
			// This is the mirror of ToGeocs. Input is scaled by the geographic unit factor, the
			// datum step runs before projecting, and the projected result is divided by the linear
			// unit factor. A projection error leaves the zero Result.
			LPoint3d.X = _coords.X * this.Geocs.Units.Factor;
			LPoint3d.Y = _coords.Y * this.Geocs.Units.Factor;
			LPoint3d.Z = 0;
			LPoint3d.M = 0;
			geographicSystem.Datum.FromWGS3D_Ref(ref LPoint3d);
			activeProjection.Project3D_Ref(ref LPoint3d);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				Result.X = LPoint3d.X / linearUnits.Factor;
				Result.Y = LPoint3d.Y / linearUnits.Factor;
			}
			return Result;
		} /*FromGeocs*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Point3D FromGeocs3D(
			[System.Runtime.InteropServices.In] DRAROVEL_Point3D _coords)
		{
			DRAROVEL_Point3D Result;
			FError = 0;
			Result.X = _coords.X * this.Geocs.Units.Factor;
			Result.Y = _coords.Y * this.Geocs.Units.Factor;
			// Z and M are copied unscaled. On a projection error the partly converted Result is
			// returned.
			Result.Z = _coords.Z;
			Result.M = _coords.M;
			geographicSystem.Datum.FromWGS3D_Ref(ref Result);
			activeProjection.Project3D_Ref(ref Result);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				Result.X = Result.X / linearUnits.Factor;
				Result.Y = Result.Y / linearUnits.Factor;
			}
			return Result;
		} /*FromGeocs3D*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ToWGS3D_Ref(
			ref DRAROVEL_Point3D _coords)
		{
			FError = 0;
			// All three coordinates, Z included, are scaled by the linear factor, unlike
			// ToGeocs3D, which leaves Z alone.
			_coords.X *= linearUnits.Factor;
			_coords.Y *= linearUnits.Factor;
			_coords.Z *= linearUnits.Factor;
			// On error, _coords holds the unprojected but unshifted values, and FError carries the
			// projection's code.
			activeProjection.Unproject3D_Ref(ref _coords);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				// The prime meridian longitude is added after unprojecting and before the datum
				// step. FromWGS3D_Ref subtracts it at the mirror position, so the two methods
				// apply their steps in exactly reverse order.
				_coords.X += Geocs.PrimeMeridian.Longitude;
				geographicSystem.Datum.ToWGS3D_Ref(ref _coords);
			}
		} /*ToWGS3D_Ref */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void FromWGS3D_Ref(
			ref DRAROVEL_Point3D _coords)
		{
			FError = 0;
			// Only the projection's Error decides FError. The outcome of the datum step is not
			// checked.
			geographicSystem.Datum.FromWGS3D_Ref(ref _coords);
			_coords.X -= Geocs.PrimeMeridian.Longitude;
			activeProjection.Project3D_Ref(ref _coords);
			if (activeProjection.Error != 0) {
				FError = activeProjection.Error;
			} else {
				// this.Units returns linearUnits, so these divisions undo the multiplications in
				// ToWGS3D_Ref.
				_coords.X /= this.Units.Factor;
				_coords.Y /= this.Units.Factor;
				_coords.Z /= this.Units.Factor;
			}
		} /*FromWGS3D_Ref */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Extent ExtentFromWGS(
			[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent)
		{
			// Origin holds the projection's validity origin in WGS and Corner its projected image.
			// Only extentFromWGSByRays reads Corner.
			ExtentPoints.ExtentPointSet LParams = default(ExtentPoints.ExtentPointSet);
			DRAROVEL_Extent Result;
			LParams.Extent = _extent;
			LParams.Origin = Projection.ValidityOrigin;
			LParams.Corner = this.FromWGS(LParams.Origin);
			// A zero-width or zero-height extent is converted by its corners only. An extent
			// containing the WGS validity origin is sampled by rays from that origin. Any other
			// extent is intersected with the system's boundary polygon. Example: an extent from
			// (10, 40) to (10, 50) has XMin equal to XMax and goes to the corner method.
			if ((LParams.Extent.XMin == LParams.Extent.XMax) || (LParams.Extent.YMin == LParams.Extent.YMax)) {
				Result = extentFromWGSByCorners(ref LParams, this);
			} else if (LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LParams.Origin, LParams.Extent)) {
				Result = extentFromWGSByRays(ref LParams, this);
			} else {
				Result = extentFromWGSByIntersection(ref LParams, this);
			}
			return Result;
		} /*ExtentFromWGS*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Extent ExtentToWGS(
			[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent)
		{
			ExtentPointModels.ExtentPointSet LParams = default(ExtentPointModels.ExtentPointSet);
			DRAROVEL_Extent Result;
			LParams.Extent = _extent;
			// FError is cleared before FromWGS computes the projected origin.
			FError = 0;
			// Min is the WGS validity origin and Max its projected image. The ray test uses Max
			// because the input extent is projected, while extentToWGSByRays walks from Min.
			LParams.Min = Projection.ValidityOrigin;
			LParams.Max = this.FromWGS(LParams.Min);
			if ((LParams.Extent.XMin == LParams.Extent.XMax) ||
				(LParams.Extent.YMin == LParams.Extent.YMax)) {
				Result = extentToWGSByCorners(ref LParams, this);
			} else if (LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LParams.Max, LParams.Extent)) {
				Result = extentToWGSByRays(ref LParams, this);
			} else {
				Result = extentToWGSByIntersection(ref LParams, this);
			}
			return Result;
		} /*ExtentToWGS*/

		/**
		 * Geographic coordinate system.
		 */
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_CSGeographicCoordinateSystem Geocs {
			// Geocs, Projection and Units only expose the three fields, so the conversion methods
			// reach the same objects whether they use a field or a property.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {
				return geographicSystem;
			}
		} /*Geocs*/

		/**
		 * Projection system.
		 */
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_CSProjAbstract Projection {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {
				return activeProjection;
			}
		} /*Projection*/

		/**
		 * Native units of measure for coordinates in this coordinate reference
		 * system.
		 */
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_CSUnits Units {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {
				return linearUnits;
			}
		} /*Units*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjectedCoordinateSystem() {
			// Runs the GisCsSystems static constructor if it has not yet run. The instance
			// constructor reads the geographic system list through that class.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
		} /*class constructor*/

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string authorityWKT(
			DRAROVEL_CSAbstract _object) {
			string Result;
			// Codes in the EPSG range 1 to 32767 get an authority clause. Code 0 and larger codes
			// get an empty string.
			if ((_object.EPSG > 0) && (_object.EPSG < 32768)) {
				Result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(47266),
					new object[] {_object.EPSG});
			} else {
				Result = "";
			}
			return Result;
		} /* authorityWKT */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addParameter(
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value) {
			// Appends one formatted name/value clause to Label. The full parameter list is built
			// by repeated appends after parametersWKT clears Label.
			_params.Label = _params.Label + Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(47316),
				new object[] {_name, _value});
		} /* addParameter */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addParameterFloat(
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _value) {
			addParameter(ref _params, _name, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_value));
		} /* addParameterFloat */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addParameterLinear(
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _value) {
			// Linear values are divided by X, the projected unit factor, and rounded to four
			// decimals by RoundTo with -4. Example: 1000.123456 with X = 1 becomes 1000.1235.
			addParameter(ref _params, _name, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Borland.Vcl.Units.Math.RoundTo(_value / _params.X, (Borland.Vcl.TRoundToRange)
				(-4))));
		} /* addParameterLinear */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addParameterAngular(
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _value) {
			// Angular values are divided by Y, the geographic unit factor, with no rounding.
			addParameter(ref _params, _name, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_value / _params.Y));
		} /* addParameterAngular */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addParameterInt(
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _value) {
			addParameter(ref _params, _name, System.Convert.ToString(_value));
		} /* addParameterInt */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string parametersWKT(
			[System.Runtime.InteropServices.In] DRAROVEL_CSProjectedCoordinateSystem _cs,
			[System.Runtime.InteropServices.In] ref CoordinateTexts.CoordinateText _params) {
			// Label is cleared first, then one clause is appended for each flag present in
			// ParametersSet, always in this order. With no flags the result is an empty string.
			// Angles go through addParameterAngular, false easting and northing through
			// addParameterLinear, scales through addParameterFloat, and the zone through
			// addParameterInt.
			_params.Label = "";
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47358), _cs.Projection.CentralMeridian);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47394), _cs.Projection.LatitudeOfOrigin);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0) {
				addParameterLinear(ref _params, Strings.ResourceStrings.ResolveString(47434), _cs.Projection.FalseEasting);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0) {
				addParameterLinear(ref _params, Strings.ResourceStrings.ResolveString(47464), _cs.Projection.FalseNorthing);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47496), _cs.Projection.StandardParallel_1);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47538), _cs.Projection.StandardParallel_2);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47580), _cs.Projection.PseudoStandardParallel_1);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0) {
				addParameterInt(ref _params, Strings.ResourceStrings.ResolveString(47636), _cs.Projection.Zone);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0) {
				addParameterFloat(ref _params, Strings.ResourceStrings.ResolveString(47648), _cs.Projection.ScaleFactor);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47676), _cs.Projection.LongitudeOfCenter);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47718), _cs.Projection.LatitudeOfCenter);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47758), _cs.Projection.Azimuth);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47776), _cs.Projection.LongitudeOfPoint_1);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47820), _cs.Projection.LatitudeOfPoint_1);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47862), _cs.Projection.LongitudeOfPoint_2);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47906), _cs.Projection.LatitudeOfPoint_2);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0) {
				addParameterFloat(ref _params, Strings.ResourceStrings.ResolveString(47948), _cs.Projection.XScale);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0) {
				addParameterFloat(ref _params, Strings.ResourceStrings.ResolveString(47966), _cs.Projection.YScale);
			}
			if ((_cs.Projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0) {
				addParameterAngular(ref _params, Strings.ResourceStrings.ResolveString(47984), _cs.Projection.XYPlaneRotation);
			}
			return _params.Label;
		} /* parametersWKT */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addSegmentX(
			[System.Runtime.InteropServices.In] ref PointPairs.PointPair _params, object _shape) {
			// Runs exactly 17 times, moving Start by End.X and adding each point. Because Start is
			// passed by reference the caller sees it at the last intermediate point, but
			// getExtentPolygon resets it before each side.
			int i = 17;
			do {
				_params.Start.X = _params.Start.X + _params.End.X;
				(_shape as DRAROVEL_ShapePolygon).AddPoint(_params.Start);
				i--;
			} while (i != 0);
		} /* addSegmentX */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addSegmentY(
			[System.Runtime.InteropServices.In] ref PointPairs.PointPair _params, object _shape) {
			// Same as addSegmentX on the Y axis, stepping by End.Y.
			int i = 17;
			do {
				_params.Start.Y = _params.Start.Y + _params.End.Y;
				(_shape as DRAROVEL_ShapePolygon).AddPoint(_params.Start);
				i--;
			} while (i != 0);
		} /* addSegmentY */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool refineStep(
			[System.Runtime.InteropServices.In] ref App.BoundingSearchSteps.Range2D _params) {
			// Steps back to the last accepted distance, divides the step by ten and tries one new
			// step beyond it. Example: Min 0.698 and Max 0.1745 after a failure give Min 0.524 +
			// 0.01745 = 0.541. Starting from 0.1745, the fifth refinement drops Max to about
			// 1.7e-6 and returns true, ending the ray.
			_params.Min = _params.Min - _params.Max;
			_params.Max = _params.Max / 10;
			_params.Min = _params.Min + _params.Max;
			return _params.Max < 0.00001;
		} /* refineStep */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentFromWGSByCorners(
			[System.Runtime.InteropServices.In] ref ExtentPoints.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			// SourceExtent is the validity extent used to filter corners before conversion.
			// TargetExtent starts inverted (minimum 1.7e308, maximum -1.7e308), so the first
			// accepted point sets it outright.
			ExtentModels.ExtentPair LParams = default(ExtentModels.ExtentPair);
			LParams.SourceExtent = _cs.Projection.ValidityExtent;
			LParams.TargetExtent = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
			bool LIn = false;
			// All four corners are tried even after one succeeds; LIn records whether any was
			// accepted.
			if (addCornerFromWGS(_cs, ref LParams, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMin, _params.Extent.YMin))) {
				LIn = true;
			}
			if (addCornerFromWGS(_cs, ref LParams, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMin, _params.Extent.YMax))) {
				LIn = true;
			}
			if (addCornerFromWGS(_cs, ref LParams, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMax, _params.Extent.YMax))) {
				LIn = true;
			}
			if (addCornerFromWGS(_cs, ref LParams, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMax, _params.Extent.YMin))) {
				LIn = true;
			}
			if (!LIn) {
				// With no accepted corner, FError becomes 103 and the returned extent stays
				// inverted.
				_cs.FError = 103; } else { _cs.FError = 0; }
			return LParams.TargetExtent;
		} /* extentFromWGSByCorners */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool addCornerFromWGS(
			[System.Runtime.InteropServices.In] DRAROVEL_CSProjectedCoordinateSystem _cs,
			[System.Runtime.InteropServices.In] ref ExtentModels.ExtentPair _params,
			[System.Runtime.InteropServices.In] DRAROVEL_Point _ptg) {
			bool Result = false;
			// A corner outside the validity extent is rejected before any conversion is tried. A
			// conversion error or exception also rejects the corner and leaves TargetExtent
			// unchanged.
			if (LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(_ptg, _params.SourceExtent)) {
				DRAROVEL_Point LPointGeo;
				try {
					LPointGeo = _cs.FromWGS(_ptg);
					if (_cs.Error > 0) {
						Borland.Delphi.Units.System.ExceptionObject = null;
						return Result;
					}
				} catch (System.Exception ex) {
					// The exception is stored and immediately cleared, so it is swallowed and the
					// corner is simply treated as failed.
					Borland.Delphi.Units.System.ExceptionObject = ex;
					Borland.Delphi.Units.System.ExceptionObject = null;
					return Result;
				}
				_params.TargetExtent = LorlaRel.NDK.Units.GisDefs.GisExtent(
					System.Math.Min(_params.TargetExtent.XMin, LPointGeo.X),
					System.Math.Min(_params.TargetExtent.YMin, LPointGeo.Y),
					System.Math.Max(_params.TargetExtent.XMax, LPointGeo.X),
					System.Math.Max(_params.TargetExtent.YMax, LPointGeo.Y));
				Result = true;
			}
			return Result;
		} /* addCornerFromWGS */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentFromWGSByRays(
			[System.Runtime.InteropServices.In] ref ExtentPoints.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			RangePair LParams = default(RangePair);
			double LAngle;
			double LDx;
			double LDy;
			DRAROVEL_Extent Result;
			// Rays are clipped to the overlap of the validity extent and the requested WGS extent,
			// so sampled points lie inside both.
			DRAROVEL_Extent LExtProj = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(_cs.Projection.ValidityExtent, _params.Extent);
			// LOriginProj is the WGS origin the rays start from. LOrigin is its projected image
			// and only seeds LPointProjOK, which is read only after a point succeeds.
			DRAROVEL_Point LOriginProj = _params.Origin;
			DRAROVEL_Point LOrigin = _params.Corner;
			Result = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
			bool LValid = false;
			// One ray per degree, walked as in getBoundings, with refineRange in place of
			// refineStep.
			for (LAngle = 0; LAngle < (2 * System.Math.PI); LAngle += (1 * System.Math.PI) / 180) {
				LParams.Start = (10 * System.Math.PI) / 180;
				bool LPointOK = false;
				DRAROVEL_Point LPointProjOK = LOrigin;
				LParams.End = (10 * System.Math.PI) / 180;
				while (LParams.Start < (360 * System.Math.PI) / 180) {
					LDx = Borland.Delphi.Units.System.Sin(LAngle) * LParams.Start;
					LDy = -Borland.Delphi.Units.System.Cos(LAngle) * LParams.Start;
					DRAROVEL_Point LPointProj;
					LPointProj.X = LOriginProj.X + LDx;
					LPointProj.Y = LOriginProj.Y + LDy;
					if (!LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LPointProj, LExtProj)) {
						if (refineRange(ref LParams)) { break; } else { continue; }
					}
					DRAROVEL_Point LPointGeo = _cs.FromWGS(LPointProj);
					if (_cs.Error > 0) {
						if (refineRange(ref LParams)) { break; } else { continue; }
					}
					try {
						_cs.ToWGS(LPointGeo);
						if (_cs.Error > 0) {
							if (refineRange(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
						}
					} catch (System.Exception ex) {
						Borland.Delphi.Units.System.ExceptionObject = ex;
						if (refineRange(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
					}
					LPointOK = true;
					// LPointProjOK is overwritten with the projected point. After the walk it
					// holds the projected image of the farthest accepted WGS point on this ray,
					// and only that point widens Result.
					LPointProjOK = LPointGeo;
					LParams.Start = LParams.Start + LParams.End;
				} /* while */
				if (LPointOK) {
					LValid = true;
					Result = LorlaRel.NDK.Units.GisDefs.GisExtent(
						System.Math.Min(Result.XMin, LPointProjOK.X),
						System.Math.Min(Result.YMin, LPointProjOK.Y),
						System.Math.Max(Result.XMax, LPointProjOK.X),
						System.Math.Max(Result.YMax, LPointProjOK.Y));
				}
			} /* for */
			// Result is in projected coordinates. It stays inverted, with FError 103, when no ray
			// produced a point.
			if (!LValid) { _cs.FError = 103; } else { _cs.FError = 0; }
			return Result;
		} /* extentFromWGSByRays */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool refineRange(
			[System.Runtime.InteropServices.In] ref RangePair _params) {
			// Same arithmetic as refineStep on a RangePair: Start is the distance and End the
			// step. Returns true once the step drops below 1e-5.
			_params.Start = _params.Start - _params.End;
			_params.End = _params.End / 10;
			_params.Start = _params.Start + _params.End;
			return _params.End < 0.00001;
		} /* refineRange */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentFromWGSByIntersection(
			[System.Runtime.InteropServices.In] ref ExtentPoints.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			int LIdx;
			int LLast;
			bool LValid = false;
			DRAROVEL_Extent Result;
			DRAROVEL_Shape LProjExtent = null;
			DRAROVEL_Shape LProjection = null;
			DRAROVEL_Shape LIntersection = null;
			DRAROVEL_Point LPoint;
			object varlocal_tmpF12, varlocal_tmpF13, varlocal_tmpF14;
			try {
				try {
					// The requested WGS extent is densified into a polygon and intersected with
					// the boundary polygon in WGS coordinates from getBoundings(true). Both source
					// shapes are freed in the inner finally whether or not the intersection
					// succeeds.
					LProjExtent = _cs.getExtentPolygon(_params.Extent) as DRAROVEL_Shape;
					LProjection = _cs.getBoundings(true) as DRAROVEL_Shape;
					// If the as-cast yields null, no intersection is made and the method ends with
					// FError 103.
					if (LProjection != null) {
						LIntersection = LProjection.Intersection(LProjExtent, true);
					}
				} finally {
					varlocal_tmpF12 = LProjExtent;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF12);
					LProjExtent = varlocal_tmpF12 as DRAROVEL_Shape;
					varlocal_tmpF13 = LProjection;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF13);
					LProjection = varlocal_tmpF13 as DRAROVEL_Shape;
				}
				Result = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
				LValid = false;
				if (LIntersection != null) {
					// Only the vertices of part 0 of the intersection are converted. Each vertex
					// whose FromWGS leaves FError at 0 widens Result.
					LLast = LIntersection.GetPartSize(0) - 1;
					for (LIdx = 0; LIdx <= LLast; LIdx++) {
						LPoint = _cs.FromWGS(LIntersection.GetPoint(0, LIdx));
						if (_cs.FError == 0) {
							LValid = true;
							Result = LorlaRel.NDK.Units.GisDefs.GisExtent(
								System.Math.Min(Result.XMin, LPoint.X),
								System.Math.Min(Result.YMin, LPoint.Y),
								System.Math.Max(Result.XMax, LPoint.X),
								System.Math.Max(Result.YMax, LPoint.Y));
						}
					}
				}
			} finally {
				// The intersection is freed in the outer finally, after its vertices have been
				// read.
				varlocal_tmpF14 = LIntersection;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF14);
				LIntersection = varlocal_tmpF14 as DRAROVEL_Shape;
			}
			if (!LValid) {
				_cs.FError = 103; } else { _cs.FError = 0; }
			return Result;
		} /* extentFromWGSByIntersection */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentToWGSByCorners(
			[System.Runtime.InteropServices.In] ref ExtentPointModels.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			App.WgsCornerExtents.ExtentPair LParams = default(App.WgsCornerExtents.ExtentPair);
			// FirstExtent is the WGS validity extent used to accept converted corners.
			// SecondExtent starts inverted and collects the accepted corners in WGS.
			LParams.FirstExtent = _cs.Projection.ValidityExtent;
			LParams.SecondExtent = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
			bool LIn = false;
			if (addCornerToWGS(ref LParams, _cs, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMin, _params.Extent.YMin))) {
				LIn = true;
			}
			if (addCornerToWGS(ref LParams, _cs, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMin, _params.Extent.YMax))) {
				LIn = true;
			}
			if (addCornerToWGS(ref LParams, _cs, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMax, _params.Extent.YMax))) {
				LIn = true;
			}
			if (addCornerToWGS(ref LParams, _cs, LorlaRel.NDK.Units.GisDefs.GisPoint(_params.Extent.XMax, _params.Extent.YMin))) {
				LIn = true;
			}
			if (!LIn) {
				// The result is a WGS extent. It stays inverted, with FError 103, when no corner
				// was accepted.
				_cs.FError = 103; } else { _cs.FError = 0; }
			return LParams.SecondExtent;
		} /* extentToWGSByCorners */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool addCornerToWGS(
			[System.Runtime.InteropServices.In] ref App.WgsCornerExtents.ExtentPair _params,
			[System.Runtime.InteropServices.In] DRAROVEL_CSProjectedCoordinateSystem _cs,
			[System.Runtime.InteropServices.In] DRAROVEL_Point _ptg) {
			bool Result = false;
			DRAROVEL_Point LPointGeo;
			// The corner is in projected coordinates, so it is converted with ToWGS first and then
			// tested against the WGS validity extent. This is the reverse order of
			// addCornerFromWGS.
			try {
				LPointGeo = _cs.ToWGS(_ptg);
				if (_cs.Error > 0) {
					Borland.Delphi.Units.System.ExceptionObject = null;
					return Result;
				}
			} catch (System.Exception ex) {
				Borland.Delphi.Units.System.ExceptionObject = ex;
				Borland.Delphi.Units.System.ExceptionObject = null;
				return Result;
			}
			if (LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LPointGeo, _params.FirstExtent)) {
				_params.SecondExtent = LorlaRel.NDK.Units.GisDefs.GisExtent(
					System.Math.Min(_params.SecondExtent.XMin, LPointGeo.X),
					System.Math.Min(_params.SecondExtent.YMin, LPointGeo.Y),
					System.Math.Max(_params.SecondExtent.XMax, LPointGeo.X),
					System.Math.Max(_params.SecondExtent.YMax, LPointGeo.Y));
				Result = true;
			}
			return Result;
		} /* addCornerToWGS */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentToWGSByRays(
			[System.Runtime.InteropServices.In] ref ExtentPointModels.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			// X is the distance along the ray and Y the step, both refined by refinePoint.
			App.Points.Point2D LParams = default(App.Points.Point2D);
			double LAngle;
			double LDx;
			double LDy;
			DRAROVEL_Extent Result;
			// Unlike extentFromWGSByRays, rays are clipped only to the validity extent. Each point
			// must also project inside the requested projected extent, which is checked after the
			// round trip.
			DRAROVEL_Extent LExtProj = _cs.Projection.ValidityExtent;
			DRAROVEL_Point LOrigin = _params.Min;
			Result = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
			bool LValid = false;
			for (LAngle = 0; LAngle < (2 * System.Math.PI); LAngle += (1 * System.Math.PI) / 180) {
				LParams.X = (10 * System.Math.PI) / 180;
				bool LPointOK = false;
				DRAROVEL_Point LPointWgsOK = LOrigin;
				LParams.Y = (10 * System.Math.PI) / 180;
				while (LParams.X < (360 * System.Math.PI) / 180) {
					LDx = Borland.Delphi.Units.System.Sin(LAngle) * LParams.X;
					LDy = -Borland.Delphi.Units.System.Cos(LAngle) * LParams.X;
					DRAROVEL_Point LPointWgs;
					LPointWgs.X = LOrigin.X + LDx;
					LPointWgs.Y = LOrigin.Y + LDy;
					if (!LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LPointWgs, LExtProj)) {
						if (refinePoint(ref LParams)) { break; } else { continue; }
					}
					DRAROVEL_Point LPointGeo = _cs.FromWGS(LPointWgs);
					if (_cs.Error > 0) {
						if (refinePoint(ref LParams)) { break; } else { continue; }
					}
					try {
						_cs.ToWGS(LPointGeo);
						if (_cs.Error > 0) {
							if (refinePoint(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
						}
					} catch (System.Exception ex) {
						Borland.Delphi.Units.System.ExceptionObject = ex;
						if (refinePoint(ref LParams)) { Borland.Delphi.Units.System.ExceptionObject = null; break; } else { Borland.Delphi.Units.System.ExceptionObject = null; continue; }
					}
					// A point whose projected image falls outside the requested extent counts as a
					// failure, so the walk backs off and refines at that extent's edge just as at
					// the validity edge.
					if (!LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsideExtent(LPointGeo, _params.Extent)) {
						if (refinePoint(ref LParams)) { break; } else { continue; }
					}
					LPointOK = true;
					// The WGS point is kept, so Result is a WGS extent.
					LPointWgsOK = LPointWgs;
					LParams.X = LParams.X + LParams.Y;
				} /* while */
				if (LPointOK) {
					LValid = true;
					Result = LorlaRel.NDK.Units.GisDefs.GisExtent(
						System.Math.Min(Result.XMin, LPointWgsOK.X),
						System.Math.Min(Result.YMin, LPointWgsOK.Y),
						System.Math.Max(Result.XMax, LPointWgsOK.X),
						System.Math.Max(Result.YMax, LPointWgsOK.Y));
				}
			} /* for */
			if (!LValid) { _cs.FError = 103; } else { _cs.FError = 0; }
			return Result;
		} /* extentToWGSByRays */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool refinePoint(
			[System.Runtime.InteropServices.In] ref App.Points.Point2D _params) {
			// Same arithmetic as refineStep, with X as the distance and Y as the step.
			_params.X = _params.X - _params.Y;
			_params.Y = _params.Y / 10;
			_params.X = _params.X + _params.Y;
			return _params.Y < 0.00001;
		} /* refinePoint */

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_Extent extentToWGSByIntersection(
			[System.Runtime.InteropServices.In] ref ExtentPointModels.ExtentPointSet _params, [System.Runtime.InteropServices.In]
			DRAROVEL_CSProjectedCoordinateSystem _cs) {
			int LIdx;
			int LLast;
			bool LValid = false;
			DRAROVEL_Extent Result;
			DRAROVEL_Shape LGeoExtent = null;
			DRAROVEL_Shape LProjection = null;
			DRAROVEL_Shape LIntersection = null;
			DRAROVEL_Point LPoint;
			object varlocal_tmpF15, varlocal_tmpF16, varlocal_tmpF17;
			try {
				try {
					// Here the requested extent is projected. It is intersected with the boundary
					// polygon in projected coordinates from getBoundings(false), and each vertex
					// is converted with ToWGS.
					LGeoExtent = _cs.getExtentPolygon(_params.Extent) as DRAROVEL_Shape;
					LProjection = _cs.getBoundings(false) as DRAROVEL_Shape;
					if (LProjection != null) {
						LIntersection = LProjection.Intersection(LGeoExtent, true);
					}
				} finally {
					varlocal_tmpF15 = LGeoExtent;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF15);
					LGeoExtent = varlocal_tmpF15 as DRAROVEL_Shape;
					varlocal_tmpF16 = LProjection;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF16);
					LProjection = varlocal_tmpF16 as DRAROVEL_Shape;
				}
				Result = LorlaRel.NDK.Units.GisDefs.GisExtent(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);
				LValid = false;
				if (LIntersection != null) {
					LLast = LIntersection.GetPartSize(0) - 1;
					for (LIdx = 0; LIdx <= LLast; LIdx++) {
						LPoint = _cs.ToWGS(LIntersection.GetPoint(0, LIdx));
						if (_cs.FError == 0) {
							LValid = true;
							Result = LorlaRel.NDK.Units.GisDefs.GisExtent(
								System.Math.Min(Result.XMin, LPoint.X),
								System.Math.Min(Result.YMin, LPoint.Y),
								System.Math.Max(Result.XMax, LPoint.X),
								System.Math.Max(Result.YMax, LPoint.Y));
						}
						// Unlike the FromWGS counterpart, FError is cleared after every vertex,
						// whatever the outcome, before the next conversion.
						_cs.FError = 0;
					}
				}
			} finally {
				varlocal_tmpF17 = LIntersection;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref varlocal_tmpF17);
				LIntersection = varlocal_tmpF17 as DRAROVEL_Shape;
			}
			if (!LValid) {
				_cs.FError = 103; } else { _cs.FError = 0; }
			return Result;
		} /* extentToWGSByIntersection */

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ProjectedCoordinateSystemFactory : DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory
		{
			/// <summary>
			/// Singleton instance, created by the static constructor below.
			/// </summary>
			public static DRAROVEL_CSProjectedCoordinateSystem.ProjectedCoordinateSystemFactory Instance361;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ProjectedCoordinateSystemFactory() {
				FInstanceTypeHandle = typeof(DRAROVEL_CSProjectedCoordinateSystem).TypeHandle;
				// Links this factory to the base coordinate-system factory's singleton as its
				// parent.
				FClassParent = DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory.Instance267;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ProjectedCoordinateSystemFactory() {
				// The singleton is created first. The outer class's static constructor is then
				// forced to run, which in turn runs the GisCsSystems static constructor.
				Instance361 = new DRAROVEL_CSProjectedCoordinateSystem.ProjectedCoordinateSystemFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjectedCoordinateSystem).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create(
				[System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] int _geogcs, [System.Runtime.InteropServices.In] int _units, [System.Runtime.InteropServices.In] int _projection, [System.Runtime.InteropServices.In] DRAROVEL_CSProjParameters _parameters) {
				// An EGIS_Exception thrown by the constructor for an unknown code propagates to
				// the caller, and no object is returned.
				DRAROVEL_CSProjectedCoordinateSystem LSystem = new DRAROVEL_CSProjectedCoordinateSystem(_epsg, _wkt, _geogcs, _units, _projection, _parameters);
				return LSystem;
			}
		}
	}
}
