using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;

using Borland.Vcl;
using Borland.Vcl.Units;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Math = System.Math;

namespace LorlaRel.NDK
{
	#region DRAROVEL_Shape

	/// <summary>
	///   Virtual class representing vector shape on the map.
	/// </summary>
	public abstract partial class DRAROVEL_Shape
		: DRAROVEL_ShapeAbstract
	{
		#region Methods
		/// <summary>
        ///   Set an indexed field to a given value.
		/// </summary>
		/// <param name="_name">
		///   field name (case-insensitive)
		/// </param>
		/// <param name="_val">
		///   value to be inserted into specified field
		/// </param>
		/// <exception cref="EGIS_Exception">
		///   exception GIS_RS_ERR_FIELDNOEXIST when field does not exists.
		///   exception GIS_RS_ERR_FIELDREADONLY when field is readonly.
		///   exception GIS_RS_ERR_WRONGFLOAT when value for a given field
		///   is invalid (cannot be converted)
		///   exception GIS_RS_ERR_WRONGBOOLEAN when value for given field
		///   is invalid (cannot be converted into boolean type)
		///   exception GIS_RS_ERR_WRONGDATE when value for a given field
		///   is invalid (cannot be converted into date
		/// </exception> 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetField(
			[In] string _name,
			[In][Variant] Object _val

		) {
			const int varDate = 7;
			var fld = default(CaptionModels.CaptionHolder);
			fld.Caption = _name;
			// Without a layer no field can be resolved, so this is reported as a missing field.
			if (Layer == null)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FIELDNOEXIST, fld.Caption, 0);

