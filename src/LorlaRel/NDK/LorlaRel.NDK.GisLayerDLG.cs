/*
 * Loads a text vector file into an in-memory layer and writes any vector layer back out in the
 * same layout. When the layer opens, setUp skips a fixed block of header lines and reads the
 * point, text and line counts from the next line. It then reads point and text records followed by
 * polyline records. Any other non-empty line is a style record that sets fields on the shape
 * created last. Writing goes through ImportLayer, which makes one pass to count shapes and a
 * second to write the header and every shape to a temporary file. It then swaps that file in for
 * the layer's path and reopens the layer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using io = System.IO;
using Borland.Vcl;
using Borland.Delphi;
using SysUtils = Borland.Vcl.Units.SysUtils;
using ResourceStrings = Strings.ResourceStrings;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDLG")]
	public partial class DRAROVEL_LayerDLG :
		DRAROVEL_LayerVector
	{
		/// <summary>
		/// Open only during setUp; ReadDataLine reads from it and treats null as end of data.
		/// </summary>
		internal DRAROVEL_BufferedFileStream dataStream;
		/// <summary>
		/// Number of lines read so far. ReadHeader uses it to skip header lines, and the read
		/// errors report it.
		/// </summary>
		internal int lineNumber;
		/// <summary>
		/// Parsed from the header when reading. During ImportLayer it holds the counts from the
		/// first pass.
		/// </summary>
		internal int PointCount;
		internal int TextCount;
		internal int LineCount;
		/// <summary>
		/// Shape most recently created by ReadPointRecord or ReadPolyline; ApplyStyleRecord writes
		/// its fields here.
		/// </summary>
		internal DRAROVEL_Shape currentShape;
		internal string headerName;
		/// <summary>
		/// Set in setUp from the file extension; it selects a 14- or 15-line header skip and the
		/// FFileInfo prefix.
		/// </summary>
		internal bool IsAlternateFormat;
		
		public DRAROVEL_LayerDLG ()
		{
			// Adds the persistent, exportable and in-memory flags to whatever subtype flags the
			// base constructor set.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}
		
		/// <summary>
		/// Reads the next line of the data file into _line and counts it in lineNumber. At the
		/// end of the file (or with no file open) _line is empty and the result is false.
		/// </summary>
		internal bool ReadDataLine (out string _line)
		{
			_line = "";
			if (dataStream == null || dataStream.Eof()) {
				return false;
			}
			_line = dataStream.ReadLine();
			if (_line == null) {
				_line = "";
			}
			lineNumber++;
			return true;
		}

		/// <summary>
		/// Expects lineNumber to start at 0, as setUp sets it.
		/// </summary>
		internal void ReadHeader ()
		{
			try {
				int headerLines;
				// The alternate layout has one header line fewer, so its count line is read one
				// line earlier.
				if (IsAlternateFormat) {
					headerLines = 14;
				}
				else {
					headerLines = 15;
				}
				string line;
				// ReadDataLine advances lineNumber, so this consumes lines up to headerLines; the
				// next line read holds the counts.
				while (lineNumber < headerLines) {
					ReadDataLine (out line);
				}
				if (!ReadDataLine (out line)) {
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
				// The count line uses fixed columns, read as start/length pairs: the name comes
				// from characters 1–20 and each count from a 6-character field at 25, 41 or 57.
				headerName = SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(line, 1, 20));
				PointCount = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(line, 25, 6));
				TextCount = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(line, 41, 6));
				LineCount = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(line, 57, 6));
			}
			catch (System.Exception ex) {
				Borland.Delphi.Units.System.ExceptionObject = ex;
				// Any failure, such as a non-numeric count field, zeroes all three counts, so
				// setUp's record loops read nothing.
				PointCount = 0;
				TextCount = 0;
				LineCount = 0;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}
		
		/// <summary>
		/// Turns a non-geometry record's integer tokens into attribute values on currentShape.
		/// </summary>
		internal void ApplyStyleRecord (DRAROVEL_Tokenizer tokenizer)
		{
			int index;
			if (tokenizer.Result.Count > 0) {
				// The first token's absolute value picks the description table. The second token,
				// or -1 when it is missing, picks the entry; FindDescription treats -1 entries as
				// wildcards.
				int majorCode = Math.Abs(SysUtils.StrToInt(tokenizer.Result[0]));
				int minorCode;
				if (tokenizer.Result.Count > 1) {
					minorCode = Math.Abs(SysUtils.StrToInt(tokenizer.Result[1]));
				}
				else {
					minorCode = (-1);
				}
				switch (majorCode) {
					case 50:
						currentShape.SetField(ResourceStrings.ResolveString(345720), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Captions, majorCode, minorCode)));
						break;
					case 90:
						currentShape.SetField(ResourceStrings.ResolveString(345740), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Hints, majorCode, minorCode)));
						break;
					case 170:
						currentShape.SetField(ResourceStrings.ResolveString(345760), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Errors, majorCode, minorCode)));
						break;
					case 180:
						currentShape.SetField(ResourceStrings.ResolveString(345780), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Warnings, majorCode, minorCode)));
						break;
					case 190:
						currentShape.SetField(ResourceStrings.ResolveString(345800), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Notices, majorCode, minorCode)));
						break;
					case 300:
						currentShape.SetField(ResourceStrings.ResolveString(345820), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Tooltips, majorCode, minorCode)));
						break;
					// Any major code not listed above is looked up in the Messages table.
					default:
						currentShape.SetField(ResourceStrings.ResolveString(345840), VariantHelper.op_Implicit(FindDescription(LorlaRel.NDK.Units.GisLayerDLG.DlgLayerInstance.Messages, majorCode, minorCode)));
						break;
				}
			}
			// Writes the tokens at positions index..index+5 into six fixed fields, moving 5 at a
			// time. With 3 tokens, Count-1 is 2, so only the pass at index 0 runs and it fills the
			// first three fields. With a single token the loop does not run. Later passes
			// overwrite the same six fields.
			index = 0;
			while (index < tokenizer.Result.Count - 1) {
				// Only the first field of each pass is skipped when its token is blank; the other
				// five are always parsed.
				if (Borland.Delphi.Units.System.CompareStrings(SysUtils.Trim(tokenizer.Result[index]), "") != 0) {
					currentShape.SetField(ResourceStrings.ResolveString(345860), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index]))));
				}
				if ((index + 1) < tokenizer.Result.Count) {
					currentShape.SetField(ResourceStrings.ResolveString(345884), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index + 1]))));
				}
				if ((index + 2) < tokenizer.Result.Count) {
					currentShape.SetField(ResourceStrings.ResolveString(345908), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index + 2]))));
				}
				if ((index + 3) < tokenizer.Result.Count) {
					currentShape.SetField(ResourceStrings.ResolveString(345932), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index + 3]))));
				}
				if ((index + 4) < tokenizer.Result.Count) {
					currentShape.SetField(ResourceStrings.ResolveString(345956), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index + 4]))));
				}
				if ((index + 5) < tokenizer.Result.Count) {
					currentShape.SetField(ResourceStrings.ResolveString(345980), VariantHelper.op_Implicit(Math.Abs(SysUtils.StrToInt(tokenizer.Result[index + 5]))));
				}
				index += 5;
			}
		}
		
		/// <summary>
		/// Reads the coordinate lines that follow a line record. The count text gives the number of
		/// points, and each point takes two values.
		/// </summary>
		internal void ReadPolyline (string recordType, string pointCountText)
		{
			try {
				currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
				// The extent stays locked while points are added and is released in the finally
				// below, even on early return.
				currentShape.Lock(DRAROVEL_Lock.gisLockExtent);
				currentShape.AddPart();
				try {
					int index;
					DRAROVEL_Tokenizer tokenizer;
					int valuesRead;
					// For example, "5" means 10 values. Lines of 6 and then 4 values are read
					// before the loop ends.
					int valueCount = 2 * SysUtils.StrToInt(pointCountText);
					tokenizer = new DRAROVEL_Tokenizer();
					try {
						valuesRead = 0;
						if (valuesRead < valueCount) {
							do {
								string line;
								// At end of file the shape keeps the points read so far and the
								// record type is not set.
								if (!ReadDataLine(out line)) {
									Borland.Delphi.Units.System.ExceptionObject = null;
									return;
								}
								tokenizer.ExecuteEx(line, ' ');
								index = 0;
								while (index < tokenizer.Result.Count) {
									// Tokens are taken in x,y pairs; DotStrToFloat parses the text
									// as numbers.
									currentShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result[index]), LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result[index + 1])));
									index += 2;
								}
								valuesRead += tokenizer.Result.Count;
							} while (valuesRead < valueCount);
						}
						currentShape.SetField(ResourceStrings.ResolveString(346004), VariantHelper.op_Implicit(recordType));
					}
					finally {
						object tokenizerObject = tokenizer;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokenizerObject);
						tokenizer = tokenizerObject as DRAROVEL_Tokenizer;
					}
				}
				finally {
					currentShape.Unlock();
				}
			}
			catch (System.Exception ex) {
				Borland.Delphi.Units.System.ExceptionObject = ex;
				// Every failure while building the shape is reported as a file-structure error
				// with the current lineNumber.
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
			}
		}
		
		/// <summary>
		/// Builds a single-point shape from already tokenized x and y text and stores the record
		/// type as a field.
		/// </summary>
		internal void ReadPointRecord (string recordType, string xText, string yText)
		{
			try {
				currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
				currentShape.Lock(DRAROVEL_Lock.gisLockExtent);
				try {
					currentShape.AddPart();
					currentShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(xText), LorlaRel.NDK.Units.GisDefs.DotStrToFloat(yText)));
					currentShape.SetField(ResourceStrings.ResolveString(346024), VariantHelper.op_Implicit(recordType));
				}
				finally {
					currentShape.Unlock();
				}
			}
			catch (System.Exception ex) {
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, lineNumber);
			}
			// When Items holds exactly one entry, the layer extent is seeded from this shape's
			// extent.
			if (Items.Count == 1) {
				Extent = currentShape.Extent;
			}
		}
		
		/// <summary>
		/// Linear search. It returns the Description of the first entry whose Index equals code and
		/// whose Version equals subCode or -1. For example, with entries (50,-1,"A") and
		/// (50,2,"B"), code 50 and subCode 2 give "A", because the wildcard comes first. A null
		/// array or no match gives an empty string.
		/// </summary>
		private static string FindDescription (ResourceTables.ResourceEntry[] entries, int code, int subCode)
		{
			int index;
			int end;
			string description;
			description = "";
			int first = 0;
			end = ((entries != null) ? entries.Length : 0) - 1;
			index = first;
			if (end >= index) {
				end++;
				do {
					if (entries[index].Index == code) {
						if (((entries[index].Version == subCode) || (entries[index].Version == (-1)))) {
							description = entries[index].Description;
							break;
						}
					}
					index++;
				} while (index != end);
			}
			return description;
		}
		
		/// <summary>
		/// Holds the global separators so WriteShape can restore them after changing them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		internal struct SeparatorState
		{
			public string DecimalSeparator;
			public string ThousandSeparator;
		}
		
		/// <summary>
		/// Writes 14 fixed lines (4, then one repeated 5 times, then 5 more) and a 15th line
		/// formatted with the counts. Each count is passed twice to the format.
		/// </summary>
		internal void WriteHeader (DRAROVEL_Stream stream, DRAROVEL_LayerVector layer, int pointCount, int textCount, int lineCount)
		{
			App.StreamReferences.StreamReference reference;
			reference.Stream = stream;
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346044));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346136));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346270));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346420));
			// The same resource line is written five times.
			int remaining = 5;
			do {
				WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346568));
				remaining--;
			} while (remaining != 0);
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346712));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346856));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(346980));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(347104));
			WriteHeaderLine(ref reference, ResourceStrings.ResolveString(347228));
			string format = ResourceStrings.ResolveString(347352);
			object[] args = new object[9];
			args[0] = ResourceStrings.ResolveString(347438);
			args[1] = pointCount;
			args[2] = pointCount;
			args[3] = textCount;
			args[4] = textCount;
			args[5] = lineCount;
			args[6] = lineCount;
			args[7] = (byte)(0);
			args[8] = (byte)(0);
			WriteHeaderLine(ref reference, SysUtils.Format(format, args));
		}
		
		/// <summary>
		/// Writes one shape as records. The three id counters belong to the caller, which starts
		/// each at 1. This method advances exactly one of them per shape, chosen by comparing the
		/// shape's record-type field.
		/// </summary>
		internal void WriteShape (DRAROVEL_Stream stream, DRAROVEL_Shape shape, ref int nodeId, ref int areaId, ref int lineId)
		{
			StreamHolderModels.StreamHolder holder;
			holder.Stream = stream;
			int pointsInLine;
			int pointIndex;
			int partIndex;
			int partSize;
			int partCount;
			DRAROVEL_Point point;
			string coordinates;
			string recordType;
			int recordId;
			DRAROVEL_LayerDLG.SeparatorState separators;
			// Numbers are formatted with a fixed decimal separator. Both global separators are
			// saved here and restored in the outer finally, even if writing throws.
			separators.DecimalSeparator = SysUtils.DecimalSeparator;
			separators.ThousandSeparator = SysUtils.ThousandSeparator;
			try {
				SysUtils.DecimalSeparator = ResourceStrings.ResolveString(347464);
				partCount = shape.GetNumParts();
				shape.Lock(DRAROVEL_Lock.gisLockExtent);
				try {
					recordType = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(ResourceStrings.ResolveString(347470)));
					// The id printed on the record comes from whichever counter matches the record
					// type; every other type uses lineId.
					if (Borland.Delphi.Units.System.CompareStrings(recordType, ResourceStrings.ResolveString(347490)) == 0) {
						recordId = areaId;
					}
					else {
						if (Borland.Delphi.Units.System.CompareStrings(recordType, ResourceStrings.ResolveString(347496)) == 0) {
							recordId = nodeId;
						}
						else {
							recordId = lineId;
						}
					}
					if (shape is DRAROVEL_ShapePoint) {
						point = shape.GetPoint(0, 0);
						WriteRecordLine(ref holder, ResourceStrings.ResolveString(347502), new object[] {
							recordType, recordId, point.X, point.Y,
							(byte)(0), (byte)(1), (byte)(0), (byte)(3), (byte)(0), (byte)(0)
						});
					}
					else if (shape is DRAROVEL_ShapeMultiPoint) {
						// A multipoint writes one record line for each point of its first part;
						// any other parts are ignored.
						partSize = shape.GetPartSize(0);
						for (pointIndex = 0; pointIndex < partSize; pointIndex++) {
							point = shape.GetPoint(0, pointIndex);
							WriteRecordLine(ref holder, ResourceStrings.ResolveString(347568), new object[] {
								recordType, recordId, point.X, point.Y,
								(byte)(0), (byte)(0), (byte)(0), (byte)(3), (byte)(0), (byte)(0)
							});
						}
					}
					else if (shape is DRAROVEL_ShapeArc) {
						for (partIndex = 0; partIndex < partCount; partIndex++) {
							partSize = shape.GetPartSize(partIndex);
							// Each part of a line shape gets its own header line carrying the
							// part's point count. Its coordinate lines follow.
							string lineHeader = SysUtils.Format(ResourceStrings.ResolveString(347634), new object[] {
								'L', recordId, (byte)(0), (byte)(0), (byte)(0), (byte)(0),
								' ', partSize, (byte)(3), (byte)(0)
							});
							WriteRecordLine(ref holder, lineHeader, new object[0]);
							coordinates = "";
							pointsInLine = 0;
							for (pointIndex = 0; pointIndex < partSize; pointIndex++) {
								point = shape.GetPoint(partIndex, pointIndex);
								coordinates = coordinates + SysUtils.Format(ResourceStrings.ResolveString(347698), new object[] { point.X, point.Y });
								pointsInLine++;
								// Coordinates are grouped three points per line. For example, 7
								// points give lines of 3, 3 and 1.
								if (pointsInLine > 2) {
									WriteRecordLine(ref holder, coordinates, new object[0]);
									pointsInLine = 0;
									coordinates = "";
								}
							}
							// Flushes a final partial group so no points are lost.
							if (pointsInLine != 0) {
								WriteRecordLine(ref holder, coordinates, new object[0]);
							}
						}
					}
					// Every shape, whatever its type, ends with one attribute line built from six
					// of its fields.
					string attributeFormat = ResourceStrings.ResolveString(347718);
					object[] attributes = new object[6];
					attributes[0] = shape.GetField(ResourceStrings.ResolveString(347758));
					attributes[1] = shape.GetField(ResourceStrings.ResolveString(347782));
					attributes[2] = shape.GetField(ResourceStrings.ResolveString(347806));
					attributes[3] = shape.GetField(ResourceStrings.ResolveString(347830));
					attributes[4] = shape.GetField(ResourceStrings.ResolveString(347854));
					attributes[5] = shape.GetField(ResourceStrings.ResolveString(347878));
					string attributeLine = SysUtils.Format(attributeFormat, attributes);
					WriteRecordLine(ref holder, attributeLine, new object[0]);
					// The counter is advanced only after the shape has been fully written, so the
					// next shape of the same kind gets the next id.
					if (Borland.Delphi.Units.System.CompareStrings(recordType, ResourceStrings.ResolveString(347902)) == 0) {
						areaId++;
					}
					else {
						if (Borland.Delphi.Units.System.CompareStrings(recordType, ResourceStrings.ResolveString(347908)) == 0) {
							nodeId++;
						}
						else {
							lineId++;
						}
					}
				}
				finally {
					shape.Unlock();
				}
			}
			finally {
				SysUtils.DecimalSeparator = separators.DecimalSeparator;
				SysUtils.ThousandSeparator = separators.ThousandSeparator;
			}
		}
		
		/// <summary>
		/// Wraps text in a fixed resource format and writes it to the stream in the reference.
		/// </summary>
		private static void WriteHeaderLine (ref App.StreamReferences.StreamReference reference, string text)
		{
			DRAROVEL_Stream stream = reference.Stream;
			string format = ResourceStrings.ResolveString(348280);
			object[] args = new object[1];
			args[0] = text;
			stream.WriteString(SysUtils.Format(format, args));
		}
		
		/// <summary>
		/// Formats twice. The format string is first filled with _args, then the result is wrapped
		/// in the line format. Callers that pass already-built text use an empty argument array.
		/// </summary>
		private static void WriteRecordLine (ref StreamHolderModels.StreamHolder holder, string format, params object[] _args)
		{
			DRAROVEL_Stream stream = holder.Stream;
			string lineFormat = ResourceStrings.ResolveString(348294);
			object[] args = new object[1];
			args[0] = SysUtils.Format(format, _args);
			stream.WriteString(SysUtils.Format(lineFormat, args));
		}
		
		/// <summary>
		/// Case-insensitive compare of the first token. The caller must make sure there is at least
		/// one token.
		/// </summary>
		private static bool IsRecordType (ref TokenizerModels.TokenizerHolder holder, string recordType)
		{
			return (SysUtils.CompareText(holder.Tokenizer.Result[0], recordType) == 0);
		}
		
		/// <summary>
		/// When Path is set, opens the file, defines the fields and reads every record. Cleanup
		/// runs in the finally even when reading stops early.
		/// </summary>
		protected internal override void setUp ()
		{
			base.setUp();
			if (Borland.Delphi.Units.System.CompareStrings(Path, "") != 0) {
				dataStream = new DRAROVEL_BufferedFileStream(Path, DRAROVEL_StreamMode.gisStreamRead);
				TokenizerModels.TokenizerHolder tokens;
				int count;
				string line;
				{
					string extension = LorlaRel.NDK.Units.GisDefs.GetFileExt(Path);
					string upperExtension;
					// A null extension is compared as an empty string, so the layout flag is
					// false.
					if (Borland.Delphi.Units.System.CompareStrings(extension, null) != 0) {
						upperExtension = extension.ToUpper();
					}
					else {
						upperExtension = "";
					}
					IsAlternateFormat = Borland.Delphi.Units.System.CompareStrings(upperExtension, ResourceStrings.ResolveString(347914)) == 0;
				}
				// Two one-character string fields and six ten-digit numeric fields are defined
				// before any shape is read. The readers and the style records store their values
				// in these fields.
				AddFieldInternal(ResourceStrings.ResolveString(347926), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				AddFieldInternal(ResourceStrings.ResolveString(347946), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				AddFieldInternal(ResourceStrings.ResolveString(347966), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(ResourceStrings.ResolveString(347990), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(ResourceStrings.ResolveString(348014), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(ResourceStrings.ResolveString(348038), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(ResourceStrings.ResolveString(348062), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(ResourceStrings.ResolveString(348086), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				tokens.Tokenizer = new DRAROVEL_Tokenizer();
				if (Viewer != null) {
					Viewer.BusyPrepare(this, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] { Name }));
				}
				lineNumber = 0;
				try {
					ReadHeader();
					count = 0;
					// The first section runs until PointCount+TextCount point or text records have
					// been read. Style lines in between do not count towards that total.
					while (count < (PointCount + TextCount)) {
						if (!ReadDataLine(out line)) {
							Borland.Delphi.Units.System.ExceptionObject = null;
							return;
						}
						tokens.Tokenizer.ExecuteEx(line, ' ');
						if (tokens.Tokenizer.Result.Count > 0) {
							if (((IsRecordType(ref tokens, ResourceStrings.ResolveString(348110))) || (IsRecordType(ref tokens, ResourceStrings.ResolveString(348116))))) {
								// Tokens 2 and 3 of a point or text record are taken as x and y.
								ReadPointRecord(tokens.Tokenizer.Result[0], tokens.Tokenizer.Result[2], tokens.Tokenizer.Result[3]);
								count++;
							}
							else {
								ApplyStyleRecord(tokens.Tokenizer);
							}
						}
					}
					// The second section reads LineCount line records, handled the same way as the
					// first section.
					count = 0;
					while (count < LineCount) {
						if (!ReadDataLine(out line)) {
							Borland.Delphi.Units.System.ExceptionObject = null;
							return;
						}
						tokens.Tokenizer.ExecuteEx(line, ' ');
						if (tokens.Tokenizer.Result.Count > 0) {
							if (IsRecordType(ref tokens, ResourceStrings.ResolveString(348122))) {
								// Token 6 of a line record is its point count. ReadPolyline then
								// reads the coordinate lines that follow it.
								ReadPolyline(tokens.Tokenizer.Result[0], tokens.Tokenizer.Result[6]);
								count++;
							}
							else {
								ApplyStyleRecord(tokens.Tokenizer);
							}
						}
					}
				}
				finally {
					// Loading is not an edit, so the modified flag is cleared. The tokenizer and
					// the data stream are freed here in every case.
					FIsModified = false;
					if (Viewer != null) {
						Viewer.BusyRelease(this);
					}
					{
						object tokenizerObject = tokens.Tokenizer;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokenizerObject);
						tokens.Tokenizer = tokenizerObject as DRAROVEL_Tokenizer;
					}
					{
						object streamObject = dataStream;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref streamObject);
						dataStream = streamObject as DRAROVEL_BufferedFileStream;
					}
				}
			}
			else {
				headerName = ResourceStrings.ResolveString(348128);
			}
			// FFileInfo takes a layout-specific prefix followed by the header name read from the
			// file, or a resource default when there is no path.
			if (IsAlternateFormat) {
				FFileInfo = ResourceStrings.ResolveString(348146) + headerName;
			}
			else {
				FFileInfo = ResourceStrings.ResolveString(348194) + headerName;
			}
		}
		
		protected internal override void doDestroy ()
		{
			base.doDestroy();
		}
		
		/// <summary>
		/// Refuses a path whose file already exists. It then writes this layer to its own path
		/// through ImportLayer, covering the whole world with no type filter.
		/// </summary>
		public override void Build (string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			base.Build(_path, _extent, _type, _dim);
			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(_path)) {
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);
			}
			ImportLayer(this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
		}
		
		/// <summary>
		/// Writes _layer's shapes to this layer's Path, then reloads this layer from that file. A
		/// null _layer does nothing.
		/// </summary>
		public override void ImportLayer (DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _scope, bool _truncated)
		{
			string oldScope = null;
			if (_layer != null) {
				if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx(Path, true, true, true)) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);
				}
				DRAROVEL_Shape sourceShape;
				DRAROVEL_Shape exportShape;
				int nodeId = 1;
				int areaId = 1;
				int lineId = 1;
				PointCount = 0;
				TextCount = 0;
				LineCount = 0;
				uint shapeIndex = 0;
				int lastUid = _layer.GetLastUid();
				bool aborted = false;
				bool written = false;
				// Only one extension is accepted for output; any other throws before any file is
				// touched.
				if (SysUtils.CompareText(LorlaRel.NDK.Units.GisDefs.GetFileExt(Path), ResourceStrings.ResolveString(348242)) != 0) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXTENSION, Path, 0);
				}
				// When source and target are the same file, the source's scope is cleared during
				// both passes and then restored. Both passes therefore see the same shapes.
				bool sameFile = (SysUtils.CompareText(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", Path), LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _layer.Path)) == 0);
				if (_layer.Viewer != null) {
					_layer.Viewer.BusyPrepare(_layer, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
				}
				try {
					try {
						oldScope = _layer.Scope;
						if (sameFile) {
							_layer.Scope = "";
						}
						// First pass: count shapes so the header can carry totals before any
						// record is written. It applies the same filter as the writing pass.
						DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
						try {
							while (enumerator.MoveNext()) {
								sourceShape = enumerator.GetCurrent();
								exportShape = sourceShape.PrepareExportShape(CS, _extent, _truncated, true);
								try {
									if (exportShape != null) {
										if (!((exportShape.IsDeleted))) {
											if ((((_type == exportShape.ShapeType) || (_type == DRAROVEL_ShapeType.gisShapeTypeUnknown)))) {
												string recordType = LorlaRel.NDK.Units.GisDefs.VarToString(exportShape.GetField(ResourceStrings.ResolveString(348254)));
												DRAROVEL_ShapeType shapeType = exportShape.ShapeType;
												// Point and multipoint shapes whose record type
												// matches the text type count as text; others count
												// as points. Arcs count as lines, and other shape
												// types are not counted.
												if (shapeType == DRAROVEL_ShapeType.gisShapeTypePoint || shapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint) {
													if (Borland.Delphi.Units.System.CompareStrings(recordType, ResourceStrings.ResolveString(348274)) == 0) {
														TextCount++;
													}
													else {
														PointCount++;
													}
												}
												else {
													if (shapeType == DRAROVEL_ShapeType.gisShapeTypeArc) {
														LineCount++;
													}
												}
											}
										}
									}
								}
								finally {
									// PrepareExportShape may return the source itself. Only a
									// separate copy is freed.
									if (!object.Equals(sourceShape, exportShape)) {
										object shapeObject = exportShape;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref shapeObject);
										exportShape = shapeObject as DRAROVEL_Shape;
									}
								}
							}
						}
						finally {
							object enumeratorObject = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref enumeratorObject);
							enumerator = enumeratorObject as DRAROVEL_LayerVectorEnumerator;
						}
					}
					finally {
						_layer.Scope = oldScope;
					}
					_layer.PrepareExportFieldNames(32);
					DRAROVEL_Extent commonExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(_layer.Extent, _extent);
					DRAROVEL_BufferedFileStream outputStream;
					try {
						// Output goes to a temporary file first, so the existing file stays in
						// place until writing has finished.
						outputStream = new DRAROVEL_BufferedFileStream(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), DRAROVEL_StreamMode.gisStreamAppend);
						outputStream.CodePage = CodePage;
						outputStream.OutCodePage = OutCodePage;
					}
					catch (System.Exception ex) {
						Borland.Delphi.Units.System.ExceptionObject = ex;
						throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Borland.Delphi.Units.System.GetLastError());
					}
					try {
						WriteHeader(outputStream, _layer, PointCount, TextCount, LineCount);
						oldScope = _layer.Scope;
						if (sameFile) {
							_layer.Scope = "";
						}
						DRAROVEL_LayerVectorEnumerator writeEnumerator = _layer.Loop(_extent, _scope).GetEnumerator();
						try {
							while (writeEnumerator.MoveNext()) {
								sourceShape = writeEnumerator.GetCurrent();
								exportShape = sourceShape.PrepareExportShape(CS, _extent, _truncated, true);
								try {
									if (exportShape != null) {
										if (!((exportShape.IsDeleted))) {
											if ((((_type == exportShape.ShapeType) || (_type == DRAROVEL_ShapeType.gisShapeTypeUnknown)))) {
												WriteShape(outputStream, exportShape, ref nodeId, ref areaId, ref lineId);
											}
										}
									}
								}
								finally {
									if (!object.Equals(sourceShape, exportShape)) {
										object shapeObject = exportShape;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref shapeObject);
										exportShape = shapeObject as DRAROVEL_Shape;
									}
								}
								// Progress is reported on shapes 1, 101, 201 and so on. The viewer
								// can set aborted, which stops the loop.
								if (((shapeIndex % 100) == 1) && (_layer.Viewer != null)) {
									_layer.Viewer.BusyShake(_layer, sourceShape.Uid, lastUid, ref aborted);
									if (aborted) {
										break;
									}
								}
								shapeIndex++;
							}
						}
						finally {
							object enumeratorObject = writeEnumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref enumeratorObject);
							writeEnumerator = enumeratorObject as DRAROVEL_LayerVectorEnumerator;
						}
						// Reached after the loop finishes or after an abort break. An exception
						// skips it, so written stays false.
						written = true;
					}
					finally {
						_layer.Scope = oldScope;
						object streamObject = outputStream;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref streamObject);
						outputStream = streamObject as DRAROVEL_BufferedFileStream;
						// On abort or a failed write only the temporary file is removed. Otherwise
						// the old backup is deleted, the current file becomes the backup, and the
						// temporary file takes its name.
						if (aborted || !written) {
							SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path));
						}
						else {
							SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
							SysUtils.RenameFile(Path, LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
							try {
								// If the temporary file cannot take the real name, the backup is
								// renamed back to Path and the error is rethrown.
								if (!SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Path)) {
									throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, Path, Borland.Delphi.Units.System.GetLastError());
								}
							}
							catch (System.Exception ex) {
								Borland.Delphi.Units.System.ExceptionObject = ex;
								SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(Path), Path);
								throw;
							}
						}
						// Items and fields are dropped and the layer is reopened from Path,
						// whether or not writing succeeded or was aborted.
						Items.Clear();
						Fields.Clear();
						FIsModified = false;
						FIsOpened = false;
						Open();
					}
				}
				finally {
					if (_layer.Viewer != null) {
						_layer.Viewer.BusyRelease(_layer);
					}
				}
			}
		}
		
		/// <summary>
		/// Rewrites the file through ImportLayer only when MustSave reports pending changes.
		/// </summary>
		public override void SaveData ()
		{
			base.SaveData();
			if (MustSave()) {
				ImportLayer(this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
			}
		}
		
		/// <summary>
		/// Forces the static constructor of the LorlaRel.NDK.Units.GisLayerDLG type to run before
		/// this class is first used.
		/// </summary>
		static DRAROVEL_LayerDLG ()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDLG).TypeHandle);
		}
		
		/// <summary>
		/// Class descriptor whose parent is the vector-layer descriptor; CreateInstance builds a
		/// new, unloaded layer.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ClassInfo2 :
			DRAROVEL_LayerVector.LayerVectorClass
		{
			public ClassInfo2 ()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerDLG).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}
			
			public static DRAROVEL_LayerDLG.ClassInfo2 Instance;
			
			public override object CreateInstance ()
			{
				object layer = new DRAROVEL_LayerDLG();
				return layer;
			}
			
			/// <summary>
			/// Creates the single shared descriptor, then makes sure the layer class's own static
			/// setup has run.
			/// </summary>
			static ClassInfo2 ()
			{
				Instance = new DRAROVEL_LayerDLG.ClassInfo2();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerDLG).TypeHandle);
			}
		}
	}
}
