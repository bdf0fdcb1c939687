/*
 * Abstract base for vector shapes that keeps its geometry in byte buffers. FParts holds the extent
 * as four doubles at bytes 0 to 31, a counter at byte 36 and int32 part offsets from byte 40.
 * FPoints holds X/Y records, and FPointsZ and FPointsM hold one double per point. The size getters
 * work out buffer lengths from the part and point counts, and the copy getters return new arrays
 * of those lengths. setPoint and setPoint3D reallocate, update the extent, make room, write
 * coordinates and then bump the counter, in that order.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVector")]
	public abstract partial class DRAROVEL_Shape
			: DRAROVEL_ShapeAbstract
	{
		#region abstract

		public abstract DRAROVEL_Shape CreateCopy();

		public abstract void AddPoint(
			DRAROVEL_Point _ptg
		);

		public abstract void AddPoint3D(
			DRAROVEL_Point3D _ptg
		);

		public abstract void AddPointUnconditional(
			DRAROVEL_Point _ptg
		);

		public abstract void AddPointUnconditional3D(
			DRAROVEL_Point3D _ptg
		);

		public abstract void Draw();

		public abstract void DrawEditingPoints();

		public abstract void DrawEditingPointsEx();

		public abstract double Distance2Part(
			DRAROVEL_Point _ptg,
			double _prec,
			int _part,
			ref DRAROVEL_Point _proj
		);

		public abstract string ExportToWKT();

		public abstract string ExportToGML();

		public abstract void ExportToWKB(
			ref object _wkb
		);

		public abstract void ExportToGDO(
			ref object _gdo
		);

		public abstract void ExportToVAR(
			ref object _var
		);

		public abstract string ExportToJSON();

		#endregion abstract

		#region getters

		protected internal DRAROVEL_Viewer getViewer()
		{
			// A shape with no layer has no viewer, so callers get null.
			return Layer != null ? Layer.Viewer : null;
		}

		/// <summary>
		/// Without local parameters this hands out the layer's selected section object, not a copy,
		/// so edits through it affect every shape on the layer; it is not kept, so the shape follows
		/// the section the layer selects for it.
		/// </summary>
		protected internal DRAROVEL_ParamsSectionVector getParams()
		{
			// When the layer sets IgnoreShapeParams, the layer's section wins even if local params
			// exist. A shape with no layer and no local params gets a new local section, which is
			// kept.
			DRAROVEL_ParamsSectionVector result = LocalParams2;
			if ((Layer != null) && ((result == null) || Layer.IgnoreShapeParams))
				result = Layer.Params;
			else if (result == null)
				result = LocalParams2 = new DRAROVEL_ParamsSectionVector();

			// The section may be the layer's shared one, so Shape points back at whichever shape
			// asked last.
			result.Shape = this;
			return result;
		}

		protected internal void setParams(
			DRAROVEL_ParamsSectionVector _value
		)
		{
			// Frees the current local section, then stores a new section filled through Assign
			// from _value rather than keeping _value itself.
			Object val = LocalParams2;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref val );
			LocalParams2 = val as DRAROVEL_ParamsSectionVector;
			LocalParams2 = new DRAROVEL_ParamsSectionVector();
			LocalParams2.Assign(_value);
		}

		protected internal byte[] getParts()
		{
			// Empty and point shapes have size 0 and get null. Other shapes get a new array of
			// getPartsSize bytes filled from FParts.
			if(getPartsSize() > 0)
			  {
			    byte[] src = null;
			    int size;
			    // Math.Max keeps the allocated length from going below zero.
			    byte[] dst = new byte[Math.Max(0, size = getPartsSize())];
			    if ((size > 0) && (src != null))
			    {
			      int _size;
			      if ( ( _size = src.Length ) > size ) _size = size;
			      if ( _size > 0 ) Array.Copy( src, dst, _size );
			    }
			    src = dst;
			   FParts.CopyTo( src, 0, getPartsSize());
			   return src;
			  } else {
			   return null;
			  }
		}

		protected internal int getPartsSize()
		{
			if (IsEmpty)
				return 0;
			else
				switch (ShapeType)
				{
					case DRAROVEL_ShapeType.gisShapeTypeArc:
					case DRAROVEL_ShapeType.gisShapeTypePolygon:
						// This is the header plus one four-byte slot per part plus one more. For
						// example, 2 parts give 36 + 4 * 3 = 48 bytes.
						return 36 + 4 * (GetNumParts() + 1);
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						// Multipoints return only the first 36 header bytes and no part offset
						// table.
						return 36;
					case DRAROVEL_ShapeType.gisShapeTypePoint:
						return 0;
					default: return 0;
				}
		}

		protected internal byte[] getPoints()
		{
			// An empty shape gives a zero-length array. Otherwise the result holds GetNumPoints
			// point records copied from FPoints.
			byte[] src = null;
			int size;
			byte[] dst = new byte[Math.Max(0, size = getPointsSize())];
			if ((size > 0) && (src != null))
			{
				int _size;
				if ( ( _size = src.Length ) > size ) _size = size;
				if ( _size > 0 ) Array.Copy( src, dst, _size );
			}
			src = dst;
			// FPoints can be null; getIsEmpty treats that as empty, so the size is 0 in that case.
			if (FPoints != null)
				FPoints.CopyTo( src, 0, getPointsSize());
			return src;
		}

		protected internal byte[] getPointsZ()
		{
			byte[] src = null;
			int size;
			byte[] dst = new byte[Math.Max(0, size = getPointsZSize())];
			if ((size > 0) && (src != null))
			{
				int _size;
				if ( ( _size = src.Length ) > size ) _size = size;
				if ( _size > 0 ) Array.Copy( src, dst, _size );
			}
			src = dst;
			if (FPointsZ != null)
				FPointsZ.CopyTo( src, 0, getPointsZSize()) ;
			return src;
		}

		protected internal byte[] getPointsM()
		{
			byte[] src = null;
			int size;
			byte[] dst = new byte[Math.Max(0, size = getPointsMSize())];
			if ((size > 0) && (src != null))
			{
				int _size;
				if ( ( _size = src.Length ) > size ) _size = size;
				if ( _size > 0 ) Array.Copy( src, dst, _size );
			}
			src = dst;
			if (FPointsM != null)
				FPointsM.CopyTo( src, 0, getPointsMSize()) ;
			return src;
		}

		protected internal int getPointsSize()
		{
			if (!IsEmpty)
				return GetNumPoints() * System.Runtime.InteropServices.Marshal.SizeOf(typeof(DRAROVEL_Point));
			else
				return 0;
		}

		protected internal int getPointsZSize()
		{
			// One 8-byte double per point whatever the dimension, so 5 points give 40 bytes.
			if (!IsEmpty)
				return GetNumPoints() * 8;
			else
				return 0;
		}

		protected internal int getPointsMSize()
		{
			if (!IsEmpty)
				return GetNumPoints() * 8;
			else
				return 0;
		}

		/// <summary>
		/// These are virtual so subclasses can supply their own Z and M ranges instead of the
		/// stored fields.
		/// </summary>
		protected internal virtual double getPointsZMin()
		{
			return FPointsZMin;
		}

		protected internal virtual double getPointsZMax()
		{
			return FPointsZMax;
		}

		protected internal virtual double getPointsMMin()
		{
			return FPointsMMin;
		}

		protected internal virtual double getPointsMMax()
		{
			return FPointsMMax;
		}

		protected internal int getGeometrySize()
		{
			return PartsSize + PointsSize;
		}

		protected internal bool getIsEditable()
		{
			// A shape is read-only only when FIsEditable is off, Uid is nonzero and it has a
			// layer. A detached shape, or one with Uid 0, stays editable.
			return !(!FIsEditable && (Uid != 0) && (Layer != null));
		}

		protected internal virtual bool getIsEmpty()
       {
			// The null check on FPoints is evaluated first, so the part and point counts are read
			// only when a point buffer exists.
			return
				(FPoints == null) ||
				(GetNumParts() == 0) || (GetNumPoints() == 0);
          }

		protected internal bool getLocalParams()
		{
			return LocalParams2 != null;
		}

		protected internal void setLocalParams(
			bool _value
		)
		{
			// Turning local params on when they already exist keeps the current section. A new
			// section copies the layer's params only if there is a layer.
			if (_value && (LocalParams2 == null))
			{
				LocalParams2 = new DRAROVEL_ParamsSectionVector();
				if (Layer != null)
					LocalParams2.Assign(Layer.Params);
			}
			else if (!_value)
			{
				// Turning off frees the local section, so getParams falls back to the layer's
				// section or makes a fresh one.
				Object val = LocalParams2;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref val );
				LocalParams2 = val as DRAROVEL_ParamsSectionVector;
			}
		}

		protected internal bool getManageRTree()
		{
			// The R-tree is managed only when a layer exists and uses an R-tree, and the shape is
			// mapped or ForceManageRTree is set.
			return !(
				(Layer == null) ||
				!Layer.UseRTree ||
				(!IsMapped && !ForceManageRTree));
		}

		protected internal virtual void setLayer(
			DRAROVEL_LayerVector _layer
		)
		{
			// Only records the owner; no geometry or parameters are touched here.
			OwnerLayer = _layer;
		}

		protected internal virtual DRAROVEL_Extent getExtent()
		{
			DRAROVEL_Extent Result;

			// Empty shapes report GisNoWorld rather than reading the header.
			if ( IsEmpty ) {
				return GisDefs.GisNoWorld();
			}
			Result.XMin = FParts.ReadDouble( 0 ) ;
			Result.YMin = FParts.ReadDouble( 8 ) ;
			Result.XMax = FParts.ReadDouble( 16 ) ;
			Result.YMax = FParts.ReadDouble( 24 ) ;
			// A NaN XMin in the stored header is treated as no extent at all.
			if ( double.IsNaN( Result.XMin ) ) {
				Result = GisDefs.GisNoWorld();
			}
			return Result;
		}

		protected internal virtual DRAROVEL_Extent getProjectedExtent()
		{
			DRAROVEL_Extent Result;

			// Reprojection applies only when both EPSG codes are nonzero and differ, or when the
			// viewer is rotated.
			if ( ( Layer     != null ) &&
				 ( Viewer    != null ) &&
				 ( ( ( Viewer.CS.EPSG != 0 ) && ( Layer.CS.EPSG != 0 ) &&
					 ( Viewer.CS.EPSG != Layer.CS.EPSG )
				   ) ||
				   ( Viewer.RotationAngle != 0 )
				 ) ) {
				// This test uses GetNumPoints directly rather than IsEmpty.
				if ( GetNumPoints() == 0 ) {
					return GisDefs.GisNoWorld();
				}
				// XMin and YMin come from projecting the lower-left corner, and XMax and YMax from
				// the upper-right corner. The other two corners are not projected.
				Result.XMin = Layer.Project( GisDefs.GisPoint( Extent.XMin, Extent.YMin ) ).X ;
				Result.XMax = Layer.Project( GisDefs.GisPoint( Extent.XMax, Extent.YMax ) ).X ;
				Result.YMin = Layer.Project( GisDefs.GisPoint( Extent.XMin, Extent.YMin ) ).Y ;
				Result.YMax = Layer.Project( GisDefs.GisPoint( Extent.XMax, Extent.YMax ) ).Y ;
			}
			else {
				Result = Extent;
			}
			return Result;
		}

		protected internal virtual int getPartOffset(
			int _part
		) {
			// The offset table starts at byte 40 with four bytes per part, so part 2 is read at
			// byte 48. The value is a point index, which setPoint multiplies by the record size.
			return FParts.ReadInt32( 40 + ( _part << 2 ) );
		}

		/// <summary>
		/// A point added at the end of a part that is not the last moves the points of the later
		/// parts, from index _at on, up by one, and their part offsets with them.
		/// </summary>
		private void makeRoom(int _part, int _at)
		{
			// n counts the points from index _at to the end. For example, with part offsets 0 and
			// 3, five points and an append to part 0 at _at = 3, n is 2. Points 3 and 4 move to 4
			// and 5, and part 1's offset becomes 4. Array.Copy handles the overlapping source and
			// target within one array.
			int n = GetNumPoints() - _at;
			if ((_part >= GetNumParts() - 1) || (n <= 0))
				return;
			Action<DRAROVEL_Bytes, int> move = (buf, size) =>
				Array.Copy(buf.Memory, buf.Position + _at * size, buf.Memory, buf.Position + (_at + 1) * size, n * size);
			move(FPoints, Marshal.SizeOf(typeof(DRAROVEL_Point)));
			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				move(FPointsZ, 8);
			if ((FDimension == DRAROVEL_DimensionType.gisDimensionTypeM) || (FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM))
				move(FPointsM, 8);
			// Only parts after _part shift, since their first points moved up by one index.
			for (int i = _part + 1; i < GetNumParts(); i++)
				FParts.WriteInt32(40 + (i << 2), getPartOffset(i) + 1);
		}

		protected internal virtual void setPoint(
			int _part,
			int _pos,
			DRAROVEL_Point _ptg
		)
		{
			// A negative _pos appends after the part's last point.
			int cnt = GetPartSize( _part ) ;
			int pos;
			if ( _pos < 0 ) {
				pos = cnt;
			}
			else {
				pos = _pos;
			}

			// Reallocation runs before makeRoom and any write into the buffers.
			reallocGeometry();

			// While ExtentLock is nonzero, the stored extent is left unchanged.
			if (ExtentLock == 0)
				setExtentByPoint(_ptg);

			int off = getPartOffset(_part);
			// makeRoom gets the absolute point index off + pos, not the position within the part.
			if (pos >= cnt)
				makeRoom(_part, off + pos);
         // The byte offset is the point index times the record size, with Y 8 bytes after X.
         FPoints.WriteDouble(((off + pos) * Marshal.SizeOf(typeof(DRAROVEL_Point))), _ptg.X);
				 FPoints.WriteDouble(((off + pos) * Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8), _ptg.Y);

			// The value at byte 36 is incremented when appending or when writing at or beyond the
			// part's point count.
			if ( ( _pos < 0 ) || ( _pos >= cnt ) )
			FParts.Inc( 36 );

			// Clears the cached empty flag now that a point has been written.
			CachedIsEmpty = false;
		}

		protected internal virtual void setPoint3D(
			int _part,
			int _pos,
			DRAROVEL_Point3D _ptg
		)
		{
			int cnt = GetPartSize( _part ) ;
			int pos;
			if ( _pos < 0 ) {
				pos = cnt;
			}
			else {
				pos = _pos;
			}

			reallocGeometry();

			if (ExtentLock == 0)
				setExtentByPoint3D(_ptg);

			int off = getPartOffset(_part);
			if (pos >= cnt)
				makeRoom(_part, off + pos);
			FPoints.WriteDouble(((off + pos) * Marshal.SizeOf(typeof(DRAROVEL_Point))), _ptg.X);
			FPoints.WriteDouble(((off + pos) * Marshal.SizeOf(typeof(DRAROVEL_Point))) + 8, _ptg.Y);
			// Z and M are written only when the dimension includes them. Their offset, index << 3,
			// is index * 8.
			DRAROVEL_DimensionType dimm = FDimension;
			if ((dimm == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
				(dimm == DRAROVEL_DimensionType.gisDimensionTypeZM))
			  FPointsZ.WriteDouble(((off + pos) << 3), _ptg.Z);
			dimm = FDimension;
			if ((dimm == DRAROVEL_DimensionType.gisDimensionTypeM) ||
				(dimm == DRAROVEL_DimensionType.gisDimensionTypeZM))
				FPointsM.WriteDouble(((off + pos) << 3), _ptg.M);

			if ( ( _pos < 0 ) || ( _pos >= cnt ) )
			FParts.Inc( 36 );

			CachedIsEmpty = false;
		}

		#endregion getters

		#region headers

		#region public
		#endregion public

		#region protected
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_VariantList mappedFields;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_Extent oldIndexExtent;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_Bytes FPoints;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_Bytes FParts;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_Bytes FPointsZ;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal double FPointsZMin;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal double FPointsZMax;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_Bytes FPointsM;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal double FPointsMMin;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal double FPointsMMax;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal int FUid;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_ShapeType FShapeType;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsMapped;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsReverted;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsDeleted;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsFixed;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsHidden;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsSelected;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsEditable;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsNewShape;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal bool FIsModified;
		/// <doccategory>LorlaRel.NDK.DRAROVEL_Shape</doccategory>
		protected internal DRAROVEL_DimensionType FDimension;


		/// <inheritdoc cref="DRAROVEL_ShapeAbstract"/>
		protected internal abstract int getSmartSize();
		#endregion protected

		#region internal

		internal int CachedIndex ;
		internal bool Is3D ;
		internal bool CachedIsEmpty ;

		internal DRAROVEL_LayerVector OwnerLayer ;

		internal bool ForceManageRTree ;

		/// <summary>
		/// When this is null, the shape has no local params and getParams uses the layer's section.
		/// </summary>
		internal DRAROVEL_ParamsSectionVector LocalParams2 ;

		internal DRAROVEL_Shape LinkedShape ;
		/// <summary>
		/// A nonzero value stops setPoint and setPoint3D from widening the extent by each new
		/// point.
		/// </summary>
		internal DRAROVEL_Lock ExtentLock ;

		internal bool HasPendingChanges ;
		#endregion internal
		#endregion headers
	}
}