			int pos = Layer.FindField(fld.Caption);
			if (pos < 0)
			{
				// An unknown field name may still match one of two pseudo-fields that set
				// IsSelected or IsHidden. These return early, so neither mappedFields nor
				// layerModified is touched.
				if (FieldNameEquals(ref fld, Strings.ResourceStrings.ResolveString(34680)))
				{
					IsSelected = GisDefs.VarToBoolean(_val);
					return;
				}
				else if (FieldNameEquals(ref fld, Strings.ResourceStrings.ResolveString(34708)))
				{
					IsHidden = GisDefs.VarToBoolean(_val);
					return;
				}
				else
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_FIELDNOEXIST, fld.Caption, 0);
			}
			// Fields flagged FileFormat are rejected as read-only, the same as fields marked
			// ReadOnly.
			if (Layer.FieldInfo(pos).FileFormat)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FIELDREADONLY, fld.Caption, 0);

			if (Layer.FieldInfo(pos).ReadOnly)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FIELDREADONLY, fld.Caption, 0);


			object tmpval = null;
			if (Variants.VarIsEmpty(_val))
				tmpval = Variants.Null();
			else
				switch (GisDefs.GetVariantType(_val))
				{
					case DRAROVEL_VariantType.gisVarAnsiString:
					case DRAROVEL_VariantType.gisVarWideString:
						if (GisDefs.IsStringEmpty(GisDefs.VarToString(_val)))
							tmpval = Variants.Null();
						else
							tmpval = _val;
						break;
					default:
						tmpval = _val;
						break;
				}

			if (mappedFields == null)
				mappedFields = new DRAROVEL_VariantList();


			// Pads the list with Unassigned values up to pos so the index below is valid.
			// IsFieldModified treats those empty slots as unchanged.
			for (int i = mappedFields.Count; i <= pos; i++)
				mappedFields.Add(Variants.Unassigned());

			DRAROVEL_FieldInfo fi = Layer.FieldInfo(pos);


			// An empty variant or empty text was turned into Null above. It is stored as Null
			// whatever the field type, so it counts as a modification.
			if (Variants.VarIsNull(tmpval))
				mappedFields[pos] = Variants.Null();
			else
				switch (fi.FieldType)
				{
					case DRAROVEL_FieldType.gisFieldTypeString:
						mappedFields[pos] = tmpval;
						string tmpstr = GisDefs.VarToString(tmpval);
						// The field width only grows. Example: NewWidth 10 and a 14-character
						// value make it 14. Shorter values never shrink it.
						if ((tmpstr == null ? 0 : tmpstr.Length) > fi.NewWidth )
							fi.NewWidth = tmpstr.Length;
						break;
					case DRAROVEL_FieldType.gisFieldTypeNumber:
						try
						{
							// Text is parsed to a float before conversion, so "12.5" reaches the
							// numeric path as a number.
							if (GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarAnsiString || GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarWideString)
							{
								tmpval = GisDefs.DotStrToFloat(GisDefs.VarToString(tmpval));
							}

							// With no decimals the value is kept as an integer. Magnitudes above
							// 2147483647 stay Int64, for example 3000000000; smaller ones are
							// narrowed to Int32. Math.Abs on Int64.MinValue throws
							// OverflowException, which is caught and reported as a wrong number.
							if (fi.NewDecimal == 0)
							{
								Int64 v = GisDefs.VarToInt64(tmpval);
								if (Math.Abs(v) > 2147483647)
									mappedFields[pos] = v;
								else
									mappedFields[pos] = GisDefs.VarToInt32(tmpval);
							}
							else
								mappedFields[pos] = GisDefs.VarToDouble(tmpval);
						}
						catch (Exception _e2)
						{
							// The caught exception is stored in ExceptionObject before the
							// conversion error replaces it.
							Borland.Delphi.Units.System.ExceptionObject = _e2;
							throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGFLOAT, GisDefs.VarToString(tmpval), 0);
						}
						break;
					case DRAROVEL_FieldType.gisFieldTypeFloat:
						try
						{
							if (GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarAnsiString || GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarWideString)
							{
								tmpval = GisDefs.DotStrToFloat(GisDefs.VarToString(tmpval));
							}

							mappedFields[pos] = GisDefs.VarToDouble(tmpval);
						}
						catch (Exception _e3)
						{
							Borland.Delphi.Units.System.ExceptionObject = _e3;
							throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGFLOAT, GisDefs.VarToString(tmpval), 0);
						}
						break;
					case DRAROVEL_FieldType.gisFieldTypeBoolean:
						if (GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarAnsiString || GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarWideString)
						{
							string _str, _sUp;
							// The first character is read below, so empty text must be rejected
							// before indexing.
							if (string.IsNullOrEmpty(GisDefs.VarToString(tmpval)))
								throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGBOOLEAN, GisDefs.VarToString(tmpval), 0);
							_str = GisDefs.VarToString(tmpval);
							if (_str != null)
								_sUp = _str.ToUpper();
							else
								_sUp = "";
							// Only the first character decides. "Yes", "true" and "1" give true;
							// "No", "false" and "0" give false; "Off" raises WRONGBOOLEAN.
							switch (_sUp[0])
							{
								case '0':
								case 'F':
								case 'N':
									mappedFields[pos] = false;
									break;
								case '1':
								case 'T':
								case 'Y':
									mappedFields[pos] = true;
									break;
								default:
									throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGBOOLEAN, GisDefs.VarToString(tmpval), 0);
							}
						}
						else
							try
							{
								mappedFields[pos] = GisDefs.VarToBoolean(tmpval);
							}
							catch (Exception _e4)
							{
								Borland.Delphi.Units.System.ExceptionObject = _e4;
								throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGBOOLEAN, GisDefs.VarToString(tmpval), 0);
							}
						break;
					case DRAROVEL_FieldType.gisFieldTypeDate:
						try
						{
							// Only text is converted, using variant type 7 (the standard date
							// code). Other values are stored without a date check.
							if (GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarAnsiString || GisDefs.GetVariantType(tmpval) == DRAROVEL_VariantType.gisVarWideString)
							{
								mappedFields[pos] = Variants.VarAsType(tmpval, varDate);
							}
							else
								mappedFields[pos] = tmpval;
						}
						catch (Exception _e5)
						{
							Borland.Delphi.Units.System.ExceptionObject = _e5;
							throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGDATE, GisDefs.VarToString(tmpval), 0);
						}
						break;
				}
		
			layerModified();
		}
	
		/// <summary>
        ///   Check if current shape has modified any field.
		/// </summary>
		/// <param name="_field">
		///   field name to test
		/// </param>
		/// <returns>
		///   True if field exists and was modified.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsFieldModified(
			[In] string _field 
		) {
			int pos; 
			bool result = false;
			pos = Layer.FindField(_field);
			// Only slots SetField has filled count. Pseudo-fields and fields never written return
			// false.
			if( ( mappedFields != null ) && ( pos >= 0 ) && (pos < mappedFields.Count ) )
				result = !Variants.VarIsEmpty(mappedFields[pos]);

			return result;
		}
	
		/// <summary>
		///   Create copy of label with predefined values.
		/// </summary>
		/// <returns>
		///   Label as generated internally.
		///   <br/>
		///   Formatting information shall be removed by user.
		/// </returns>
		/// <remarks>
		///   Good for creating labels for outside reasons,
		///   like printing (See Syntax Table for RAD label format description).
		///   This function bypass default LabelExclusionZone and not checks visibility!
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetLabel(

		) {
			string
				result ;
			result = getLabelInternal() ;
			return result;
		}

		/// <summary>
		///   Returns plain (unformatted) label.
		/// </summary>
		/// <param name="_all_lines">
		///   If True then all lines will be retrived, otherwise
		///   only first line.
		///   <br />
		///   <note type="info">
		///     If False then after first space all others should be removed.
		///   </note>
		/// </param>
		/// <returns>
		///   Unformatted label.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetLabelPlain(
			[In] bool _all_lines
		) {
			string __TENTATIVE_RESULT__ = default;
			char ch;
			int level, state, i;
			string token = null;

			string l = getLabelInternal();
			StringBuilder res = new StringBuilder();
			try {
				level = 0;
				state = 0;
				for (int TMP_1i = GisDefs.StringFirst( ), TMP_2i = GisDefs.StringLast( l ), i_ = TMP_1i; i_ <= TMP_2i; i_++) {
					i = i_ - 1; 
					ch = l[i] ;
					if (ch == '<')
						level++;
					else if (ch == '>')
						level--;

					bool stop = false;
					switch (state) {
						case 0:  //outside format
							if (ch == '<') {	//start of tag ?
								token = "" ;
								state = 1;
							}
							else
								res.Append(ch);
							break;
						case 1:  //inside format
							if (ch == '>') {	//end of tag ?
								// A nested '<' leaves level above zero at this '>'. Forcing 999
								// keeps level nonzero to the end, so the raw label is returned.
								if (level != 0)
									level = 999;
								// When only the first line is wanted, a tag matching one of these
								// three tokens stops the scan. The token is built in upper case.
								if ( (!_all_lines) &&
									((Borland.Delphi.Units.System.CompareStrings(token, Strings.ResourceStrings.ResolveString(34732)) == 0) ||
										(Borland.Delphi.Units.System.CompareStrings(token, Strings.ResourceStrings.ResolveString(34740)) == 0) ||
										(Borland.Delphi.Units.System.CompareStrings(token, Strings.ResourceStrings.ResolveString(34748)) == 0) ) )
								{
									stop = true;
									break;
								}
								state = 0;
								// Each tag is replaced by one space. Example: "<B>Main</B> St"
								// becomes " Main  St".
								res.Append(" ");
							}
							else{
								string
									ToUp0 = (ch.ToString());
								if (ToUp0 != null)
									token = token + ToUp0.ToUpper();
								else
									token = token + "";
							}
							break;
					}
					if (stop)
						break;
				}
			
				// Unbalanced or nested brackets, or text ending inside a tag, make the method
				// return the unprocessed label instead of the partial result.
				if ((level != 0) || (state != 0))
					__TENTATIVE_RESULT__ = (l);
				else
					__TENTATIVE_RESULT__ = (res.ToString());
				return __TENTATIVE_RESULT__ ;
			} finally {
				object _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ = res ;
				GisDefs.FreeObject(ref _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_) ;
				res = _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ as System.Text.StringBuilder;
			}
		}

	#endregion //Methods

	#region External methods

		/// <summary>
		///   Measures the distance from a point to the shape. 
		///   Coordinates must be given in shape coordinate system.
		/// </summary>
		/// <param name="_ptg">
		///   point coordinate in shape coordinate system
		/// </param>
		/// <param name="_prec">
		///   precision (0 is the best)
		/// </param>
		/// <returns>
		///   Distance
		///   <br />
		///   <note type="info">
		///     For multipart shapes minimum from all parts.
		///   </note>
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double Distance(
			[In] DRAROVEL_Point _ptg,
			[In] double _prec
		) {
			// This sentinel is returned unchanged for a shape with no parts.
			double result = 1.7e308;

			double d;
			DRAROVEL_Point pp = default;

			DRAROVEL_Shape this_ = this;
			int TMP_1i = 0, TMP_2i = (this_.GetNumParts() - 1), i = TMP_1i;
			if (TMP_1i <= TMP_2i)
				do {
					d = Distance2Part(_ptg, _prec, i, ref pp);
					result = Math.Min(d, result);
					i++;
				} while (i != TMP_2i + 1);
			return result;
		}
	
		/// <summary>
		///   Measures shortest distance between two shapes.
		/// </summary>
		/// <param name="_shp">
		///   shape to which distance should be measured
		/// </param>
		/// <returns>
		///   Distance; -1 if invalid.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double Distance2Shape(
			[In] DRAROVEL_Shape _shp
		) {
			double result = 1.7e308;

			int pj, s, s1, i, p;
			DRAROVEL_Point p0, p1p = default, c, c1 = default;

			// An empty or null shape on either side gives -1.
			if (IsEmpty || !(_shp != null && _shp.IsEmpty == false))
				result = -1;
			else if (!Relate(_shp, Strings.ResourceStrings.ResolveString(34754)))
				result = 0;
			else {
				DRAROVEL_Shape self = this;
				DRAROVEL_Shape shp = _shp;
				int TMP_2i = (0);
				int	TMP_1i = (self.GetNumParts() - 1);
				i = TMP_2i;
				if (TMP_2i <= TMP_1i)
					do {
						p = self.GetPartSize(i);
						int TMP_4i = 0, TMP_3i = (p - 1), j_ = TMP_4i;
						if (TMP_4i <= TMP_3i)
							do {
								// A part of p vertices yields p - 1 segments. The loop stops at
								// the last vertex because j_ + 1 would be out of range. A
								// single-vertex part is measured as a point (s = 1).
								if (p > 1 && j_ == p - 1)
									break;
								p0 = self.GetPoint(i, j_);
								if (p > 1) {
									p1p = self.GetPoint(i, j_ + 1);
									s = 0;
								}
								else
									s = 1;
								int TMP_6i = 0, TMP_5i = (shp.GetNumParts() - 1), i_1 = TMP_6i;
								if (TMP_6i <= TMP_5i)
									do {
										s1 = shp.GetPartSize(i_1);
										int TMP_8i = 0, TMP_7i = (s1 - 1), j_2 = TMP_8i;
										if (TMP_8i <= TMP_7i)
											do {
												if (s1 > 1 && j_2 == s1 - 1)
													break;
												c = shp.GetPoint(i_1, j_2);
												if (s1 > 1) {
													c1 = shp.GetPoint(i_1, j_2 + 1);
													pj = 0;
												}
												else
													pj = 1;
												// Picks point-point, segment-point or
												// segment-segment distance depending on which side
												// is a lone point.
												if (s != 0 && pj != 0)
													result = Math.Min(result, GisDefs.GisPoint2Point(p0, c));
												else if (s != 0)
													result = Math.Min(result, GisDefs.GisLine2Point(c, c1, p0));
												else if(pj != 0)
													result = Math.Min(result, GisDefs.GisLine2Point(p0, p1p, c));
												else
													result = Math.Min(result, GisDefs.GisLine2Line(p0, p1p, c, c1));
												// Zero means the shapes touch, so the scan of the
												// other shape stops. A NaN result also fails this
												// test and is stored as 0.
												if (!(result > 0))
												{
													result = 0;
													break;
												}
												j_2 = j_2 + 1;
											} while (!(j_2 == TMP_7i + 1));
										if (!(result > 0))
											break;
										i_1 = i_1 + 1;
									} while (!(i_1 == TMP_5i + 1));
								j_ = j_ + 1;
							} while (!(j_ == TMP_3i + 1));
						i = i + 1;
					} while (!(i == TMP_1i + 1));
			}
			
			return result;
		}
	
		/// <summary>
		///   Return centroid of shape. For linear or puntual shapes simple middle point.
		///   Coordinates given in shape coordinate system.
		///   <br />
		///   Area is integrated in order to obtain the centroid of a region of the shape. 
		///   It corresponds to the centroid of the shape when the density of material in the region 
		///   equals one.
		/// </summary>
		/// <returns>
		///   Centroid coordinates in the shape coordinate system.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_Point Centroid(

		) {
			DRAROVEL_Point
				result;
			result.X = 0 ;
			result.Y = 0 ;
			return result;
		}

		/// <summary>
		///   Point on shape. For linear or puntual shapes simple middle point.
		///   For polygons where center is outside polygon gives you point contains 
		///   inside shape (first vertex).
		///   <br />
		///   Coordinates given in shape coordinate system.
		/// </summary>
		/// <returns>
		///   Coordinates of point on the shape.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_Point PointOnShape(

		) {
			return Centroid();
		}

		/// <summary>
		///   Return area of shape in shape coordinate system.
		///   <remarks>
		///     For others than polygon shape always retun 0.
		///   </remarks>
		/// </summary>
		/// <returns>
		///   Area in sq. units.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double Area(

		) {
			double
				result = 0 ;
			return result;
		}
	
		/// <summary>
		///   Return area of shape in current coordinate system.
		///   <remarks>
		///   	<para>
		///   	For others than polygon shape always return 0.
		///   	</para>
		///   	<para>
		///   	For unknown coordinate system always return -1.
		///   	</para>
		///   </remarks>
		/// </summary>
		/// <returns>
		///   Area in sq. units.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double AreaCS(

		) {
			DRAROVEL_CSCoordinateSystem lv;
			double
				result = -1 ;
			// With no layer, or a coordinate system that is neither projected nor geographic, the
			// result stays -1.
			if (Layer != null) {
 				lv = Layer.CS;
				if (lv is DRAROVEL_CSProjectedCoordinateSystem)
					result = 0 ;
				else if (lv is DRAROVEL_CSGeographicCoordinateSystem)
					result = 0 ;
			}
		 
			return result;
		}

		/// <summary>
		///   Return length of shape.
		/// </summary>
		/// <returns>
		///   Length in shape's coordinate system.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double Length(

		) {
			double
				result = 0 ;
			return result;
		}
	
		/// <summary>
		///   Return length of shape using current coordinate system.
		/// </summary>
		/// <returns>
		///   Length in current coordinate system.
		/// </returns>
		/// <remarks>
		///   For others than linear shapes always return 0.
		///   For unknown coordinate system always return -1.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double LengthCS(

		) {
			DRAROVEL_CSCoordinateSystem lv;
			double
				result = -1 ;
			// Same rule as AreaCS: -1 without a layer or with an unrecognised coordinate system.
			if (Layer != null) {
 				lv = Layer.CS;
				if (lv is DRAROVEL_CSProjectedCoordinateSystem)
					result = 0 ;
				else if (lv is DRAROVEL_CSGeographicCoordinateSystem)
					result = 0 ;
			}
 
			return result;
		}

		/// <summary>
		///   Returns length of single shape part.
		/// </summary>
		/// <param name="_part">
		///   part number (Zero - based)
		/// </param>
		/// <returns>
		///   Length of shape; always zero for shapes other than arc.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double PartLength(
			[In] int _part
		) {
			double
				result = 0 ;
			return result;
		}

		/// <summary>
		///   Returns length of single part in current coordinate system.
		/// </summary>
		/// <param name="_part">
		///   part number (Zero - based)
		/// </param>
		/// <returns>
		///   Length of shape; always zero for shapes other than arc.
		///   For unknown coordinate system always return -1.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double PartLengthCS(
			[In] int _part
		) {
			DRAROVEL_CSCoordinateSystem lv;
			double
				result = -1 ;
			if (Layer != null) {
 				lv = Layer.CS;
				if (lv is DRAROVEL_CSProjectedCoordinateSystem)
					result = 0 ;
				else if (lv is DRAROVEL_CSGeographicCoordinateSystem)
					result = 0 ;
			}
		 
			return result;
		}

		/// <summary>
        ///   Return True if any point is within the range of a given point. Simple point indication (X,Y coordinates).
		/// </summary>
		/// <param name="_center">
		///   Centre coordinates
		/// </param>
		/// <param name="_range">
		///   Max distance
		/// </param>
		/// <param name="_itype">
		///   One in INSIDE_XYZ
		/// </param>
		/// <returns>
		///   True if point lies inside a circle.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsInsideCircle(
			[In] DRAROVEL_Point _center,
			[In] double _range,
			[In] DRAROVEL_InsideType _itype
		) {
			return false;
		}

		/// <summary>
		///   Return true if whole shape is completely contained in the extent.
		///   Simple point indication (X,Y coordinates).
		/// </summary>
		/// <param name="_extent">
		///   Extent of interest.
		/// </param>
		/// <param name="_itype">
		///   <see cref="DRAROVEL_InsideType">
		///   	DRAROVEL_InsideType
		///   </see>
		/// </param>
		/// <returns>
		///   True if shape ihs situated in the extent.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsInsideExtent(
			[In] DRAROVEL_Extent _extent,
			[In] DRAROVEL_InsideType _itype
		) {
			var ext = default(App.Extents.ExtentHolder);
			ext.Extent = _extent;
			bool result;

			if (IsEmpty) {
				result = false;
				return result;
			}
			
			DRAROVEL_Extent la;
			result = false;
				 
			la = ProjectedExtent;

			// Bounding boxes that share only an edge pass this test. The Partial case below uses
			// strict comparisons, so edge-only contact is false there.
			if (la.XMin > ext.Extent.XMax || la.YMin > ext.Extent.YMax || la.XMax < ext.Extent.XMin || la.YMax < ext.Extent.YMin)
				return result;

			switch (_itype) {
				case DRAROVEL_InsideType.gisInsideTypeFull:
					// Full containment is judged on the bounding box alone, with inclusive bounds.
					if ((la.XMin >= ext.Extent.XMin) && (la.YMin >= ext.Extent.YMin) && (la.XMax <= ext.Extent.XMax) && (la.YMax <= ext.Extent.YMax) )
						result = true;
					else
						result = false;
					break;
				case DRAROVEL_InsideType.gisInsideTypeCentroid:
					var _wrk_0 = Centroid();
					if ((_wrk_0.X < ext.Extent.XMin) || (_wrk_0.X > ext.Extent.XMax) || (_wrk_0.Y < ext.Extent.YMin) || (_wrk_0.Y > ext.Extent.YMax) )
						result = false;
					else
						result = true;
					break;
				case DRAROVEL_InsideType.gisInsideTypePartial:
					if ( (la.XMin < ext.Extent.XMax) &&
						(la.YMin < ext.Extent.YMax) &&
						(la.XMax > ext.Extent.XMin) &&
						(la.YMax > ext.Extent.YMin) ) {
						DRAROVEL_Point p; {
							int TMP_1i = 0, TMP_2i = (GetNumParts( ) - 1), i = TMP_1i;
							if (TMP_1i <= TMP_2i)
								do {
									int TMP_3i = 0, TMP_4i = (GetPartSize(i) - 1), j = TMP_3i;
									if (TMP_3i <= TMP_4i)
										do {
											p = GetPoint(i, j);
											// Any vertex inside the extent, boundary included, is
											// enough. Breaking out of the inner loop is followed
											// by the check below, which leaves the part loop.
											if ((p.X < ext.Extent.XMin) || (p.X > ext.Extent.XMax) || (p.Y < ext.Extent.YMin) || (p.Y > ext.Extent.YMax) )
												j++;
											else {
												result = true;
												break;
											}
										} while (j != TMP_4i + 1);
										if (result==true)
											break;
									i++;
								} while (i != TMP_2i + 1);
						}
						// Arcs and polygons can cross the extent with no vertex inside it, so
						// their segments are tested by RelatesToExtent.
						if (result == false)
						{
							if ((ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc) || (ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon))
								result = RelatesToExtent(this, ref ext);
						}
					}
					else
						result = false;
					break;
				default:
					result = false;
					break;
			}
			 
			return result;
		}

		/// <summary>
		///   Return True if any point lies on the polygon.
		///   Coordinates given in shape coordinate system.
		/// </summary>
		/// <param name="_shape">
		///   Polygon tested.
		/// </param>
		/// <param name="_itype">
		///   
		///     <see cref="DRAROVEL_InsideType">
		///     	DRAROVEL_InsideType
		///     </see>
		///   
		/// </param>
		/// <returns>
		///   True if any part of the shape is inside the polygon.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsInsidePolygon(
			[In] DRAROVEL_ShapePolygon _shape,
			[In] DRAROVEL_InsideType _itype
		) {
			return false;
		}
	
		/// <summary>
		///   Return True if shapes have at least one point in common.
		///   Coordinates given in shape coordinate system.
		/// </summary>
		/// <param name="_shape">
		///   shape for check
		/// </param>
		/// <returns>
		///   True if shapes have at least one point in common
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsCommonPoint(
			[In] DRAROVEL_Shape _shape
		) {
			return false;
		}
	
		/// <summary>
		///   Finds crossing points between two shapes. It can be used only in submit mode.
		///   Coordinates given in common coordinate system. 
		///   Shape source must be properly set in order to make this function operational.
		/// </summary>
		/// <param name="_shape">
		///   second shape
		/// </param>
		/// <returns>
		///   Intersect points or null if none found.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_PointList GetCrossings(
			[In] DRAROVEL_Shape _shape
		) {
			DRAROVEL_PointList
				result;
			// A null shape gives null, the same as finding no crossings.
			if ( _shape == null ) {
				result = null; 
			}
			else {
				// A DRAROVEL_Topology instance is created for each call and freed even if GetCrossings
				// throws.
				var _TENTATIVE_TEMP_VAR_0 = new DRAROVEL_Topology();
				try {
 					result = _TENTATIVE_TEMP_VAR_0.GetCrossings(this, _shape);
				} finally {
					object _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ = _TENTATIVE_TEMP_VAR_0;
					GisDefs.FreeObject(ref _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_); _TENTATIVE_TEMP_VAR_0 = _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ as DRAROVEL_Topology;
				}
			}
			return result;
		}
	
		/// <summary>
		///   Return intersection with a DRAROVEL_Extent rectangle in shape coordinate system. 
		///   Result shape can be a polygon or arc depending on the original shape type.
		///   For a point shape type function will return null or a clone of the shape.
		/// </summary>
		/// <param name="_extent">
		///   extent for intersection
		/// </param>
		/// <returns>
		///   New shape being an intersection.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_Shape GetIntersect(
			[In] DRAROVEL_Extent _extent
		) {
			Lock(DRAROVEL_Lock.gisLockProjection);
			try {
				// 3D shapes take a separate path so their Z values are kept.
				if (Is3D)
					return getIntersectInternal3D(_extent, true);
				else
					return getIntersectInternal(_extent, true);
			} finally {
				Unlock();
			}
		}

		/// <summary>
		///   Return intersection with a DRAROVEL_Extent rectangle in shape coordinate system. 
		///   Result shape can be a polygon or arc depending on the original shape type.
		///   For a point shape type function will return null or a clone of the shape.
		/// </summary>
		/// <param name="_extent">
		///   extent for intersection
		/// </param>
		/// <returns>
		///   New shape being an intersection.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_Shape GetIntersection(
			[In] DRAROVEL_Extent _extent
		) {
			DRAROVEL_Shape
				result;
 
			Lock(DRAROVEL_Lock.gisLockProjection);
			try {
				// The extent becomes a four-corner polygon ring. It is freed after Intersection,
				// while the projection lock is still held.
				DRAROVEL_Shape rect = new DRAROVEL_ShapePolygon();
				try {
 					rect.AddPart();
					rect.AddPoint(GisDefs.GisPoint(_extent.XMin, _extent.YMin));
					rect.AddPoint(GisDefs.GisPoint(_extent.XMin, _extent.YMax));
					rect.AddPoint(GisDefs.GisPoint(_extent.XMax, _extent.YMax));
					rect.AddPoint(GisDefs.GisPoint(_extent.XMax, _extent.YMin));
					result = Intersection(rect, true);
				 } finally {
					object _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ = rect;
					GisDefs.FreeObject(ref _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_); rect = _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ as DRAROVEL_Shape;
				} 
			} finally {
				Unlock();
			}
			 
			return result;
		}

		/// <summary>
        ///   Retrieves angle (in radians) from the first part and first two points or from the last part and last two
        ///   points of the shape. It can be used for labeling purposes, especially on lines layers.
		/// </summary>
		/// <param name="_reverse">
        ///   If true then angle for the last two points within the last shape part will be returned.
        ///   If false then angle for the first two points within the first shape part will be returned.
		/// </param>
		/// <returns>
		///   Angle in radians or 0 if shape type is other than linear or less than two points are present.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double GetAngle(
			[In] bool _reverse
		) {
			double result = 0;
			int p;
			int c;
			double
				dx;
			DRAROVEL_Point
				p0 = default(DRAROVEL_Point), p1 = default(DRAROVEL_Point);

			if (_reverse)
			{
				p = GetNumParts( ) - 1;
				c = GetPartSize(p);
				// Fewer than two points in the chosen part leave the angle at 0.
				if (c < 2)
					return result;
				// In reverse the direction runs from the last point back toward the previous one.
				p0 = GetPoint(p, c-1);
				p1 = GetPoint(p, c-2);
			}
			else
			{
				p = 0;
				c = GetPartSize(0);
				if (c < 2)
					return result;
				p0 = GetPoint(p, 0);
				p1 = GetPoint(p, 1);
			}

			// Atan2(dx, dy) measures from the +Y axis toward +X. Example: p0 (0,0) to p1 (1,0)
			// gives pi/2, and to (-1,0) gives -pi/2, which becomes 3pi/2. The result is in [0,
			// 2pi).
			dx = p1.X - p0.X;
			double dy = p1.Y - p0.Y;
			double
				res = Math.Atan2(dx, dy);
			result = res;
			if (result < 0)
				result = 2 * Math.PI + result;
			return result;
		}

		/// <summary>
		///   Split shape into many, each for one part. The new shapes are
		///   not inserted into parent layer.
		/// </summary>
		/// <returns>
		///   List of new shapes (DRAROVEL_Shape objects) or
		///   null if shape is a single part.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TObjectList Split(
			
		) {
			DRAROVEL_Shape
				shp;
			int p, num;
			TObjectList
				result = null;
			num = GetNumParts( );
			// Single-part and empty shapes give null instead of a one-element list.
			if (num < 2)
				return result;

			// The list is created owning its objects, so freeing it frees the split shapes.
			result = new TObjectList( true );
			Lock(DRAROVEL_Lock.gisLockProjection);
				try {
					DRAROVEL_Point pt; {
						int TMP_1i = 0, TMP_2i = (num - 1), i_ = TMP_1i;
						if (TMP_1i <= TMP_2i)
							do {
								p = GetPartSize(i_);
								// Empty parts are skipped, so the list can hold fewer shapes than
								// the number of parts.
								if (p > 0){
									// Each piece starts from CreateCopy and is Reset before only
									// the points of part i_ are added.
									shp = CreateCopy();
									shp.Lock(DRAROVEL_Lock.gisLockProjection);
									try {
										shp.Reset();
 
										shp.AddPart();
										int TMP_4i = 0, TMP_3i = (p - 1), j_ = TMP_4i;
										if (TMP_4i <= TMP_3i)
											do {
												pt = GetPoint(i_, j_);
												shp.AddPoint(pt);
												j_++;
											} while (j_ != TMP_3i + 1);
									} finally {
										shp.Unlock();

									}
									
									result.Add(shp);
								}
								i_++;
							} while (i_ != TMP_2i + 1);
					}
				} finally {
					Unlock();
				}
			return result;
		}

		/// <summary>
		///   Append copy of given shape to current shape. Result is new shape,
		///   which is not inserted into parent layer.
		/// </summary>
		/// <param name="_shape">
		///   shape to append.
		/// </param>
		/// <returns>
		///   New shape being a join of both shapes.
		///   <br />
		///   <note type="note">
		///     Shape append to shape of type different then this throw exception.
		///   </note>
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_Shape Join(
			[In] DRAROVEL_Shape _shape
		) {
			return Join(_shape, true);
		}

		/// <summary>
		///   Append copy of given shape to current shape. Result is new shape,
		///   which is not inserted into parent layer.
		/// </summary>
		/// <param name="_shape">
		///   shape to append.
		/// </param>
		/// <param name="_returnnewobj">
		///   If true then result is new object. If false
		///   the result is current shape being a join of two.
		/// </param>
		/// <returns>
		///   New shape being a join of both shapes.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_Shape Join(
			[In] DRAROVEL_Shape _shape,
			[In] bool _returnnewobj
		) {
			DRAROVEL_Shape
				result = null;
			
			DRAROVEL_Point3D
				tmp = default(DRAROVEL_Point3D), pt = default(DRAROVEL_Point3D);
			
			bool
				skip;
			int size;
			int num2;
			
			// The result type follows _shape, not this shape. Types other than arc, polygon and
			// multipoint give null. A null _shape throws here.
			DRAROVEL_ShapeType st = _shape.ShapeType;
			switch (st) 
			{
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					// The layer comes from _shape, while the dimension comes from this shape.
					result = new DRAROVEL_ShapeArc(null, null, false, 0, _shape.Layer, Dimension);
					break;
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					result = new DRAROVEL_ShapePolygon(null, null, false, 0, _shape.Layer, Dimension);
					break;
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					result = new DRAROVEL_ShapeMultiPoint(null, null, false, 0, _shape.Layer, Dimension);
					break;
			}
			if (result == null)
				return result;
			num2 = GetNumParts( );
			
			// The two locks are taken in this order and released in reverse in the finally block.
			result.Lock(DRAROVEL_Lock.gisLockInternal);
			Lock(DRAROVEL_Lock.gisLockInternal);
			try {
				// skip becomes true only if this shape contributed at least one point, so an empty
				// shape never merges the first appended part.
				skip = false;
				int TMP_1i = 0, TMP_2i = (num2 - 1), i_ = TMP_1i;
				if (TMP_1i <= TMP_2i)
					do {
						size = GetPartSize(i_);
						int TMP_4i = 0, TMP_3i = (size - 1), j_ = TMP_4i;
						if (TMP_4i <= TMP_3i)
							do {
								if (j_ == 0) {
									skip = true;
									result.AddPart();
								}
								tmp = GetPoint3D(i_,j_);
								result.AddPoint3D(tmp);
								j_++;
							} while (j_ != TMP_3i + 1);
						i_++;
					} while (i_ != TMP_2i + 1);
				// Polygon rings are never merged, so every appended polygon part starts a new
				// part.
				if (_shape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
					skip = false;
				num2 = _shape.GetNumParts( );
				int TMP_5i = 0, TMP_6i = (num2 - 1), i_1 = TMP_5i;
				if (TMP_5i <= TMP_6i)
					do {
						size = _shape.GetPartSize(i_1);
						int TMP_8i = 0, TMP_7i = (size - 1), j_1 = TMP_8i;
						if (TMP_8i <= TMP_7i)
							do {
								pt = _shape.GetPoint3D(i_1,j_1);
								// Only the first point of the appended shape is compared with the
								// last point copied from this shape, held in tmp. If they coincide
								// and neither shape is a polygon, that first part continues the
								// last part instead of starting a new one. Example: arc
								// (0,0)-(5,0) joined with arc (5,0)-(9,0) gives one part
								// (0,0),(5,0),(5,0),(9,0).
								if (skip && (GisDefs.GisPoint2Point3D(pt, tmp) > 0))
									skip = false;
								if (j_1 == 0)
									if (skip)
										skip = false;
									else
										result.AddPart();
								result.AddPoint3D(pt);
								j_1++;
							} while (j_1 != TMP_7i + 1);
						i_1++;
					} while (i_1 != TMP_6i + 1);
			} finally {
				Unlock();
				result.Unlock();
				// In in-place mode the joined geometry is copied into this shape, the temporary is
				// freed, and this shape is returned.
				if (!_returnnewobj)
				{
					if (result != null)
					{
						CopyGeometry(result);
						object _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ = result;
						GisDefs.FreeObject(ref _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_); result = _TENTATIVE_FINALLY_TEMP_VAR_RETURN_VAL_ as DRAROVEL_Shape;
					}

					result = this;
				}
			}
			return result;
		}

		/// <summary>
		///   Reverse order of points within shape.
		///   Result is new shape not inserted into shape source.
		/// </summary>
		/// <returns>
		///   New shape with reversed point order.
		/// </returns>
		/// <remarks>
		///   For point shape type functions always return nil.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_Shape Reverse(
			
		) {
			return Reverse(true);
		}
		#endregion External methods


	}


#endregion DRAROVEL_Shape
}
