/*
 * Loads a line-oriented text GIS export into an in-memory vector layer, reading one line at a time
 * into lineBuffer and slicing fixed-width values out of it with ReadChars. setUp drives up to two
 * passes of LoadFile. When ShapeType is still unknown, a probing pass only records in
 * detectedShapeTypes which section keywords occur, a type is chosen from them, and a second pass
 * builds shapes. LoadFile dispatches each line by its first space-separated token to the arc,
 * point, polygon, skip and attribute parsers, which read their own data lines and share the
 * stream, line counter and end-of-file flag. For a polygon layer, arcs are held in arcShapes so
 * the later polygon section can stitch rings from them by arc number, and attribute tables are
 * matched to the shapes already loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerE00")]
	public partial class DRAROVEL_LayerE00 : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Used to recognise attribute-table keywords; LoadFile takes it from the header line's
		/// third token, or from the upper-cased layer path when that token is missing.
		/// </summary>
		internal string fileBaseName;
		/// <summary>
		/// Open only during LoadFile and freed in its finally block.
		/// </summary>
		internal DRAROVEL_BufferedFileStream fileStream;
		/// <summary>
		/// 1-based count of lines read in the current pass; it appears in structure errors and lets
		/// LoadFile find the header line.
		/// </summary>
		internal int lineNumber;
		/// <summary>
		/// Unconsumed rest of the current line; ReadChars eats it from the front, and ClearLine
		/// empties it so the next read starts on a fresh line.
		/// </summary>
		internal string lineBuffer;
		internal string lastLine;
		internal int lastShapeIndex;
		internal int lastRecordIndex;
		/// <summary>
		/// Set by readLine as soon as the stream has no more data, so the line just read is still
		/// processed before loops stop.
		/// </summary>
		internal bool endOfFile;
		/// <summary>
		/// Set from the second token of the header line; any other value there fails the load.
		/// </summary>
		internal bool headerFlag;
		/// <summary>
		/// Per-field character widths of attribute records, one entry for each field of the
		/// attribute target and in the same order; AssignAttributes reads fieldTypeCodes[i]
		/// characters for field i.
		/// </summary>
		internal int[] fieldTypeCodes;
		/// <summary>
		/// Non-null only while a polygon layer loads: arcs go here instead of into the layer, and
		/// polygon references index it by arc number minus one.
		/// </summary>
		internal TList arcShapes;
		/// <summary>
		/// True during the detection pass, when section parsers only record their kind and read no
		/// data.
		/// </summary>
		internal bool isProbing;
		internal bool isShapeTypeResolved;
		/// <summary>
		/// Bit set of section kinds seen in the current pass; LoadFile resets it.
		/// </summary>
		internal DRAROVEL_ShapeSet detectedShapeTypes;
		/// <summary>
		/// Decides which sections are loaded; the others are left to LoadFile's line loop.
		/// </summary>
		public DRAROVEL_ShapeType ShapeType;
		internal void ClearLine()
		{
			lineBuffer = "";
		}

		/// <summary>
		/// Reads the next line of the file into lineBuffer (and lastLine) and counts it;
		/// endOfFile is set once the last line has been read.
		/// </summary>
		internal void readLine()
		{
			// Checked first, so a call at end of data leaves an empty buffer instead of reading
			// past the end.
			if (fileStream.Eof())
			{
				lineBuffer = "";
				endOfFile = true;
				return;
			}
			lineBuffer = fileStream.ReadLine() ?? "";
			lastLine = lineBuffer;
			lineNumber++;
			// Tested after the read, so the flag flips while the final line is still in the
			// buffer; loops check it before reading again.
			endOfFile = fileStream.Eof();
		}

		/// <summary>
		/// Takes count characters from the front of lineBuffer. When the buffer is empty, readLine
		/// is called before the next character is taken, so fixed-width values may span lines.
		/// </summary>
		internal string ReadChars(int count)
		{
			int remaining;
			string result = "";
			remaining = count;
			// A count of zero or less returns an empty string and leaves the buffer untouched.
			if (remaining > 0)
			{
				do
				{
					if (System.String.CompareOrdinal(lineBuffer, "") == 0)
					{
						// If readLine hit the end, the buffer stays empty and the indexing below
						// throws; section parsers turn that into a text-structure error.
						readLine();
					}
					result += System.Convert.ToChar(lineBuffer[GisDefs.StringFirst() - 1]);
					lineBuffer = lineBuffer.Remove(0, 1);
					remaining--;
				}
				while (remaining > 0);
			}
			return result;
		}

		/// <summary>
		/// Marks an arc section as present. In a loading pass for arc or polygon layers it then
		/// reads arc records until one whose arc number is -1. Each record header holds seven
		/// 10-character integers: the arc number, five ignored values and the point count. For
		/// other layer types it returns at once, and LoadFile's loop reads past the arc lines,
		/// acting only on lines whose first token is a section keyword.
		/// </summary>
		internal void ParseArcSection(string precision)
		{
			detectedShapeTypes |= DRAROVEL_ShapeSet.gisShapeTypeArc;
			if (!(isProbing))
			{
				int arcNumber = default(int), pointCount = default(int);
				DRAROVEL_ShapeType layerType = ShapeType;
				if (layerType != DRAROVEL_ShapeType.gisShapeTypeArc && layerType != DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					return;
				}
				try
				{
					DRAROVEL_ShapeType currentType = ShapeType;
					if (currentType == DRAROVEL_ShapeType.gisShapeTypePolygon)
					{
						// Polygon layers keep arcs out of the layer so ParsePolygonSection can
						// assemble rings from them.
						arcShapes = new TList();
					}
					// Precision must be exactly one character; Abort raises, and the catch below
					// reports a structure error.
					if ((precision != null ? precision.Length : 0) != 1)
					{
						SysUtils.Abort();
					}
					while (!(endOfFile))
					{
						readLine();
						arcNumber = SysUtils.StrToInt(ReadChars(10));
						ReadChars(10);
						ReadChars(10);
						ReadChars(10);
						ReadChars(10);
						ReadChars(10);
						pointCount = SysUtils.StrToInt(ReadChars(10));
						// -1 in the arc-number column ends the section.
						if (arcNumber == -1)
						{
							return;
						}
						ReadArcShape(precision[GisDefs.StringFirst() - 1], pointCount);
					}
				}
				catch (System.Exception)
				{
					// Every failure, including Abort and number conversion errors, becomes a
					// structure error naming the current line.
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
				}
			}
		}

		/// <summary>
		/// Reads pointCount coordinate pairs after an arc header. Precision '2' means 14-character
		/// values with two points per line, and '3' means 21-character values with one point per
		/// line. Example: 5 points at precision '2' take three lines, holding points 1-2, 3-4 and
		/// 5.
		/// </summary>
		internal void ReadArcShape(char precision, int pointCount)
		{
			int index = 0;
			DRAROVEL_Shape shape = null;
			int width;
			switch (precision)
			{
				case '2':
					width = 14;
					break;
				case '3':
					width = 21;
					break;
				default:
					width = 0;
					SysUtils.Abort();
					break;
			}
			// While a polygon layer loads, the arc is built standalone and kept in arcShapes;
			// otherwise it comes from the layer's CreateShape.
			if (arcShapes != null)
			{
				shape = new DRAROVEL_ShapeArc(null, null, false, 0, this);
				arcShapes.Add(shape);
			}
			else
			{
				shape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			}
			// Unlock sits in the finally block, so the shape is unlocked even when parsing throws.
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			shape.AddPart();
			try
			{
				index = 0;
				// Points start on the line after the header, so the rest of the header line is
				// dropped here.
				readLine();
				if (index < pointCount)
				{
					do
					{
						DRAROVEL_Point point = new DRAROVEL_Point();
						point.X = (GisDefs.DotStrToFloat(ReadChars(width)));
						point.Y = (GisDefs.DotStrToFloat(ReadChars(width)));
						shape.AddPoint(point);
						index++;
						// Clearing after every second point at precision '2' (2 × 2 × 14 = 56
						// characters) and after every point at '3' (2 × 21 = 42) puts the next
						// point at the start of a new line.
						if (precision == '2')
						{
							if (index % 2 == 0)
							{
								ClearLine();
							}
						}
						else
						{
							ClearLine();
						}
					}
					while (index < pointCount);
				}
			}
			finally
			{
				shape.Unlock();
				// When the layer holds exactly one item, its extent is taken from the shape just
				// read.
				if (Items.Count == 1)
				{
					Extent = shape.Extent;
				}
			}
		}

		/// <summary>
		/// Marks a point section. In a loading pass for point or multipoint layers it reads records
		/// whose first 10 characters are a record number, stopping at -1. Other layer types leave
		/// the lines to LoadFile's loop.
		/// </summary>
		internal void ParsePointSection(string precision)
		{
			detectedShapeTypes |= DRAROVEL_ShapeSet.gisShapeTypePoint;
			if (!(isProbing))
			{
				int recordNumber = default(int);
				DRAROVEL_ShapeType layerType = ShapeType;
				if (layerType != DRAROVEL_ShapeType.gisShapeTypePoint && layerType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
				{
					return;
				}
				try
				{
					// Same one-character precision rule as the arc section.
					if ((precision != null ? precision.Length : 0) != 1)
					{
						SysUtils.Abort();
					}
					while (!(endOfFile))
					{
						readLine();
						recordNumber = SysUtils.StrToInt(ReadChars(10));
						if (recordNumber == -1)
						{
							return;
						}
						// ReadPointRecord continues on the same line, just after the record
						// number.
						ReadPointRecord(precision[GisDefs.StringFirst() - 1]);
					}
				}
				catch (System.Exception)
				{
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
				}
			}
		}

		/// <summary>
		/// Reads one point record after its record number. First comes a 10-character value stored
		/// as the shape's Tag, then X and Y. Four more values of the same width follow and are read
		/// and discarded. At precision '3' the buffer is cleared after the first two of those, so
		/// the last two come from the next line. The final ClearLine puts the next record header on
		/// a fresh line.
		/// </summary>
		internal void ReadPointRecord(char precision)
		{
			int width;
			switch (precision)
			{
				case '2':
					width = 14;
					break;
				case '3':
					width = 21;
					break;
				default:
					width = 0;
					SysUtils.Abort();
					break;
			}
			DRAROVEL_Shape shape = null;
			shape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			shape.AddPart();
			try
			{
				// Tag later ties attribute records to this point; see the record loop in
				// ParseAttributeSection.
				shape.Tag = SysUtils.StrToInt(ReadChars(10));
				DRAROVEL_Point point = new DRAROVEL_Point();
				point.X = (GisDefs.DotStrToFloat(ReadChars(width)));
				point.Y = (GisDefs.DotStrToFloat(ReadChars(width)));
				shape.AddPoint(point);
				ReadChars(width);
				ReadChars(width);
				if (precision == '3')
				{
					ClearLine();
				}
				ReadChars(width);
				ReadChars(width);
				ClearLine();
			}
			finally
			{
				shape.Unlock();
				if (Items.Count == 1)
				{
					Extent = shape.Extent;
				}
			}
		}

		/// <summary>
		/// Marks a polygon section and, for polygon layers only, builds polygons from the arcs
		/// gathered earlier in arcShapes. Each record header is an arc count of 10 characters
		/// followed by four values of the precision's width, spread over two lines at precision
		/// '3'. A count of -1 ends the section.
		/// </summary>
		internal void ParsePolygonSection(string precision)
		{
			detectedShapeTypes |= DRAROVEL_ShapeSet.gisShapeTypePolygon;
			if (!(isProbing))
			{
				int width = default(int), arcCount = default(int);
				bool isUniverse = false;
				DRAROVEL_ShapeType layerType = ShapeType;
				if (layerType == DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					try
					{
						switch (precision[GisDefs.StringFirst() - 1])
						{
							case '2':
								width = 14;
								break;
							case '3':
								width = 21;
								break;
							default:
								width = 0;
								SysUtils.Abort();
								break;
						}
						// Without an arc section earlier in this pass there are no arcs to
						// reference, so the section fails as a structure error.
						if (arcShapes == null)
						{
							SysUtils.Abort();
						}
						// The first polygon record is read without creating a shape; isUniverse is
						// cleared after it.
						isUniverse = true;
						while (!(endOfFile))
						{
							readLine();
							arcCount = SysUtils.StrToInt(ReadChars(10));
							ReadChars(width);
							ReadChars(width);
							if (precision[GisDefs.StringFirst() - 1] == '3')
							{
								ClearLine();
							}
							ReadChars(width);
							ReadChars(width);
							// Drops the rest of the header line so the arc references start on a
							// new line.
							ClearLine();
							if (arcCount == -1)
							{
								break;
							}
							ReadPolygonRing(arcCount, isUniverse);
							isUniverse = false;
						}
					}
					catch (System.Exception)
					{
						throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
					}
				}
			}
		}

		/// <summary>
		/// Reads arcCount arc references, two per line, each made of three 10-character values of
		/// which only the first, a signed arc number, is used. A positive number appends that arc's
		/// points from start to end, a negative one appends them from end to start, and 0 starts a
		/// new part. firstPoint and lastPoint track where the current part began and where its
		/// latest arc ended.
		/// </summary>
		internal void ReadPolygonRing(int arcCount, bool isUniverse)
		{
			int index = 0;
			DRAROVEL_Shape shape = null, arc = null;
			int stop = 0, arcIndex = 0, arcNumber = 0;
			DRAROVEL_Point firstPoint = new DRAROVEL_Point(), lastPoint = new DRAROVEL_Point();
			bool newPart = false;
			// The first record still has its references read to keep the file position right, but
			// no shape is made.
			if (!(isUniverse))
			{
				shape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
				shape.Lock(DRAROVEL_Lock.gisLockExtent);
				shape.AddPart();
				newPart = true;
			}
			else
			{
				shape = null;
				newPart = false;
			}
			try
			{
				int first = 1;
				int last = arcCount;
				arcIndex = first;
				// arcIndex runs from 1 to arcCount; last is raised by one so the do-while stops
				// after arcCount references, and a count of 0 reads nothing.
				if (last >= arcIndex)
				{
					last++;
					do
					{
						arcNumber = SysUtils.StrToInt(ReadChars(10));
						ReadChars(10);
						ReadChars(10);
						// After the second reference on a line the rest is dropped; with 3
						// references, 1 and 2 come from the first line and 3 from the next.
						if (arcIndex % 2 == 0)
						{
							ClearLine();
						}
						if (!(isUniverse) && shape != null)
						{
							// Arc number 0 separates parts.
							if (arcNumber == 0)
							{
								// An unclosed part is closed by appending its own points in
								// reverse: A,B,C becomes A,B,C,C,B,A and ends at A.
								if (!(GisDefs.GisIsSamePoint(firstPoint, lastPoint)))
								{
									index = shape.GetPartSize(shape.GetNumParts() - 1) - 1;
									if (index >= 0)
									{
										do
										{
											shape.AddPoint(shape.GetPoint(shape.GetNumParts() - 1, index));
											index--;
										}
										while (index != -1);
									}
								}
								shape.AddPart();
								newPart = true;
							}
							else
							{
								// Arc numbers are 1-based positions in arcShapes, that is, the
								// order in which arcs appeared in the arc section; an out-of-range
								// number throws and becomes a structure error in the caller.
								arc = arcShapes[System.Math.Abs(arcNumber) - 1] as DRAROVEL_Shape;
								if (arcNumber > 0)
								{
									// Only the first arc of a part sets firstPoint.
									if (newPart)
									{
										firstPoint = arc.GetPoint(0, 0);
									}
									int start = 0;
									stop = arc.GetPartSize(0) - 1;
									index = start;
									if (stop >= index)
									{
										stop++;
										do
										{
											shape.AddPoint(arc.GetPoint(0, index));
											index++;
										}
										while (index != stop);
									}
									lastPoint = arc.GetPoint(0, arc.GetPartSize(0) - 1);
								}
								else
								{
									// A negative number walks the arc backwards, so its last point
									// starts the segment and its first point ends it.
									if (newPart)
									{
										firstPoint = arc.GetPoint(0, arc.GetPartSize(0) - 1);
									}
									index = arc.GetPartSize(0) - 1;
									if (index >= 0)
									{
										do
										{
											shape.AddPoint(arc.GetPoint(0, index));
											index--;
										}
										while (index != -1);
									}
									lastPoint = arc.GetPoint(0, 0);
								}
								newPart = false;
							}
						}
						arcIndex++;
					}
					while (arcIndex != last);
				}
				// The last part gets the same closing as parts ended by a 0 reference.
				if (shape != null && !(GisDefs.GisIsSamePoint(firstPoint, lastPoint)))
				{
					index = shape.GetPartSize(shape.GetNumParts() - 1) - 1;
					if (index >= 0)
					{
						do
						{
							shape.AddPoint(shape.GetPoint(shape.GetNumParts() - 1, index));
							index--;
						}
						while (index != -1);
					}
				}
			}
			finally
			{
				if (shape != null)
				{
					shape.Unlock();
				}
				if (Items.Count == 1)
				{
					Extent = shape.Extent;
				}
			}
		}

		/// <summary>
		/// Reads and discards lines until the right-trimmed text of a line matches a resource
		/// string case-insensitively, or the file ends.
		/// </summary>
		internal void SkipToEndOfSection(string precision)
		{
			try
			{
				while (!(endOfFile))
				{
					readLine();
					if (SysUtils.CompareText(SysUtils.TrimRight(lineBuffer), Strings.ResourceStrings.ResolveString(315788)) == 0)
					{
						break;
					}
				}
			}
			catch (System.Exception)
			{
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
			}
		}

		/// <summary>
		/// Reads an attribute table: field definition lines, then records. The records are either
		/// written onto the layer's shapes or read into a throwaway layer so the file position
		/// moves past them. token1 to token5 are the second to sixth tokens of the section line.
		/// When token1 matches a resource string, the field and record counts sit one token further
		/// right (token3 and token5 instead of token2 and token4).
		/// </summary>
		internal void ParseAttributeSection(string tableKind, string token1, string token2, string token3, string token4, string token5)
		{
			int index = 0, fieldCount = 0;
			DRAROVEL_Shape shape = null;
			int recordCount = 0;
			string fieldName = "";
			int fieldWidth = 0, fieldDecimal = 0, fieldType = 0, fieldNumber = 0;
			bool skipFirst = false;
			DRAROVEL_LayerVector target = null;
			bool useTemporary = false;
			bool assigned = false;
			string fieldCountText = "", recordCountText = "";
			if (System.String.CompareOrdinal(token1, Strings.ResourceStrings.ResolveString(315798)) != 0)
			{
				recordCountText = token4;
				fieldCountText = token2;
			}
			else
			{
				recordCountText = token5;
				fieldCountText = token3;
			}
			useTemporary = false;
			object freed = null;
			DRAROVEL_ShapeType arcType = ShapeType;
			// A table whose kind does not fit the layer type is read into a temporary layer and
			// discarded.
			if (arcType == DRAROVEL_ShapeType.gisShapeTypeArc && System.String.CompareOrdinal(tableKind, Strings.ResourceStrings.ResolveString(315806)) != 0)
			{
				useTemporary = true;
			}
			DRAROVEL_ShapeType layerType = ShapeType;
			if (layerType == DRAROVEL_ShapeType.gisShapeTypePoint || layerType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint || layerType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				if (System.String.CompareOrdinal(tableKind, Strings.ResourceStrings.ResolveString(315818)) != 0)
				{
					useTemporary = true;
				}
			}
			// An empty layer, as in the probing pass, also sends the table to the temporary layer.
			if (Items.Count <= 0)
			{
				useTemporary = true;
			}
			try
			{
				if (!(useTemporary))
				{
					target = this;
				}
				else
				{
					target = new DRAROVEL_LayerVector();
				}
				try
				{
					index = 0;
					fieldCount = SysUtils.StrToInt(fieldCountText);
					// Widths are rebuilt for each table, one entry per field added below.
					fieldTypeCodes = null;
					DRAROVEL_ShapeType polygonType = ShapeType;
					// Tells the record loop below not to advance past the first shape on the first
					// assignment.
					skipFirst = (polygonType == DRAROVEL_ShapeType.gisShapeTypePolygon);
					if (index < fieldCount)
					{
						do
						{
							readLine();
							if (index < fieldCount)
							{
								// Definition columns are offsets from StringFirst: name in the
								// first 16 characters, width in 3 at 16, decimals in 1 at 33
								// (taken as 0 when the character at 32 matches a resource string),
								// type in 3 at 34, and field number in 4 at 65.
								fieldName = SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst(), 16));
								fieldWidth = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst() + 16, 3));
								fieldType = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst() + 34, 3));
								fieldNumber = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst() + 65, 4));
								if (System.String.CompareOrdinal(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst() + 32, 1), Strings.ResourceStrings.ResolveString(315830)) != 0)
								{
									fieldDecimal = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(lineBuffer, GisDefs.StringFirst() + 33, 1));
								}
								else
								{
									fieldDecimal = 0;
								}
								// A definition with a field number of 0 or less adds no field and
								// no width.
								if (fieldNumber > 0)
								{
									// The type code picks a field type and the width its values
									// take in each record. 10 gives a date of 8 characters; 20 and
									// 30 give string and number of the declared width; 40 gives a
									// float of 14. 50 gives a number of 6 or 11 characters for
									// declared width 2 or 4, and 60 a number with decimals of 14
									// or 24 for width 4 or 8. Any other code or width aborts the
									// table.
									switch (fieldType)
									{
										case 10:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeDate, 0, 0);
											System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
											fieldTypeCodes[fieldTypeCodes.Length - 1] = 8;
											break;
										case 20:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeString, fieldWidth, 0);
											System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
											fieldTypeCodes[fieldTypeCodes.Length - 1] = fieldWidth;
											break;
										case 30:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, fieldWidth, 0);
											System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
											fieldTypeCodes[fieldTypeCodes.Length - 1] = fieldWidth;
											break;
										case 40:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeFloat, 0, 0);
											System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
											fieldTypeCodes[fieldTypeCodes.Length - 1] = 14;
											break;
										case 50:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, 11, 0);
											switch (fieldWidth)
											{
												case 2:
													System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
													fieldTypeCodes[fieldTypeCodes.Length - 1] = 6;
													break;
												case 4:
													System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
													fieldTypeCodes[fieldTypeCodes.Length - 1] = 11;
													break;
												default:
													SysUtils.Abort();
													break;
											}
											break;
										case 60:
											target.AddField(fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, fieldWidth, fieldDecimal);
											switch (fieldWidth)
											{
												case 4:
													System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
													fieldTypeCodes[fieldTypeCodes.Length - 1] = 14;
													break;
												case 8:
													System.Array.Resize(ref fieldTypeCodes, (fieldTypeCodes != null ? fieldTypeCodes.Length : 0) + 1);
													fieldTypeCodes[fieldTypeCodes.Length - 1] = 24;
													break;
												default:
													SysUtils.Abort();
													break;
											}
											break;
										default:
											SysUtils.Abort();
											break;
									}
								}
							}
							index++;
						}
						while (index < fieldCount);
					}
					// Records are paired with the layer's shapes in enumeration order, and record
					// indexes are 1-based here.
					if (System.Object.Equals(target, this))
					{
						index = 0;
						recordCount = SysUtils.StrToInt(recordCountText);
						shape = target.FindFirst(GisDefs.GisWholeWorld(), "");
						while (index < recordCount && shape != null)
						{
							index++;
							// A shape with a positive Tag takes only the record whose index equals
							// it. At a lower index the record is read but not assigned, and the
							// shape stays current; at a higher index the index advances without
							// reading a line.
							if (shape.Tag <= index)
							{
								assigned = AssignAttributes(index, target, shape);
							}
							else
							{
								assigned = false;
							}
							// For polygons the first assigned record does not advance the shape.
							// With Tags of 0 or less, the first polygon's fields are written from
							// record 1 and then overwritten by record 2, so polygon n ends with
							// record n+1.
							if (skipFirst)
							{
								skipFirst = false;
							}
							else if (assigned)
							{
								shape = target.FindNext();
							}
						}
					}
					else
					{
						// For a temporary target every record line is read and dropped.
						index = 0;
						recordCount = SysUtils.StrToInt(recordCountText);
						if (index < recordCount)
						{
							do
							{
								AssignAttributes(index, target, null);
								index++;
							}
							while (index < recordCount);
						}
					}
				}
				finally
				{
					// Only the temporary layer is freed; the layer itself stays.
					if (!(System.Object.Equals(target, this)))
					{
						freed = target;
						GisDefs.FreeObject(ref freed);
						target = freed as DRAROVEL_LayerVector;
					}
				}
			}
			catch (System.Exception)
			{
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
			}
		}

		/// <summary>
		/// Reads one record starting on a fresh line, field by field through ReadChars, so a long
		/// record can continue on the following lines. Each value is converted by field type and,
		/// when target is this layer, written to shape. Returns true if at least one field was
		/// written; with no fields a line is still read and false is returned.
		/// </summary>
		internal bool AssignAttributes(int recordIndex, DRAROVEL_LayerVector target, DRAROVEL_Shape shape)
		{
			object value = null;
			int fieldIndex = 0;
			DRAROVEL_FieldInfo fieldInfo = null;
			bool assigned = false;
			fieldIndex = 0;
			readLine();
			while (fieldIndex < target.Fields.Count)
			{
				fieldInfo = target.FieldInfo(fieldIndex);
				// fieldTypeCodes must hold an entry for every field of target, in the same order.
				value = ReadChars(fieldTypeCodes[fieldIndex]);
				DRAROVEL_FieldType fieldType = fieldInfo.FieldType;
				switch (fieldType)
				{
					case DRAROVEL_FieldType.gisFieldTypeString:
						value = SysUtils.TrimRight(GisDefs.VarToString(value));
						break;
					case DRAROVEL_FieldType.gisFieldTypeNumber:
						try
						{
							// A blank number becomes Null. Otherwise it is parsed with a dot
							// decimal separator and re-formatted with a resource format string
							// from the field's width and decimals; a parse error also gives Null.
							if (System.String.CompareOrdinal(SysUtils.Trim(GisDefs.VarToString(value)), "") == 0)
							{
								value = Variants.Null();
							}
							else
							{
								string format = Strings.ResourceStrings.ResolveString(315836);
								object[] arguments = new object[3];
								arguments[0] = (fieldInfo.NewWidth);
								arguments[1] = (fieldInfo.NewDecimal);
								arguments[2] = (GisDefs.DotStrToFloat(GisDefs.VarToString(value)));
								value = SysUtils.Format(format, arguments);
							}
						}
						catch (System.Exception)
						{
							value = Variants.Null();
						}
						break;
					case DRAROVEL_FieldType.gisFieldTypeDate:
						try
						{
							string text = SysUtils.Trim(GisDefs.VarToString(value));
							int length = 0;
							if (text == null)
							{
								length = 0;
							}
							else
							{
								length = text.Length;
							}
							// Values shorter than 8 characters, and one specific resource value,
							// are replaced by resource strings before splitting.
							if (length < 8)
							{
								value = Strings.ResourceStrings.ResolveString(315850);
							}
							else if (VariantHelper.op_Equality(value, Strings.ResourceStrings.ResolveString(315870)))
							{
								value = Strings.ResourceStrings.ResolveString(315890);
							}
							// The value is split into characters 1-4, 5-6 and 7-8 joined by
							// resource separators; "abcdefgh" gives "abcd", "ef" and "gh" with a
							// separator between each.
							value = string.Concat(new string[] { SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(GisDefs.VarToString(value), GisDefs.StringFirst(), 4)), Strings.ResourceStrings.ResolveString(315910), SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(GisDefs.VarToString(value), GisDefs.StringFirst() + 4, 2)), Strings.ResourceStrings.ResolveString(315916), SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(GisDefs.VarToString(value), GisDefs.StringFirst() + 6, 2)) });
						}
						catch (System.Exception)
						{
							value = Variants.Null();
						}
						break;
				}
				fieldIndex = fieldIndex + 1;
				if (System.Object.Equals(target, this))
				{
					// Writes only when the shape has no positive Tag or its Tag equals this
					// record's index.
					if (shape.Tag <= 0 || shape.Tag == recordIndex)
					{
						shape.SetField(fieldInfo.NewName, value);
						assigned = true;
					}
				}
			}
			return assigned;
		}

		/// <summary>
		/// Resolves the shape type, then loads the file. With an unknown type, a probing pass
		/// collects section kinds and the type is chosen in the order polygon, arc, multipoint,
		/// point; if none was seen the load fails. The loading pass then reads the whole file again
		/// with isProbing off.
		/// </summary>
		protected internal override void setUp()
		{
			base.setUp();
			isShapeTypeResolved = false;
			App.Attributes.TextFields tokens = new App.Attributes.TextFields();
			if (ShapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown)
			{
				isProbing = true;
				LoadFile(ref tokens, this);
				if ((detectedShapeTypes & DRAROVEL_ShapeSet.gisShapeTypePolygon) != 0)
				{
					ShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
				}
				else if ((detectedShapeTypes & DRAROVEL_ShapeSet.gisShapeTypeArc) != 0)
				{
					ShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
				}
				else if ((detectedShapeTypes & DRAROVEL_ShapeSet.gisShapeTypeMultiPoint) != 0)
				{
					ShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
				}
				else if ((detectedShapeTypes & DRAROVEL_ShapeSet.gisShapeTypePoint) != 0)
				{
					ShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				}
				else
				{
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_E00ENTRY + Strings.ResourceStrings.ResolveString(315922) + Strings.ResourceStrings.ResolveString(315932) + Strings.ResourceStrings.ResolveString(315938) + Strings.ResourceStrings.ResolveString(315948) + Strings.ResourceStrings.ResolveString(315954), Path, 0);
				}
				isShapeTypeResolved = true;
			}
			// The layer accepts only the resolved type, as the single bit at that type's ordinal.
			FSupportedShapes = (DRAROVEL_ShapeSet)(1 << (int)ShapeType);
			isProbing = false;
			LoadFile(ref tokens, this);
			// The file's age is recorded only when the path exists as a file.
			if (GisDefs.SafeFileExists(Path))
			{
				FAge = ((DateTime)GisDefs.GisFileAge(Path));
			}
			// The description is a resource prefix plus a resource suffix chosen by shape type.
			FFileInfo = Strings.ResourceStrings.ResolveString(315964);
			switch (ShapeType)
			{
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					FFileInfo += Strings.ResourceStrings.ResolveString(316024);
					break;
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					FFileInfo += Strings.ResourceStrings.ResolveString(316034);
					break;
				default:
					FFileInfo += Strings.ResourceStrings.ResolveString(316046);
					break;
			}
		}

		protected internal override void doDestroy()
		{
			base.doDestroy();
		}

		public DRAROVEL_LayerE00() 
		{
			// Marks the layer as persistent and held in memory.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
			arcShapes = null;
			// Unknown makes setUp probe the file unless PreRecognize sets a type first.
			ShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown;
		}

		/// <summary>
		/// Presets ShapeType from the path so setUp can skip the probing pass. For local paths the
		/// suffix is the text after the first match of a resource marker, and server paths get an
		/// empty suffix. A case-insensitive match against three resource strings selects arc,
		/// polygon or point; anything else leaves ShapeType as it was. The base result is returned
		/// unchanged.
		/// </summary>
		public override bool PreRecognize(string _path, ref string _newPath)
		{
			NameHolders.NameHolder suffix = new NameHolders.NameHolder();
			int position = 0;
			bool result = base.PreRecognize(_path, ref _newPath);
			if (!(GisDefs.IsServerPath(_path)))
			{
				position = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(316056), _path);
				if (position == 0)
				{
					suffix.Name = "";
				}
				else
				{
					suffix.Name = Borland.Delphi.Units.System.CopyStringPart(_path, position + 1, int.MaxValue);
				}
			}
			else
			{
				suffix.Name = "";
			}
			if (IsSuffix(ref suffix, Strings.ResourceStrings.ResolveString(316062)))
			{
				ShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
			}
			else if (IsSuffix(ref suffix, Strings.ResourceStrings.ResolveString(316072)))
			{
				ShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
			}
			else if (IsSuffix(ref suffix, Strings.ResourceStrings.ResolveString(316082)))
			{
				ShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
			}
			return result;
		}

		/// <summary>
		/// Forces the static initialisation of the GisLayerE00 unit type before this class is used.
		/// </summary>
		static DRAROVEL_LayerE00()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerE00).TypeHandle);
		}

			/// <summary>
			/// Exact, case-sensitive match against the line's first token.
			/// </summary>
			private static bool IsKeyword(ref App.Attributes.TextFields tokens, string keyword ) { return System.String.CompareOrdinal(tokens.Name, keyword) == 0; }
			/// <summary>
			/// Attribute-table keywords are the file base name followed by a resource suffix,
			/// compared exactly.
			/// </summary>
			private static bool IsLayerKeyword(DRAROVEL_LayerE00 _this, ref App.Attributes.TextFields tokens, string keyword ) { return System.String.CompareOrdinal(tokens.Name, _this.fileBaseName + keyword) == 0; }
			/// <summary>
			/// Splits lineBuffer on spaces into up to seven tokens, held in Name, Description,
			/// Author, Version, Url, License and Notes. A line that begins with a space is not
			/// split, so its Name stays empty and LoadFile never dispatches it.
			/// </summary>
			private static void SplitLine(DRAROVEL_LayerE00 _this, ref App.Attributes.TextFields tokens ) {
				tokens.Name = "";
				tokens.Description = "";
				tokens.Author = "";
				tokens.Version = "";
				tokens.Url = "";
				tokens.License = "";
				tokens.Notes = "";
				if (System.String.CompareOrdinal(_this.lineBuffer, "") <= 0 || ( _this.lineBuffer[0] != ' ' ) ){
					tokens.Tokenizer.ExecuteEx(_this.lineBuffer, ' ');
					if (tokens.Tokenizer.Result.Count > 0) tokens.Name = tokens.Tokenizer.Result.get_Strings(0); 
					if (tokens.Tokenizer.Result.Count > 1) tokens.Description = tokens.Tokenizer.Result.get_Strings(1); 
					if (tokens.Tokenizer.Result.Count > 2) tokens.Author = tokens.Tokenizer.Result.get_Strings(2); 
					if (tokens.Tokenizer.Result.Count > 3) tokens.Version = tokens.Tokenizer.Result.get_Strings(3); 
					if (tokens.Tokenizer.Result.Count > 4) tokens.Url = tokens.Tokenizer.Result.get_Strings(4); 
					if (tokens.Tokenizer.Result.Count > 5) tokens.License = tokens.Tokenizer.Result.get_Strings(5); 
					if (tokens.Tokenizer.Result.Count > 6) tokens.Notes = tokens.Tokenizer.Result.get_Strings(6); 
				}
			}
			/// <summary>
			/// Runs one pass over the file: resets per-pass state, opens the stream, checks the
			/// header line and sends each tokenized line to a section parser, which may read
			/// further lines itself. The finally blocks release the viewer's busy state, the stream
			/// and any arcs. In a loading pass, an extent still equal to no-world means no shape
			/// set it, and the load fails with a type-specific message.
			/// </summary>
			private static void LoadFile(ref App.Attributes.TextFields tokens, DRAROVEL_LayerE00 _this ) {
				_this.headerFlag = false;
				_this.lastRecordIndex = -1;
				_this.lastShapeIndex = -1;
				_this.fileStream = new DRAROVEL_BufferedFileStream(_this.Path, DRAROVEL_StreamMode.gisStreamRead);
				_this.endOfFile = false;
				_this.lineNumber = 0;
				// Paired with BusyRelease in the outer finally block.
				if (_this.Viewer != null) {
					_this.Viewer.BusyPrepare(_this, SysUtils.Format(GisResource.GIS_RS_BUSY_READ, new object[] { _this.Name }));
				}
				try {
					_this.detectedShapeTypes = 0;
					tokens.Tokenizer = new DRAROVEL_Tokenizer();
					_this.fieldTypeCodes = null;
					try {
						while (!(_this.endOfFile)) {
							_this.readLine();
							SplitLine(_this, ref tokens);
							// The first line must have at least two tokens: a resource keyword
							// first, and second one of two resource values, which sets headerFlag.
							if (_this.lineNumber == 1) {
								if (tokens.Tokenizer.Result.Count < 2) {
									throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, _this.Path, _this.lineNumber);
								}
								if (!IsKeyword(ref tokens, Strings.ResourceStrings.ResolveString(316092)))
								{
									throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, _this.Path, _this.lineNumber);
								}
								if (System.String.CompareOrdinal(tokens.Description, Strings.ResourceStrings.ResolveString(316102)) == 0)
								{
									_this.headerFlag = false;
								}
								else if (System.String.CompareOrdinal(tokens.Description, Strings.ResourceStrings.ResolveString(316108)) == 0)
								{
									_this.headerFlag = true;
								}
								else 
								{
									throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, _this.Path, _this.lineNumber);
								}
								// Without a third token the base name comes from the upper-cased
								// layer path; otherwise it comes from the header line's text from
								// that token on, without its extension.
								if (tokens.Tokenizer.Result.Count < 3) {
									string path = _this.Path;
									string upperPath = "";
									if (System.String.CompareOrdinal(path, null) != 0)
									{
										upperPath = path.ToUpper();
									}
									else
									{
										upperPath = "";
									}
									_this.fileBaseName = GisDefs.GetFileNameNoExt(upperPath);
								} else 
								{
									_this.fileBaseName = GisDefs.GetFileNameNoExt(Borland.Delphi.Units.System.CopyStringPart(_this.lineBuffer, Borland.Delphi.Units.System.Pos(tokens.Author, _this.lineBuffer), 8192));
								}
							}
							// A line with no first token is skipped. A parser that read its
							// section returns with the stream after it; one that read nothing
							// leaves the loop at the line after the keyword.
							if (System.String.CompareOrdinal(tokens.Name, "") != 0) {
								if (IsKeyword(ref tokens, Strings.ResourceStrings.ResolveString(316114)))
								{
									_this.ParseArcSection(tokens.Description);
								}
								else if (IsKeyword(ref tokens, Strings.ResourceStrings.ResolveString(316124)))
								{
									_this.ParsePointSection(tokens.Description);
								}
								else if (IsKeyword(ref tokens, Strings.ResourceStrings.ResolveString(316134)))
								{
									_this.ParsePolygonSection(tokens.Description);
								}
								else if (IsKeyword(ref tokens, Strings.ResourceStrings.ResolveString(316144)))
								{
									_this.SkipToEndOfSection(tokens.Description);
								}
								else if (IsLayerKeyword(_this, ref tokens, Strings.ResourceStrings.ResolveString(316154)))
								{
									_this.ParseAttributeSection(Strings.ResourceStrings.ResolveString(316166), tokens.Description, tokens.Author, tokens.Version, tokens.Url, tokens.License);
								}
								else if (IsLayerKeyword(_this, ref tokens, Strings.ResourceStrings.ResolveString(316178)))
								{
									_this.ParseAttributeSection(Strings.ResourceStrings.ResolveString(316190), tokens.Description, tokens.Author, tokens.Version, tokens.Url, tokens.License);
								}
							}
						}	
					} finally {
						object tokenizer = null;
						tokenizer = tokens.Tokenizer;
						GisDefs.FreeObject(ref tokenizer); 
						tokens.Tokenizer = tokenizer as DRAROVEL_Tokenizer;
					}
				}finally{
					if (_this.Viewer != null) {
						_this.Viewer.BusyRelease(_this);
					}
					object stream = null;
					stream = _this.fileStream;
					GisDefs.FreeObject(ref stream); 
					_this.fileStream = stream as DRAROVEL_BufferedFileStream;
					_this.fieldTypeCodes = null;
					// arcShapes and its arcs are freed at the end of each pass, so they exist only
					// while polygons are built.
					if (_this.arcShapes != null) {
						for (int index = 0; index <= _this.arcShapes.Count - 1; index++) {
							GisDefs.FreeObjectNotNil(_this.arcShapes[index]);
						}
					}
					{
						object list = null;
						list = _this.arcShapes;
						GisDefs.FreeObject(ref list); 
						_this.arcShapes = list as TList;
					}
					// Thrown from a finally block, this error replaces any exception already
					// propagating from the pass.
					if (!_this.isProbing && GisDefs.GisIsNoWorld(_this.Extent)) {
						switch (_this.ShapeType) {
							case DRAROVEL_ShapeType.gisShapeTypeArc:
								tokens.Keywords = Strings.ResourceStrings.ResolveString(316202);
								break;
							case DRAROVEL_ShapeType.gisShapeTypePolygon:
								tokens.Keywords = Strings.ResourceStrings.ResolveString(316212);
								break;
							default:
								tokens.Keywords = Strings.ResourceStrings.ResolveString(316222);
								break;
						}
						throw new EGIS_Exception(GisResource.GIS_RS_ERR_E00ENTRY + tokens.Keywords, _this.Path, 0);
					}
				}
			}
			/// <summary>
			/// Case-insensitive comparison of the path suffix.
			/// </summary>
			private static bool IsSuffix(ref NameHolders.NameHolder suffix, string expected ) { return SysUtils.CompareText(suffix.Name, expected) == 0; }
			/// <summary>
			/// Describes DRAROVEL_LayerE00 to code that works through LayerVectorClass: it stores
			/// the layer's type handle and parent class, and CreateInstance returns a new layer.
			/// </summary>
			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class LayerE00Factory : DRAROVEL_LayerVector.LayerVectorClass
			{
				public static DRAROVEL_LayerE00.LayerE00Factory Instance;
				public LayerE00Factory() 
				{
					FInstanceTypeHandle = typeof(DRAROVEL_LayerE00).TypeHandle;
					FClassParent = (DRAROVEL_LayerVector.LayerVectorClass.Instance);
				}

				public override
				object CreateInstance()
				{
					object result = new DRAROVEL_LayerE00();
					return result;
				}

				static LayerE00Factory()
				{
					// The shared Instance is built once, then the layer's class constructor is
					// forced to run.
					Instance = new DRAROVEL_LayerE00.LayerE00Factory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerE00).TypeHandle);
				}
			}
		}
	}
