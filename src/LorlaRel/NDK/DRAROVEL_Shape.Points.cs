/*
 * Stores a shape's geometry in raw byte buffers and provides the constructors, copying, reading,
 * editing and locking around them. The parts buffer starts with a header: four extent doubles at
 * offsets 0 to 24, the part count at 32, the point count at 36, and from 40 one Int32 start index
 * per part. Points sit in FPoints as DRAROVEL_Point records, with Z and M in separate buffers at 8
 * bytes per point. Every constructor ends in Recreate, which frees the old buffers and then takes
 * geometry from a source shape or a byte pointer. Readers project through Layer only while
 * ExtentLock is below gisLockProjection, and Lock/Unlock bracket edits so that ring closing and
 * extent updates run on Unlock.
 */
using System;

namespace LorlaRel.NDK
{
	public abstract partial class DRAROVEL_Shape
		: DRAROVEL_ShapeAbstract
	{
		
		/// <summary>
		/// Builds an empty 2D shape with no source, buffer or layer, and uid -1.
		/// </summary>
		public DRAROVEL_Shape(
		)
			: this( null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionType2D )
		{
		}
		
		/// <summary>
		/// Same as the full constructor, with the dimension fixed to 2D.
		/// </summary>
		public DRAROVEL_Shape(
			  DRAROVEL_Shape _source,
			  DRAROVEL_Bytes _ptr,
			  bool _mapped,
			  int _uid,
			  DRAROVEL_LayerVector _layer
		)
			: this( _source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionType2D )
		{
		}
		
		/// <summary>
		/// Fields are set to neutral values before Recreate runs, because Recreate first frees
		/// whatever FParts, FPoints, FPointsZ and FPointsM hold; starting them at null means
		/// nothing is freed on the first call.
		/// </summary>
		public DRAROVEL_Shape(
			  DRAROVEL_Shape _source,
			  DRAROVEL_Bytes _ptr,
			  bool _mapped,
			  int _uid,
			  DRAROVEL_LayerVector _layer,
			  DRAROVEL_DimensionType _dim
		)
		{
			ExtentLock = DRAROVEL_Lock.gisLockNone;
			FIsMapped = false;
			FIsEditable = false;
			FIsNewShape = false;
			FIsModified = false;
			Is3D = false;
			LinkedShape = null;
			FParts = null;
			FPoints = null;
			FPointsZ = null;
			FPointsM = null;
			FPointsZMin = 0;
			FPointsZMax = 0;
			FPointsMMin = 0;
			FPointsMMax = 0;
			FShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown;
			FDimension = _dim;
			Recreate(
				_source,
				_ptr,
				_mapped,
				_uid,
				_layer,
				_dim
			) ;
		}
		
		/// <summary>
		/// Builds an empty shape of the given dimension with no source, buffer or layer.
		/// </summary>
		public DRAROVEL_Shape(
			  DRAROVEL_DimensionType _dim
		)
			: this( null, null, false, -1, null, _dim )
		{
		}
		
		/// <summary>
		/// Disposed_ makes a second call do nothing. Each buffer's Reset is called only for an
		/// unmapped shape; for a mapped shape the buffer objects are only passed to FreeObject.
		/// </summary>
		override public void Dispose(
		)
		{
			if (!Disposed_)
			{
	
				object tempObjectForFree0 = mappedFields;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree0 );
				mappedFields = tempObjectForFree0 as DRAROVEL_VariantList;
	
				if (FParts != null)
				{
					if ( !IsMapped )
					{
						FParts.Reset();
					}
					object tempObjectForFree1 = FParts;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree1 );
					FParts = tempObjectForFree1 as DRAROVEL_Bytes;
				}
	
				if (FPoints != null)
				{
					if ( !IsMapped )
					{
						FPoints.Reset();
					}
					object tempObjectForFree2 = FPoints;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree2 );
					FPoints = tempObjectForFree2 as DRAROVEL_Bytes;
				}
	
