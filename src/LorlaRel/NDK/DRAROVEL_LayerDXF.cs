/*
 * Reads entities and table entries from a stream of numbered group code/value pairs into vector
 * shapes and lookup lists of the layer. ReadGroupValue advances the reader, IsGroupMatch tests the
 * current pair, and the three entity readers stop at the next group 0 without consuming it, so the
 * caller sees the code that starts the following item. ReadLine2, ReadPoints3D and ReadPolygons
 * collect vertices first, then fill CurrentShape through TransformPoint and AddPoint3D or through
 * AddEntityPoints, unlock it and assign its sublayer from FindSubLayer. ReadTables fills
 * ColorIndexes, FlagsByName, BrushStyles, BlockNames and LineStyleNames, ParseLayerType sets
 * FileLabel, and AddBulgeArc turns a vertex pair whose first M value is nonzero into arc segments.
 */
namespace LorlaRel.NDK
{
	using System;

	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK;

	public partial class DRAROVEL_LayerDXF 
		: LorlaRel.NDK.DRAROVEL_LayerVector
	{
		#region ReadLine2
		/// <summary>
		/// Reads one entity's groups into a vertex array and builds CurrentShape from it. This
		/// method only ever sets CurrentShape to null; CreateTextLabelShape is called on each group
		/// 10 and on the matching 1001 group, and if CurrentShape is still null after the loop, the
		/// collected vertices are dropped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void ReadLine2(
		) {
			#region Variables
				SearchRecords.SearchRecord tmp_ctx = default(SearchRecords.SearchRecord);
				int k ;
				bool done ;
				// Extrusion defaults to (0,0,1) and is replaced component by component by groups
				// 210, 220 and 230 before ApplyExtrusion uses it.
				DRAROVEL_Point3D extrusion = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0.0, 0.0, 1.0);
				// Cleared so that a shape left over from an earlier entity is not unlocked or
				// given a layer by this one.
				@CurrentShape = null;
				tmp_ctx.Start = 0;
				tmp_ctx.Pattern = "";
				tmp_ctx.Replacement = "";
				tmp_ctx.Count = 0;
				tmp_ctx.Weight = 0.0;
				done = false;
				// Primes the reader: the first group after the entity's group 0 becomes current,
				// which both the layer test below and the loop rely on.
				ReadGroupValue ();
			DRAROVEL_Point3D[] points  = default(DRAROVEL_Point3D[]);
			#endregion Variables
			// When the entity's first group is the layer group and TestAndMarkFlag rejects it, the
			// entity is skipped before any state is touched, leaving its remaining groups unread.
			if ( IsGroupMatch( 8, "" ) && !TestAndMarkFlag( @CurrentValue ) ) {
				return;
			}
			// Stops at end of input, at the next group 0 (left current for the caller), or once a
			// rejected layer sets done.
			while ( !@AtEnd && !IsGroupMatch( 0, "" ) && !done ) {
				if ( IsGroupMatch( 5, "" ) ) {
					tmp_ctx.Pattern = @CurrentValue ;
				} else if ( IsGroupMatch( 8, "" ) ) {
					tmp_ctx.Replacement = @CurrentValue ;
					// A layer name equal to this resource string is mapped to DefaultLayerName;
					// the TestAndMarkFlag check below still uses the raw CurrentValue.
					if ( Borland.Delphi.Units.System.CompareStrings( tmp_ctx.Replacement, Strings.ResourceStrings.ResolveString(350172) ) == 0 ) {
						tmp_ctx.Replacement = @DefaultLayerName ;
					}
					// A rejected layer met later in the entity ends reading, but what was gathered
					// so far is still built into the shape below.
					if ( !TestAndMarkFlag( @CurrentValue ) ) {
						 done = true;
					}
				} else if ( IsGroupMatch( 62, "" ) ) {
					tmp_ctx.Count = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
				} else if ( IsGroupMatch( 6, "" ) ) {
					tmp_ctx.Prefix = @CurrentValue ;
					ApplyLineStyle (@CurrentValue );
				} else if ( IsGroupMatch( 370, "" ) ) {
					tmp_ctx.Suffix = @CurrentValue ;
					ApplyLineWidth (@CurrentValue );
				} else if ( IsGroupMatch( 70, "" ) ) {
					// A Start value of 1 makes the step after the loop close the outline by
					// repeating the first vertex.
					tmp_ctx.Start = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
				} else if ( IsGroupMatch( 10, "" ) ) {
					// Each group 10 opens a new vertex: End is incremented from its default 0 and
					// the array is resized to it, so the new vertex sits at End - 1 and later 20,
					// 30 and 42 groups fill that slot.
					CreateTextLabelShape (ref @tmp_ctx ,this);
					tmp_ctx.End = tmp_ctx.End +(1) ;
					System.Array.Resize( ref @points, tmp_ctx.@End );
					@points[ tmp_ctx.@End  -1] .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 20, "" ) ) {
					// The bounds check ignores coordinate groups that arrive before any group 10
					// or when End does not fit the array length.
					if ( @points != null && tmp_ctx.@End > 0 && tmp_ctx.@End <= @points.Length ) {
						@points[ tmp_ctx.@End  -1] .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				} else if ( IsGroupMatch( 30, "" ) ) {
					if ( @points != null && tmp_ctx.@End > 0 && tmp_ctx.@End <= @points.Length ) {
						@points[ tmp_ctx.@End  -1] .@Z = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						// Weight keeps the Z of the most recent vertex.
						tmp_ctx.Weight = @points[ tmp_ctx.@End  -1] .@Z;
					}
				} else if ( IsGroupMatch( 42, "" ) ) {
					if ( @points != null && tmp_ctx.@End > 0 && tmp_ctx.@End <= @points.Length ) {
						// M holds the group 42 value, which the vertex loop and AddBulgeArc use as
						// the bulge from this vertex to the next.
						@points[ tmp_ctx.@End  -1] .@M = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				} else if ( IsGroupMatch( 210, "" ) ) {
					@extrusion.@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 220, "" ) ) {
					@extrusion.@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 230, "" ) ) {
					@extrusion.@Z = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 1001, Strings.ResourceStrings.ResolveString(350178) ) ) {
					CreateTextLabelShape (ref @tmp_ctx ,this);
					ReadHeaderVariables ();
				}
				// Every branch, unmatched codes included, ends by advancing one pair, so groups
				// with unknown codes are passed over.
				ReadGroupValue ();
			}
			// Closing appends a copy of vertex 0, including its M; e.g. three vertices become
			// four, and vertex 2 is no longer last, so a nonzero M on it yields an arc back to the
			// start.
			if ( @tmp_ctx.@Start ==1) {
				System.Array.Resize( ref @points ,((@points != null) ? (@points .Length) : (0)) +1);
				@points[((@points != null) ? (@points .Length) : (0)) -1] = @points[0];
			}
			if ( @CurrentShape  == null ) {
				return;
			}
			// Applied once per entity, after all 210 to 230 groups have been read.
			ApplyExtrusion (@extrusion);
			k = 0;
			// Vertex walk: a nonzero M on a vertex that has a successor emits an arc from it to
			// the next vertex through AddBulgeArc; on the last vertex, or with M zero, the
			// transformed point is added as is. Either way k advances by one, so the arc's end
			// vertex is visited next.
			while ( k < ((@points != null) ? (@points .Length) : (0))) {
				if (@points[ k ].@M != 0 ) {
					if (((@points != null) ? (@points .Length) : (0)) <= k +1 ) {
						@CurrentShape.AddPoint3D (@TransformPoint (@points[ k ]));
						k = k +1 ;
					} else {
						AddBulgeArc (@points[ k ] ,@points[ k +1 ]);
						k = k +1 ;
					}
				} else {
					@CurrentShape.AddPoint3D (@TransformPoint (@points[ k ]));
					k = k +1 ;
				}
			}
			// Unlock comes after all points are added and before the layer is assigned, the same
			// order the other two entity readers use.
			@CurrentShape.Unlock() ;
			@CurrentShape.Layer = FindSubLayer (@tmp_ctx.@Replacement);
			@points = null;
		}
		#endregion ReadLine2
	
		#region ReadPoints3D
		/// <summary>
		/// Reads one entity's vertices and, only if at least one group 10 was seen, creates a line
		/// shape with CreateLineShape, applies the extrusion and adds the vertices through
		/// TransformPoint. Only groups 10 and 20 feed the vertices, so Z and M are never set here;
		/// group 70 is read past without effect. Layer handling and the loop exit rules match
		/// ReadLine2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void ReadPoints3D(
		) {
			#region Variables
				PolylineReading.EntityData tmp_ctx = default(PolylineReading.EntityData);
				int k ;
				bool done ;
				int pointCount ;
				DRAROVEL_Point3D extrusion = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0.0, 0.0, 1.0);
				@CurrentShape = null;
				tmp_ctx.Name = "";
				tmp_ctx.LayerName = "";
				tmp_ctx.Color = 0;
				tmp_ctx.Distance = 0.0;
				done = false;
				pointCount = 0;
				ReadGroupValue ();
			DRAROVEL_Point3D[] points  = default(DRAROVEL_Point3D[]);
			#endregion Variables
			if ( IsGroupMatch( 8, "" ) && !TestAndMarkFlag( @CurrentValue ) ) {
				return;
			}
			while ( !@AtEnd && !IsGroupMatch( 0, "" ) && !done ) {
				if ( IsGroupMatch( 5, "" ) ) {
					tmp_ctx.Name = @CurrentValue ;
				} else if ( IsGroupMatch( 8, "" ) ) {
					tmp_ctx.LayerName = @CurrentValue ;
					if ( Borland.Delphi.Units.System.CompareStrings( tmp_ctx.LayerName, Strings.ResourceStrings.ResolveString(350188) ) == 0 ) {
						tmp_ctx.LayerName = @DefaultLayerName ;
					}
					if ( !TestAndMarkFlag( @CurrentValue ) ) {
						 done = true;
					}
				} else if ( IsGroupMatch( 62, "" ) ) {
					tmp_ctx.Color = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
				} else if ( IsGroupMatch( 6, "" ) ) {
					tmp_ctx.LineType = @CurrentValue ;
					ApplyLineStyle (@CurrentValue );
				} else if ( IsGroupMatch( 370, "" ) ) {
					tmp_ctx.Code = @CurrentValue ;
					ApplyLineWidth (@CurrentValue );
				} else if ( !IsGroupMatch( 70, "" ) ) {
					if ( IsGroupMatch( 10, "" ) ) {
						// pointCount mirrors the array length: a new vertex starts at each group
						// 10, and group 20 fills the last one only once one exists.
						pointCount =pointCount +(1) ;
						System.Array.Resize( ref @points, pointCount );
						points[ @pointCount -1] .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					} else if ( IsGroupMatch( 20, "" ) ) {
						if ( @pointCount > 0 ) {
							points[ @pointCount -1] .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
					} else if ( IsGroupMatch( 210, "" ) ) {
						extrusion.@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					} else if ( IsGroupMatch( 220, "" ) ) {
						extrusion.@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					} else if ( IsGroupMatch( 230, "" ) ) {
						extrusion.@Z = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				}
				ReadGroupValue ();
			}
			// With no vertex no shape is created here, and nothing is unlocked or assigned a
			// layer.
			if (((@points != null) ? (@points .Length) : (0)) >0) {
				CreateLineShape (ref @tmp_ctx ,this);
				ApplyExtrusion (@extrusion);
				// The loop starts at 0, so every vertex read is added; a single vertex gives a
				// shape with one point.
				k = 0;
				while ( k < ((@points != null) ? (@points .Length) : (0))) {
					@CurrentShape.AddPoint3D (@TransformPoint (@points[ k ]));
					k = k +1 ;
				}
				@CurrentShape.Unlock() ;
				@CurrentShape.Layer = FindSubLayer (@tmp_ctx.@LayerName);
			}
			@points = null;
		}
		#endregion ReadPoints3D
	
		#region ReadPolygons
		/// <summary>
		/// Reads one entity made of boundary paths into a polygon shape. The shape is created on
		/// the first group 92 together with the extrusion read so far, and ApplyExtrusion is not
		/// called again for 210 to 230 groups that arrive later. A further 92 passes the previous
		/// path to AddEntityPoints when its flag value was not negative, then resets the per-path
		/// counters. tmp_ctx.Index decides where 10/20/11/21 values go: below 2 into Points and
		/// Vertices, 2 into Origin, 3 into Maximum and Minimum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void ReadPolygons(
		) {
			#region Variables
				App.Profiles.ProfileRecord tmp_ctx = default(App.Profiles.ProfileRecord);
				bool done ;
				int pathCount ;
				bool skipCoords ;
				DRAROVEL_Point3D extrusion = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0.0, 0.0, 1.0);
				@CurrentShape = null;
				tmp_ctx.Name = "";
				tmp_ctx.Path = "";
				tmp_ctx.Count = 0;
				tmp_ctx.Distance = 0.0;
				done = false;
				int pointCount = 0;
				int vertexCount = 0;
				// -1 means no path has started yet; coordinate groups are ignored until a group 92
				// sets a flag value of 0 or more.
				int pathFlags = -1;
				tmp_ctx.IsClosed = false;
				bool firstPath;
				// maxCount is set only by group 93 and is not reset per path; while it stays 0, a
				// path stores at most one point and one vertex.
				int maxCount = 0;
				// Index stays -1 until a group 72 arrives; -1 counts as below 2, so plain
				// coordinates go to Points.
				tmp_ctx.Index = -1;
				firstPath = true;
				pathCount = 0;
				skipCoords = false;
				ReadGroupValue ();
			#endregion Variables
			if ( IsGroupMatch( 8, "" ) && !TestAndMarkFlag( @CurrentValue ) ) {
				return;
			}
			while ( !@AtEnd && !IsGroupMatch( 0, "" ) && !done ) {
				if ( IsGroupMatch( 5, "" ) ) {
					tmp_ctx.Name = @CurrentValue ;
				} else if ( IsGroupMatch( 8, "" ) ) {
					tmp_ctx.Path = @CurrentValue ;
					if ( Borland.Delphi.Units.System.CompareStrings( tmp_ctx.Path, Strings.ResourceStrings.ResolveString(350194) ) == 0 ) {
						tmp_ctx.Path = @DefaultLayerName ;
					}
					if ( !TestAndMarkFlag( @CurrentValue ) ) {
						 done = true;
					}
				} else if ( IsGroupMatch( 62, "" ) ) {
					tmp_ctx.Count = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
				} else if ( IsGroupMatch( 6, "" ) ) {
					tmp_ctx.Description = @CurrentValue ;
					ApplyLineStyle (@CurrentValue );
				} else if ( IsGroupMatch( 370, "" ) ) {
					tmp_ctx.Code = @CurrentValue ;
					ApplyLineWidth (@CurrentValue );
				} else if ( IsGroupMatch( 92, "" ) ) {
					if (@firstPath) {
						CreateTypedShape (ref @tmp_ctx ,this,DRAROVEL_ShapeType.gisShapeTypePolygon);
						ApplyExtrusion (@extrusion);
						firstPath = false;
					}
					pathCount =@pathCount +(1) ;
					if (@pathFlags > -1) {
						AddEntityPoints (ref @tmp_ctx ,this,true);
					}
					pathFlags = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
					// Bit value 2 of the flags marks the path closed; e.g. flags 7 sets IsClosed,
					// while 5 does not.
					tmp_ctx.IsClosed = (@pathFlags &2) ==2;
					// Counters restart at 0, so the next path overwrites and resizes the same
					// Points and Vertices arrays from the start; the previous path has to be
					// handed to AddEntityPoints above before this happens.
					pointCount = 0;
					vertexCount = 0;
				} else if ( IsGroupMatch( 93, "" ) ) {
					// The stored limit is one more than the value; e.g. value 4 makes maxCount 5,
					// and the group 10 guard then lets pointCount reach 6.
					maxCount = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue ) +1;
				} else if ( IsGroupMatch( 72, "" ) ) {
					// Index only changes for open paths, so on a closed path the previous Index
					// value stays in effect.
					if (!tmp_ctx.@IsClosed) {
						tmp_ctx.@Index =Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
					}
				} else if ( IsGroupMatch( 75, "" ) ) {
					// Once 75 or 98 appears, skipCoords stays set for the rest of the entity and
					// later 10/20 groups are ignored; 11/21 groups are not affected.
					skipCoords = true;
				} else if ( IsGroupMatch( 98, "" ) ) {
					skipCoords = true;
				} else if ( IsGroupMatch( 10, "" ) ) {
					if (!@skipCoords) {
						if (@pathFlags > -1 && @pointCount <=@maxCount && tmp_ctx.@Index < 2) {
							pointCount =@pointCount +(1) ;
							System.Array.Resize( ref tmp_ctx.@Points, pointCount );
							tmp_ctx.@Points[ @pointCount -1] .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
						if (tmp_ctx.@Index ==2) {
							tmp_ctx.@Origin .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
						if (tmp_ctx.@Index ==3) {
							tmp_ctx.@Maximum .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
					}
				} else if ( IsGroupMatch( 20, "" ) ) {
					if (!@skipCoords) {
						// The Y guard allows one more than the X guard and also checks the array,
						// so a Y value only lands on a point already opened by a group 10.
						if (@pathFlags > -1 && @pointCount <=@maxCount +1 && tmp_ctx.@Index < 2 && @pointCount > 0 && tmp_ctx.@Points != null && @pointCount <= tmp_ctx.@Points.Length) {
							tmp_ctx.@Points[ @pointCount -1] .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
						if (tmp_ctx.@Index ==2) {
							tmp_ctx.@Origin .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
						if (tmp_ctx.@Index ==3) {
							tmp_ctx.@Maximum .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
						}
					}
				} else if ( IsGroupMatch( 11, "" ) ) {
					// The 11/21 pairs fill Vertices with the same counting and limit rules that
					// 10/20 use for Points, but independent of skipCoords.
					if (@pathFlags > -1 && @vertexCount <=@maxCount && tmp_ctx.@Index < 2) {
						vertexCount =@vertexCount +(1) ;
						System.Array.Resize( ref tmp_ctx.@Vertices, vertexCount );
						tmp_ctx.@Vertices[ @vertexCount -1] .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
					if (tmp_ctx.@Index ==3) {
						tmp_ctx.@Minimum .@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				} else if ( IsGroupMatch( 21, "" ) ) {
					if (@pathFlags > -1 && @vertexCount <=@maxCount +1 && tmp_ctx.@Index < 2 && @vertexCount > 0 && tmp_ctx.@Vertices != null && @vertexCount <= tmp_ctx.@Vertices.Length) {
						tmp_ctx.@Vertices[ @vertexCount -1] .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
					if (tmp_ctx.@Index ==3) {
						tmp_ctx.@Minimum .@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				} else if ( IsGroupMatch( 40, "" ) ) {
					tmp_ctx.Rotation = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 50, "" ) ) {
					tmp_ctx.Tolerance = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 51, "" ) ) {
					tmp_ctx.Scale = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 42, "" ) ) {
					// Group 42 sets M on the last point read, without the Index test that the
					// coordinate groups apply.
					if (@pathFlags > -1 && @pointCount <=@maxCount +1 && @pointCount > 0 && tmp_ctx.@Points != null && @pointCount <= tmp_ctx.@Points.Length) {
						tmp_ctx.@Points[ @pointCount -1] .@M = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
					}
				} else if ( IsGroupMatch( 210, "" ) ) {
					extrusion.@X = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 220, "" ) ) {
					extrusion.@Y = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				} else if ( IsGroupMatch( 230, "" ) ) {
					extrusion.@Z = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
				}
				ReadGroupValue ();
			}
			// The last path reaches AddEntityPoints here only when a 75 or 98 group was seen;
			// otherwise only paths followed by another 92 were passed on.
			if ( @pathCount >0 & @skipCoords) {
				AddEntityPoints (ref @tmp_ctx ,this,true);
			}
			// CreateTypedShape is called only on the first group 92, so an entity without one ends
			// here when no shape exists.
			if ( @CurrentShape  == null ) {
				return;
			}
			@CurrentShape.Unlock() ;
			@CurrentShape.Layer = FindSubLayer (@tmp_ctx.@Path);
		}
		#endregion ReadPolygons
	
		#region ParseLayerType
		/// <summary>
		/// Reads the next group value and sets FileLabel from the first of six resource-string
		/// matches in an else-if chain, falling back to a default label; when HasHeader is true a
		/// further resource string is appended to whichever label was chosen.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void ParseLayerType(
		) {
			ReadGroupValue ();
			if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350200) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350216);
			} else if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350226) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350242);
			} else if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350266) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350282);
			} else if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350292) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350308);
			} else if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350318) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350334);
			} else if ( Borland.Delphi.Units.System.CompareStrings( @CurrentValue, Strings.ResourceStrings.ResolveString(350362) ) ==0) {
				@FileLabel = Strings.ResourceStrings.ResolveString(350378);
			} else {
				@FileLabel = Strings.ResourceStrings.ResolveString(350406);
			}
			if (@HasHeader) {
				@FileLabel = @FileLabel +Strings.ResourceStrings.ResolveString(350424);
			}
		}
		#endregion ParseLayerType
	
		#region ReadTables
		/// <summary>
		/// Reads table entries until end of input or the group 0 whose value matches the first
		/// resource string, recognising two kinds of entry by their group 0 value. The first kind
		/// records per-name color index, flag, style index and line weight into ColorIndexes,
		/// FlagsByName, BrushStyles and BlockNames; the second classifies a line pattern into
		/// LineStyleNames, which the first kind reads back by name through Find, so only patterns
		/// read earlier can be found. Names come from group 2, so a value group seen before it is
		/// stored under an empty name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void ReadTables(
		) {
			#region Variables
				int k;
				int loopStart;
				int loopEnd;
				int patternKind ;
				int styleIndex ;
				int elementCount ;
				int lineWeight ;
				string entryName ;
				string description  = default(string);
				DRAROVEL_Tokenizer tokenizer ;
				int colorIndex ;
				double[] elements  = default(double[]);
				string styleName ;
				int foundIndex  = default(int);
				int flagValue ;
				object tokenizerObject ;
			#endregion Variables
			while ( !@AtEnd && !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350672) ) ) {
				if ( IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350442) ) ) {
					entryName = "";
					colorIndex = 0;
					styleIndex = 0;
					lineWeight = 0;
					// Defaults per entry: color 0, style 0, weight 0, flag 1. A blank value keeps
					// the current value but is still recorded, except for group 6, which records
					// nothing when blank.
					flagValue = 1;
					ReadGroupValue ();
					while ( !@AtEnd && !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350456) ) ) {
						if ( IsGroupMatch( 2, "" ) ) {
							entryName = @CurrentValue ;
						}
						if ( IsGroupMatch( 62, "" ) ) {
							if ( Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(@CurrentValue),"")!=0 ) {
								colorIndex = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
							}
							ColorIndexes .AddObject(@entryName ,((@colorIndex )));
						}
						if ( IsGroupMatch( 70, "" ) ) {
							if ( Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(@CurrentValue),"")!=0 ) {
								// flagValue becomes 0 when the value is 65 or 1, and 1 for any
								// other number; e.g. 64 gives 1.
								if(65 - Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue )==0 || Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue )==1) {
									flagValue = 0;
								} else {
									flagValue = 1;
								}
							}
							@FlagsByName .AddObject(@entryName ,((@flagValue )));
						}
						if ( IsGroupMatch( 6, "" ) ) {
							if ( Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(@CurrentValue),"")!=0 ) {
								styleName = @CurrentValue ;
								// If the name is not found, styleIndex keeps its earlier value in
								// this entry (0 at the start), and that value is what BrushStyles
								// receives.
								if ( @LineStyleNames .Find(styleName,ref @foundIndex ) ) {
									@styleIndex = Convert.ToInt32(@LineStyleNames .get_Objects(@foundIndex));
								}
								@BrushStyles .AddObject(@entryName ,((@styleIndex )));
							}
						}
						if ( IsGroupMatch( 370, "" ) ) {
							if ( Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(@CurrentValue),"")!=0 ) {
								lineWeight = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
							}
							@BlockNames .AddObject(@entryName ,((@lineWeight )));
						}
						ReadGroupValue ();
					}
				}
				if ( IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350472) ) ) {
					entryName = "";
					ReadGroupValue ();
					while ( !@AtEnd && !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350644) ) ) {
						if ( IsGroupMatch( 2, "" ) ) {
							entryName = @CurrentValue ;
						}
						if ( IsGroupMatch( 3, "" ) ) {
							description = @CurrentValue ;
						}
						if ( IsGroupMatch( 73, "" ) ) {
							// Group 73 gives the count of element values that follow; elements is
							// emptied and regrown one slot per value actually read, so its length
							// matches the values read even if the loop stops early.
							elementCount = Borland.Vcl.Units.SysUtils.StrToInt( @CurrentValue );
							System.Array.Resize( ref elements, 0 );
						// loopEnd is set to count - 1 and then incremented, so k runs from 0 to
						// count - 1; e.g. count 3 reads values at k = 0, 1 and 2, and count 0
						// reads none.
						loopEnd = @elementCount -1;
						loopStart = 0;
						loopEnd++;
						for(k = loopStart; k < loopEnd;k++) {
								ReadGroupValue ();
								// A group 0 with this value ends the element read early and stays
								// current.
								if ( IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350486) ) ) {
									break;
								}
								// When a group 340 appears, its value is passed over and the next
								// pair's value is stored as the element instead.
								if ( IsGroupMatch( 340, "" ) ) {
									ReadGroupValue ();
								}
								System.Array.Resize( ref elements, k + 1 );
								@elements[ k] = LorlaRel.NDK.Units.GisDefs.@DotStrToFloat(@CurrentValue);
							}
							// patternKind starts at 0 and stays 0 when the name is empty or there
							// are no elements; the tokenizer tests below can set it to 1 through
							// 4, with later matching tests overriding earlier ones.
							@patternKind = 0;
							if ( Borland.Delphi.Units.System.CompareStrings(@entryName,"")!=0 && @elementCount > 0) {
								tokenizer = new DRAROVEL_Tokenizer();
								// The description is first passed through KeepText together with
								// the element values, then split on spaces; the tests below look
								// at the first three tokens at most.
								@description = @KeepText (@description ,@elements );
								tokenizer.Execute(@description ,new char[1]{' '});
								// With no tokens, nothing is added to LineStyleNames for this
								// entry, unlike the branch for an empty name or zero elements,
								// which adds kind 0.
								if (tokenizer.@Result.@Count >0) {
									if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(0) ,Strings.ResourceStrings.ResolveString(350500) ) ==0 || Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(0) ,Strings.ResourceStrings.ResolveString(350512) ) ==0) {
										if (tokenizer.@Result.@Count >1) {
											if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(1) , Strings.ResourceStrings.ResolveString(350528) ) ==0) {
												@patternKind = 2;
											} else {
												@patternKind = 1;
											}
										}
									}
									if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CopyStringPart(tokenizer.@Result.get_Strings(0) , 1 , 1 ) , Strings.ResourceStrings.ResolveString(350538) ) ==0) {
										@patternKind = 2;
									}
									if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(0) ,Strings.ResourceStrings.ResolveString(350544) ) ==0 || Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CopyStringPart(tokenizer.@Result.get_Strings(0) , 1 , 1 ) , Strings.ResourceStrings.ResolveString(350560) ) ==0) {
										@patternKind = 4;
									}
									if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(0) ,Strings.ResourceStrings.ResolveString(350566) ) ==0 && tokenizer.@Result.@Count >1) {
										if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(1) ,Strings.ResourceStrings.ResolveString(350576) ) ==0 || Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(1) ,Strings.ResourceStrings.ResolveString(350598) ) ==0) {
											if (tokenizer.@Result.@Count >2) {
												if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(2) , Strings.ResourceStrings.ResolveString(350610) ) ==0) {
													@patternKind = 2;
												} else if (Borland.Delphi.Units.System.CompareStrings(tokenizer.@Result.get_Strings(2) , Strings.ResourceStrings.ResolveString(350620) ) ==0) {
													@patternKind = 3;
												} else {
													@patternKind = 1;
												}
											}
										}
									}
									@LineStyleNames .AddObject(@entryName ,((@patternKind )));
								}
								tokenizerObject = tokenizer ;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokenizerObject) ;
								tokenizer = tokenizerObject as DRAROVEL_Tokenizer ;
							} else {
								@LineStyleNames .AddObject(@entryName ,((@patternKind )));
							}
							// Once a group 73 has been handled, the inner loop is left at once, so
							// the groups after the elements are read past by the outer loop
							// instead.
							break;
						}
						ReadGroupValue ();
					}
				}
				// The reader advances unless the current group is the group 0 with this value,
				// which the next outer pass then examines again.
				if ( !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString(350658) ) ) {
					ReadGroupValue ();
				}
			}
			elements = null;
		}
		#endregion ReadTables

		#region AddBulgeArc
		/// <summary>
		/// Turns the bulge stored in startPoint.M into a circular arc from startPoint towards
		/// endPoint and hands AddArcSegments a center, two equal radii, a start angle and a signed
		/// sweep. A negative bulge uses its magnitude with direction 1, which subtracts the center
		/// offset angle instead of adding it and negates the sweep. Only X and Y shape the arc; the
		/// center takes startPoint's Z.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal  void AddBulgeArc(
			[System.Runtime.InteropServices.InAttribute] DRAROVEL_Point3D startPoint ,
			[System.Runtime.InteropServices.InAttribute] DRAROVEL_Point3D endPoint
		) {
			#region Variables
				double radius;
				double centerAngle;
				double sweep;
				double chord;
				double bulge;
				double chordAngle;
				double arcAngle;
				double startAngle;
				double chordSquared;
				int direction;
			#endregion Variables
			if ( startPoint.@M <0) {
				bulge =-@startPoint.@M ;
				direction = 1;
			} else {
				bulge = startPoint.@M ;
				direction = 0;
			}
			// The sweep is four times the arctangent of the bulge; e.g. bulge 1 gives 4·π/4 = π, a
			// half circle, and bulge 0.5 gives about 1.855 radians.
			sweep =4 * Borland.Delphi.Units.System.ArcTan(bulge);
			chordSquared = (startPoint.@X - endPoint.@X) * (startPoint.@X - endPoint.@X) +(startPoint.@Y - endPoint.@Y) * (startPoint.@Y - endPoint.@Y);
			chord = Borland.Delphi.Units.System.Sqrt(chordSquared);
			// radius first holds the angle π/2 - sweep/2 and is then replaced by half the chord
			// divided by its cosine, i.e. chord / (2·sin(sweep/2)); e.g. chord 2 with bulge 1
			// gives angle 0 and radius 1.
			radius = 1.5707963267948966 - sweep *0.5;
			radius = chord * 0.5 / Borland.Delphi.Units.System.Cos(radius);
			chordAngle = ComputeAngle (startPoint.@X ,startPoint.@Y ,endPoint.@X ,endPoint.@Y);
			if (direction == 1) {
				// The center lies radius away from startPoint at the chord angle turned by that
				// same offset, minus for direction 1 and plus for direction 0; with bulge 1 the
				// offset is 0, so the center lies chord/2 along the chord angle.
				centerAngle = chordAngle - ( 1.5707963267948966 -sweep *0.5 ) ;
			} else {
				centerAngle = chordAngle + ( 1.5707963267948966 -sweep *0.5 ) ;
			}
			DRAROVEL_Point3D center = default(DRAROVEL_Point3D);
			center.@X = startPoint.@X + radius * Borland.Delphi.Units.System.Cos(centerAngle);
			center.@Y = startPoint.@Y + radius * Borland.Delphi.Units.System.Sin(centerAngle);
			center.@Z = startPoint.@Z;
			// The start angle is taken with ComputeAngle from the center towards startPoint, so
			// the segments begin at the first vertex.
			startAngle = ComputeAngle (center.@X ,center.@Y ,startPoint.@X ,startPoint.@Y);
			if (direction == 0) {
				arcAngle = sweep;
			} else {
				arcAngle =-sweep ;
			}
			AddArcSegments (center ,radius ,radius ,startAngle ,arcAngle );
		}
		#endregion AddBulgeArc

	}
}
