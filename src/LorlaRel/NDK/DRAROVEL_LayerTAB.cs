/*
 * Reads a vector layer stored as sibling files that share a base name: a table description, a
 * geometry file, an index file, and attributes held either in a DBF file or in a database queried
 * over SQL. setUp reads the table description to choose the attribute source, opens the geometry
 * and index readers, registers every open cursor with them and builds the coordinate system. A
 * scan runs cursorFirst and then cursorNext: each step reads the next index record, moves the
 * geometry reader to its offset, and ReadShape decodes the record into one of four reusable shapes
 * held per cursor in CursorState. ApplyShapeParams then maps the pen, brush and symbol tables onto
 * drawing parameters. Attribute reads go to the DBF file when present, otherwise to a per-cursor
 * SQL query advanced in tab_id order, and saving rewrites all files through a table writer and
 * reloads the layer with setUp when it writes over itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#region Dependencies

	using _TUnitName_ = Borland.Delphi.TUnitNameAttribute;
	#endregion

	/// <summary>
	///   TAB layer.
	/// </summary>
	[_TUnitName_("LorlaRel.NDK.GisLayerTAB")]
	public class DRAROVEL_LayerTAB : DRAROVEL_LayerVector {
		#region Fields

		/// <summary>
		/// Geometry file reader. setUp creates it and shares it among all cursors, which register
		/// with it by number; doDestroy, Build and CloseFiles free it. Its Position must be set
		/// before ReadShape runs.
		/// </summary>
		internal DRAROVEL_FileTAB_MAP
			MapFile            ;

		/// <summary>
		/// Index file reader that maps a 1-based record number, which is also the shape uid, to an
		/// offset in MapFile. cursorNext and GetShape treat an offset of zero or less as no shape.
		/// </summary>
		internal DRAROVEL_FileTAB_ID
			IdFile             ;

		/// <summary>
		/// Attribute reader used when setUp finds a DBF-backed table. When it is null, attributes
		/// come from the per-cursor Database instead.
		/// </summary>
		internal DRAROVEL_FileDBF
			DbfFile            ;

		/// <summary>
		/// Cached highest uid. setUp resets it to -1, which GetLastUid reads as not yet computed
		/// when no index file is open, and GetNewUid increments it.
		/// </summary>
		internal int
			lastUid            ;

		/// <summary>
		/// Connection lines built in setUp for cursor 0 and reused by cursorOpen to connect the
		/// databases of later cursors. The constructor creates the list and doDestroy frees it.
		/// </summary>
		internal global::Borland.Vcl.TStrings
			ConnectionStrings  ;

		/// <summary>
		/// Per-cursor state indexed by cursor number. cursorOpen grows this array and cursorClose
		/// trims closed entries from its end.
		/// </summary>
		internal DRAROVEL_LayerTAB.CursorState[]
			Cursors            ;

		/// <summary>
		/// Scratch table of part point counts and data offsets, resized and refilled for each
		/// multi-part record that ReadShape decodes. It is one array for the whole layer, not one
		/// per cursor.
		/// </summary>
		internal DRAROVEL_LayerTAB.PartInfo[]
			PartIndex          ;

		/// <summary>
		/// Table name read from the table description in setUp and used, bracket-quoted, in every
		/// SQL statement.
		/// </summary>
		internal string
			tableName          ;
		#endregion

		#region Private

		#region protected

		#region virtual
		/// <summary>
		///   Get path to internal TAB file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal virtual String ResolveTabPath(
		)
		{
			String
				Result ;
			#region Body
			// The table description path is the layer path itself, with no extension change.
			Result = Path;
			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Get path to internal MAP file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal virtual String ResolveMapPath(
		)
		{
			String
				Result ;
			#region Body
			// Appends .map to what GetPathNoExt returns for the layer path. The DAT, DBF and ID
			// resolvers below are built the same way.
			Result = 
				LorlaRel.NDK.Units.GisDefs.GetPathNoExt( Path
												 )
				+
				""
				+".map";
			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Get path to internal DAT file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal virtual String ResolveDatPath(
		)
		{
			String
				Result ;
			#region Body
			// Same construction with a .dat ending; setUp opens this file as the attribute source
			// in the TAB_DBF case.
			Result = 
				LorlaRel.NDK.Units.GisDefs.GetPathNoExt( Path
												 )
				+
				""
				+".dat";
			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Get path to internal DBF file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal virtual String ResolveDbfPath(
		)
		{
			String
				Result ;
			#region Body
			// Same construction with a .dbf ending; setUp reads attributes from this file in the
			// MDB_TAB case.
			Result = 
				LorlaRel.NDK.Units.GisDefs.GetPathNoExt( Path
												 )
				+
				""
				+".dbf";
			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Get path to internal ID file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal virtual String ResolveIdPath(
		)
		{
			String
				Result ;
			#region Body
			// Same construction with an .id ending; this is the index file setUp opens after the
			// geometry file.
			Result = 
				LorlaRel.NDK.Units.GisDefs.GetPathNoExt( Path
												 )
				+
				""
				+".id";
			return Result ;
			#endregion Body
		}
		#endregion virtual
		#endregion protected
		#endregion Private

		#region Protected

		#region override
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override String getPathRTree(
		) {
			String
				Result ;
			#region Body
			// The spatial index path is PathTAB with its extension replaced by .rtree, passed
			// through ExpandForcedRTreePath, whose result is returned.
			Result =
				LorlaRel.NDK.Units.GisDefs.ExpandForcedRTreePath(
					LorlaRel.NDK.Units.GisDefs.GetPathNoExt( PathTAB
													 )
					+".rtree"
				);
			return Result ;
			#endregion Body
		}
		#endregion override
		#region virtual
		/// <summary>
		/// Decodes the geometry record at the current MapFile position into one of the cursor's
		/// reusable shapes and stores it in CurrentShape. Record types it does not decode leave
		/// CurrentShape null. Its callers, cursorNext and GetShape, set MapFile.Position to the
		/// index offset first. Every branch reads fields in file order, so reads whose results are
		/// discarded still keep the stream aligned; removing one shifts every later field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal void ReadShape(
				[In]int _cursor
			) {
			#region Body

			string text = null ;
			bool compressed ;
			uint pointCount , partCount , partPoints , dataOffset , dataSize , partOffset , size ;
			byte
				penId     = 0 ,
				brushId   = 0 ,
				symbolId  = 0 ;
			byte colorHigh , colorMid , colorLow ;
			ushort justification ;
			double rotation ;
			int foreColor , backColor , startRaw , endRaw ;
			double startAngle , endAngle ;
			DRAROVEL_Extent extent ;
			double radiusX , radiusY , angleStep , currentAngle ;
			DRAROVEL_Point center ;

			// ReadRecord reads the record header for this cursor. Its RecordType drives the
			// switch, and its RecordNumber becomes the uid of the shape that gets built.
			Cursors[_cursor].RecordInfo = MapFile.ReadRecord(
						_cursor
					);

			// Cleared first so that every type without a building branch ends with no shape, which
			// cursorNext treats as a record to skip.
			Cursors[_cursor].CurrentShape = null;

			switch (Cursors[_cursor].RecordInfo.RecordType) {
				#region NONE
				// Types with an empty branch, like this one, leave CurrentShape null.
				case 0  : {
					break ;
				}
				#endregion NONE
				#region POINT, INDEXED POINT
				case 1  :
				case 2  : {
					// In each pair of type codes, the first is the compressed form, and only that
					// form reads a block center before its coordinate.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 1) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					// Recreate resets the cursor's reusable point shape with the record number as
					// uid. Lock with gisLockInternal is paired with the Unlock after the switch.
					Cursors[_cursor].PointShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PointShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PointShape.AddPart(  ) ;
					Cursors[_cursor].PointShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );

					// The byte after the coordinate is the symbol index that is later passed to
					// ApplyShapeParams.
					symbolId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PointShape;
					break ;
				}
				#endregion POINT, INDEXED POINT
				#region TEXT
				case 3  : {
					break ;
				}
				#endregion TEXT
				#region LINE, INDEXED LINE
				case 4  :
				case 5  : {
					// A line is two coordinates read one after the other into a single-part arc
					// shape, and the byte after them is the pen index.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 4) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					Cursors[_cursor].ArcShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].ArcShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].ArcShape.AddPart(  ) ;
					Cursors[_cursor].ArcShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );
					Cursors[_cursor].ArcShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );
					penId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].ArcShape;
					break ;
				}
				#endregion LINE, INDEXED LINE
				#region PLINE
				case 6  : {
					break ;
				}
				#endregion PLINE
				#region PLINE, PLINE MULTIPLE
				case 7  :
				case 8  : {
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 7) ;
					// dataOffset points to the coordinate block, and dataSize is its length in
					// bytes.
					dataOffset = MapFile.ReadLongword(  ) ;
					dataSize = MapFile.ReadLongword(  ) ;
					// The top bit of the size is masked off before the size is used as a length,
					// so 0x80000050 becomes 0x50.
					if ((dataSize & 0x80000000) != 0) {
						dataSize = dataSize & 0x7FFFFFFF ;
					}

					// The compressed form has two extra words here, which are read and discarded.
					if (compressed) {
						MapFile.ReadWord(  ) ;
						MapFile.ReadWord(  ) ;
					}

					// Center and extent are read to advance the stream; their return values are
					// not kept for this shape.
					MapFile.ReadCenter( _cursor
									 ) ;
					MapFile.ReadExtent(
								compressed ,
								_cursor
							);
					penId = MapFile.ReadByte(  ) ;
					brushId = 0 ;
					// Point count from byte length: compressed coordinates take 4 bytes and
					// uncompressed ones 8, so a dataSize of 80 gives 20 points or 10 points.
					if (compressed)
						pointCount = dataSize>>2;
					else
						pointCount = dataSize>>3;

					// Jumps to the coordinate block; the loop below reads pointCount coordinates
					// into one part.
					MapFile.Position = dataOffset;
					Cursors[_cursor].ArcShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].ArcShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].ArcShape.AddPart(  ) ;
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)pointCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						Cursors[_cursor].ArcShape.AddPoint(
										 MapFile.ReadCoordinate(
											 compressed ,
											 _cursor
										 )
									 );
					}                                                          ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].ArcShape;
					break ;
				}
				#endregion PLINE, PLINE MULTIPLE
				#region ARC
				case 9  : {
					break ;
				}
				#endregion ARC
				#region ARC, INDEXED ARC
				case 10  :
				case 11  : {
					// Arc angles are stored as words in tenths of a degree, so a raw 900 means 90
					// degrees.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 10);
					startRaw = MapFile.ReadWord(  ) ;
					endRaw = MapFile.ReadWord(  ) ;
					// Both arc variants read the block center here, unlike the point and line
					// branches.
					MapFile.ReadCenterFromBlock( _cursor
											  ) ;
					extent = MapFile.ReadExtent(
							compressed ,
							_cursor
						);
					penId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].ArcShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					// The three tests adjust the angles for the quadrant of the coordinate origin.
					// Quadrants 2 and 4 swap start and end. Quadrants 2, 3 and 0 mirror each
					// angle: 180 minus it up to 180, otherwise 540 minus it. Quadrants 3, 4 and 0
					// then take 360 minus it. For quadrant 3 and a start of 30 degrees there is no
					// swap, the mirror gives 150, and the last step gives 210.
					if ( (MapFile.CoordOriginQuadrant == 1 ) ||
								(MapFile.CoordOriginQuadrant ==
								3) || (MapFile.CoordOriginQuadrant == 0)
					) {
						startAngle = (double)startRaw/10;
						endAngle = (double)endRaw/10;
					}
					else
					{
						startAngle = (double)endRaw/10;
						endAngle = (double)startRaw/10;
					}

					if ( (MapFile.CoordOriginQuadrant == 2 )
								|| (MapFile.CoordOriginQuadrant ==
								3
								) || (MapFile.CoordOriginQuadrant == 0))
					{
						if (startAngle <= 180)
							startAngle = 180-startAngle;
						else
							startAngle = 540-startAngle;

						if (endAngle <= 180)
							endAngle = 180-endAngle;
						else
							endAngle = 540-endAngle;
					}

					if ((MapFile.CoordOriginQuadrant == 3 ) ||
							  (MapFile.CoordOriginQuadrant == 4)
							  || (MapFile.CoordOriginQuadrant == 0))
					{
						startAngle = 360-startAngle;
						endAngle = 360-endAngle;
					}

					Cursors[_cursor].ArcShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].ArcShape.AddPart(  ) ;
					// Degrees become radians by multiplying by pi/180.
					startAngle = startAngle*0.017453292519943295;
					endAngle = endAngle*0.017453292519943295;
					// The arc is sampled as 90 points at startAngle plus i steps for i from 0 to
					// 89, so the last point falls one step before endAngle.
					angleStep = (endAngle-startAngle) / 90;
					// Center and radii come from the record's bounding extent: an extent from
					// (0,0) to (10,4) gives center (5,2), radiusX 5 and radiusY 2.
					center = LorlaRel.NDK.Units.GisDefs.GisPoint( (extent.XMax+extent.XMin)/2,
														(extent.YMax+extent.YMin)/2
												  );
					radiusX = Math.Abs(extent.XMax-extent.XMin)/2;
					radiusY = Math.Abs(extent.YMax-extent.YMin)/2;
					for(   int
							lcv
						  =  0 ,
							lcvEnd
						  =  89 ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						currentAngle = startAngle + (lcv*angleStep);
						Cursors[_cursor].ArcShape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( center.X +
																				  (radiusX *
																				  Math.
																				  Cos(currentAngle)),
																				  center.Y +
																				  (radiusY *
																				  Math.
																				  Sin(currentAngle)
																				  )
																		  )
									 );
					}                                                          ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].ArcShape;
					break ;
				}
				#endregion ARC, INDEXED ARC
				#region REGION
				case 12  : {
					break ;
				}
				#endregion REGION
				#region REGION, INDEXED REGION, PLINE REGION, INDEXED PLINE REGION
				case 13  :
				case 14  :
				case 46  :
				case 47  : {
					// Types 13 and 46 are the compressed forms. Types 46 and 47 store each part's
					// point count as a longword with a 28-byte part header; the others use a word
					// and a 24-byte header.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 13) ||
						(Cursors[_cursor].RecordInfo.RecordType == 46) ;
					// dataOffset points to the part headers, the next longword is skipped, and
					// partCount is the number of parts.
					dataOffset = MapFile.ReadLongword(  ) ;
					MapFile.ReadLongword(  ) ;
					partCount = MapFile.ReadWord(  ) ;

					if (compressed) {
						MapFile.ReadWord(  ) ;
						MapFile.ReadWord(  ) ;
					}

					MapFile.ReadCenter( _cursor
									 ) ;
					MapFile.ReadExtent(
								compressed ,
								_cursor
							);
					// Regions carry both a pen index for the outline and a brush index for the
					// fill.
					penId = MapFile.ReadByte(  ) ;
					brushId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].PolygonShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PolygonShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					// First pass: every part header is read into PartIndex, since all headers come
					// before the coordinates.
					MapFile.Position = dataOffset;
					Array.Resize( ref PartIndex , 
								(int)(partCount >= 0 ? partCount : 0)
								);
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)partCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						if ( (Cursors[_cursor].RecordInfo.RecordType ==47)
									 || (Cursors[_cursor].RecordInfo.RecordType ==46)
					   ) {
							size = 28;
							partPoints = MapFile.ReadLongword(  ) ;
						}
						else
						{
							size = 24;
							partPoints = MapFile.ReadWord(  ) ;
						}

						MapFile.ReadWord(  ) ;
						MapFile.ReadExtent(
								compressed ,
								_cursor
							);
						// The size of the header block (partCount times the header size) is
						// subtracted from the stored offset. Shifting right by 3 and then left by
						// 2 (compressed) or 3 (uncompressed) rescales it. With 2 parts of 24-byte
						// headers and a stored 64, (64-48)>>3 is 2, which gives 8 compressed or 16
						// uncompressed.
						partOffset = (MapFile.ReadLongword(  ) -
							(partCount * size)
							)>>3;
						PartIndex[lcv-1].PointCount = (int)(partPoints);
						if (compressed)
							PartIndex[lcv-1].DataOffset = (int)(partOffset)<<2;
						else
							PartIndex[lcv-1].DataOffset = (int)(partOffset)<<3;
					}                                                          ;
					// Base for the second pass: the stream position just after the last part
					// header.
					dataOffset = (uint)(MapFile.Position);
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)partCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						// Each part seeks from that base by its own DataOffset, so parts are read
						// by offset rather than in stream order. Its PointCount coordinates then
						// go into a new polygon part.
						MapFile.Position = dataOffset;
						MapFile.Move(PartIndex[lcv-1].DataOffset);
						Cursors[_cursor].PolygonShape.AddPart(  ) ;
						for(   int
								lcv2
							  =  1 ,
								lcv2End
							  = PartIndex[lcv-1].PointCount ,
								lcv2Step
							  =  1;
							  ((lcv2Step > 0) && (lcv2 <= lcv2End)) ||
							  ((lcv2Step < 0) && (lcv2 >= lcv2End));
							  lcv2 +=  lcv2Step
						)
						{
							Cursors[_cursor].PolygonShape.AddPoint(
											 MapFile.ReadCoordinate(
												 compressed ,
												 _cursor
											 )
										 );
						}                                                      ;
					}                                                          ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PolygonShape;
					break ;
				}
				#endregion REGION, INDEXED REGION, PLINE REGION, INDEXED PLINE REGION
				#region TEXT EX
				case 15  : {
					break ;
				}
				#endregion TEXT EX
				#region TEXT, TEXT EX
				case 16  :
				case 17  : {
					Cursors[_cursor].CurrentShape = null;
					// Type 16 is the compressed form. The header holds the string offset, the
					// string length in bytes, the justification, the rotation in tenths of a
					// degree, one skipped word, and then two colors of three bytes each.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 16) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					dataOffset = MapFile.ReadLongword(  ) ;
					size = MapFile.ReadWord(  ) ;
					justification = MapFile.ReadWord(  ) ;
					rotation = (double)(MapFile.ReadWord(  ))/10;
					MapFile.ReadWord(  ) ;
					colorLow = MapFile.ReadByte(  ) ;
					colorMid = MapFile.ReadByte(  ) ;
					colorHigh = MapFile.ReadByte(  ) ;
					// The three bytes combine low-first into one integer: low 0x10, mid 0x20 and
					// high 0x30 give 0x302010.
					foreColor = ( ((colorHigh<<8)<<8) +
									 (colorMid<<8)) +
									 colorLow;
					colorLow = MapFile.ReadByte() ;
					colorMid = MapFile.ReadByte() ;
					colorHigh = MapFile.ReadByte() ;
					backColor = ( ((colorHigh<<8)<<8) +
									 (colorMid<<8)) +
									 colorLow;

					// The text anchor is a single coordinate in the cursor's point shape; the
					// string becomes a field value, not geometry.
					Cursors[_cursor].PointShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PointShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PointShape.AddPart(  ) ;
					Cursors[_cursor].PointShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );

					// Label settings are applied only when the layer does not ignore shape
					// parameters. The rotation is negated and converted to radians, so a stored
					// 450 (45 degrees) gives about -0.785.
					if ( !IgnoreShapeParams )
					{
						Cursors[_cursor].PointShape.Params.Labels.Rotate =
								   -(rotation * 0.017453292519943295);
						Cursors[_cursor].PointShape.Params.Labels.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)backColor);
						Cursors[_cursor].PointShape.Params.Labels.FontColor = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)foreColor) ;
						Cursors[_cursor].PointShape.Params.Labels.Allocator=true;
						Cursors[_cursor].PointShape.Params.Labels.Alignment =  DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify;
						// The justification bits map to a label position through
						// ConvertLabelPosition.
						Cursors[_cursor].PointShape.Params.Labels.Position = 
									ConvertLabelPosition(
										justification) ;

						if (compressed)
							MapFile.ReadWord(  ) ;
						else
							MapFile.ReadLongword(  ) ;

					}

					MapFile.ReadByte(  ) ;
					MapFile.ReadExtent(
								compressed ,
								_cursor
							);
					penId = MapFile.ReadByte(  ) ;
					// Jumps to the string and appends size bytes, each taken as one character.
					// With a size of 0 the text stays null.
					MapFile.Position = dataOffset;

					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)size ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						text = text +
						(char)(
							MapFile.ReadByte(  ) );
					}                                                          ;

					Cursors[_cursor].PointShape.SetField( 
							"", 
							text
						) ;

					Cursors[_cursor].CurrentShape = Cursors[_cursor].PointShape;
					break ;
				}
				#endregion TEXT, TEXT EX
				#region MULTIPOINT
				case 18  : {
					break ;
				}
				#endregion MULTIPOINT
				#region MULTIPOINT, INDEXED MULTIPOINT
				case 19  :
				case 20  : {
					// The multipoint record becomes a polygon outlining its extent. The corners go
					// minimum x with minimum y, maximum x with minimum y, both maxima, and finally
					// minimum x with maximum y.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 19) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					extent = MapFile.ReadExtent(
							compressed ,
							_cursor
						);
					penId = MapFile.ReadByte(  ) ;
					brushId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].PolygonShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PolygonShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PolygonShape.AddPart(  ) ;
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMin,
																   extent.YMin
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMax,
																   extent.YMin
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMax,
																   extent.YMax
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMin,
																   extent.YMax
															 )
								 );
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PolygonShape;
					break ;
				}
				#endregion MULTIPOINT, INDEXED MULTIPOINT
				#region MULTIPOINT EX
				case 21  : {
					break ;
				}
				#endregion MULTIPOINT EX
				#region MULTIPOINT EX, INDEXED MULTIPOINT EX
				case 22  :
				case 23  : {
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 22) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					// Two values are skipped before the extent: words in the compressed form and
					// longints otherwise.
					if (compressed) {
						MapFile.ReadWord(  ) ;
						MapFile.ReadWord(  ) ;
					}
					else
					{
						MapFile.ReadLongint(  ) ;
						MapFile.ReadLongint(  ) ;
					}

					extent = MapFile.ReadExtent(
							compressed ,
							_cursor
						);
					penId = MapFile.ReadByte(  ) ;
					brushId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].PolygonShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PolygonShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PolygonShape.AddPart(  ) ;
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMin,
																   extent.YMin
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMax,
																   extent.YMin
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMax,
																   extent.YMax
															 )
								 );
					Cursors[_cursor].PolygonShape.AddPoint(
									 LorlaRel.NDK.Units.GisDefs.GisPoint( extent.XMin,
																   extent.YMax
															 )
								 );
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PolygonShape;
					break ;
				}
				#endregion MULTIPOINT EX, INDEXED MULTIPOINT EX
				#region FONTSTYLE
				case 24  : {
					break ;
				}
				#endregion FONTSTYLE
				#region ELLIPSE, INDEXED ELLIPSE
				case 25  :
				case 26  : {
					// The ellipse is stroked into a single arc part from the extent's center and
					// half-sizes over a full turn of 2 pi; the remaining arguments 0 and 90 are
					// passed as they stand.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 25) ;
					MapFile.ReadCenterFromBlock( _cursor
											  ) ;
					extent = MapFile.ReadExtent(
							compressed ,
							_cursor
						);
					penId = MapFile.ReadByte(  ) ;
					brushId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].ArcShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].ArcShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].ArcShape.AddPart(  ) ;
					Cursors[_cursor].ArcShape.StrokeArc(
									 LorlaRel.NDK.Units.GisDefs.GisPoint3D( (extent.XMax+
																	 extent.XMin
																 ) /2,
																 (extent.YMax+
																 extent.YMin
															 ) /2,
																 0
														   ) ,
									 Math.Abs(extent.XMax-extent.XMin)/2 ,
									 Math.Abs(extent.YMax-extent.YMin)/2 ,
									 0 ,
									 2 * Math.PI ,
									 0 ,
									 90
								 );
					Cursors[_cursor].CurrentShape = Cursors[_cursor].ArcShape;
					break ;
				}
				#endregion ELLIPSE, INDEXED ELLIPSE
				#region NULL
				case 27  : {
					break ;
				}
				#endregion NULL
				#region PARAM
				case 28  : {
					break ;
				}
				#endregion PARAM
				#region CORDSYS
				case 29  : {
					break ;
				}
				#endregion CORDSYS
				#region TOOL STYLE
				case 30  : {
					break ;
				}
				#endregion TOOL STYLE
				#region BREAK
				case 31  : {
					break ;
				}
				#endregion BREAK
				#region MASK
				case 32  : {
					break ;
				}
				#endregion MASK
				#region INDEX
				case 33  : {
					break ;
				}
				#endregion INDEX
				#region MAP0
				case 34  : {
					break ;
				}
				#endregion MAP0
				#region MAPTRAILER
				case 35  : {
					break ;
				}
				#endregion MAPTRAILER

				#region COMPRESSED

				#region COMPRESSED POINT
				case 36  : {
					break ;
				}
				#endregion COMPRESSED POINT
				#region COMPRESSED PLINE
				case 39  : {
					break ;
				}
				#endregion COMPRESSED PLINE
				#region SYMBOL POINT
				case 40  :
				case 41  : {
					// Type 40 is the compressed form. The record holds the symbol index, a skipped
					// byte and word, a three-byte color, three skipped bytes and a word, and then
					// the coordinate.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 40) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					symbolId = MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					MapFile.ReadWord(  ) ;
					colorLow = MapFile.ReadByte(  ) ;
					colorMid = MapFile.ReadByte(  ) ;
					colorHigh = MapFile.ReadByte(  ) ;
					foreColor = ( ((colorHigh<<8)<<8) +
									 (colorMid<<8)) +
									 colorLow;
					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					MapFile.ReadWord(  ) ;
					Cursors[_cursor].PointShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PointShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PointShape.AddPart(  ) ;
					Cursors[_cursor].PointShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );
					// The record's own color is set on the marker here. ApplyShapeParams runs
					// afterwards with pen 0, so a symbol index found in the symbol table replaces
					// this color, and otherwise the marker size is set to 0.
					Cursors[_cursor].PointShape.Params.Marker.Color =
						LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)foreColor) ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PointShape;
					break ;
				}
				#endregion SYMBOL POINT
				#region COMPRESSED MULTIPOINT
				case 42  : {
					break ;
				}
				#endregion COMPRESSED MULTIPOINT
				#region COMPRESSED ARC
				case 43  :
				case 44  : {
					// These two types produce a point shape: two bytes are skipped, one coordinate
					// is read, and the byte after it is the symbol index.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 43) ;
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					Cursors[_cursor].PointShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].PointShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].PointShape.AddPart(  ) ;
					Cursors[_cursor].PointShape.AddPoint(
									 MapFile.ReadCoordinate(
										 compressed ,
										 _cursor
									 )
								 );
					symbolId = MapFile.ReadByte(  ) ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].PointShape;
					break ;
				}
				#endregion COMPRESSED ARC
				#region COMPRESSED TEXT
				case 45  : {
					break ;
				}
				#endregion COMPRESSED TEXT
				#region COMPRESSED REGION
				case 48  : {
					break ;
				}
				#endregion COMPRESSED REGION
				#region COMPRESSED TEXT EX
				case 51  : {
					break ;
				}
				#endregion COMPRESSED TEXT EX
				#region COMPRESSED REGION C
				case 37  :
				case 38  :
				case 49  :
				case 50  : {
					// Parsed like the region branch above, with the same header sizes (28 for 49
					// and 50, 24 for 37 and 38) and the same offset arithmetic. The pen and brush
					// bytes are discarded and the parts go into the cursor's arc shape. With pen
					// index 0, ApplyShapeParams leaves their line parameters untouched.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 37) ||
						(Cursors[_cursor].RecordInfo.RecordType == 49) ;
					dataOffset = MapFile.ReadLongword(  ) ;
					MapFile.ReadLongword(  ) ;
					partCount = MapFile.ReadWord(  ) ;

					if (compressed) {
						MapFile.ReadWord(  ) ;
						MapFile.ReadWord(  ) ;
					}

					MapFile.ReadCenter( _cursor
									 ) ;
					MapFile.ReadExtent(
								compressed ,
								_cursor
							);
					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					Cursors[_cursor].ArcShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].ArcShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					MapFile.Position = dataOffset;
					Array.Resize( ref PartIndex , 
								(int)(partCount >= 0 ? partCount : 0)
								);
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)partCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						if ( (Cursors[_cursor].RecordInfo.RecordType ==50)
									 || (Cursors[_cursor].RecordInfo.RecordType ==49)
					   ) {
							size = 28;
							partPoints = MapFile.ReadLongword(  ) ;
						}
						else
						{
							size = 24;
							partPoints = MapFile.ReadWord(  ) ;
						}

						MapFile.ReadWord(  ) ;
						MapFile.ReadExtent(
								compressed ,
								_cursor
							);
						partOffset = (MapFile.ReadLongword(  ) -
							(partCount * size)
							)>>3;
						PartIndex[lcv-1].PointCount = (int)(partPoints);
						if (compressed)
							PartIndex[lcv-1].DataOffset = (int)(partOffset)<<2;
						else
							PartIndex[lcv-1].DataOffset = (int)(partOffset)<<3;
					}                                                          ;
					dataOffset = (uint)(MapFile.Position);
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)partCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						MapFile.Position = dataOffset;
						MapFile.Move(PartIndex[lcv-1].DataOffset);
						Cursors[_cursor].ArcShape.AddPart(  ) ;
						for(   int
								lcv2
							  =  1 ,
								lcv2End
							  = PartIndex[lcv-1].PointCount ,
								lcv2Step
							  =  1;
							  ((lcv2Step > 0) && (lcv2 <= lcv2End)) ||
							  ((lcv2Step < 0) && (lcv2 >= lcv2End));
							  lcv2 +=  lcv2Step
						)
						{
							Cursors[_cursor].ArcShape.AddPoint(
											 MapFile.ReadCoordinate(
												 compressed ,
												 _cursor
											 )
										 );
						}                                                      ;
					}                                                          ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].ArcShape;
					break ;
				}
				#endregion COMPRESSED REGION, COMPRESSED REGION C
				#region MULTIPOINT LIST
				case 52  :
				case 53  : {
					// Type 52 is the compressed form. dataOffset and pointCount come first, then
					// three longints and three bytes are skipped, then the symbol index and one
					// more byte follow. Pen and brush are forced to 0.
					compressed = (Cursors[_cursor].RecordInfo.RecordType == 52) ;
					dataOffset = MapFile.ReadLongword(  ) ;
					pointCount = MapFile.ReadLongword(  ) ;
					MapFile.ReadLongint(  ) ;
					MapFile.ReadLongint(  ) ;
					MapFile.ReadLongint(  ) ;
					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					MapFile.ReadByte(  ) ;
					symbolId = MapFile.ReadByte(  ) ;
					penId = 0 ;
					brushId = 0 ;
					MapFile.ReadByte(  ) ;
					// Here the block center is read after the header and before the jump to the
					// coordinates.
					if (compressed)
					   MapFile.ReadCenterFromBlock( _cursor
												 ) ;

					MapFile.Position = dataOffset;
					Cursors[_cursor].MultiPointShape.Recreate(
									 null ,
									 null ,
									 false ,
									 Cursors[_cursor].RecordInfo.RecordNumber ,
									 this
								 ) ;
					Cursors[_cursor].MultiPointShape.Lock( DRAROVEL_Lock.gisLockInternal
											 );
					Cursors[_cursor].MultiPointShape.AddPart(  ) ;
					for(   int
							lcv
						  =  1 ,
							lcvEnd
						  = (int)pointCount ,
							lcvStep
						  =  1;
						  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
						  ((lcvStep < 0) && (lcv >= lcvEnd));
						  lcv +=  lcvStep
					)
					{
						Cursors[_cursor].MultiPointShape.AddPoint(
										 MapFile.ReadCoordinate(
											 compressed ,
											 _cursor
										 )
									 );
					}                                                          ;
					Cursors[_cursor].CurrentShape = Cursors[_cursor].MultiPointShape;
					break ;
				}
				#endregion MULTIPOINT LIST
				#endregion COMPRESSED

				#region default
				// Unknown type codes also produce no shape.
				default : {
					Cursors[_cursor].CurrentShape = null;
					break ;
				}
				#endregion default
			}                                                                  ;

			// Only a shape that was built gets styled, unlocked and passed through getEdited, and
			// whatever getEdited returns becomes the cursor's current shape.
			if (Cursors[_cursor].CurrentShape != null) {
				ApplyShapeParams(
						Cursors[_cursor].CurrentShape.ShapeType ,
						brushId ,
						penId ,
						symbolId ,
						_cursor
					);
				Cursors[_cursor].CurrentShape.Unlock(  ) ;
				Cursors[_cursor].CurrentShape = getEdited( 
						Cursors[_cursor].CurrentShape
					) ;
			}

			#endregion Body
		}

		/// <summary>
		/// Sets drawing parameters on the cursor's CurrentShape from MapFile's pen, brush and
		/// symbol tables, chosen by shape type. Indexes are 1-based: 0 means none and a value above
		/// the table length is ignored, so a pen of 3 needs at least three pen entries and reads
		/// entry 2. Nothing is set when IgnoreShapeParams is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal void ApplyShapeParams(
				[In]DRAROVEL_ShapeType _type ,
				[In]int _brush ,
				[In]int _pen ,
				[In]int _symbol ,
				[In]int _cursor
			) {
			#region Body

			DRAROVEL_ParamsArea
					areaParams  ;
			DRAROVEL_ParamsLine
					lineParams  ;
			DRAROVEL_ParamsMarker
					markerParams  ;

			switch (_type) {
				case DRAROVEL_ShapeType.gisShapeTypeArc        : {
					if ( !IgnoreShapeParams &&
							(_pen>0)
					) {
						// An arc takes its color and width from the pen, and its style from the
						// pen's line pattern number; patterns not listed keep the current style.
						if ((MapFile.TabPenDef == null ? 0 : MapFile.TabPenDef.Length) >
							0)
						 {
							if (_pen <=
								(MapFile.TabPenDef == null ? 0 : MapFile.TabPenDef.Length)
							) {
								lineParams = Cursors[_cursor].CurrentShape.Params.Line;
								lineParams.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor)MapFile.TabPenDef[_pen-1].rgbColor
																	   );
								lineParams.Width = ComputeLineWidth(
											MapFile.TabPenDef[_pen-1]) ;

								switch (MapFile.TabPenDef[_pen-1]
													.nLinePattern) {
									case 2		 : {
										lineParams.Style =  DRAROVEL_PenStyle.gisPsSolid;
										break ;
									}
									case 3		 :
									case 4		 :
									case 10		 : {
										lineParams.Style =  DRAROVEL_PenStyle.gisPsDot;
										break ;
									}
									case 5		 : {
										lineParams.Style =  DRAROVEL_PenStyle.gisPsDash;
										break ;
									}
									case 14		 :
									case 15		 :
									case 23		 :
									case 25		 : {
										lineParams.Style =  DRAROVEL_PenStyle.gisPsDashDot;
										break ;
									}
									case 20		 :
									case 21		 :
									case 24		 : {
										lineParams.Style =  DRAROVEL_PenStyle.gisPsDashDotDot;
										break ;
									}
									// Pattern 193 overrides the computed width with 30 and sets an
									// outline width of 1.
									case 193		 : { 
										lineParams.Width = 30; 
										lineParams.OutlineWidth = 1;
										break ;
									}
								}                                                  ;

								// The raw pattern number is also stored on the shape as a field
								// value.
								Cursors[_cursor].CurrentShape.SetField
									(
										"",
										MapFile.TabPenDef[_pen-1]
											.nLinePattern
									);
							}
						}
					}
					break ;
				}
				case DRAROVEL_ShapeType.gisShapeTypePolygon    : {
					if ( !IgnoreShapeParams ) {
						// With a valid brush, the fill color and pattern come from the brush and
						// the outline from the pen. Fill pattern 0 and any pattern above 8 leave
						// the pattern unchanged.
						if ((_brush>0) &&
							((MapFile.TabBrushDef == null ? 0 : MapFile.TabBrushDef.Length) >=
								_brush
							)) {
								areaParams = Cursors[_cursor].CurrentShape.
										Params.Area;
								areaParams.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(
									(Borland.Vcl.TColor)MapFile.TabBrushDef[_brush-1].rgbFGColor) ;

								switch (MapFile.TabBrushDef[_brush-1].nFillPattern) {
									case 0		 : {
										break ;
									}
									case 1		 : {
										areaParams.Pattern =  DRAROVEL_BrushStyle.gisBsClear;
										break ;
									}
									case 2		 : {
										areaParams.Pattern =  DRAROVEL_BrushStyle.gisBsSolid;
										break ;
									}
									case 3		 : {
										areaParams.Pattern =
											DRAROVEL_BrushStyle.gisBsHorizontal;
										break ;
									}
									case 4		 : {
										areaParams.Pattern = DRAROVEL_BrushStyle.gisBsVertical;
										break ;
									}
									case 5		 : {
										areaParams.Pattern = DRAROVEL_BrushStyle.gisBsBDiagonal;
										break ;
									}
									case 6		 : {
										areaParams.Pattern = DRAROVEL_BrushStyle.gisBsFDiagonal;
										break ;
									}
									case 7		 : {
										areaParams.Pattern = DRAROVEL_BrushStyle.gisBsCross;
										break ;
									}
									case 8		 : {
										areaParams.Pattern = DRAROVEL_BrushStyle.gisBsDiagCross;
										break ;
									}
								}                                                  ;

								// Without a valid pen, the outline falls back to black with width
								// 1.
								if ((_pen>0) &&
									(_pen <= (MapFile.TabPenDef == null ? 0 : MapFile.TabPenDef.Length))
								) {
									areaParams.OutlineColor =
										LorlaRel.NDK.Units.GisDefs.ConvertColor(
											(Borland.Vcl.TColor)MapFile.TabPenDef[_pen-1].rgbColor) ;
									areaParams.OutlineWidth =
										ComputeLineWidth(
											MapFile.TabPenDef[_pen-1]) ;
								}
								else
								{
									areaParams.OutlineColor =
										LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clBlack) ;
									areaParams.OutlineWidth = 1 ;
								}
						}
						else
						{
							// Without a valid brush, the fill is cleared. A valid pen then sets
							// only the outline color and leaves the width unchanged; no pen or an
							// out-of-range pen gives black with width 1.
							areaParams = Cursors[_cursor].CurrentShape.
									Params.Area;
							areaParams.Pattern =
								DRAROVEL_BrushStyle.gisBsClear;
							if (_pen>0) {
								if ((MapFile.TabPenDef == null ? 0 : MapFile.TabPenDef.Length) >=
									_pen
								) {
									areaParams.OutlineColor =
										LorlaRel.NDK.Units.GisDefs.ConvertColor(
											(Borland.Vcl.TColor)MapFile.TabPenDef[_pen-1].rgbColor) ;
								}
								else
								{
									areaParams.OutlineColor =
										LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clBlack) ;
									areaParams.OutlineWidth = 1 ;
								}
							}
							else
							{
								areaParams.OutlineColor =
									LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clBlack) ;
								areaParams.OutlineWidth = 1 ;
							}
						}
					}
					break ;
				}
				case DRAROVEL_ShapeType.gisShapeTypePoint      :
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint : {
					if ( !IgnoreShapeParams ) {
						// A valid pen sets the marker color and takes precedence over the symbol.
						// Otherwise a valid symbol sets the color and stores its symbol number as
						// a field value, and with neither the marker size is set to 0.
						markerParams = Cursors[_cursor].CurrentShape.Params.Marker;
						if ((_pen > 0) &&
							((MapFile.TabPenDef == null ? 0 : MapFile.TabPenDef.Length) >=
								_pen
							)) {
								markerParams.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(
									(Borland.Vcl.TColor)MapFile.TabPenDef[_pen-1].rgbColor) ;
						}
						else
						{
							if ((_symbol >= 1) &&
								(_symbol <= (MapFile.TabSymbolDef == null ? 0 : MapFile.TabSymbolDef.Length))
							) {
								markerParams.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor)MapFile.TabSymbolDef[_symbol-1].rgbColor
													   );
								Cursors[_cursor].CurrentShape.
									SetField( "",
											MapFile.
													TabSymbolDef[_symbol-1]
													.nSymbolNo
										);
							}
							else
							{
								markerParams.Size = 0;
							}
						}
					}
					break ;
				}
			}

			#endregion Body
		}

		/// <summary>
		/// Builds the layer's field list from the SQL table: it opens a query over the table
		/// ordered by tab_id, passes the query's structure to OnStructureField with a tab_id=TAB_ID
		/// mapping line, and then closes the query. setUp calls it on cursor 0 when no DBF file is
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal void OpenTableQuery(
				[In]int _cursor
			) {
			#region Body

			// The second format argument is always empty, so the statement is the quoted table
			// name followed by the ORDER BY clause.
			Cursors[_cursor].Database.sqlQueryOpen(
					String.Format( "select * from [{0}]{1:s} ORDER BY tab_id ASC "
					             , quoteTableName( tableName )
					             , ""
				                 )
					,
					_cursor
				);

			Cursors[_cursor].Database.sqlQueryStructure(
						"tab_id=TAB_ID\n" ,
					new DRAROVEL_OnLayerAddField( OnStructureField )
				);                                                             ;

			Cursors[_cursor].Database.sqlQueryClose(
					_cursor
				);

			#endregion Body
		}
		/// <summary>
		///   Add field to the local table.
		/// </summary>
		/// <param name="_original">
		///   name of the original field
		/// </param>
		/// <param name="_name">
		///   field's name
		/// </param>
		/// <param name="_type">
		///   field's type
		/// </param>
		/// <param name="_width">
		///   field's width
		/// </param>
		/// <param name="_decimals">
		///   decimal field's part of a field
		/// </param>
		/// <param name="_add_to_query">
		///   if true then field is added to a query string
		/// </param>
		/// <param name="_index">
		///   index of the field; for subfield different then -1 has to be provided
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal void OnStructureField(
				[In]string _original ,
				[In]string _name ,
				[In]DRAROVEL_FieldType _type ,
				[In]int _width ,
				[In]int _decimals ,
				[In][DefaultParameterValue(true)]bool _add_to_query ,
				[In][DefaultParameterValue(0)]int _index
			) {
			#region Body

			// Every reported field is added; the check below only sets flags on it.
			AddFieldInternal(
					_name ,
					_type ,
					_width ,
					_decimals ,
					_add_to_query ,
					_index
				);


			// When the field name matches its original name, ignoring case, the field just added
			// (the last in Fields) is marked file-format, read-only and hidden. The Fields.Count
			// test keeps the index from becoming -1 when the list is empty.
			if ( Borland.Vcl.Units.SysUtils.CompareText( _name , _original
														) == 0 &&
					Fields.Count > 0
			) {
				DRAROVEL_FieldInfo fieldInfo ;
				fieldInfo = FieldInfo(
						Fields.Count -1
					);
				fieldInfo.FileFormat = true;
				fieldInfo.ReadOnly = true;
				fieldInfo.Hidden = true;
			}
			#endregion Body
		}

		/// <summary>
		/// Makes sure the cursor's query row is the record whose tab_id equals _uid. If the current
		/// row already matches, it keeps the query and returns false. Otherwise, including when the
		/// query is at its end, it closes the query and reopens it filtered to that tab_id,
		/// returning true. Callers then check sqlQueryEof to learn whether the row exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal bool SeekRecord(
				[In]int _uid ,
				[In]int _cursor
			) {
			#region Body

			bool
					Result = true ;
			if ( !Cursors[_cursor].Database.sqlQueryEof(
						_cursor
					)
			) {
				if (LorlaRel.NDK.Units.GisDefs.VarToInt32(
						Cursors[_cursor].Database.sqlQueryGetField("tab_id",
														 _cursor
													)
					) == _uid
				) {
					Result = false ;
				}
			}

			if (Result == true) {
				Cursors[_cursor].Database.sqlQueryClose(
						_cursor
					);
				// The uid is formatted with {2:d}, so 42 gives where tab_id=42.
				Cursors[_cursor].Database.sqlQueryOpen(
						String.Format( "select * from [{0}]{1:s} where tab_id={2:d} ORDER BY tab_id ASC "
						             , quoteTableName( tableName )
						             , ""
						             , _uid
					                 )
						,
						_cursor
					);
			}

			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Quote a table name for use inside square brackets of a SQL statement.
		/// </summary>
		/// <param name="_name">
		///   table name
		/// </param>
		private static string quoteTableName(
				string _name
			) {
			// A null name yields an empty name inside the brackets.
			if (_name == null)
				return "" ;
			// Each closing bracket is doubled so the name cannot end the bracketed identifier
			// early: a]b becomes a]]b.
			return _name.Replace( "]", "]]" ) ;
		}

		/// <summary>
		/// Builds CS from the projection, datum, ellipsoid and units held by MapFile. setUp calls
		/// it after MapFile.ReadHeader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		internal void BuildCoordinateSystem(
			) {
			#region Body
			double[]
					projParams  = default( double[]) ,
				datumParams = default( double[]) ;
			string
					units ;

			double[]
					projBuffer = projParams ;
			// Six projection parameters are copied from MapFile.
			Array.Resize(
					ref projBuffer ,
					6
				);
			projParams = projBuffer;
			projParams[0] = MapFile.ProjParams[0];
			projParams[1] = MapFile.ProjParams[1];
			projParams[2] = MapFile.ProjParams[2];
			projParams[3] = MapFile.ProjParams[3];
			projParams[4] = MapFile.ProjParams[4];
			projParams[5] = MapFile.ProjParams[5];

			double[]
					datumBuffer = datumParams ;
			// The datum array has eight slots: three shifts and four datum parameters fill the
			// first seven, and the eighth stays 0.
			Array.Resize(
					ref datumBuffer ,
					8
				);
			datumParams = datumBuffer;
			datumParams[0] = MapFile.DatumShiftX;
			datumParams[1] = MapFile.DatumShiftY;
			datumParams[2] = MapFile.DatumShiftZ;
			datumParams[3] = MapFile.DatumParams[0];
			datumParams[4] = MapFile.DatumParams[1];
			datumParams[5] = MapFile.DatumParams[2];
			datumParams[6] = MapFile.DatumParams[3];

			try {
				// The units id is passed to the builder as its decimal text.
				units = (MapFile.UnitsId).ToString() ;

				CS = LorlaRel.NDK.Units.GisCsMapInfo.GisMapinfoBuildCs( (MapFile.ProjId) ,
													 (MapFile.DatumId) ,
													 (MapFile.EllipsoidId) ,
													 units ,
													 projParams,
													 datumParams
											   );
			}
			catch (Exception) {
				// On failure, CS is set to an unknown coordinate system before the exception is
				// rethrown, so setUp stops with the layer still holding a CS.
				CS =  LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
				throw;
			}
			#endregion Body
		}
		#endregion virtual
		#endregion Protected

		#region Protected

		#region Methods

		#region override

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		[return: Borland.Vcl.Variant]
		protected internal override 
			object getFieldInternal(
				[In]
				int            _uid    ,
				[In]
				string         _field  ,
				[In]
				int            _cursor
		) {
			#region Body
			object
					Result = default( object );
			// A DBF file answers by uid and field name directly, with -1 passed as the field index
			// argument.
			if (DbfFile != null) {
				Result =
					DbfFile.GetField(
						_uid     ,
						_field   ,
						-1
					)
			;
			}
			else if (Cursors[_cursor].Database != null) {
				// Otherwise SeekRecord moves the query row to the uid; when no row exists, the
				// query is left at its end and the result is Unassigned.
				SeekRecord(
						_uid ,
						_cursor
					);

				if ( Cursors[_cursor].Database
							.sqlQueryEof(_cursor) ==
						false
				) {
					try {
						// The three $$-marked names are never sent to the database and return
						// Unassigned, and any exception from the database read also gives
						// Unassigned.
						if ( Borland.Vcl.Units.SysUtils.
									CompareText(
										"$$CMD$$" ,
										_field
									) !=0
								&& Borland.Vcl.Units.SysUtils.
									CompareText(
										"$$ID$$" ,
										_field
									) !=0
								&& Borland.Vcl.Units.SysUtils.
									CompareText(
										"$$LAYER$$" ,
										_field
									) !=0
						) {
							Result = Cursors[_cursor].Database
										.sqlQueryGetField(
											_field ,
											_cursor
										);
						}
						else
						{
							Result = Borland.Vcl.Units.Variants.Unassigned();
						}
					}
					catch(Exception) {
						Result = Borland.Vcl.Units.Variants.Unassigned();
					}                                                          ;
				}
				else
				{
					Result = Borland.Vcl.Units.Variants.Unassigned();
				}
			}
			else
			{
				Result = Borland.Vcl.Units.Variants.Unassigned();
			}
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		[return: Borland.Vcl.Variant]
		protected internal override 
			object getBindedFieldInternal(
				[In]
				object           _shape  ,
				[In]
				int              _field  ,
				[In]
				int              _cursor
		) {
			#region Body
			DRAROVEL_Shape
					shape  ;

			object
					Result = default( object );

			// Reads a field by index for a shape. An argument that is not a DRAROVEL_Shape gives
			// Unassigned; otherwise the shape's Uid selects the DBF record or the SQL row, as in
			// getFieldInternal.
			shape = _shape as DRAROVEL_Shape ;
			if (shape != null) {
				if (DbfFile != null) {
					Result =
						DbfFile.GetField( shape.Uid       ,
									  ""  ,
									  _field
								);
				}
				else if (Cursors[_cursor].Database != null) {
					SeekRecord(
						shape.Uid ,
						_cursor
					);

					if ( Cursors[_cursor].Database
							.sqlQueryEof(_cursor) ==
						false
				) {
						try {
							Result = Cursors[_cursor].Database
										.sqlQueryGetFieldById(
											_field ,
											_cursor
										);
						}
						catch(Exception) {
							Result = Borland.Vcl.Units.Variants.Unassigned();
						}                                                          ;
					}
					else
					{
						Result = Borland.Vcl.Units.Variants.Unassigned();
					}
				}
				else
				{
					Result = Borland.Vcl.Units.Variants.Unassigned();
				}
			}
			else
			{
				Result = Borland.Vcl.Units.Variants.Unassigned();
			}
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override void setUp(
			) {
			#region Body
			// The base setup runs first. The TAB_MDB case below writes to Cursors[0], so a cursor
			// 0 entry must exist by then.
			base.setUp();

			int
				cursor ;
			DRAROVEL_FileTAB
					tabFile  ;
			object
				obj ;

			// The table description is read here only to choose the attribute source and to get
			// the table name, code page and fields; the finally block frees it.
			tabFile = new DRAROVEL_FileTAB( PathTAB
								  ,false
								) ;
			try {
				// TAB_DBF reads attributes from the .dat file, MDB_TAB from the .dbf file, and
				// TAB_MDB through a database object on cursor 0; any other result is reported as a
				// bad file format.
				switch ( tabFile.Prerecognize()
				) {
					case
						LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .TAB_DBF
						: {
						DbfFile = new DRAROVEL_FileDBF(
								PathDAT         ,
								this            ,
								DRAROVEL_StreamMode.gisStreamRead ,
								null            ,
								null
							);
						break ;
					}
					case
						LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .MDB_TAB
						: {
						DbfFile = new DRAROVEL_FileDBF(
								PathDBF         ,
								this            ,
								DRAROVEL_StreamMode.gisStreamRead ,
								null            ,
								null
							);
						break ;
					}
					case
						LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .TAB_MDB
						: {
						Cursors[0].Database = new DRAROVEL_DbAdo(
								  );
						break ;
					}

					default:
						throw new EGIS_Exception(
													LorlaRel.NDK.Units.GisResource.
													GIS_RS_ERR_FILEBADFORMAT ,
													PathTAB ,
													0
							 );
				}                                                              ;

				CodePage = tabFile.CodePage;
				// The connection lines name the driver and a database file found by joining the
				// layer's folder with the file path given in the table description. They are kept
				// for cursors opened later.
				if (Cursors[0].Database != null) {
					ConnectionStrings.Add( "Driver={Microsoft Access Driver (*.mdb)}"
									 );
					ConnectionStrings.Add( "DBQ=" +
								LorlaRel.NDK.Units.GisDefs.GetFilePath(
									Path) +
								tabFile.FilePath
							);
					Cursors[0].Database.sqlConnect(
									ConnectionStrings
								);
				}

				tableName = tabFile.TableName;

				// Fields come from the table description when a DBF file is used, and from the SQL
				// table structure otherwise.
				if (DbfFile != null) {
					tabFile.ReadFieldsStructure(
						this
					);
				}
				else {
					OpenTableQuery(
						0
					);
				}
			}
			finally {obj = tabFile; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ); tabFile = obj as DRAROVEL_FileTAB ; }

			// -1 marks lastUid as not computed yet.
			lastUid = -1;
			MapFile = new DRAROVEL_FileTAB_MAP(
					PathMAP         ,
					false
				);
			// Each cursor already open is registered with the new geometry reader before the
			// header is read; the same is done for the index reader below.
			for(   int
				lcv
			  =  0 ,
				lcvEnd
			  =  (Cursors == null ? 0 : Cursors.Length)-1 ,
				lcvStep
			  =  1;
			  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
			  ((lcvStep < 0) && (lcv >= lcvEnd));
			  lcv +=  lcvStep
			)
			{
				cursor = lcv;
				if (Cursors[cursor].IsOpen)
				{
					MapFile.CursorOpen(
									  cursor
								  );
				}
			}                                                                  ;
			MapFile.ReadHeader(  ) ;
			// The layer extent is taken from the geometry file header.
			Extent = MapFile.Extent;
			IdFile = new DRAROVEL_FileTAB_ID(
					PathID          ,
					false
				);
			for(   int
				lcv
			  =  0 ,
				lcvEnd
			  =  (Cursors == null ? 0 : Cursors.Length)-1 ,
				lcvStep
			  =  1;
			  ((lcvStep > 0) && (lcv <= lcvEnd)) ||
			  ((lcvStep < 0) && (lcv >= lcvEnd));
			  lcv +=  lcvStep
			)
			{
				cursor = lcv;
				if (Cursors[cursor].IsOpen)
				{
					IdFile.CursorOpen(
													  cursor
												  );
				}
			}                                                                  ;
			IdFile.ReadHeader(  ) ;

			// The three fields below are added only when missing, and any failure while adding
			// them is swallowed so setup continues.
			try {
				if ( FindField(
								"\n"
							) <0) {
					AddFieldInternal(
							"\n" ,
							DRAROVEL_FieldType.gisFieldTypeString ,
							5 ,
							0
						);
				}

				Params.Labels.Field = "";
				if ( FindField(
								""
							) <0) {
					AddFieldInternal(
							"" ,
							DRAROVEL_FieldType.gisFieldTypeNumber ,
							5 ,
							0
						);
				}

				if ( FindField(
								""
							) <0) {
					AddFieldInternal(
							"" ,
							DRAROVEL_FieldType.gisFieldTypeNumber ,
							5 ,
							0
						);
				}
			}
			catch(Exception) {
			}

			// CS is built from the header read above; a failure there propagates out of setUp.
			BuildCoordinateSystem(
				);
			// FAge is set only when the layer file exists.
			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists(
						Path
					) == true
			)
				FAge = (DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(
					Path
				);

			FFileInfo = "";
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override int cursorOpen(
			) {
			#region Body
			int
					Result = default( int );
			// The base class chooses the cursor number, and Cursors grows to at least that number
			// plus one, so opening cursor 2 on a two-entry array makes it three entries.
			Result = base.cursorOpen(
					) ;

			if ( ( Cursors == null ) || ( Cursors.Length < Result + 1 ) )
				Array.Resize(
					ref Cursors ,
					Result + (1-0)
				);
			// Each cursor gets its own four reusable shapes, which ReadShape recreates for every
			// record, so reads on one cursor do not reuse another cursor's shapes.
			Cursors[Result].IsOpen = true;
			Cursors[Result].PointShape = new DRAROVEL_ShapePoint(
					null            ,
					null            ,
					false           ,
					-1              ,
					null
				);
			Cursors[Result].MultiPointShape = new DRAROVEL_ShapeMultiPoint(
					null            ,
					null            ,
					false           ,
					-1              ,
					null
				);
			Cursors[Result].ArcShape = new DRAROVEL_ShapeArc(
					null            ,
					null            ,
					false           ,
					-1              ,
					null
				);
			Cursors[Result].PolygonShape = new DRAROVEL_ShapePolygon(
					null            ,
					null            ,
					false           ,
					-1              ,
					null
				);
			// When cursor 0 uses a database, every later cursor gets its own connection built from
			// the lines setUp stored; a failed connect is ignored.
			if (Result > 0 &&
					Cursors[0].Database != null
			) {
				Cursors[Result].Database = new DRAROVEL_DbAdo(
						  );
				try {
					Cursors[Result].Database.sqlConnect(
									ConnectionStrings
								);
				}
				catch(Exception) {
				}
			}

			// The file objects may not exist yet when cursors are opened during construction.
			// setUp registers those cursors later.
			if (MapFile != null) MapFile.CursorOpen(
					Result
				);
			if (IdFile != null) IdFile.CursorOpen(
					Result
				);
			// When present, the database object is told about the new cursor number.
			if (Cursors[Result].Database!=null)
				Cursors[Result].Database.cursorOpen(Result);

			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override void cursorClose(
				[In]int _cursor
			) {
			#region Body
			int
				cursor ;
			object
				obj ;

			// The cursor's shapes and database are freed, and FreeObject's result is written back
			// into each slot.
			Cursors[_cursor].IsOpen = false;
			obj = Cursors[_cursor].PointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			Cursors[_cursor].PointShape = obj as DRAROVEL_ShapePoint;
			obj = Cursors[_cursor].MultiPointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			Cursors[_cursor].MultiPointShape = obj as DRAROVEL_ShapeMultiPoint;
			obj = Cursors[_cursor].ArcShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			Cursors[_cursor].ArcShape = obj as DRAROVEL_ShapeArc;
			obj = Cursors[_cursor].PolygonShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			Cursors[_cursor].PolygonShape = obj as DRAROVEL_ShapePolygon;
			if (Cursors[_cursor].Database != null) {
				obj = Cursors[_cursor].Database;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				Cursors[_cursor].Database = obj as DRAROVEL_DbAdo;
			}

			// Walks from the end and shrinks the array past every closed trailing entry, stopping
			// at the first open one. With cursors 0 and 1 open and 2 closed, closing 1 leaves a
			// single entry.
			for(   int
				lcv = (Cursors == null ? 0 : Cursors.Length)-1 ,
				lcvEnd =  0 ,
				lcvStep = -1;
				((lcvStep > 0) && (lcv <= lcvEnd)) ||
				((lcvStep < 0) && (lcv >= lcvEnd));
				lcv += lcvStep
			)
			{
				cursor = lcv;
				if ( Cursors[cursor].IsOpen ==
							false
					)
					Array.Resize(
							ref Cursors ,
							cursor
						);
				else
					break ;
			}                                                                  ;    ;

			base.cursorClose(
					_cursor
				);

			// The file readers drop the cursor after the base class has closed it.
			if (MapFile != null) MapFile.CursorClose(
					_cursor
				);
			if (IdFile != null) IdFile.CursorClose(
					_cursor
				);
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override void cursorFirst(
				[In]
				int            _cursor ,
				[In]
				bool           _viewerCS ,
				[In]
				DRAROVEL_Extent    _extent ,
				[In]
				string         _query ,
				[In]
				DRAROVEL_Shape     _shape ,
				[In]
				string         _de9i ,
				[In]
				bool           _skipDeleted
			) {
			#region Body
			// Resets the cursor to the first index record and then lets cursorNext find the first
			// matching shape.
			Cursors[_cursor].CurrentShape = null;
			base.cursorFirstInternal(
					_cursor         ,
					_viewerCS       ,
					_extent         ,
					_query          ,
					_shape          ,
					_de9i           ,
					_skipDeleted
				);
			// Record numbers start at 1. SkipNext stops the first cursorNext from advancing the
			// SQL query, so the first row fetched lines up with the first record.
			Cursors[_cursor].RecordIndex = 1;
			Cursors[_cursor].SkipNext = true;


			// At the start of every scan, the buffered data of all files is flushed and the
			// geometry header is read again.
			if (MapFile!=null) {
				MapFile.FlushBuffer(  ) ;
				MapFile.ReadHeader(  ) ;
			}

			if (IdFile!=null)
				IdFile.FlushBuffer(  ) ;

			if (DbfFile!=null)
				DbfFile.FlushBuffer(  ) ;

			// The query is reopened unfiltered and ordered by tab_id, the order in which
			// cursorNext advances it.
			if (Cursors[_cursor].Database != null) {
				Cursors[_cursor].Database.sqlQueryOpen(
						String.Format( "select * from [{0}] ORDER BY tab_id ASC "
						             , quoteTableName( tableName )
					                 )
						,
						_cursor
					);
			}

			cursorNext( _cursor
						 );
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override void cursorNext(
				[In]int _cursor
			) {
			#region Body

			// Without both file readers nothing happens, and the current shape keeps its value.
			if (IdFile == null ||
					MapFile == null
			) return ;

			while (true) {
				// When hourglassShake returns true, the scan ends with no shape, which cursorEof
				// reports as the end.
				if (hourglassShake( ) ==
							true
				) {
					Cursors[_cursor].CurrentShape = null;
					break ;
				}

				DRAROVEL_RecordTAB_ID
						idRecord = IdFile.
									ReadRecord(
										Cursors[_cursor].RecordIndex ,
										_cursor
									);
				// Only records with a positive offset have geometry. For each of these, the SQL
				// row advances once, unless the query is at its end or this is the first record
				// after cursorFirst, so rows move in step with records that have geometry.
				if (idRecord.Offset >0) {
					MapFile.Position = idRecord.Offset;
					if (Cursors[_cursor].Database != null) {
						if ( Cursors[_cursor].Database
									.sqlQueryEof(_cursor) ==
									false &&
									Cursors[_cursor].SkipNext ==
									false
						)
							Cursors[_cursor].Database
									.sqlQueryMoveNext(_cursor);
					}

					Cursors[_cursor].SkipNext = false;

					ReadShape(
							_cursor
						);
				}
				else
				{
					Cursors[_cursor].CurrentShape = null;
				}

				// A record with no shape moves on to the next index record. At the last record,
				// the base class is asked for a shape with that number, and if it has none the
				// loop ends with no shape.
				if (Cursors[_cursor].CurrentShape == null) {
					if (Cursors[_cursor].RecordIndex <
								IdFile
											.RecordsCount
					) {
						Cursors[_cursor].RecordIndex+=1;
						continue;
					}
					else
					{
						Cursors[_cursor].CurrentShape = base.GetShape(
								Cursors[_cursor].RecordIndex ,
								_cursor
							);

						if (Cursors[_cursor].CurrentShape == null)
							break ;
					}
				}

				// The index moves past the shape just read before filtering, so the next call
				// resumes after it.
				Cursors[_cursor].RecordIndex+=1;

				// A shape is returned only if it passes the deleted check (when SkipDeleted is on)
				// and isInScope; otherwise the loop reads on.
				if ( (cursorState[_cursor].SkipDeleted ==
							 false
				) ||
						(Cursors[_cursor].CurrentShape.IsDeleted ==
						 false
						)
				) {
					if ( isInScope(
								Cursors[_cursor].CurrentShape ,
								_cursor
							) == true
					)
						break ;
				}
			}                                                                  ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override bool cursorEof(
				[In]int _cursor
			) {
			#region Body
			bool
				Result ;
			// The end is reached exactly when cursorNext leaves no current shape.
			Result = Cursors[_cursor].CurrentShape == null ;
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override DRAROVEL_Shape cursorShape(
				[In]int _cursor
			) {
			#region Body
			DRAROVEL_Shape
					Result = default( DRAROVEL_Shape );
			// Falls back to the base class when the cursor holds no shape.
			if (Cursors[_cursor].CurrentShape != null) {
				Result = Cursors[_cursor].CurrentShape;
			}
			else
			{
				Result = base.cursorShape(
											_cursor
										) ;
			}

			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		protected internal override void doDestroy(
			) {
			#region Body

			object
				obj ;

			// All file readers and the connection lines are freed before the base class is
			// destroyed.
			obj = MapFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			MapFile = obj as DRAROVEL_FileTAB_MAP ;

			obj = IdFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			IdFile = obj as DRAROVEL_FileTAB_ID ;

			obj = DbfFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			DbfFile = obj as DRAROVEL_FileDBF ;

			obj = ConnectionStrings;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			ConnectionStrings = obj as global::Borland.Vcl.TStrings ;

			base.doDestroy(  ) ;

			#endregion Body
		}
		#endregion override
		#endregion Methods
		#endregion Protected

		#region Public

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override DRAROVEL_Shape GetShape(
				[In]int _uid ,
				[In]int _cursor
			) {
			#region Body
			DRAROVEL_Shape
					Result = null ;
			DRAROVEL_RecordTAB_ID
					idRecord ;

			// A uid of 0 or less returns null. The base class is asked first, then the cursor's
			// current shape when its uid matches. Only after that is the record read from disk
			// through the index file, with the uid used as the index record number.
			if (_uid > 0) {
				Result = base.GetShape(
						_uid ,
						_cursor
					) ;
				if (Result == null) {
					if ( Cursors[_cursor].CurrentShape != null &&
							_uid == Cursors[_cursor].CurrentShape.Uid
					) {
						Result = Cursors[_cursor].CurrentShape;
					}
					else
					{
						idRecord = IdFile.ReadRecord(
								_uid ,
								_cursor
							);
						if (idRecord.Offset > 0) {
							// Reading moves MapFile and overwrites the cursor's current shape and
							// reusable shape objects, so a scan running on the same cursor sees
							// its current shape replaced.
							MapFile.Position = idRecord.Offset;
							ReadShape(
									_cursor
								);
							Result = Cursors[_cursor].CurrentShape;
						}
						else
						{
							Result = null ;
						}
					}
				}
			}
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override int GetLastUid(
			) {
			#region Body
			DRAROVEL_Shape
					shape ;
			int
					Result ;
			string
					savedScope ;

			// With an index file, the answer is the larger of the base class result and the index
			// record count, so 120 records and a base result of 125 give 125.
			if (IdFile != null) {
				lastUid = Math.Max(
						base.GetLastUid(  ) ,
						IdFile.RecordsCount
					);
				Result = lastUid;
			}
			else
			{
				savedScope = Scope;
				try {
					// Without an index file, a full scan on cursor 0 runs once and the uid of the
					// last shape seen is cached; later calls return the cached value. An empty
					// layer gives 0, and Scope is saved and restored around the scan.
					if (lastUid < 0) {
						shape = null;
						cursorFirst(
								0 ,
								false ,
								LorlaRel.NDK.Units.GisDefs.GisWholeWorld(  ) ,
								"" ,
								null ,
								"" ,
								true
							);
						while ( !cursorEof( 0 ) ) {
							shape = cursorShape( 0 ) ;
							cursorNext( 0 ) ;
						}

						if (shape != null)
							lastUid = shape.Uid;
						else
							lastUid = 0;
					}
					Result = lastUid;
				}
				finally {
					Scope = savedScope;
				}
			}
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override int GetNewUid(
			) {
			#region Body
			// Refreshes lastUid through GetLastUid and returns it plus one; the incremented value
			// is also stored in lastUid.
			GetLastUid(  ) ;
			lastUid++;
			return lastUid ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override void SaveData(
			) {
			#region Body
			// After the base save, pending changes are written by importing the layer into itself
			// over the whole world, with no type filter, scope or truncation.
			base.SaveData(  ) ;
			if ( MustSave(  ) )
				ImportLayer(
						this ,
						LorlaRel.NDK.Units.GisDefs.GisWholeWorld(  ) ,
						DRAROVEL_ShapeType.gisShapeTypeUnknown ,
						"" ,
						false
					);
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override bool PreRecognize(
				[In]string _path ,
				ref string _newPath
			) {
			#region Body
			bool
					Result ;
			DRAROVEL_FileTAB
					tabFile ;
			object
					obj ;

			// The base result stands unless the table description decides otherwise: TAB_DBF and
			// MDB_TAB accept the file, while TAB_VIEW rejects it and points _newPath at the
			// referenced file, resolved against the folder of _path.
			Result = base.PreRecognize(
					_path ,
					ref _newPath
				);
			tabFile = new DRAROVEL_FileTAB(
					_path ,
					false
				);
			try {
				switch ( tabFile.Prerecognize() ) {
					case LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .TAB_DBF : {
						Result = true ;
						break ;
					}
					case LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .MDB_TAB : {
						Result = true ;
						break ;
					}
					case LorlaRel.NDK.DRAROVEL_FileTABPrerecognition .TAB_VIEW : {
						Result = false ;
						_newPath = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute(
								LorlaRel.NDK.Units.GisDefs.GetFilePath( _path ) ,
								tabFile.FilePath
							);
						break ;
					}
				}
			}
			finally {
				obj = tabFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				tabFile = obj as DRAROVEL_FileTAB ;
			}
			return Result ;
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override void ImportLayer(
				[In]DRAROVEL_LayerVector _layer ,
				[In]DRAROVEL_Extent      _extent ,
				[In]DRAROVEL_ShapeType   _type ,
				[In]string           _scope ,
				[In]bool             _truncated
			) {
			#region Body
			bool
					sameFile ,
					useRTree ;
			DRAROVEL_FileTAB
					tabFile ;
			object
					obj ;

			// A null source layer is ignored.
			if (_layer == null) return ;

			// All target files must be writable before anything is written; the spatial index
			// check passes false as its second flag, unlike the others.
			if ( !LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( PathTAB , true , true , true ) ||
					!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( PathMAP , true , true , true ) ||
					!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( PathDAT , true , true , true ) ||
					!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( PathID , true , true , true ) ||
					!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( PathRTree , false , true , true )
			)
				throw new EGIS_Exception(
						LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR ,
						Path ,
						0
					);

			// sameFile compares absolute paths, ignoring case; when it is true, the files just
			// rewritten are reloaded below.
			sameFile = Borland.Vcl.Units.SysUtils.CompareText(
					LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "" , Path ) ,
					LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "" , _layer.Path )
				) == 0 ;
			useRTree = _layer.UseRTree;

			tabFile = new DRAROVEL_FileTAB(
					Path ,
					true
				);
			try {
				tabFile.Write(
						this ,
						_layer ,
						_extent ,
						_type ,
						_scope ,
						_truncated
					);
			}
			finally {
				obj = tabFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				tabFile = obj as DRAROVEL_FileTAB ;

				// The old spatial index is freed and UseRTree stays off while setUp rereads the
				// files, then it is set to the value read from the source layer before writing.
				// This runs in the finally block, so it happens even when Write throws.
				if (sameFile) {
					obj = FRTreeFile;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
					FRTreeFile = obj as DRAROVEL_RTree ;
					UseRTree = false;
					Items.Clear(  ) ;
					Fields.Clear(  ) ;
					setUp(  ) ;
					UseRTree = useRTree;
					if (Viewer != null)
						Viewer.InvalidateExtent( Extent ) ;
				}

				// The layer is marked unmodified and reopened whether or not the write succeeded.
				FIsModified = false;
				Open(  ) ;
			}
			#endregion Body
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override void Build(
				[In]string             _path ,
				[In]DRAROVEL_Extent        _extent ,
				[In]DRAROVEL_ShapeType     _type ,
				[In]DRAROVEL_DimensionType _dim
			) {
			#region Body
			DRAROVEL_FileTAB
					tabFile ;
			object
					obj ;

			// The existing readers are freed first so the layer holds no files, and an existing
			// target path stops the build with an error.
			obj = MapFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			MapFile = obj as DRAROVEL_FileTAB_MAP ;

			obj = IdFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			IdFile = obj as DRAROVEL_FileTAB_ID ;

			obj = DbfFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			DbfFile = obj as DRAROVEL_FileDBF ;

			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( _path ) )
				throw new EGIS_Exception(
						LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST ,
						_path ,
						0
					);

			tabFile = new DRAROVEL_FileTAB(
					_path ,
					true
				);
			try {
				// A layer without fields gets one string field of width 1 before the files are
				// written, with this layer as both target and source.
				if (Fields.Count == 0)
					AddField(
							"" ,
							DRAROVEL_FieldType.gisFieldTypeString ,
							1 ,
							0
						);
				tabFile.Write(
						this ,
						this ,
						_extent ,
						_type ,
						"" ,
						false
					);
			}
			finally {
				obj = tabFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				tabFile = obj as DRAROVEL_FileTAB ;
			}
			#endregion Body
		}

		/// <summary>
		///   Close layer files.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public 
			void CloseFiles(
			) {
			#region Body
			object
				obj ;
			// Frees the three readers; cursorNext returns at once while they are null.
			obj = MapFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			MapFile = obj as DRAROVEL_FileTAB_MAP ;

			obj = IdFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			IdFile = obj as DRAROVEL_FileTAB_ID ;

			obj = DbfFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			DbfFile = obj as DRAROVEL_FileDBF ;
			#endregion Body
		}
		#endregion Public

		#region Properties

		#region virtual
		/// <summary>
		///   Path to internal TAB file.
		/// </summary>
		/// <remarks>
		///   Read-only.
		/// </remarks>
		[Browsable(false)]
		   	public
		String PathTAB {
			[MethodImpl(MethodImplOptions.NoInlining)]   
			get {
			#region Getter Body
				String
					Result ;
				// Each path property calls its virtual resolver, so a subclass that overrides the
				// resolver changes the path used throughout this class.
				Result = ResolveTabPath() ;
				return Result ;
			#endregion Getter Body
			}
		}

		/// <summary>
		///   Path to internal DAT file.
		/// </summary>
		/// <remarks>
		///   Read-only.
		/// </remarks>
		[Browsable(false)]
		   	public
		String PathDAT {
			[MethodImpl(MethodImplOptions.NoInlining)]   
			get {
			#region Getter Body
				String
					Result ;
				Result = ResolveDatPath() ;
				return Result ;
			#endregion Getter Body
			}
		}

		/// <summary>
		///   Path to internal DBF file.
		/// </summary>
		/// <remarks>
		///   Read-only.
		/// </remarks>
		[Browsable(false)]
		   	public
		String PathDBF {
			[MethodImpl(MethodImplOptions.NoInlining)]   
			get {
			#region Getter Body
				String
					Result ;
				Result = ResolveDbfPath() ;
				return Result ;
			#endregion Getter Body
			}
		}

		/// <summary>
		///   Path to internal MAP file.
		/// </summary>
		/// <remarks>
		///   Read-only.
		/// </remarks>
		[Browsable(false)]
		   	public
		String PathMAP {
			[MethodImpl(MethodImplOptions.NoInlining)]   
			get {
			#region Getter Body
				String
					Result ;
				Result = ResolveMapPath() ;
				return Result ;
			#endregion Getter Body
			}
		}

		/// <summary>
		///   Path to internal ID file.
		/// </summary>
		/// <remarks>
		///   Read-only.
		/// </remarks>
		[Browsable(false)]
		   	public
		String PathID {
			[MethodImpl(MethodImplOptions.NoInlining)]   
			get {
			#region Getter Body
				String
					Result ;
				Result = ResolveIdPath() ;
				return Result ;
			#endregion Getter Body
			}
		}
		#endregion virtual
		#endregion Properties

		#region Constructors

		/// <summary>
		///   Create an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		public DRAROVEL_LayerTAB(
			) {
			#region Body
			// Marks the layer as persistent and exportable. ConnectionStrings is created here and
			// filled in setUp.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
						DRAROVEL_LayerSubType.gisLayerSubTypeExportable ;
			MapFile = null;
			DbfFile = null;
			ConnectionStrings = new global::Borland.Vcl.TStringList(  ) ;
			#endregion Body
		}

		#region static
		/// <summary>
		///   Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		static DRAROVEL_LayerTAB(
			) {
			#region Body
			// Forces the class constructor of the GisLayerTAB unit type to run before this class
			// is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerTAB ).TypeHandle  ) ;
			#endregion Body
		}

		/// <summary>
		///   Compute line width.
		/// </summary>
		/// <param name="_pen">
		///   pen definition
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		private static int ComputeLineWidth(
				[In]DRAROVEL_TABPenDef _pen
			) {
			#region Body
			int
				Result;

			// A positive point width is divided by 10, scaled by 72/1440 and rounded, with a
			// minimum of 1: 200 gives 1 and 600 gives 3. For 100 the value is 0.5, which
			// Math.Round takes to 0, and the minimum raises it to 1.
			if (_pen.nPointWidth >0) {
				Result =
					Math.Max(
						(int)Math.Round(
							(_pen.nPointWidth*1.0 /10*72/1440)
						),1
					);
			}
			else
			{
				// Otherwise the pixel width is returned negated, so a pixel width of 2 gives -2.
				Result = -_pen.nPixelWidth;
			}
			return Result ;
			#endregion Body
		}

		/// <summary>
		///   Convert TAB label position to label position.
		/// </summary>
		/// <param name="_position">
		///   TAB label position
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]   
		private static DRAROVEL_LabelPositions ConvertLabelPosition(
				[In]int _position
			) {
			#region Body
			DRAROVEL_LabelPositions
				Result;
			// Bit 1 is tested before bit 2, so 3 gives middle center, 2 gives middle right, and 0
			// or 4 gives middle left.
			if ((_position&1) != 0)
				Result = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
			else if ((_position&2) != 0)
				Result = DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
			else
				Result = DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;

			return Result ;
			#endregion Body
		}
		#endregion static
		#endregion Constructors

		#region Nested 

		/// <summary>
		/// Factory that creates DRAROVEL_LayerTAB instances. A single shared Instance is exposed.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LayerTabFactory : DRAROVEL_LayerVector.LayerVectorClass
		{
		public LayerTabFactory(
				) {
				#region Body
		// The factory records this layer type and chains to the vector layer factory as its
		// parent.
		FInstanceTypeHandle = typeof( DRAROVEL_LayerTAB ).TypeHandle;
		FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
				#endregion Body
		}
		/// <summary>
		/// Shared instance created once when the factory type is initialized.
		/// </summary>
		static 
		public
		LayerTabFactory
				Instance = new LayerTabFactory (
			  );

		[MethodImpl(MethodImplOptions.NoInlining)]   
		public override object CreateInstance(
				)
		{
			#region Body
		object
				Result = default ( object )
		;

		// Each call returns a new layer that has not been set up yet.
		Result =
				new DRAROVEL_LayerTAB(
			);
		return Result       ;
			#endregion Body
}


	}                            ;

		/// <summary>
		/// Per-cursor entry in Cursors. It holds the open flag, the shape last read, the four
		/// reusable shapes ReadShape fills, the last record header, scan position flags and an
		/// optional database connection.
		/// </summary>
		internal struct CursorState
		 { 
		#region Fields
		public bool IsOpen           ;
		public DRAROVEL_Shape CurrentShape ;
		public DRAROVEL_ShapePoint PointShape;
		public DRAROVEL_ShapeArc ArcShape;
		public DRAROVEL_ShapePolygon PolygonShape;
		public DRAROVEL_ShapeMultiPoint MultiPointShape;
		public 
			DRAROVEL_RecordTAB_MAP
							 RecordInfo    ;

		/// <summary>
		/// Next index record number to read; cursorFirst sets it to 1.
		/// </summary>
		public int
			RecordIndex      ;

		/// <summary>
		/// True only between cursorFirst and the first record with geometry, so that record does
		/// not advance the SQL query.
		/// </summary>
		public bool
			SkipNext         ;

		/// <summary>
		/// Connection for this cursor; null when attributes come from a DBF file.
		/// </summary>
		public 
			DRAROVEL_DbAdo
							 Database    ;
		#endregion Fields
		 }                              ;
		/// <summary>
		/// One part of a multi-part record: its point count and its byte offset from the end of the
		/// part headers.
		/// </summary>
		internal struct PartInfo
		 { 
		#region Fields
		public int PointCount        ;
		public int DataOffset        ;
		#endregion Fields
		 }                              ;

		#endregion Nested 
	}                            ;


}