				if (FPointsZ != null)
				{
					if ( !IsMapped )
					{
						FPointsZ.Reset();
					}
					object tempObjectForFree3 = FPointsZ;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree3 );
					FPointsZ = tempObjectForFree3 as DRAROVEL_Bytes;
				}
	
				if (FPointsM != null)
				{
					if ( !IsMapped )
					{
						FPointsM.Reset();
					}
					object tempObjectForFree4 = FPointsM;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree4 );
					FPointsM = tempObjectForFree4 as DRAROVEL_Bytes;
				}
	
				object tempObjectForFree5 = LocalParams2;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree5 );
				LocalParams2 = tempObjectForFree5 as DRAROVEL_ParamsSectionVector;
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Without a layer there is no source coordinate system, so a plain copy is returned.
		/// Otherwise the shape is reprojected from Layer.CS to _cs.
		/// </summary>
		public DRAROVEL_Shape CreateCopyCS(
			  DRAROVEL_CSCoordinateSystem _cs
		)
		{
			if (Layer == null)
			{
				return CreateCopy();
			}
			else
			{
				return LorlaRel.NDK.Units.GisGeometryFactory.GisCreateReprojectedShape( this, Layer.CS, _cs );
			}
	
		}
		
		/// <summary>
		/// Recreate with the dimension fixed to 2D.
		/// </summary>
		public virtual void Recreate(
			  DRAROVEL_Shape _source,
			  DRAROVEL_Bytes _ptr,
			  bool _mapped,
			  int _uid,
			  DRAROVEL_LayerVector _layer
		)
		{
			Recreate(
				_source,
				_ptr,
				_mapped,
				_uid,
				_layer,
				DRAROVEL_DimensionType.gisDimensionType2D
			) ;
		}
		
		/// <summary>
		/// First frees the current buffers, params and mapped fields. It then takes the mapped
		/// flag, uid, layer and state flags from a non-empty source, or from the arguments. A
		/// non-zero _uid and a non-null _layer then override the source. _ptr supplies raw
		/// geometry, and an unmapped non-empty result is duplicated. Example: with a source of uid
		/// 7, _uid 0 keeps 7 and _uid 12 gives 12; the -1 passed by the constructors also counts as
		/// explicit.
		/// </summary>
		public virtual void Recreate(
			  DRAROVEL_Shape _source,
			  DRAROVEL_Bytes _ptr,
			  bool _mapped,
			  int _uid,
			  DRAROVEL_LayerVector _layer,
			  DRAROVEL_DimensionType _dim
		)
		{
			ForceManageRTree = false;
	
			int lA;
			int iB;
			DRAROVEL_LayerVector lRlayer = null;
			int lPpart;
			bool lMmapped = false;
	
			// Each field is set to null after FreeObject, so the null checks below treat the
			// buffer as absent whatever FreeObject leaves in the temporary.
			if ( FParts != null )
			{
				if ( !IsMapped )
				{
					FParts.Reset();
				}
				object tempObjectForFree6 = FParts;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree6 );
				FParts = tempObjectForFree6 as DRAROVEL_Bytes;
				FParts = null;
			}
	
			if ( FPoints != null )
			{
				if ( !IsMapped )
				{
					FPoints.Reset();
				}
				object tempObjectForFree7 = FPoints;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree7 );
				FPoints = tempObjectForFree7 as DRAROVEL_Bytes;
				FPoints = null;
			}
	
			if ( FPointsZ != null )
			{
				if ( !IsMapped )
				{
					FPointsZ.Reset();
				}
				object tempObjectForFree8 = FPointsZ;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree8 );
				FPointsZ = tempObjectForFree8 as DRAROVEL_Bytes;
				FPointsZ = null;
			}
	
			if ( FPointsM != null )
			{
				if ( !IsMapped )
				{
					FPointsM.Reset();
				}
				object tempObjectForFree9 = FPointsM;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree9 );
				FPointsM = tempObjectForFree9 as DRAROVEL_Bytes;
				FPointsM = null;
			}
	
			object tempObjectForFree10 = LocalParams2;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree10 );
			LocalParams2 = tempObjectForFree10 as DRAROVEL_ParamsSectionVector;
			object tempObjectForFree11 = mappedFields;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree11 );
			mappedFields = tempObjectForFree11 as DRAROVEL_VariantList;
	
			// The source buffers are wrapped in new DRAROVEL_Bytes objects built from the source's
			// Memory and Position, rather than reusing the source's objects.
			if (_source != null) {
				if ( !_source.IsEmpty )
				{
					lMmapped = _source.IsMapped;
					if ( _source.FParts != null )
					{
						FParts = new DRAROVEL_Bytes( _source.FParts.Memory, _source.FParts.Position );
					}
					if ( _source.FPoints != null )
					{
						FPoints = new DRAROVEL_Bytes( _source.FPoints.Memory, _source.FPoints.Position );
					}
					if ( _source.FPointsZ != null )
					{
						FPointsZ = new DRAROVEL_Bytes( _source.FPointsZ.Memory, _source.FPointsZ.Position );
					}
					if ( _source.FPointsM != null )
					{
						FPointsM = new DRAROVEL_Bytes( _source.FPointsM.Memory, _source.FPointsM.Position );
					}
					FShapeType = _source.ShapeType;
					FDimension = _source.Dimension;
					FIsReverted = _source.FIsReverted;
					FIsDeleted = _source.FIsDeleted;
					FIsFixed = _source.FIsFixed;
					FIsHidden = _source.FIsHidden;
					FIsSelected = _source.FIsSelected;
					Tag = _source.Tag;
					TagPointer = _source.TagPointer;
	
					// A _uid of 0 means keep the source's uid.
					if ( _uid == 0 )
					{
						iB = _source.FUid;
					}
					else
					{
						iB = _uid;
					}
					if ( _layer == null )
					{
						lRlayer = _source.OwnerLayer;
					}
					else
					{
						lRlayer = _layer;
					}
				}
				else 
				{
					// An empty source contributes nothing; the arguments are used exactly as they
					// are with a null source.
					lMmapped = _mapped;
					iB = _uid;
					lRlayer = _layer;
					FDimension = _dim;
					FIsReverted = false;
					FIsDeleted = false;
					FIsFixed = false;
					FIsHidden = false;
					FIsSelected = false;
					Tag = 0;
				}
			} 
			else 
			{
				lMmapped = _mapped;
				iB = _uid;
				lRlayer = _layer;
				FDimension = _dim;
				FIsReverted = false;
				FIsDeleted = false;
				FIsFixed = false;
				FIsHidden = false;
				FIsSelected = false;
				Tag = 0;
			}
			// Is3D is also true for M-only shapes, so GetPoint goes through GetPoint3D for every
			// dimension other than 2D.
			Is3D = ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM));
	
			// These overrides apply even after a non-empty source has set iB and lRlayer.
			if (_uid != 0) {
				iB = _uid;
			}
			
			if (_layer != null) {
				lRlayer = _layer;
			}
			// When both a source and _ptr are given, prepareGeometry runs after the source buffers
			// are wrapped.
			if (_ptr != null) {
				prepareGeometry(
					_ptr
				);
			}
			// CachedIsEmpty is worked out once here, from the buffers that are now in place.
			FIsMapped = lMmapped;
			FUid = iB;
			OwnerLayer = lRlayer;
			CachedIsEmpty = getIsEmpty();
			
			// Only an unmapped, non-empty shape gets duplicateGeometry; a mapped shape skips the
			// copy.
			if ( ( !IsEmpty ) && ( !IsMapped ) )
			{
				duplicateGeometry();
			}
	
			// Params are copied through Assign into a new object. Mapped field values are added
			// one by one to a new list, so the list itself is not shared with the source.
			if ( _source != null)
			{
				if ( _source.LocalParams2 != null )
				{
					LocalParams2 = new DRAROVEL_ParamsSectionVector();
					LocalParams2.Assign( _source.LocalParams2 );
				}
				if ( _source.mappedFields != null )
				{
					mappedFields = new DRAROVEL_VariantList();
					for (lA = _source.mappedFields.Count - 1, lPpart = 0; lPpart <= lA; lPpart++)
					{
						mappedFields.Add( _source.mappedFields[ lPpart ] );
					}
				}
			}
			// TagInternal is cleared even when copying, unlike Tag and TagPointer.
			TagInternal = 0;
		}
		
		/// <summary>
		/// Optionally clips to _extent, then reprojects when Layer.CS can convert to _cs. An
		/// intermediate clipped shape is freed only if it is not this shape. The result can be this
		/// shape itself (no truncation and no conversion) or null (the clip returned null). Fields
		/// are copied only onto a shape other than this one.
		/// </summary>
		public DRAROVEL_Shape PrepareExportShape(
			  DRAROVEL_CSCoordinateSystem _cs,
			  DRAROVEL_Extent _extent,
			  bool _truncate,
			  bool _copyfield
		)
		{
	
			DRAROVEL_Shape lNshape;
			DRAROVEL_Shape lSshape;
			if ( _truncate )
			{
				lNshape = GetIntersect( _extent );
			}
			else 
			{
				lNshape = this;
			}
	
			// Reprojection needs Layer, because the source coordinate system comes from Layer.CS.
			if ( ( ( lNshape != null ) && ( Layer != null ) && ( Layer.CS.CanConvert( _cs ) ) ) )
			{
				lSshape = lNshape.CreateCopyCS( _cs );
				if ( lNshape != this )
				{
					object tempObjectForFree12 = lNshape;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree12 );
					lNshape = tempObjectForFree12 as DRAROVEL_Shape;
				}
			}
			else 
			{
				lSshape = lNshape;
			}
			if ( ( ( _copyfield == true ) && ( lSshape != null ) ) )
			{
				if ( lSshape != this )
				{
					lSshape.Layer = Layer;
					lSshape.CopyFields( this );
				}
			}
	
			return lSshape;
		}
		
		public void SetParamsInternal(
			  DRAROVEL_ParamsSectionVector _value
		)
		{
			// The given object is stored as it is; Recreate instead copies params through Assign.
			LocalParams2 = _value;
		}
		
		/// <summary>
		/// Moves the whole shape so that its centroid lands on _ptg. When _layer is given, _ptg may
		/// first be snapped to a feature that _layer.LocateEx finds within _prec. An empty shape
		/// becomes a single point instead. ExtentLock is restored to its value on entry in the
		/// outermost finally, on every path.
		/// </summary>
		public void SetPosition(
			  DRAROVEL_Point _ptg,
			  DRAROVEL_LayerVector _layer,
			  double _prec
		)
		{
			DRAROVEL_Point ptgNptg;
			DRAROVEL_Point ptgNptg1;
			double dist = 0;
			int partHit = 0;
			DRAROVEL_Shape hit;
			DRAROVEL_Lock oldLock;
			DRAROVEL_Point sPoint;
			int partIdx;
			int pointIdx;
			int lastPart;
			int lastPoint;
	
			oldLock = ExtentLock;
	
			// While the lock is below projection level, readers return projected values, so the
			// target is unprojected to compare with the stored coordinates.
			if ( ( ExtentLock < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
			{
				ptgNptg = Layer.Unproject(_ptg );
			}
			else
			{
				ptgNptg = _ptg;
			}
	
			if ( _layer != null )
			{
				// LocateEx gets _ptg as it is, unless the lock is already at projection level, in
				// which case it is projected through Layer first. A hit is unprojected back before
				// use.
				if ( ( ExtentLock >= DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
				{
					ptgNptg1 = Layer.Project(_ptg );
				}
				else
				{
					ptgNptg1 = _ptg;
				}
				
				hit = _layer.LocateEx( ptgNptg1, _prec, -1, ref dist, ref partHit, ref ptgNptg1 );
				if ( hit != null )
				{
					ptgNptg = ptgNptg1;
					if ( Layer != null )
					{
						ptgNptg = Layer.Unproject(ptgNptg1 );
					}
				};
			}
			// Raising the lock makes Centroid and GetPoint read stored, unprojected coordinates,
			// matching ptgNptg.
			if ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
			{
				ExtentLock = DRAROVEL_Lock.gisLockProjection;
			}
			// Finally
			try {
	
			if ( !IsEmpty )
			{
				// The shape is already at the target, so nothing changes.
				if ( LorlaRel.NDK.Units.GisDefs.GisIsSamePoint(Centroid(), ptgNptg ) )
				{
					return; // method exit point
				}
			}
			else
			{
				Reset();
				AddPart();
				AddPoint(ptgNptg );
				// Unlock runs only if the caller held no lock, so a lock held by the caller still
				// defers the extent update.
				if ( oldLock == DRAROVEL_Lock.gisLockNone )
				{
					Unlock();
				}
				if ( Layer != null )
				{
					Invalidate(
						!( Layer.DirectMode )
					);
				}
				return; // method exit point
			}
	
			// GisMovePoint applies this one offset to every vertex, so the part structure and the
			// shape's form are kept.
			sPoint = LorlaRel.NDK.Units.GisDefs.GisPointsDelta(ptgNptg, Centroid() );
	
			// The copy is taken before Reset discards the buffers. It is locked at projection
			// level so that its GetPoint returns stored coordinates.
			var lShp = CreateCopy();
			try {
	
			lShp.Lock( DRAROVEL_Lock.gisLockProjection );
			// Finally
			try {
	
			Reset();
			Lock( DRAROVEL_Lock.gisLockProjection );
			// Finally
			try {
	
			// The shape is rebuilt with one AddPart per source part and the same number of points
			// in each.
			for (lastPart = lShp.GetNumParts() - 1, partIdx = 0; partIdx <= lastPart; partIdx++)
			{
				AddPart();
				for (lastPoint = lShp.GetPartSize(partIdx) - 1, pointIdx = 0; pointIdx <= lastPoint; pointIdx++)
				{
					AddPoint(LorlaRel.NDK.Units.GisDefs.GisMovePoint(lShp.GetPoint(partIdx, pointIdx ), sPoint ) );
				}
			}
			// Finally
			} finally {
			Unlock();
			}
	
	
			// The old copy is hidden and both shapes are invalidated, so the old and the new
			// positions are both redrawn.
			lShp.IsHidden = true;
			if ( Layer != null )
			{
				lShp.Invalidate(
					!( Layer.DirectMode )
				);
				Invalidate(
					!( Layer.DirectMode )
				);
			}
			// Finally
			} finally {
			lShp.Unlock();
			}
			// Finally
			} finally {
				object tempObjectForFree13 = lShp;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree13 );
				lShp = tempObjectForFree13 as DRAROVEL_Shape;
			}
			// Finally
			} finally {
			ExtentLock = oldLock;
			}
		}
		
		public virtual void Lock(
			  DRAROVEL_Lock _lock
		)
		{
			// HasPendingChanges is cleared, so Unlock acts only on changes recorded after this
			// call.
			ExtentLock = _lock;
			HasPendingChanges = false;
		}
		
		/// <summary>
		/// gisLockNone does nothing. gisLockInternal2 only recomputes the extent if changes are
		/// pending and leaves the lock level as it is. Any other level fixes up unmapped, non-empty
		/// geometry with pending changes, then recomputes the extent and updates the layer. Its
		/// finally sets the lock to gisLockNone and clears the pending flag, even on the early
		/// returns.
		/// </summary>
		public virtual void Unlock(
		)
		{
			ExtentHolders.ExtentHolder env = default(ExtentHolders.ExtentHolder);
	
			if ( ExtentLock != DRAROVEL_Lock.gisLockNone )
			{
				if ( ExtentLock == DRAROVEL_Lock.gisLockInternal2 )
				{
					if ( HasPendingChanges)
					{
						UpdateExtent(
							ref env,
							 this
						);
					}
					HasPendingChanges = false;
				}
				else 
				{
					// Firstly
					try {
	
					int part;
					int parts;
					int lastPart;
					DRAROVEL_Lock old;
	
					old = ExtentLock;
	
					if ( !HasPendingChanges )
					{
						return; // method exit point
					}
					
					if ( IsMapped )
					{
						return; // method exit point
					}
					
					if ( IsEmpty )
					{
						return; // method exit point
					}
	
					// Working at projection level makes GetPoint and setPoint use stored
					// coordinates during the fix-ups.
					ExtentLock = DRAROVEL_Lock.gisLockProjection;
	
					if ( FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
					{
						for (lastPart = GetNumParts() - 1, parts = 0; parts <= lastPart; parts++)
						{
							// Example: a ring of 4 points whose first and last points differ gets
							// setPoint(parts, -1, first point). A single-point ring (part 0) gets
							// the same call.
							part = GetPartSize(parts) - 1;
							if ( 
									( !LorlaRel.NDK.Units.GisDefs.GisIsSamePoint(GetPoint(parts, 0 ), GetPoint(parts, part ) ) ) || ( part < 1 ) )
							{
								setPoint(  
									parts,
									-1, 
									GetPoint(parts, 0 )
								);
							}
						}
					}
					else if ( FShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
					{
						for (lastPart = GetNumParts() - 1, parts = 0; parts <= lastPart; parts++)
						{
							// An arc part with fewer than 2 points gets the same setPoint call
							// with its first point.
							if ( GetPartSize(parts) - 1 < 1 )
							{
								setPoint(  
									parts,
									-1, 
									GetPoint(parts, 0 )
								);
							}
						}
	
					}
	
					// The extent is read from header bytes 0 to 31 before UpdateExtent, so the old
					// and new extents can be compared.
					DRAROVEL_Extent newExt;
					newExt.XMin = FParts.ReadDouble(0);
					newExt.YMin = FParts.ReadDouble(8);
					newExt.XMax = FParts.ReadDouble(16);
					newExt.YMax = FParts.ReadDouble(24);
	
					UpdateExtent(
						 ref env,
						 this
					);
	
					if ( Layer == null )
					{
						return; // method exit point
					}
					
					// Only a changed extent touches the layer. GisMaxExtent only enlarges
					// Layer.Extent, and that happens only when the lock level on entry was below
					// gisLockInternal, while UpdateIndex runs in either case.
					if ( !LorlaRel.NDK.Units.GisDefs.GisIsSameExtent(env.Extent, newExt ) )
					{
						if ( old < DRAROVEL_Lock.gisLockInternal )
						{
							Layer.Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Layer.Extent, env.Extent );
						}
						UpdateIndex();
					}
					// Finally
					} finally {
					ExtentLock = DRAROVEL_Lock.gisLockNone;
					HasPendingChanges = false;
					}
				}
			}
		}
		
		public virtual bool AddPointBearing(
			  double _bearing,
			  double _distance
		)
		{
			// Relative mode: the bearing is added to the direction of the last segment.
			return AddPointBearing(
				_bearing,
				_distance, false
			);
		}
		
		/// <summary>
		/// Angles are in radians, as Math.Sin and Math.Cos are used. X takes the sine and Y the
		/// cosine, so angle 0 points along +Y. In compass mode _bearing is absolute and the last
		/// part needs at least 1 point; otherwise it is added to ArcTangent2 of the last segment's
		/// dx and dy, and 2 points are needed. Example: last point (0,0), compass, π/2, distance 5
		/// gives about (5,0). With no parts or too few points it returns false.
		/// </summary>
		public virtual bool AddPointBearing(
			  double _bearing,
			  double _distance, 
			  bool _compass
		)
		{
			int iA;
			double angle;
			int pointIdx;
			bool res;
			DRAROVEL_Point lastPt;
			DRAROVEL_Point firstPoint;
	
			res = false;
			iA = GetNumParts();
			if ( iA >= 1)
			{
				pointIdx = GetPartSize(iA - 1 );
				if ( _compass )
				{
					if ( pointIdx < 1 )
						return res; // method exit point
					
					lastPt = GetPoint(iA - 1, pointIdx - 1 );
					angle = _bearing;
				}
				else
				{
					if ( pointIdx < 2 )
						return res; // method exit point
					
					firstPoint = GetPoint(iA - 1, pointIdx - 2 );
					lastPt = GetPoint(iA - 1, pointIdx - 1 );
					angle = ArcTangent2(lastPt.X - firstPoint.X, lastPt.Y - firstPoint.Y );
					angle = angle + _bearing;
				}
				DRAROVEL_Point newPoint;
				newPoint.X = lastPt.X + ( Math.Sin(angle ) * _distance );
				newPoint.Y = lastPt.Y + ( Math.Cos(angle ) * _distance );
				AddPoint(newPoint ) ;
				res = true;
			}
			return res;
		}
		
		/// <summary>
		/// unmapGeometry runs before any write. On an empty shape a header is allocated with 1
		/// part, 0 points, a part start of 0 and a zero extent. Otherwise a part is added only if
		/// the last part has points, so repeated calls never make empty parts. Example: 1 part of 3
		/// points gives a count of 2 and writes 3 at offset 44.
		/// </summary>
		public virtual void AddPart(
		)
		{
			unmapGeometry();
			FIsFixed = false;
			layerModified();
			if ( IsEmpty )
			{
				reallocGeometry() ;
	
				FParts.WriteInt32(  36, 0 );
				FParts.WriteInt32(  32, 1 );
				FParts.WriteInt32(  40, 0 );
	
				DRAROVEL_Extent e;
				e.XMin = 0;
				e.XMax = 0;
				e.YMin = 0;
				e.YMax = 0;
				
				FParts.WriteDouble(  0, e.XMin );
				FParts.WriteDouble(  8, e.YMin );
				FParts.WriteDouble(  16, e.XMax );
				FParts.WriteDouble(  24, e.YMax );
			}
			else if ( GetPartSize(GetNumParts() - 1) > 0 )
			{
				reallocGeometry() ;
				FParts.Inc( 32 );
				FParts.WriteInt32(  40 + ( ( GetNumParts() - 1 ) << 2 ), GetNumPoints() );
			}
		}
		
		/// <summary>
		/// 3D shapes go through GetPoint3D, which already projects, and return early. Neither _part
		/// nor _pos is range-checked.
		/// </summary>
		public virtual unsafe DRAROVEL_Point GetPoint(
			  int _part,
			  int _pos
		)
		{
			int i;
			DRAROVEL_Point pt;
	
			if ( Is3D )
			{
				return LorlaRel.NDK.Units.GisDefs.GisPoint2DFrom3D(GetPoint3D(_part, _pos ) ) ;
			}
			else 
			{
				// Byte offset = (part start + _pos) * sizeof(DRAROVEL_Point). Example: part start 5
				// and _pos 2 give 7 * sizeof(DRAROVEL_Point). Z and M buffers hold one double per
				// point, hence i << 3.
				i = ( FParts.ReadInt32(  40 + ( _part << 2 ) ) + _pos ) * sizeof(DRAROVEL_Point);
				pt.X = FPoints.ReadDouble(  i );
				pt.Y = FPoints.ReadDouble(  i + ( 1 * sizeof(double) ) );
			}
			if ( ( ExtentLock < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
			{
				Layer.Project_Ref( ref pt );
			}
			return pt ;
		}
		
		/// <summary>
		/// In 3D the Z and M values are read as GetPoint3D does and projected with Project3D_Ref;
		/// only X and Y are returned.
		/// </summary>
		public virtual unsafe void GetPointEx(
			  int _part,
			  int _pos,
			  ref double _x,
			  ref double _y
		)
		{
			int i;
			DRAROVEL_Point pt;
	
			if ( Is3D )
			{
				i = FParts.ReadInt32(  40 + ( _part << 2 ) ) + _pos;
				DRAROVEL_Point3D pt3d;
				pt3d.X = FPoints.ReadDouble(  ( i * sizeof(DRAROVEL_Point) ) );
				pt3d.Y = FPoints.ReadDouble(  ( i * sizeof(DRAROVEL_Point) ) + ( 1 * sizeof(double) ) );
				// Z exists only for Z and ZM shapes, and M only for M and ZM; a missing value is
				// reported as 0.
				switch( FDimension ) {
					case DRAROVEL_DimensionType.gisDimensionTypeZ:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
						pt3d.Z = FPointsZ.ReadDouble(  ( i << 3 ) );
						break;
					default:
						pt3d.Z  = 0;
						break;
				}
				switch( FDimension ) {
					case DRAROVEL_DimensionType.gisDimensionTypeM:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
						pt3d.M = FPointsM.ReadDouble(  ( i << 3 ) );
						break;
					default:
						pt3d.M  = 0;
						break;
				}
				if ( ( ExtentLock < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
				{
					Layer.Project3D_Ref( ref pt3d );
				}
				_x  = pt3d.X;
				_y  = pt3d.Y;
			}
			else 
			{
				i = ( FParts.ReadInt32(  40 + ( _part << 2 ) ) + _pos ) * sizeof(DRAROVEL_Point);
				pt.X = FPoints.ReadDouble(  i );
				pt.Y = FPoints.ReadDouble(  i + ( 1 * sizeof(double) ) );
				if ( ( ExtentLock < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
				{
					Layer.Project_Ref( ref pt );
				}
				_x  = pt.X;
				_y  = pt.Y;
			}
		}
		
		/// <summary>
		/// 2D shapes are converted from GetPoint, so they are projected there.
		/// </summary>
		public virtual unsafe DRAROVEL_Point3D GetPoint3D(
			  int _part,
			  int _pos
		)
		{
			int i;
			DRAROVEL_Point3D p;
	
			if ( Is3D )
			{
				i = FParts.ReadInt32(  40 + ( _part << 2 ) ) + _pos;
				p.X = FPoints.ReadDouble(  ( i * sizeof(DRAROVEL_Point) ) );
				p.Y = FPoints.ReadDouble(  ( i * sizeof(DRAROVEL_Point) ) + ( 1 * sizeof(double) ) );
				switch( FDimension ) {
					case DRAROVEL_DimensionType.gisDimensionTypeZ:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
						p.Z = FPointsZ.ReadDouble(  ( i << 3 ) );
						break;
					default:
						p.Z  = 0;
						break;
				}
				switch( FDimension ) {
					case DRAROVEL_DimensionType.gisDimensionTypeM:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
						p.M = FPointsM.ReadDouble(  ( i << 3 ) );
						break;
					default:
						p.M  = 0;
						break;
				}
				if ( ( ExtentLock < DRAROVEL_Lock.gisLockProjection ) && ( Layer != null ) )
				{
					Layer.Project3D_Ref( ref p );
				}
			}
			else 
			{
				return LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(GetPoint(_part, _pos ) ) ;
			}
			return p ;
		}
		
		/// <summary>
		/// For 2D shapes _z and _m are left as the caller passed them.
		/// </summary>
		public virtual void GetPoint3DEx(
			  int _part,
			  int _pos,
			  ref double _x,
			  ref double _y,
			  ref double _z,
			  ref double _m
		)
		{
	
			if ( Is3D )
			{
				DRAROVEL_Point3D pt3d = GetPoint3D(_part, _pos );
				_x  = pt3d.X;
				_y  = pt3d.Y;
				_z  = pt3d.Z;
				_m  = pt3d.M;
			}
			else 
			{
				GetPointEx(_part, _pos, ref _x, ref _y );
			}
		}
		
		public virtual DRAROVEL_Point GetFirstPoint(
		)
		{
			// There is no emptiness check; the header is read directly.
			return GetPoint(0, 0 ) ;
		}
		
		public virtual DRAROVEL_Point3D GetFirstPoint3D(
		)
		{
			return GetPoint3D(0, 0 ) ;
		}
		
		public virtual DRAROVEL_Point GetLastPoint(
		)
		{
			// On an empty shape both indices are -1.
			return GetPoint(GetNumParts() - 1, GetPartSize(GetNumParts() - 1) - 1 ) ;
		}
		
		public virtual DRAROVEL_Point3D GetLastPoint3D(
		)
		{
			return GetPoint3D(GetNumParts() - 1, GetPartSize(GetNumParts() - 1 ) - 1 ) ;
		}
		
		public virtual int GetNumPoints(
		)
		{
			// Reports 0 unless both the parts and the points buffers exist.
			if ( ( FParts != null ) && ( FPoints != null ) )
			{
				return FParts.ReadInt32(  36 ) ;
			}
			else 
			{
				return 0;
			}
		}
		
		public virtual int GetNumParts(
		)
		{
			if ( FParts != null )
			{
				return FParts.ReadInt32(  32 ) ;
			}
			else 
			{
				return 0;
			}
		}
		
		/// <summary>
		/// A part's size is the next part's start minus its own start, and the last part runs to
		/// the point count. Example: starts [0,4,9] with 12 points give sizes 4, 5 and 3. With a
		/// single part the point count is returned directly.
		/// </summary>
		public virtual int GetPartSize(
			  int _part
		)
		{
			int cnt;
			if ( IsEmpty )
			{
				return 0 ;
			}
			if ( FParts != null )
			{
					cnt = FParts.ReadInt32(  32 );
			}
			else 
			{
				cnt  = 0;
			}
			if ( cnt == 0 )
			{
				return 0 ;
			}
			else if ( cnt == 1 )
			{
				return FParts.ReadInt32(  36 ) ;
			}
			else if ( _part < ( cnt - 1 ) )
			{
				return FParts.ReadInt32(  40 + ( ( _part + 1 ) << 2 ) ) - FParts.ReadInt32(  40 + ( _part << 2 ) ) ;
			}
			else 
			{
				return FParts.ReadInt32(  36 ) - FParts.ReadInt32(  40 + ( _part << 2 ) ) ;
			}
		}
		
		/// <summary>
		/// |_prec| serves as the running best distance, so only vertices strictly closer than it
		/// count. Example: with a precision of 2 and vertices at 3 and 1.5, the vertex at 1.5 is
		/// returned and _dist is 1.5. If none qualifies, _ptg comes back and _dist is |_prec|; the
		/// 1.7e+308 is always overwritten.
		/// </summary>
		public virtual DRAROVEL_Point GetSnapPoint(
			  DRAROVEL_Point _ptg,
			  double _prec, ref 
			  double _dist
		)
		{
			double d;
			int part;
			int nmp;
			int lastPart;
			int lastPoint;
			DRAROVEL_Point r;
	
			r = _ptg;
			_prec = Math.Abs(_prec );
			_dist = 1.7e+308;
			for (lastPart = GetNumParts() - 1, part = 0; part <= lastPart; part++)
			{
				for (lastPoint = GetPartSize(part) - 1, nmp = 0; nmp <= lastPoint; nmp++)
				{
					d = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(_ptg, GetPoint(part, nmp ) );
					if ( d < _prec )
					{
						_prec = d;
						r = GetPoint(part, nmp );
					}
				}
			}
			_dist = _prec;
			return r ;
		}
		
		/// <summary>
		/// The same search as GetSnapPoint, using 3D points and GisPoint2Point3D.
		/// </summary>
		public virtual DRAROVEL_Point3D GetSnapPoint3D(
			  DRAROVEL_Point3D _ptg,
			  double _prec, 
			  ref double _dist
		)
		{
			double d;
			int part;
			int nmp;
			int lastPart;
			int lastPoint;
			DRAROVEL_Point3D r;
	
			r = _ptg;
			_prec = Math.Abs(_prec );
			_dist = 1.7e+308;
			for (lastPart = GetNumParts() - 1, part = 0; part <= lastPart; part++)
			{
				for (lastPoint = GetPartSize(part) - 1, nmp = 0; nmp <= lastPoint; nmp++)
				{
					d = LorlaRel.NDK.Units.GisDefs.GisPoint2Point3D(_ptg, GetPoint3D(part, nmp ) );
					if ( d < _prec )
					{
						_prec = d;
						r = GetPoint3D(part, nmp );
					}
				}
			}
			_dist = _prec;
			return r ;
		}
		
		/// <summary>
		/// This and the next three methods create a new shape of the named type and fill it through
		/// CopyGeometry; this shape is not changed.
		/// </summary>
		public DRAROVEL_ShapePoint AsPoint(
		)
		{
			DRAROVEL_ShapePoint shp = new DRAROVEL_ShapePoint();
			shp.CopyGeometry( this );
			return shp;
		}
		
		public DRAROVEL_ShapeMultiPoint AsMultiPoint(
		)
		{
			DRAROVEL_ShapeMultiPoint shp = new DRAROVEL_ShapeMultiPoint();
			shp.CopyGeometry( this );
			return shp;
		}
		
		public DRAROVEL_ShapeArc AsArc(
		)
		{
			DRAROVEL_ShapeArc shp = new DRAROVEL_ShapeArc();
			shp.CopyGeometry( this );
			return shp;
		}
		
		public DRAROVEL_ShapePolygon AsPolygon(
		)
		{
			DRAROVEL_ShapePolygon shp = new DRAROVEL_ShapePolygon();
			shp.CopyGeometry( this );
			return shp;
		}
		
		/// <summary>
		/// The parts and points buffers are freed only when the shape is not empty; the Z and M
		/// buffers are not touched. CachedIsEmpty is set only when both references read as null
		/// after FreeObject.
		/// </summary>
		public virtual void Reset(
		)
		{
			FIsFixed = false;
			layerModified();
			if ( !IsEmpty )
			{
				if ( FParts != null )
				{
					if ( !IsMapped )
					{
						FParts.Reset();
					}
					object tempObjectForFree14 = FParts;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree14 );
					FParts = tempObjectForFree14 as DRAROVEL_Bytes;
				}
				if ( FPoints != null )
				{
					if ( !IsMapped )
					{
						FPoints.Reset();
					}
					object tempObjectForFree15 = FPoints;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref tempObjectForFree15 );
					FPoints = tempObjectForFree15 as DRAROVEL_Bytes;
				}
				if ( ( FParts == null ) && ( FPoints == null ) )
				{
					CachedIsEmpty = true;
				}
			}
		}
	}
}
