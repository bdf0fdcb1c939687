/*
 * Loads and saves a vector layer kept as a pair of text files. The MIF file holds the header,
 * field list, geometry and styling, and the optional MID file holds one delimited attribute row
 * per shape. setUp scans the MIF line by line and dispatches each line, by its first token or by a
 * contained keyword, to a Read* method. Each geometry reader builds one shape, stores it in
 * currentShape so that later style, font, angle and alignment lines can change it, and then takes
 * the next MID row through ApplyAttributes. Saving goes through ImportLayer, which writes
 * temporary MIF and MID files with WriteHeader and WriteShape, swaps them in for the originals
 * with backups, and reopens the layer from disk. The readers share the open streams, line
 * counters, delimiter and currentShape, so they only work while setUp is scanning.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.Units;
using ResourceStrings = Strings.ResourceStrings ;
using NativeMethods = Interop.NativeMethods ;
using ShapeStreams = App.MifStreams.ShapeStreams ;
using QualifierHolder = App.Qualifiers.QualifierHolder ;
using TitleHolder = Labels.TitleHolder ;

namespace LorlaRel.NDK
{
	using LorlaRel.NDK.Units ;
	using Math = System.Math;

    /// <summary>
    /// Class for Mapinfo MIF/MID layers.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerMIF")]
    public class DRAROVEL_LayerMIF : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Reader over the MIF file. setUp assigns it and frees it in its finally block, so every
		/// Read* method that pulls further lines relies on being called from inside that scan.
		/// </summary>
		internal DRAROVEL_BufferedFileStream mifReader ;
		/// <summary>
		/// Count of MIF lines read so far. It drives the progress callback in ReadMifLine and goes
		/// into each EGIS_Exception, so a structure error points at the line just consumed.
		/// </summary>
		internal Int32 mifLineNumber ;
		/// <summary>
		/// Reader over the MID file. It is null when no MID file exists beside the MIF, in which
		/// case ApplyAttributes does nothing and shapes get no attribute values.
		/// </summary>
		internal DRAROVEL_BufferedFileStream midReader ;
		/// <summary>
		/// Count of MID rows read, reported in the structure error raised by ApplyAttributes.
		/// </summary>
		internal Int32 midLineNumber ;
		/// <summary>
		/// Column separator for MID rows. setUp sets a default from the resource table and replaces
		/// it with the token after the matching header keyword. Only its first character is used
		/// when splitting a row.
		/// </summary>
		internal String delimiter ;
		/// <summary>
		/// Shape most recently built by a geometry reader. ApplyStyle, ReadTextAngle,
		/// ReadLabelAlignment and ReadLabelFont modify it and do nothing while it is null. setUp
		/// clears it on any unrecognised nonblank line.
		/// </summary>
		internal DRAROVEL_Shape currentShape ;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override String getPath(
		)
		{
			// Returns the base path unchanged; PathMIF reads through this, so the layer's own Path
			// is the MIF file.
			return base.getPath();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual String getPathMID(
		)
		{
			// Replaces the extension of Path with the one from getFileExtMID, so both files share
			// the directory and base name.
			return GisDefs.GetPathNoExt( this.Path ) + this.getFileExtMID() ;
	 	}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual String getFileExtMID(
		)
		{
			// The extension text comes from the resource table. Overriding this changes where
			// PathMID, setUp and Build look for the attribute file.
			return ResourceStrings.ResolveString(313212) ;
		}
 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal String ReadMifLine(
		)
		{
			String Result;
			Boolean busy;
			
			busy = false;
			Result = mifReader.ReadLine() ;
			mifLineNumber = mifLineNumber+1;
			// Position and Size are narrowed to Int32 for the callback. The busy flag it sets is
			// never read afterwards, so the scan cannot be cancelled from here.
			if( (mifLineNumber%100==1) && (Viewer != null) ) Viewer.BusyShake( this, ((Int32)(mifReader.Position)), ((Int32)(mifReader.Size)), ref busy );
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal String ReadMidLine(
		)
		{
			String Result;
			
			// Unlike ReadMifLine this sends no progress, because the MIF scan already reports it;
			// it only advances midLineNumber for error messages.
			Result = midReader.ReadLine();
			midLineNumber = midLineNumber+1;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyAttributes(
						DRAROVEL_Shape _shape
		)
		{
			Int32 i;
			Int32 FOR_END;
			DRAROVEL_Tokenizer tokenizer;
			String str;
			TDateTime DateVal;
			object obj;

			// Reads exactly one MID row per call, so it must be called once per shape, in the
			// order the shapes appear in the MIF. Column N of the row is paired with FieldInfo(N),
			// the Nth field added while reading the field definitions.
			if ( midReader != null ) 
			{
				try 
				{
					// When the first shape has just been created, the layer extent is seeded from
					// it before the attributes are read.
					if( Items.Count == 1 ) Extent = _shape.Extent ;
					if( midReader.Eof() ) 
					{
						// Running out of MID rows is not an error: the shape keeps no attributes,
						// and the runtime's current-exception slot is cleared before returning.
						Borland.Delphi.Units.System.ExceptionObject = null ;
						return ;
					}

					str = ReadMidLine();
					tokenizer = new DRAROVEL_Tokenizer() ;
					
					try 
					{
						// Splits on the first character of delimiter, with double quotes as the
						// quoting character, so a delimiter inside a quoted value does not start a
						// new column.
						tokenizer.ExecuteEx( str, delimiter[(GisDefs.StringFirst()-1)],'\"' );
						
						i = 0;
						// The loop runs over the tokens found in the row, not over the field list,
						// so a short row leaves the remaining fields of the shape unset.
						FOR_END = tokenizer.Result.Count-1;
						
						while ( i <= FOR_END )
						{ 
							try
							{
								switch( FieldInfo( i ).FieldType ) 
								{
									case DRAROVEL_FieldType.gisFieldTypeNumber :
									case DRAROVEL_FieldType.gisFieldTypeFloat :
									case DRAROVEL_FieldType.gisFieldTypeBoolean :
										// A numeric or boolean column that is empty or starts with
										// an asterisk becomes Null. Any other text is passed as-is
										// to SetField, which does the conversion.
										if( (tokenizer.Result.get_Strings(i))  == ("") ||
											( tokenizer.Result.get_Strings(i)[(GisDefs.StringFirst()-1)] == '*' ) 
											) 
											_shape.SetField( FieldInfo( i ).NewName, Variants.Null() ) ;
										else 
											_shape.SetField( FieldInfo( i ).NewName, tokenizer.Result.get_Strings(i) ); 
										break ;

									case DRAROVEL_FieldType.gisFieldTypeDate :
										if( (tokenizer.Result.get_Strings(i)) != ("") )
										{
											// Dates are read by position, counted from
											// GisDefs.StringFirst: characters 1-4 give the year,
											// 5-6 the month and 7-8 the day, in YYYYMMDD form.
											// Separators or too few digits make StrToInt or
											// EncodeDate throw, and the catch below then stores
											// Null.
											DateVal = SysUtils.EncodeDate(
												((UInt16)(SysUtils.StrToInt( Borland.Delphi.Units.System.CopyStringPart( tokenizer.Result.get_Strings(i), GisDefs.StringFirst(), 4 ) ))),
												((UInt16)(SysUtils.StrToInt( Borland.Delphi.Units.System.CopyStringPart( tokenizer.Result.get_Strings(i), 4+GisDefs.StringFirst(), 2 ) ))),
												((UInt16)(SysUtils.StrToInt( Borland.Delphi.Units.System.CopyStringPart( tokenizer.Result.get_Strings(i), 6+GisDefs.StringFirst(), 2 ) )))
												);
											_shape.SetField( FieldInfo( i ).NewName, DateVal );
										}
										else
											_shape.SetField( FieldInfo( i ).NewName, Variants.Null() );
										break ;

									default:
										// Every match of one resource-table string is replaced by
										// another before the text is stored. A result that ends up
										// empty is stored as Null.
										str = SysUtils.StringReplace(tokenizer.Result.get_Strings(i), ResourceStrings.ResolveString(313224), ResourceStrings.ResolveString(313232), Borland.Vcl.TReplaceFlags.rfReplaceAll );
										
										if( (str) == ("") )
											_shape.SetField( FieldInfo( i ).NewName, Variants.Null() ) ; 
										else 
											_shape.SetField( FieldInfo( i ).NewName, str ); 
										break ; 
								}
							}
							catch (Exception E)
							{
								Borland.Delphi.Units.System.ExceptionObject = E ;
								// A conversion failure in one column only nulls that field, and
								// the loop moves on to the next column.
								_shape.SetField( FieldInfo( i ).NewName, Variants.Null() ) ;
								Borland.Delphi.Units.System.ExceptionObject = null ;
							}
							
							i++ ;
						}
					}
					finally {
						obj = tokenizer ;
						GisDefs.FreeObject( ref obj );
					}
				}
				catch (Exception E) 
				{
					Borland.Delphi.Units.System.ExceptionObject = E ;
					// Any other failure, including one while tokenizing, is rethrown as a
					// structure error that names the MID path and the number of rows read so far.
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, this.PathMID, midLineNumber );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetCoordinateSystem(
									 String line
		)
		{
			try 
			{
				// The whole source line is passed to GisMapinfoBuildCs, not just its tokens.
				CS = GisCsMapInfo.GisMapinfoBuildCs( line );
			} 
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				
				// On failure the layer is first given a defined, unknown coordinate system. The
				// original exception is then rethrown, which ends the setUp scan.
				CS = GisCsSystems.CSUnknownCoordinateSystem();
				throw;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadFieldDefinitions(
											String arg_0
		)
		{
			String buff;
			String fieldName;
			Int32 I_decimal;
			Int32 len;
			Int32 columns;
			Int32 FOR_END;
			DRAROVEL_Tokenizer parser;
			TitleHolder fieldType = default( TitleHolder );
			object obj;

			try 
			{
				// arg_0 is the column count taken from the header line. A non-numeric count fails
				// here and surfaces as a MIF structure error.
				columns = SysUtils.StrToInt(arg_0);
				parser = new DRAROVEL_Tokenizer();
				try 
				{ 
					FOR_END = columns;
					// Reads one definition line per declared column and stops early at end of
					// file.
					while (FOR_END>0) 
					{
						if( mifReader.Eof() )  break ;

						buff = ReadMifLine();

						// Parentheses and commas are separators too. A line such as `Amount
						// X(12,2)` therefore splits into name, type word, width 12 and decimals 2.
						parser.Execute(buff, new char[] {' ', '\t', '(', ')',',' });
						
						fieldName = "";
						len = 0;
						I_decimal = 0;

						// A blank line still counts against the column total but adds no field.
						if( parser.Result.Count != 0 ) 
						{
							if( parser.Result.Count > 0 )
								fieldName = parser.Result.get_Strings(0);
							
							if( parser.Result.Count > 1 )
								fieldType.Title = parser.Result.get_Strings(1);
							
							if( parser.Result.Count > 2 )
								len = SysUtils.StrToInt( parser.Result.get_Strings(2) );

							if( parser.Result.Count > 3 )
								I_decimal = SysUtils.StrToInt( parser.Result.get_Strings(3) );

							// The type word is compared case-insensitively with each
							// resource-table title. Only the first variant uses the declared width
							// and decimals, and the string variant uses only the width; the rest
							// get fixed sizes. A type word that matches none of them adds no
							// field, which shifts the column-to-field pairing used by
							// ApplyAttributes.
							if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313238) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, len, I_decimal );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313256) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0 );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313274) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, 4, 0 );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313294) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0 );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313312) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeFloat, 20, 5 );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313326) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeString, len, 0 );
							else if( TitleEquals( ref fieldType, ResourceStrings.ResolveString(313338) ) ) AddFieldInternal( fieldName, DRAROVEL_FieldType.gisFieldTypeDate, 8, 0 ); 
						} 

						--FOR_END ; 
					} 

					// After the declared columns, three extra fields are appended unless a field
					// with the checked name already exists. Because they come last, they sit after
					// every MID column.
					if( FindField( ResourceStrings.ResolveString(313350) ) < 0 ) AddFieldInternal( ResourceStrings.ResolveString(313370), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0 );
					if( FindField( ResourceStrings.ResolveString(313390) ) < 0 ) AddFieldInternal( ResourceStrings.ResolveString(313414), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0 );
					if( FindField( ResourceStrings.ResolveString(313438) ) < 0 ) AddFieldInternal( ResourceStrings.ResolveString(313460), DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
				}
				finally 
				{
					obj = parser ;
					GisDefs.FreeObject( ref obj );
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				// Errors here are reported against the MIF path and the MIF line counter.
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPline(
									   String arg_0
		)
		{
			DRAROVEL_Shape shp;
			String str;
			Int32 partcount;
			DRAROVEL_Tokenizer parser;
			Int32 end;
			Int32 FOR_END;
			Int32 POINT_END;
			object obj;
			
			try 
			{
				// The shape is built as a polygon. arg_0 is the number of parts that follow, and
				// each part starts with a line holding its point count.
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon );
				partcount = SysUtils.StrToInt(arg_0);
				// Projection is locked while points are added. The finally block releases the lock
				// even when reading stops early.
				shp.Lock( DRAROVEL_Lock.gisLockProjection );
				parser = new DRAROVEL_Tokenizer();
				try
				{
					FOR_END = partcount;
					while (FOR_END>0)
					{
						if( mifReader.Eof() )  break ;

						str = ReadMifLine();

						try
						{
							// A part header that does not parse as an integer is treated as zero.
							// No part is added, but the header still counts against partcount.
							end = SysUtils.StrToInt(SysUtils.Trim( str ));
						}
						catch (Exception E)
						{
							Borland.Delphi.Units.System.ExceptionObject = E ;
							
							end = 0; 
							Borland.Delphi.Units.System.ExceptionObject = null ;
						}

						if(end != 0) 
						{
							shp.AddPart();

							POINT_END = end;
							while (POINT_END > 0) 
							{
								if( mifReader.Eof() ) break ;

								str = ReadMifLine();
								parser.Execute( str,  new char[] {' ','\t'});
								// A coordinate line without exactly two tokens ends the whole
								// method. The finally block still unlocks and records the shape,
								// but the ApplyAttributes call below is skipped, so no MID row is
								// read for this shape.
								if(parser.Result.Count != 2) 
								{
									Borland.Delphi.Units.System.ExceptionObject = null ;
									return ;
								}
											
								shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(parser.Result.get_Strings(0)),
									GisDefs.DotStrToFloat(parser.Result.get_Strings(1)))
									) ;

								--POINT_END ;
							}
						}
						
						--FOR_END ;
					}
				}
				finally 
				{
					obj = parser ;
					GisDefs.FreeObject( ref obj );
					shp.Unlock();
					// currentShape is assigned here so that style lines after the geometry in the
					// MIF modify this shape.
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			// Attributes are read after the geometry, taking the next MID row.
			ApplyAttributes( shp );

			// Repeated after the attributes so that, if this is the layer's first shape, its
			// finished geometry defines the extent.
			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadRectangle(
											   String arg_0,
											   String arg_1,
											   String arg_2,
											   String arg_3
		)
		{
			DRAROVEL_Shape shp;

			try 
			{
				// arg_0..arg_3 are x1, y1, x2, y2 from the keyword line. The corners are added in
				// the order (x1,y1), (x2,y1), (x2,y2), (x1,y2), with no repeated closing point;
				// for 0 0 10 5 that gives (0,0), (10,0), (10,5), (0,5).
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon );

				try
				{
					shp.Lock( DRAROVEL_Lock.gisLockProjection );
					shp.AddPart();
					
					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_0),
						GisDefs.DotStrToFloat(arg_1))
						);

					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_2),
						GisDefs.DotStrToFloat(arg_1))
						);

					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_2),
						GisDefs.DotStrToFloat(arg_3))
						);
					
					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_0),
						GisDefs.DotStrToFloat(arg_3))
						);				
				}
				finally 
				{
					shp.Unlock();
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPolylineSection(
									  String arg_0,
									  String arg_1
		)
		{
			Int32 arg;
			DRAROVEL_Shape shp;
			DRAROVEL_Tokenizer parser;
			String str;
			Int32 end;
			Int32 FOR_END;
			object obj;

			try 
			{
				// The shape is an arc (line) shape, and each section becomes one part through
				// ReadPolylinePoints.
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc );
				shp.Lock( DRAROVEL_Lock.gisLockProjection );
				try
				{
					// When the first argument equals the resource keyword (case-insensitive),
					// arg_1 is the section count, and each section starts with a line holding its
					// point count.
					if (SysUtils.CompareText( arg_0, ResourceStrings.ResolveString(313482) ) == 0) 
					{
						arg = SysUtils.StrToInt( arg_1 );
						parser = new DRAROVEL_Tokenizer();
						try 
						{
							FOR_END = arg;
							while (FOR_END>0) 
							{ 
								if( mifReader.Eof() ) break ;

								str = ReadMifLine();
								// Unlike ReadPline, a non-numeric section header here throws and
								// becomes a structure error.
								end = SysUtils.StrToInt( SysUtils.Trim( str ));
								ReadPolylinePoints( shp, end );
								--FOR_END ;
							} 
						}
						finally 
						{
							obj = parser ;
							GisDefs.FreeObject( ref obj );
						}
					}
					else 
					{
						// Otherwise only one section follows. Its point count is arg_0 when the
						// keyword line carries it; when the line holds only the keyword, the count
						// is read from the next MIF line.
						if( arg_0 != "" ) 
							end = SysUtils.StrToInt( arg_0 ); 
						else 
							end = SysUtils.StrToInt( SysUtils.Trim( ReadMifLine())  );

						ReadPolylinePoints( shp, end ) ;
					}
				}
				finally 
				{
					shp.Unlock();
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPolylinePoints(
										   DRAROVEL_Shape arg_x,
										   Int32 arg_y
		)
		{
			String str;
			DRAROVEL_Tokenizer parser;
			Int32 FOR_END;
			object obj;
			
			// A new part is started on arg_x before reading, so a section whose points are cut
			// short still leaves a part, possibly an empty one.
			arg_x.AddPart();
			parser = new DRAROVEL_Tokenizer();
			try 
			{
				FOR_END = arg_y;
				while (FOR_END>0) 
				{
					if( mifReader.Eof() ) break ;

					str = ReadMifLine();
					parser.Execute(  str,  new char[] {' ', '\t'});

					// A line without exactly two tokens returns to the caller, which goes on with
					// its next section. The line has been consumed either way.
					if(parser.Result.Count != 2) 
					{
						Borland.Delphi.Units.System.ExceptionObject = null ;
						return ;
					}
					arg_x.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(parser.Result.get_Strings(0)),
                        GisDefs.DotStrToFloat(parser.Result.get_Strings(1)))
						);

					--FOR_END ;
				} 
			}
			finally 
			{
				obj = parser ;
				GisDefs.FreeObject( ref obj );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadLineSegment(
											   String arg_0,
											   String arg_1,
											   String arg_2,
											   String arg_3
		)
		{
			DRAROVEL_Shape shp;

			try 
			{
				// A two-point arc shape from (arg_0,arg_1) to (arg_2,arg_3), all taken from the
				// keyword line. No further MIF lines are read.
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc );
				shp.Lock( DRAROVEL_Lock.gisLockProjection );

				try
				{
					shp.AddPart();

					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_0),
						GisDefs.DotStrToFloat(arg_1))
						);

					shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_2),
						GisDefs.DotStrToFloat(arg_3))
						);
				}
				finally 
				{
					shp.Unlock();
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadTextLabel(
									  String arg_0
		)
		{
			String str;
			String buff;
			DRAROVEL_Shape shp;
			DRAROVEL_Tokenizer parser;
			object obj;

			try 
			{
				// A text label is stored as a point shape with marker size zero, so only its text
				// is drawn.
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint );
				shp.Params.Marker.Size = 0;
				shp.Lock( DRAROVEL_Lock.gisLockProjection );
				try
				{
					shp.AddPart();
		
					parser = new DRAROVEL_Tokenizer();

					try 
					{
						if( mifReader.Eof() ) {
							Borland.Delphi.Units.System.ExceptionObject = null ;
							return ;
						}
						
						str = ReadMifLine();

						// arg_0 is the whole keyword line. If it is shorter than five characters,
						// the label text is on the next line and the coordinate line comes after
						// that. Otherwise the text is on the keyword line and the very next line
						// holds the coordinates.
						if( ( arg_0 == null ? 0 : arg_0.Length ) < 5 ) 
						{
							buff = SysUtils.Trim( str );
							str = ReadMifLine();
						} 
						else 
							buff = "";

						parser.Execute( str,  new char[] {' '});
					
						// Fewer than two tokens on the coordinate line ends the method without
						// reading attributes. The finally blocks still unlock and record the
						// shape.
						if(parser.Result.Count < 2) 
						{
							Borland.Delphi.Units.System.ExceptionObject = null ;
							return ;
						}

						shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(parser.Result.get_Strings(0)),
							GisDefs.DotStrToFloat(parser.Result.get_Strings(3)))
							);

						// The label is bound to a field named from the resource table and drawn
						// left-justified, below and to the right of the point. Its background
						// colour matches the font colour until ReadLabelFont changes them.
						shp.Params.Labels.Field = ResourceStrings.ResolveString(313502);
						
						shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify;
						
						shp.Params.Labels.Color = shp.Params.Labels.FontColor;
						
						shp.Params.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownRight;

						// Inline text drops the first six characters and the last one of the
						// keyword line. Text on its own line drops one character at each end, so a
						// trimmed line `"abc"` yields abc.
						if ( Borland.Delphi.Units.System.CompareStrings( buff, "" ) == 0 ) 
							str = Borland.Delphi.Units.System.CopyStringPart( arg_0, 6+GisDefs.StringFirst(), ( arg_0 == null ? 0 : arg_0.Length ) - 7 ) ; 
						else 
							str = Borland.Delphi.Units.System.CopyStringPart( buff, 1+GisDefs.StringFirst(), ( buff == null ? 0 : buff.Length ) - 2 ) ; 

						// Every match of one resource string is replaced by another before the
						// text is stored in the label field.
						str = SysUtils.StringReplace(str, ResourceStrings.ResolveString(313524), ResourceStrings.ResolveString(313532), Borland.Vcl.TReplaceFlags.rfReplaceAll );
						shp.SetField( ResourceStrings.ResolveString(313538), str );
					}
					finally 
					{
						obj = parser ;
						GisDefs.FreeObject( ref obj );
					}
				}
				finally 
				{
					shp.Unlock();
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadCircle(
								 String arg_0
		)
		{
			DRAROVEL_Point3D pt;
			DRAROVEL_Shape shp;
			DRAROVEL_Tokenizer parser;
			Int32 idx;
			Double k;
			Double x1;
			Double y1;
			Double x2;
			Double y2;
			Double rx;
			Double ry;
			Double startangle;
			Double endangle;
			Double step;
			object obj;

			try 
			{
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc );
				try
				{
					shp.AddPart();
					parser = new DRAROVEL_Tokenizer();
					try
					{
						// arg_0 is the whole keyword line. Tokens 1 to 4 are the corners of the
						// bounding box, and tokens 5 and 6 are the start and end angles in
						// degrees.
						parser.ExecuteEx( arg_0, ' ' );
						x1         = GisDefs.DotStrToFloat( parser.Result.get_Strings(1) );
						y1         = GisDefs.DotStrToFloat( parser.Result.get_Strings(2) );
						x2         = GisDefs.DotStrToFloat( parser.Result.get_Strings(3) );
						y2         = GisDefs.DotStrToFloat( parser.Result.get_Strings(4) );
						startangle = GisDefs.DotStrToFloat( parser.Result.get_Strings(5) );
						endangle   = GisDefs.DotStrToFloat( parser.Result.get_Strings(6) );
					}
					finally
					{
						obj = parser ;
						GisDefs.FreeObject( ref obj );
					}

					// The centre is the midpoint of the box and the radii are half its width and
					// height. For a box 0 0 4 2 the centre is (2,1), with rx 2 and ry 1.
					pt = GisDefs.GisPoint3D( ( x1 + x2 ) / 2, ( y1 + y2 ) / 2, 0 );
					rx = Math.Abs( pt.X - x1 );
					ry = Math.Abs( pt.Y - y1 );

					startangle = startangle * ( Math.PI / 180 );
					endangle   = endangle * ( Math.PI / 180 );
					// An end angle below the start angle wraps by a full turn, so 270 to 90
					// degrees becomes 270 to 450, an arc of 180 degrees.
					if( endangle < startangle )
						endangle = endangle + 2*Math.PI;

					// The span is divided into 90 steps and points are placed for idx 0 to 89,
					// giving 90 points. For 0 to 90 degrees they fall at 0, 1, ..., 89 degrees.
					step = ( endangle - startangle ) / 90; 

					idx = 0;
					do
					{
						k = startangle + idx*step;
						shp.AddPoint( GisDefs.GisPoint( pt.X + rx * Math.Cos(k), pt.Y + ry * Math.Sin(k) ) ) ;
						
						++idx ;
					} while ( idx != 90 );
				}
				finally 
				{
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadPoint(
								 String arg_0,
								 String arg_1
		)
		{
			DRAROVEL_Shape shp;
			DRAROVEL_Tokenizer parser;
			String str;
			object obj;

			try 
			{
				// Coordinates come from the keyword line when arg_0 is non-empty. Otherwise the
				// next MIF line must hold exactly two tokens.
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint );
				shp.Lock( DRAROVEL_Lock.gisLockProjection );
				try
				{
					shp.AddPart();

					if( Borland.Delphi.Units.System.CompareStrings( arg_0, "" ) != 0 )
					{
						shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(arg_0),
							GisDefs.DotStrToFloat(arg_1))
							);
					}
					else
					{
						parser = new DRAROVEL_Tokenizer();
						try
						{
							if( mifReader.Eof() ) 
							{
								Borland.Delphi.Units.System.ExceptionObject = null ;
								return ;
							}

							str = ReadMifLine();
							parser.Execute( str, new char[] {' ', '\t'} );

							// A malformed coordinate line leaves the point without a position, and
							// ApplyAttributes is skipped for it.
							if( parser.Result.Count != 2 ) 
							{
								Borland.Delphi.Units.System.ExceptionObject = null ;
								return ;
							}

							shp.AddPoint( GisDefs.GisPoint(GisDefs.DotStrToFloat(parser.Result.get_Strings(0)),
								GisDefs.DotStrToFloat(parser.Result.get_Strings(1)))
								);
						}
						finally
						{
							obj = parser ;
							GisDefs.FreeObject( ref obj );
						}
					}
				}
				finally 
				{
					shp.Unlock();
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}

			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadEllipse(
											 String arg_0,
											 String arg_1,
											 String arg_2,
											 String arg_3
		)
		{
			DRAROVEL_Shape shp;

			try 
			{
				shp = CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc );
				try
				{
					DRAROVEL_Point3D ptg;
					Double k;
					Double l;
					// The centre and semi-axes are derived from the bounding box as in ReadCircle.
					// StrokeArc then generates the outline over a full turn, from 0 to 2π.
					ptg = GisDefs.GisPoint3D(
						(
						(GisDefs.DotStrToFloat(arg_0) + GisDefs.DotStrToFloat(arg_2)) / 2
						), 
						(
                        (GisDefs.DotStrToFloat(arg_1) + GisDefs.DotStrToFloat(arg_3)) / 2
						), 
						0
						);
				
					k = Math.Abs(ptg.X-GisDefs.DotStrToFloat(arg_0));
					l = Math.Abs(ptg.Y-GisDefs.DotStrToFloat(arg_1));

					shp.StrokeArc( ptg, k, l, 0, 2*Math.PI, 0, 90 );
				}
				finally 
				{
					currentShape = shp;
				}
			}
			catch (Exception E) 
			{
				Borland.Delphi.Units.System.ExceptionObject = E ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
			}
			
			ApplyAttributes( shp );

			if(Items.Count == 1) 
				Extent = shp.Extent ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteHeader(
					   DRAROVEL_Stream _conferr,
					   DRAROVEL_Extent _extent,
					   DRAROVEL_CSCoordinateSystem _cs
	   )
		{
			String buff = null;
			Int32 idx;
			Int32 count;
			Int32 FOR_END;
			DRAROVEL_FieldInfo fld;

			// Writes the fixed opening lines, then one line with the coordinate system text and
			// the extent in XMin, YMin, XMax, YMax order, with the numbers formatted by
			// DotFloatToStr.
			_conferr.WriteLine( ResourceStrings.ResolveString(313560) ) ;
			_conferr.WriteLine( ResourceStrings.ResolveString(313586) ) ;
			_conferr.WriteLine( ResourceStrings.ResolveString(313624) ) ;
			
			_conferr.WriteLine( SysUtils.Format( ResourceStrings.ResolveString(313654), new Object[] {
				( GisCsMapInfo.GisMapinfoCsToText( _cs ) ),
				( GisDefs.DotFloatToStr( _extent.XMin ) ),
				( GisDefs.DotFloatToStr( _extent.YMin ) ),
				( GisDefs.DotFloatToStr( _extent.XMax ) ),
				( GisDefs.DotFloatToStr( _extent.YMax ) )
				} ) );

			// Deleted and temporary fields are skipped here and in WriteAttributes alike, so the
			// declared count matches the number of columns written per MID row.
			count = 0;
			FOR_END = Fields.Count - 1;
			for ( idx = 0 ; idx <= FOR_END ; idx++ )
			{
				fld = FieldInfo( idx );
				if( (!(fld.Deleted)) && (!(fld.Temporary)) ) 
					++count ; 
			}

			_conferr.WriteLine( SysUtils.Format( ResourceStrings.ResolveString(313712), new Object[] { count } ) ) ;

			FOR_END = Fields.Count - 1;
			for ( idx = 0 ; idx <= FOR_END ; idx++ )
			{
				fld = FieldInfo( idx );
				if( (!(fld.Deleted)) && (!(fld.Temporary)) ) 
				{
					// Each field type gets its own format and type word from the resource table.
					// String and number fields include their export width, and numbers also their
					// decimals.
					switch ( fld.FieldType ) 
					{
						case DRAROVEL_FieldType.gisFieldTypeString : buff = SysUtils.Format( ResourceStrings.ResolveString(313736), new Object[] { (fld.ExportName), ResourceStrings.ResolveString(313760), (fld.NewWidth) } ); break ;
						case DRAROVEL_FieldType.gisFieldTypeDate : buff = SysUtils.Format( ResourceStrings.ResolveString(313772), new Object[] { (fld.ExportName), ResourceStrings.ResolveString(313788) } ); break ; 
						case DRAROVEL_FieldType.gisFieldTypeBoolean : buff = SysUtils.Format( ResourceStrings.ResolveString(313800), new Object[] { (fld.ExportName), ResourceStrings.ResolveString(313816) } ); break ;
						case DRAROVEL_FieldType.gisFieldTypeNumber : buff = SysUtils.Format( ResourceStrings.ResolveString(313834), new Object[] { (fld.ExportName), ResourceStrings.ResolveString(313866), (fld.NewWidth), (fld.NewDecimal) } ); break; 
						case DRAROVEL_FieldType.gisFieldTypeFloat : buff = SysUtils.Format( ResourceStrings.ResolveString(313884), new Object[] { (fld.ExportName), ResourceStrings.ResolveString(313900) } ); break;
					}
					_conferr.WriteLine( buff );
				} 
			}
			
			// Closes the header and leaves a blank line before the first object.
			_conferr.WriteLine( ResourceStrings.ResolveString(313914) ) ;
			_conferr.WriteLine("") ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteShape(
					   DRAROVEL_Stream _destf,
					   DRAROVEL_Shape _shape,
					   DRAROVEL_Stream _destfmid,
					   DRAROVEL_Shape _shapemid
	   )
		{
			ShapeStreams streams = default( ShapeStreams );
			Int32 Result;
			DRAROVEL_Point ptg;
			DRAROVEL_Extent fextent = new DRAROVEL_Extent();
			Int32 FOR_END;
			Int32 part;
			Int32 pnt;

			// Primary is the shape whose field values feed the MID row, and Secondary is the shape
			// whose geometry and style are written. Source is the MIF stream and Target the MID
			// stream. ImportLayer passes the original shape as Primary and its prepared copy as
			// Secondary.
			streams.Primary   = _shapemid;
			streams.Target    = _destfmid;
			streams.Secondary = _shape;
			streams.Source    = _destf;

			// The part count chooses between the single-part and multi-part forms below.
			Result = streams.Secondary.GetNumParts();

			streams.Secondary.Lock( DRAROVEL_Lock.gisLockProjection ) ;

			try 
			{ 
				if( streams.Secondary is DRAROVEL_ShapePoint )
				{
					ptg = streams.Secondary.GetPoint(0, 0);

					// A point whose label field is the resource-table name is written as a text
					// object: its text, its estimated bounding box, the font line, and optional
					// angle and justification lines. Any other point is written as a plain point.
					if( Borland.Delphi.Units.System.CompareStrings( streams.Secondary.Params.Labels.Field, ResourceStrings.ResolveString(313926) ) == 0 ) 
					{
						String ppp = VariantToText( streams.Secondary.GetField( streams.Secondary.Params.Labels.Field ) );
						double angl, anglNew;
						
						WriteLineFormat( ref streams, ResourceStrings.ResolveString(313948) ) ;
						WriteLineFormat( ref streams, ResourceStrings.ResolveString(313960), ppp ) ;

						GetLabelRect( ptg, ppp, streams.Secondary.Params.Labels.Rotate, ref fextent );
						
						// The box is written as XMin, YMax, XMax, YMin, that is, top-left then
						// bottom-right.
						WriteLineFormat( ref streams, ResourceStrings.ResolveString(313972),
							GisDefs.DotFloatToStr( fextent.XMin ),
							GisDefs.DotFloatToStr( fextent.YMax ),
							GisDefs.DotFloatToStr( fextent.XMax ),
							GisDefs.DotFloatToStr( fextent.YMin ) );

						WriteLineFormat( ref streams, ResourceStrings.ResolveString(313998),
							ResourceStrings.ResolveString(314038),
							streams.Secondary.Params.Labels.Font.Name,
							GetFontStyle( ref streams ),
							(Byte)0,
							Graphics.ColorToRGB( GisDefs.ConvertColor( streams.Secondary.Params.Labels.FontColor ) ) );

						// Rotation is held in radians and written as negated degrees, so Rotate
						// π/6 gives -30. ReadTextAngle reverses this, so reading and then writing
						// keeps the angle.
						if ( streams.Secondary.Params.Labels.Rotate != 0 )
						{
							angl = streams.Secondary.Params.Labels.Rotate ;
							anglNew = angl * ( 180 / Math.PI ) ; 
							WriteLineFormat( ref streams, ResourceStrings.ResolveString(314050), ResourceStrings.ResolveString(314064), -anglNew );
						}

						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314078), ResourceStrings.ResolveString(314092), GetJustify( ref streams ) );
					}
					else 
					{
						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314110), ResourceStrings.ResolveString(314130),
							GisDefs.DotFloatToStr( ptg.X ), GisDefs.DotFloatToStr( ptg.Y ) );
					}

					// Every point object, text or not, is followed by its symbol style line and
					// then its MID row.
					WriteStyle( ref streams, 2 );
					WriteAttributes( ref streams, this );
				}

				else if( streams.Secondary is DRAROVEL_ShapeMultiPoint )
				{
					// Only part 0 is written. Each point becomes its own MIF point with its own
					// MID row, all taken from the same Primary shape, and one symbol style line
					// follows the last point.
					FOR_END = streams.Secondary.GetPartSize( 0 ) ;

					for ( pnt = 0 ; pnt < FOR_END ; pnt++ )
					{
						ptg = streams.Secondary.GetPoint( 0, pnt ) ;

						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314144), ResourceStrings.ResolveString(314164),
							GisDefs.DotFloatToStr( ptg.X ), GisDefs.DotFloatToStr( ptg.Y ) );

						WriteAttributes( ref streams, this );
					}

					WriteStyle( ref streams, 2 ) ;
				}

				else if( streams.Secondary is DRAROVEL_ShapeArc )
				{
					// A single-part line uses one keyword line carrying the point count.
					// Multi-part lines use a header with the part count, then write each part's
					// point count before its points.
					if(Result == 1)
					{
						FOR_END = streams.Secondary.GetPartSize( 0 ) ;

						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314178), ResourceStrings.ResolveString(314192), FOR_END );

						for ( pnt = 0 ; pnt < FOR_END ; pnt++ )
						{
							ptg = streams.Secondary.GetPoint( 0, pnt ) ;

							WriteLineFormat( ref streams, ResourceStrings.ResolveString(314206),
								GisDefs.DotFloatToStr( ptg.X ), GisDefs.DotFloatToStr( ptg.Y ) );
						}

						WriteAttributes( ref streams, this );
					}
					else
					{
						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314220),
							ResourceStrings.ResolveString(314240),
							ResourceStrings.ResolveString(314254),
							Result );

						for ( part = 0 ; part < Result ; part++ )
						{
							FOR_END = streams.Secondary.GetPartSize( part ) ;

							WriteLineFormat( ref streams, ResourceStrings.ResolveString(314274), FOR_END );

							for ( pnt = 0 ; pnt < FOR_END ; pnt++ )
							{
								ptg = streams.Secondary.GetPoint( part, pnt ) ;

								WriteLineFormat( ref streams, ResourceStrings.ResolveString(314282),
									GisDefs.DotFloatToStr( ptg.X ), GisDefs.DotFloatToStr( ptg.Y ) );
							}
						}

						WriteAttributes( ref streams, this );
					}

					WriteStyle( ref streams, 0 );
				}

				else if( streams.Secondary is DRAROVEL_ShapePolygon )
				{
					// Polygons always use the multi-part form, followed by the MID row, then the
					// pen style for the outline and the brush style for the fill.
					WriteLineFormat( ref streams, ResourceStrings.ResolveString(314296), ResourceStrings.ResolveString(314310), Result );

					for ( part = 0 ; part < Result ; part++ )
					{
						FOR_END = streams.Secondary.GetPartSize( part ) ;

						WriteLineFormat( ref streams, ResourceStrings.ResolveString(314326), FOR_END );

						for ( pnt = 0 ; pnt < FOR_END ; pnt++ )
						{
							ptg = streams.Secondary.GetPoint( part, pnt ) ;

							WriteLineFormat( ref streams, ResourceStrings.ResolveString(314334),
								GisDefs.DotFloatToStr( ptg.X ), GisDefs.DotFloatToStr( ptg.Y ) );
						}
					}

					WriteAttributes( ref streams, this ) ;
					
					WriteStyle( ref streams, 0 );
					WriteStyle( ref streams, 1 ) ;
				}

				else SysUtils.Abort();
			} 
			finally
			{
				streams.Secondary.Unlock();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyStyle(
									 String arg_0,
									 Int32 _mode
	   )
		{
			Int32 width;
			Int32 intstyle;
			Int32 intcolor;
			Int32 patsize;
			String str;
			Byte R;
			Byte G;			
			Byte B;
			DRAROVEL_Tokenizer parser;
			object obj;

			if( currentShape != null ) 
			{
				// arg_0 is the whole style line. A resource-table substring is removed everywhere,
				// then the keyword and the closing character are cut off according to the mode.
				// Mode 0 drops six leading characters, mode 1 four and mode 2 seven, plus one
				// trailing character each time, leaving the comma-separated values.
				str = SysUtils.StringReplace( arg_0, ResourceStrings.ResolveString(314348), "", Borland.Vcl.TReplaceFlags.rfReplaceAll );

				if( _mode == 0 )
					str = Borland.Delphi.Units.System.CopyStringPart( str, 6+GisDefs.StringFirst(), ( str == null ? 0 : str.Length ) - 7 );
				else if( _mode == 1 )
					str = Borland.Delphi.Units.System.CopyStringPart( str, 4+GisDefs.StringFirst(), ( str == null ? 0 : str.Length ) - 5 );
				else
					str = Borland.Delphi.Units.System.CopyStringPart( str, 7+GisDefs.StringFirst(), ( str == null ? 0 : str.Length ) - 8 );

				// Starting values for anything a branch below does not assign. StrToIntDef turns
				// any non-numeric token into 0.
				width = 1; intstyle = 2; patsize = 1;

				parser = new DRAROVEL_Tokenizer();
				try 
				{   
					parser.ExecuteEx( str, ',');

					// Token order depends on the mode. Mode 0 is pattern then colour, mode 2 is
					// style, colour, size, and mode 1 is width, style, colour.
					if( _mode == 0 ) 
					{
						intcolor = SysUtils.StrToIntDef( parser.Result.get_Strings(1), 0);
						width    = SysUtils.StrToIntDef( parser.Result.get_Strings(0), 0);
					} 
					else if( _mode == 2 ) 
					{
						intcolor = SysUtils.StrToIntDef( parser.Result.get_Strings(1), 0);
						patsize  = SysUtils.StrToIntDef( parser.Result.get_Strings(2), 0);
						intstyle = SysUtils.StrToIntDef( parser.Result.get_Strings(0), 0);
					} 
					else 
					{
						intcolor = SysUtils.StrToIntDef( parser.Result.get_Strings(2), 0);
						width    = SysUtils.StrToIntDef( parser.Result.get_Strings(0), 0);
						intstyle = SysUtils.StrToIntDef( parser.Result.get_Strings(1), 0);
					}
				
					// The colour read from the file holds red in bits 16-23, green in 8-15 and
					// blue in 0-7. For example, 0xFF0000 gives R=255, G=0, B=0, and the three
					// bytes are passed to RGB in R, G, B order.
					B = (Byte)(intcolor);
					G = (Byte)(intcolor >> 8);
					R = (Byte)(intcolor >> 16);

					// RGB repacks the three bytes into a colour value for ConvertColor.
					intcolor = (Int32)NativeMethods.RGB( R, G, B ) ;

					// With a viewer, the area colour starts as the viewer background. Mode 0 then
					// overwrites it with the colour read from the file.
					if( Viewer != null )
						currentShape.Params.Area.Color = Viewer.BackColor;

					if( _mode == 0 ) 
					{
						currentShape.Params.Area.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(intcolor)); 
						
						// In mode 0, width holds the pattern number. Values 1 to 8 map to brush
						// styles; 0 or any other value leaves the pattern as it was.
						switch( width )
						{
							case 0: break;
							case 1: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear; break;
							case 2: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsSolid; break;
							case 3: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsHorizontal; break;
							case 4: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsVertical; break;
							case 5: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsBDiagonal; break;
							case 6: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsFDiagonal; break;
							case 7: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsCross; break;
							case 8: currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsDiagCross; break;
						}
					} 
					else if(_mode == 1) 
					{
						// Line colour and area outline colour get the same value, so one pen line
						// styles an arc's line and a polygon's outline alike.
						currentShape.Params.Line.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(intcolor));
						currentShape.Params.Area.OutlineColor = GisDefs.ConvertColor((Borland.Vcl.TColor)(intcolor)); 
				
						// Widths of 11 and above go through the formula below and are clamped to
						// at least 1; smaller widths are kept but negated. For 25 the formula
						// gives round(1.5 * 72 / 1440) = 0, clamped to 1. For 1035 it gives
						// round(5.125) = 5. A width of 2 becomes -2, which WriteStyle turns back
						// into 2 with Math.Abs.
						if (width >= 11) 
						{
							Int64 w = (Int64)Math.Round( ( width - 10.0 ) / 10.0 * 72.0 / 1440.0 );
							Int64 ww = Math.Max( 1, w) ;
							width = (Int32)ww ;
						} 
						else 
							width = -(width);

						currentShape.Params.Line.Width = width;
						
						// Style numbers are grouped onto five pen styles, and numbers not listed
						// leave the pen style unchanged. Style 193 only sets the line width to 30
						// and the outline width to 1.
						switch( intstyle )
						{
							case 2 : currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsSolid; break ;

							case 3 : 
							case 4 : 
							case 10 : currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsDot; break ;

							case 5 : 
							case 6 : 
							case 7 : 
							case 8 : 
							case 9 : 
							case 11 : 
							case 12 : 
							case 13 : currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsDash; break ;

							case 14 : 
							case 15 : 
							case 23 : 
							case 25 : currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsDashDot; break ;

							case 20 : 
							case 21 : 
							case 24 : currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsDashDotDot; break ;
							
							case 193 : 
								currentShape.Params.Line.Width = 30 ;
								currentShape.Params.Line.OutlineWidth = 1 ;
								break ;
						}

						// The raw style number is stored in a field named from the resource table,
						// whatever pen style it mapped to.
						currentShape.SetField( ResourceStrings.ResolveString(314354), intstyle );
					}
					else 
					{
						currentShape.Params.Marker.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(intcolor)); 
						// Marker size is the read size times 20, and WriteStyle divides it by 20
						// again. Size 9 is therefore stored as 180 and written back as 9.
						currentShape.Params.Marker.Size = patsize*20;
						
						currentShape.SetField( ResourceStrings.ResolveString(314374), intstyle );
					}
				}
				finally 
				{
					obj = parser ;
					GisDefs.FreeObject( ref obj );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadTextAngle(
									 String arg_0
		)
		{
			if( currentShape != null ) 
			{
				try
				{
					DRAROVEL_ParamsLabel label;
					Double fangle;
					Double fanglerad;
					
					label = currentShape.Params.Labels;
					// Degrees from the file become negated radians, so 30 becomes -π/6. This is
					// the inverse of the conversion WriteShape applies.
					fangle = GisDefs.DotStrToFloat(arg_0);
					fanglerad = fangle * ( Math.PI / 180 );
					label.Rotate = ((Single)(-fanglerad));
				}
				catch (Exception E) 
				{
					Borland.Delphi.Units.System.ExceptionObject = E ;
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadLabelAlignment(
									   String arg_0
		)
		{
			QualifierHolder justify = default( QualifierHolder );

			justify.Qualifier = arg_0;

			if( currentShape != null ) 
			{
				try
				{
					 // Case-insensitive comparison with three resource-table words. Anything else,
					 // including an empty argument, selects single alignment.
					 if( QualifierEquals( ref justify, ResourceStrings.ResolveString(314398) ) ) {
						 currentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
					 } else if( QualifierEquals( ref justify, ResourceStrings.ResolveString(314414) ) ) {
						 currentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify;
					 } else if( QualifierEquals( ref justify, ResourceStrings.ResolveString(314426) ) ) {
						 currentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify;
					 } else {
						 currentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
					 }
				}
				catch (Exception E) 
				{
					Borland.Delphi.Units.System.ExceptionObject = E ;
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadLabelFont(
								  String arg_0
		)
		{
			Int32 fontSize;
			Int32 fontColor;
			Int32 fStyle;
			Int32 colorBckg;
			String str;
			String buff;
			DRAROVEL_Tokenizer parser;
			object obj;

			if( currentShape != null ) 
			{
				buff       = "";
				fontSize   = 8;
				fontColor  = 0;
				colorBckg  = 0;
				fStyle     = 0;
				
				try 
				{
					str = SysUtils.Trim( arg_0 );
					// The keyword and closing character are cut off: six leading characters and
					// one trailing. What remains is name, style, size, font colour and background
					// colour, separated by commas. Missing trailing values keep the defaults
					// above: size 8, colours 0 and style 0.
					str = Borland.Delphi.Units.System.CopyStringPart( str, 6+GisDefs.StringFirst(), ( str == null ? 0 : str.Length ) - 7 );
					parser = new DRAROVEL_Tokenizer();
					try 
					{
						parser.ExecuteEx( str, ',');

						if( parser.Result.Count > 0 )
							buff       = parser.Result.get_Strings(0);
						// Unlike ApplyStyle these use StrToInt, so a non-numeric value throws and
						// becomes a structure error.
						if( parser.Result.Count > 1 )
							fStyle     = SysUtils.StrToInt( parser.Result.get_Strings(1) );
						if( parser.Result.Count > 2 )
							fontSize   = SysUtils.StrToInt( parser.Result.get_Strings(2) );
						if( parser.Result.Count > 3 )
							fontColor  = SysUtils.StrToInt( parser.Result.get_Strings(3) );
						if( parser.Result.Count > 4 )
							colorBckg  = SysUtils.StrToInt( parser.Result.get_Strings(4) );
					}
					finally {
						obj = parser ;
						GisDefs.FreeObject( ref obj );
					}

					currentShape.Params.Labels.AssignNameToFont( buff ) ; 

					// A size of zero or less leaves the font size unchanged.
					if( fontSize > 0 ) currentShape.Params.Labels.AssignSizeToFont( fontSize );
					currentShape.Params.Labels.FontColor = GisDefs.ConvertColor((Borland.Vcl.TColor)(fontColor)); 

					// A background of 0 is treated as none given, so the label background copies
					// the font colour.
					if (colorBckg != 0 )
						currentShape.Params.Labels.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(colorBckg));
					else
						currentShape.Params.Labels.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(fontColor));

					// Only the exact values 1, 2 and 4 set a style. Combined values such as 3
					// leave the style as it was. GetFontStyle uses the same three codes when
					// writing.
					switch(fStyle)
					{
						case 1: currentShape.Params.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold); break;
						case 2: currentShape.Params.Labels.AssignStyleToFont(System.Drawing.FontStyle.Italic); break;
						case 4: currentShape.Params.Labels.AssignStyleToFont(System.Drawing.FontStyle.Underline); break;
					}
				}
				catch (Exception E) 
				{
					Borland.Delphi.Units.System.ExceptionObject = E ;
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_TXTFILESTRUCT, PathMIF, mifLineNumber );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp(
		)
		{
			TokenSource source = default( TokenSource );
			String arg1;
			String arg2;
			String arg3;
			String arg4;
			object obj;

			// The base setup runs first. Nothing is read when PathMIF is empty.
			base.setUp();

			if( Borland.Delphi.Units.System.CompareStrings( this.PathMIF, "" ) != 0 ) 
			{
				mifReader = new DRAROVEL_BufferedFileStream( this.PathMIF, DRAROVEL_StreamMode.gisStreamRead );
				// The MID file is optional. Without it midReader stays null and shapes get no
				// attribute values.
				if(  GisDefs.SafeFileExists(this.PathMID) ) 
				{
					midReader = new DRAROVEL_BufferedFileStream( this.PathMID, DRAROVEL_StreamMode.gisStreamRead );
					midReader.CodePage = CodePage;
					midReader.OutCodePage = CodePage;
				}

				// Default column separator, replaced when the header declares one.
				delimiter = ResourceStrings.ResolveString(314440);
                
				source.Tokenizer = new DRAROVEL_Tokenizer() ;

				if (Viewer != null) Viewer.BusyPrepare( this, SysUtils.Format( GisResource.GIS_RS_BUSY_READ, new Object[] { Name } ) ) ;
				try 
				{
					if (mifReader != null)
					{
						while( !( mifReader.Eof()) ) 
						{
							// Each line is split on spaces and tabs. Tokens 1 to 4 become
							// arg1..arg4, left empty when absent, and each reader takes the ones
							// it needs.
							source.Source = ReadMifLine() ;
							source.Tokenizer.Execute(source.Source, new char[] {' ', '\t'});
							
							arg1 = "";
							arg2 = "";
							arg3 = "";
							arg4 = "";
							
							// Blank lines give no tokens and are skipped without touching
							// currentShape.
							if(source.Tokenizer.Result.Count != 0) 
							{
								if(source.Tokenizer.Result.Count > 1) 
									arg1 = source.Tokenizer.Result.get_Strings(1) ;
								if(source.Tokenizer.Result.Count > 2) 
									arg2 = source.Tokenizer.Result.get_Strings(2) ;
								if(source.Tokenizer.Result.Count > 3) 
									arg3 = source.Tokenizer.Result.get_Strings(3) ;
								if(source.Tokenizer.Result.Count > 4) 
									arg4 = source.Tokenizer.Result.get_Strings(4) ;
								
								// Branches are tested in order and the first match wins.
								// FirstTokenEquals compares the first token case-insensitively,
								// while LineContains searches the uppercased line, so its texts
								// only match if they are uppercase themselves. Two keywords both
								// go to ReadRectangle. Any unmatched line clears currentShape, so
								// style and label lines after an unrelated line modify nothing.
								if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314446) ) ) delimiter = arg1 ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314468) ) ) SetCoordinateSystem( source.Source ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314488) ) ) ReadFieldDefinitions( arg1 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314506) ) ) ReadPline( arg1 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314522) ) ) ReadRectangle( arg1, arg2, arg3, arg4 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314534) ) ) ReadRectangle( arg1, arg2, arg3, arg4 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314556) ) ) ReadPolylineSection( arg1, arg2 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314570) ) ) ReadLineSegment( arg1, arg2, arg3, arg4 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314582) ) ) ReadEllipse( arg1, arg2, arg3, arg4 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314600) ) ) ReadPoint( arg1, arg2 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314614) ) ) ReadTextLabel( source.Source ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314626) ) ) ReadCircle( source.Source ) ;
								else if( LineContains( ref source, ResourceStrings.ResolveString(314636) ) ) ApplyStyle( source.Source, 0 ) ;
								else if( LineContains( ref source, ResourceStrings.ResolveString(314650) ) ) ApplyStyle( source.Source, 2 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314666) ) ) ReadTextAngle( arg1 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314680) ) ) ReadLabelAlignment( arg1 ) ;
								else if( LineContains( ref source, ResourceStrings.ResolveString(314698) ) ) ApplyStyle( source.Source, 1 ) ;
								else if( FirstTokenEquals( ref source, ResourceStrings.ResolveString(314708) ) ) ReadLabelFont( source.Source ) ;
								else currentShape = null ;
							}
						}
					}
				} finally
				{
					// Runs even when a reader throws. The layer is marked unmodified, the busy
					// indicator is released, and the tokenizer and both readers are freed, with
					// their references reassigned from FreeObject's by-reference result.
					FIsModified = false ;
					
					if( this.Viewer != null ) 
						this.Viewer.BusyRelease( this ) ;

					obj = source.Tokenizer ;
					GisDefs.FreeObject( ref obj );
					source.Tokenizer = obj as DRAROVEL_Tokenizer ;

					obj = mifReader ;
					GisDefs.FreeObject( ref obj );
					mifReader = obj as DRAROVEL_BufferedFileStream ;

					obj = midReader ;
					GisDefs.FreeObject( ref obj );
					midReader = obj as DRAROVEL_BufferedFileStream ;
				}
			}

            // The file age is taken from the MIF file when it exists.
            if( GisDefs.SafeFileExists(this.PathMIF)) 
                FAge = (DateTime)(GisDefs.GisFileAge(this.PathMIF)) ; 

            FFileInfo = ResourceStrings.ResolveString(314720);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy(
		)
		{
			base.doDestroy();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerMIF(
		)
			: base ()
		{
			// Adds the persistent, exportable and in-memory flags to the subtypes set by the base
			// constructor.
			this.FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Build(
					 String _path,
					 DRAROVEL_Extent _extent,
					 DRAROVEL_ShapeType _type,
					 DRAROVEL_DimensionType _dim
	   )
		{
			String mid;

			base.Build( _path, _extent, _type, _dim );

			// The MID path is derived from _path the same way getPathMID derives it from Path.
			mid = GisDefs.GetPathNoExt( _path ) + this.getFileExtMID();

			// Refuses to overwrite: an existing MIF or MID file at the target raises a file-exists
			// error.
			if(GisDefs.SafeFileExists(_path)) 
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEEXIST, _path, 0 );

			if(GisDefs.SafeFileExists(mid)) 
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEEXIST, mid, 0 );

			// The layer exports itself to write the new header and any shapes, using the same
			// temporary-file route as SaveData.
			this.ImportLayer( (this), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ImportLayer(
					 DRAROVEL_LayerVector _layer,
					 DRAROVEL_Extent _extent,
					 DRAROVEL_ShapeType _type,
					 String _scope,
					 Boolean _truncated
	   )
		{
			DRAROVEL_Shape shp;
			DRAROVEL_Shape shp_tmp;
			UInt32 cnt;
			Int32 lastUid;
			DRAROVEL_BufferedFileStream mifFile;
			DRAROVEL_BufferedFileStream midFile;
			DRAROVEL_Extent ex;
			Boolean abort;
			Boolean completed;
			String oldScope = null;
			DRAROVEL_LayerVectorEnumerator shapes;
			object obj;

			if( _layer != null )
			{
				// Both final paths must be writable before any work starts; otherwise a save error
				// naming Path is raised.
				if( ( !GisDefs.CheckFileWriteAccessEx( Path, true, true, true ) ) ||
				    ( !GisDefs.CheckFileWriteAccessEx( PathMID, true, true, true ) ) )
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0 );

				cnt = 0;
				// The last Uid of the source is the upper bound passed to the progress callback.
				lastUid = _layer.GetLastUid();
				abort = false;
				completed = false;

				if( _layer.Viewer != null )
					_layer.Viewer.BusyPrepare( _layer, SysUtils.Format( GisResource.GIS_RS_BUSY_READ, new Object[] { Name } ) );
				try
				{
					// The field structure is copied from the source first, so WriteHeader and
					// WriteAttributes see this layer's fields and export names.
					ImportStructure( _layer );
					PrepareExportFieldNames( 32 );

					try
					{
						// Output goes to temporary names beside the real files. The originals are
						// only replaced after every shape has been written.
						mifFile = new DRAROVEL_BufferedFileStream( GisDefs.GetTemporaryName( PathMIF ), DRAROVEL_StreamMode.gisStreamCreate );
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E ;
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEWRITE, GisDefs.GetTemporaryName( PathMIF ), Borland.Delphi.Units.System.GetLastError() );
					}

					try
					{
						midFile = new DRAROVEL_BufferedFileStream( GisDefs.GetTemporaryName( PathMID ), DRAROVEL_StreamMode.gisStreamCreate );
						midFile.CodePage = CodePage;
						midFile.OutCodePage = OutCodePage;
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E ;
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEWRITE, GisDefs.GetTemporaryName( PathMID ), Borland.Delphi.Units.System.GetLastError() );
					}

					// The header extent is the overlap of the source extent and the requested one.
					ex = GisDefs.GisCommonExtent( _layer.Extent, _extent );
					WriteHeader( mifFile, ex, _layer.CS );

					try
					{
						// The source scope is cleared during the loop and restored in finally. The
						// _scope argument is passed to Loop instead.
						oldScope = _layer.Scope;
						_layer.Scope = "";

						shapes = _layer.Loop( _extent, _scope ).GetEnumerator();
						try
						{
							while( shapes.MoveNext() )
							{
								shp = shapes.GetCurrent();
								// Each shape is prepared for this layer's CS with the requested
								// extent and _truncated. A null or deleted result is skipped, and
								// _type filters by shape type unless it is gisShapeTypeUnknown.
								shp_tmp = shp.PrepareExportShape( CS, _extent, _truncated, true );
								try
								{
									if( ( shp_tmp != null ) && ( !shp_tmp.IsDeleted ) )
									{
										if( ( _type == shp_tmp.ShapeType ) || ( _type == DRAROVEL_ShapeType.gisShapeTypeUnknown ) )
											WriteShape( mifFile, shp_tmp, midFile, shp );
									}
								}
								finally
								{
									// When PrepareExportShape returned the original shape itself,
									// that shape is not freed.
									if( !object.Equals( shp, shp_tmp ) )
									{
										obj = shp_tmp;
										GisDefs.FreeObject( ref obj );
									}
								}

								// Progress is reported on shapes 1, 101, 201 and so on, since cnt
								// counts from 0. The viewer may set abort to stop the export.
								if( ( cnt % 100 == 1 ) && ( _layer.Viewer != null ) )
								{
									_layer.Viewer.BusyShake( _layer, shp.Uid, lastUid, ref abort );
									if( abort ) break;
								}
								cnt++;
							}
						}
						finally
						{
							obj = shapes;
							GisDefs.FreeObject( ref obj );
						}
						// Set only when the loop ends without an exception. A user abort also gets
						// here, which is why abort is checked on its own below.
						completed = true;
					}
					finally
					{
						_layer.Scope = oldScope;

						// The streams are freed before the renames below.
						obj = mifFile;
						GisDefs.FreeObject( ref obj );

						obj = midFile;
						GisDefs.FreeObject( ref obj );

						// After a user abort or a failed export only the temporary files are deleted
						// and the existing MIF/MID stay as they were. Either way the layer is cleared
						// and reopened from disk below.
						if( abort || !completed )
						{
							SysUtils.DeleteFile( GisDefs.GetTemporaryName( PathMIF ) );
							SysUtils.DeleteFile( GisDefs.GetTemporaryName( PathMID ) );
						}
						else
						{
							// On success the old backups are removed, the current files become the
							// backups, and the temporary files take their names. If either final
							// rename fails, the backups are renamed back and the error is
							// rethrown.
							SysUtils.DeleteFile( GisDefs.GetBackupName( PathMIF ) );
							SysUtils.DeleteFile( GisDefs.GetBackupName( PathMID ) );
							SysUtils.RenameFile( PathMIF, GisDefs.GetBackupName( PathMIF ) );
							SysUtils.RenameFile( PathMID, GisDefs.GetBackupName( PathMID ) );
							try
							{
								if( !SysUtils.RenameFile( GisDefs.GetTemporaryName( PathMIF ), PathMIF ) )
									throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEWRITE, PathMIF, Borland.Delphi.Units.System.GetLastError() );
								if( !SysUtils.RenameFile( GisDefs.GetTemporaryName( PathMID ), PathMID ) )
									throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEWRITE, PathMID, Borland.Delphi.Units.System.GetLastError() );
							}
							catch (Exception E)
							{
								Borland.Delphi.Units.System.ExceptionObject = E ;
								SysUtils.RenameFile( GisDefs.GetBackupName( PathMIF ), PathMIF );
								SysUtils.RenameFile( GisDefs.GetBackupName( PathMID ), PathMID );
								throw;
							}
						}

						// Unless the rename rollback rethrew, the layer is then cleared and
						// reopened from disk. Open runs setUp again, so the in-memory state
						// reflects the files actually written.
						Items.Clear();
						Fields.Clear();
						FIsModified = false;
						FIsOpened = false;
						Open();
					}
				}
				finally
				{
					if( _layer.Viewer != null )
						_layer.Viewer.BusyRelease( _layer );
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SaveData(
		)
		{
			base.SaveData();

			// The whole layer is rewritten by exporting itself whenever MustSave reports pending
			// changes.
			if( MustSave() )
				this.ImportLayer( (this), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false );
		}

		[System.ComponentModel.Browsable(false)]
		public String PathMIF
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return getPath();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public String PathMID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return getPathMID();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Boolean QualifierEquals(
					 ref QualifierHolder _holder,
					 String _text
	   )
		{
			// Case-insensitive comparison through CompareText; TitleEquals below works the same
			// way on Title.
			return SysUtils.CompareText( _holder.Qualifier, _text ) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Boolean TitleEquals(
					 ref TitleHolder _holder,
					 String _text
	   )
		{
			return SysUtils.CompareText( _holder.Title, _text ) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static String VariantToText(
					 object _val
	   )
		{
			String Result;

			// Null becomes empty text. Other values are converted and passed through three
			// resource-table replacements, the last of which deletes its match; the result is used
			// both in MID rows and as label text.
			if( Variants.VarIsNull( _val ) )
				Result = "";
			else
			{
				Result = GisDefs.VarToString( _val );
				Result = SysUtils.StringReplace( Result, ResourceStrings.ResolveString(314796), ResourceStrings.ResolveString(314802), Borland.Vcl.TReplaceFlags.rfReplaceAll );
				Result = SysUtils.StringReplace( Result, ResourceStrings.ResolveString(314808), ResourceStrings.ResolveString(314814), Borland.Vcl.TReplaceFlags.rfReplaceAll );
				Result = SysUtils.StringReplace( Result, ResourceStrings.ResolveString(314822), "", Borland.Vcl.TReplaceFlags.rfReplaceAll );
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void WriteLineFormat(
					 ref ShapeStreams _streams,
					 String _format,
					 params object[] _args
	   )
		{
			// All MIF output goes through Source. MID output is written straight to Target by
			// WriteAttributes.
			_streams.Source.WriteLine( SysUtils.Format( _format, _args ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void WriteAttributes(
					   ref ShapeStreams _streams,
					   DRAROVEL_LayerMIF _layer
	   )
		{
			Int32 idx;
			Int32 FOR_END;
			Double I_double;
			String str = null;
			String buffer;
			TDateTime D_date;
			Boolean B_bool;
			DRAROVEL_FieldInfo fld;
			object var_value_;

			// IsOpen records that a column has already been written in this row, so the separator
			// goes before every column but the first.
			_streams.IsOpen = false;

			FOR_END = _layer.Fields.Count - 1;
			for ( idx = 0 ; idx <= FOR_END ; idx++ )
			{
				fld = _layer.FieldInfo( idx );
				if( (!(fld.Deleted)) && (!(fld.Temporary)) )
				{
					if( _streams.IsOpen ) _streams.Target.WriteString( ResourceStrings.ResolveString(314828) ); 

					_streams.IsOpen = true;

					// Values come from Primary, the original shape, looked up by the field's
					// NewName.
					var_value_ = _streams.Primary.GetFieldEx( fld.NewName );
				
					switch ( fld.FieldType ) 
					{
						case DRAROVEL_FieldType.gisFieldTypeString : 
							_streams.Target.WriteString( SysUtils.Format( ResourceStrings.ResolveString(314834), new Object[] { VariantToText( var_value_ ) } ) ) ;
							break ;
						
						case DRAROVEL_FieldType.gisFieldTypeDate : 
							// A Null date, boolean, number or float writes nothing between the
							// separators, leaving an empty column. String fields are always
							// written through their format.
							if( !(Variants.VarIsNull(var_value_)) )
							{
								D_date = GisDefs.VarToDateTime( var_value_ ) ;
								SysUtils.DateTimeToString( ref str, ResourceStrings.ResolveString(314846), D_date ); 
								_streams.Target.WriteString( ResourceStrings.ResolveString(314866) + str + ResourceStrings.ResolveString(314872) ) ;
							}
							break ; 
							
						case DRAROVEL_FieldType.gisFieldTypeBoolean : 
							if( !(Variants.VarIsNull(var_value_)) )
							{
								try 
								{
									B_bool = GisDefs.VarToBoolean( var_value_ );
								} 
								catch (Exception E) 
								{
									Borland.Delphi.Units.System.ExceptionObject = E ; 

									B_bool = false;
									Borland.Delphi.Units.System.ExceptionObject = null ;
								}
							
								// Booleans are written as 1 or 0. A value that cannot be converted
								// is written as 0.
								_streams.Target.WriteString( Convert.ToString( B_bool ? 1 : 0 ) );
							} 
							break; 
							
						case DRAROVEL_FieldType.gisFieldTypeNumber : 
							if( !(Variants.VarIsNull(var_value_)) ) 
							{
								try 
								{
									I_double = GisDefs.VarToDouble( var_value_ );
								} 
								catch (Exception E) 
								{
									Borland.Delphi.Units.System.ExceptionObject = E ;
									I_double = 0; 
									Borland.Delphi.Units.System.ExceptionObject = null ;
								}

								// Numbers are formatted with the field's export width and decimals
								// and then trimmed. Only the first match of a resource-table
								// string is replaced, because no replace flags are passed.
								buffer = SysUtils.Trim( SysUtils.Format( 
									ResourceStrings.ResolveString(314878),
									new Object[] { (fld.NewWidth), (fld.NewDecimal), (I_double) } ) );
								
								buffer = SysUtils.StringReplace( buffer, ResourceStrings.ResolveString(314892), 
									ResourceStrings.ResolveString(314898), 
									default( Borland.Vcl.TReplaceFlags ) ); 

								_streams.Target.WriteString( buffer ) ;
							}	
							break ;

						case DRAROVEL_FieldType.gisFieldTypeFloat : 
							if( !(Variants.VarIsNull(var_value_)) )
							{
								try
								{
									I_double = GisDefs.VarToDouble( var_value_ );
								} 
								catch (Exception E) 
								{
									Borland.Delphi.Units.System.ExceptionObject = E ;
									I_double = 0 ; 
									Borland.Delphi.Units.System.ExceptionObject = null ;
								}

								_streams.Target.WriteString( GisDefs.DotFloatToStr( I_double ) ) ;
							}
							break; 

						default :
							// A field type not handled above stops the export with a wrong-field
							// error, leaving the row unfinished.
							throw new EGIS_Exception( GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 ) ;
					}
				} 
			}
			
			_streams.Target.WriteLine("");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Int32 GetFontStyle(
					 ref ShapeStreams _streams
	   )
		{
			// The font style flags are tested in the order bold, italic, underline, and only the
			// first one set is returned, so bold italic is written as 1.
			Int32 style = (Int32)_streams.Secondary.Params.Labels.Font.Style;

			if( ( 1 & style ) == 1 )
				return 1;
			else if( ( 2 & style ) == 2 )
				return 2;
			else if( ( 4 & style ) == 4 )
				return 4;
			else
				return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static String GetJustify(
					 ref ShapeStreams _streams
	   )
		{
			String Result;

			// Maps the label alignment to a resource-table word. Any alignment other than the
			// three listed uses the fallback word.
			switch( _streams.Secondary.Params.Labels.Alignment )
			{
				case DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify :
					Result = ResourceStrings.ResolveString(314904);
					break;
				case DRAROVEL_LabelAlignment.gisLabelAlignmentCenter :
					Result = ResourceStrings.ResolveString(314916);
					break;
				case DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify :
					Result = ResourceStrings.ResolveString(314932);
					break;
				default :
					Result = ResourceStrings.ResolveString(314946);
					break;
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static String WriteStyle(
					 ref ShapeStreams _streams,
					 Int32 _mode
	   )
		{
			Int32 icolor;
			Int32 istyle;
			Int32 width;
			Int32 rgb;
			Int32 R;
			Int32 G;
			Int32 B;
			String buf = null;
			
			// Mode 0 writes the pen line, mode 1 the brush line and mode 2 the symbol line; any
			// other mode writes nothing.
			if( _mode == 0 ) 
			{
				width = 1; istyle = 2; icolor = 0;

				// Arcs take width, style and colour from the line parameters, and polygons from
				// the outline parameters. Other shapes keep the defaults of width 1, style 2 and
				// colour 0.
				if ( _streams.Secondary.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) 
				{
					// Math.Abs undoes the negation ApplyStyle applies to small widths.
					width = Math.Abs( _streams.Secondary.Params.Line.Width );
					
					switch( _streams.Secondary.Params.Line.Style )
					{
						case DRAROVEL_PenStyle.gisPsSolid : istyle = 2 ; break ;
						case DRAROVEL_PenStyle.gisPsDash  : istyle = 5 ; break ;
						case DRAROVEL_PenStyle.gisPsDot   : istyle = 3 ; break ;
						case DRAROVEL_PenStyle.gisPsDashDot : istyle = 14 ; break ;
						case DRAROVEL_PenStyle.gisPsDashDotDot : istyle = 20 ; break ;
						case DRAROVEL_PenStyle.gisPsClear : istyle = 1 ; break ;
					}

					rgb = Graphics.ColorToRGB( GisDefs.ConvertColor( _streams.Secondary.Params.Line.Color ) );
					R = (Byte)(rgb);
					G = (Byte)(rgb >> 8);
					B = (Byte)(rgb >> 16);

					// The low byte of the RGB value goes to bits 16-23 and the high byte to bits
					// 0-7. This mirrors ApplyStyle, which reads red from bits 16-23.
					icolor = B | ( G << 8 ) | ( R << 16 ); 
				} 
				else if ( _streams.Secondary.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) 
				{
					width = Math.Abs( _streams.Secondary.Params.Area.OutlineWidth );

					switch( _streams.Secondary.Params.Area.OutlineStyle )
					{
						case DRAROVEL_PenStyle.gisPsSolid  : istyle = 2 ; break ;
						case DRAROVEL_PenStyle.gisPsDash   : istyle = 5 ; break ;
						case DRAROVEL_PenStyle.gisPsDot    : istyle = 3 ; break ;
						case DRAROVEL_PenStyle.gisPsDashDot : istyle = 14 ; break ;
						case DRAROVEL_PenStyle.gisPsDashDotDot : istyle = 20 ; break ;
						case DRAROVEL_PenStyle.gisPsClear : istyle = 1 ; break ;
					}

					rgb = Graphics.ColorToRGB( GisDefs.ConvertColor( _streams.Secondary.Params.Area.OutlineColor ) );
					R = (Byte)(rgb);
					G = (Byte)(rgb >> 8);
					B = (Byte)(rgb >> 16);

					icolor = B | ( G << 8 ) | ( R << 16 ); 
				}

				WriteLineFormat( ref _streams, ResourceStrings.ResolveString(314958),
					ResourceStrings.ResolveString(314988), width, istyle, icolor ) ;
			} 
			else if( _mode == 1 ) 
			{
				// Brush patterns map back to the same numbers ApplyStyle reads, with clear as 1.
				// The third value written is the fixed 0xffffff.
				istyle = 1 ;

				switch( _streams.Secondary.Params.Area.Pattern )
				{
					case DRAROVEL_BrushStyle.gisBsClear : istyle = 1 ; break ;
					case DRAROVEL_BrushStyle.gisBsSolid : istyle = 2 ; break ;
					case DRAROVEL_BrushStyle.gisBsHorizontal : istyle = 3 ; break ;
					case DRAROVEL_BrushStyle.gisBsVertical : istyle = 4 ; break ;
					case DRAROVEL_BrushStyle.gisBsFDiagonal : istyle = 6 ; break ;
					case DRAROVEL_BrushStyle.gisBsBDiagonal : istyle = 5 ; break ;
					case DRAROVEL_BrushStyle.gisBsCross : istyle = 7 ; break ;
					case DRAROVEL_BrushStyle.gisBsDiagCross : istyle = 8 ; break ;
				}
				
				rgb = Graphics.ColorToRGB( GisDefs.ConvertColor( _streams.Secondary.Params.Area.Color ) );
				R = (Byte)(rgb);
				G = (Byte)(rgb >> 8);
				B = (Byte)(rgb >> 16);

				icolor = B | ( G << 8 ) | ( R << 16 ); 

				WriteLineFormat( ref _streams, ResourceStrings.ResolveString(314998),
					ResourceStrings.ResolveString(315028), istyle, icolor, 0xffffff );
			} 
			else if( _mode == 2 ) 
			{
				if( _streams.Secondary.Params.Marker.Size > 0 )
				{
					// Marker size is divided by 20 and capped at 12, so 180 becomes 9 and 400
					// becomes 12. A size of zero or less writes 12.
					Int32 ss1 = Math.Abs( _streams.Secondary.Params.Marker.Size / 20 );
					Int32 ss = Math.Min( 12, ss1 ) ;
					width = ss ;
				} else width = 12 ;

				rgb = Graphics.ColorToRGB( GisDefs.ConvertColor( _streams.Secondary.Params.Marker.Color ) );
				R = (Byte)(rgb);
				G = (Byte)(rgb >> 8);
				B = (Byte)(rgb >> 16);

				icolor = B | ( G << 8 ) | ( R << 16 ); 

				WriteLineFormat( ref _streams, ResourceStrings.ResolveString(315042),
					ResourceStrings.ResolveString(315072), (Byte)35, icolor, width );
			}
			
			return buf;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void GetLabelRect(	
			            DRAROVEL_Point _ptg, 
						String    _br,
						Double		_angle,			
						ref DRAROVEL_Extent _extent
	   ) 
		{
			Int32 idx;
			Int32 pos;
			Int32 start;
			Int32 n_no_lf;
			Int32 line_length;
			String line;
			Double fx;
			Double fy;
			Double sina, cosa, xPr, yPr ;
			Double hight;
			Double y10;

			Double [] x = new double[4] ;
			Double [] y = new double[4] ;
			
			fx = _ptg.X;
			fy = _ptg.Y;

			// Estimates a text label's box from its character count and rotates it around the
			// anchor point. The extent starts as the point itself and grows to cover the four
			// rotated corners.
			_extent.XMin = _ptg.X;
			_extent.YMin = _ptg.Y;
			_extent.XMax = _ptg.X;
			_extent.YMax = _ptg.Y;

			sina = Math.Sin(_angle);
			cosa = Math.Cos(_angle);

			n_no_lf = 1 ; 
			start = GisDefs.StringFirst();

			// Without the resource-table separator, the width counts the whole text plus one. Each
			// separator found doubles the height and records the longest segment before it.
			pos = Borland.Delphi.Units.System.Pos( ResourceStrings.ResolveString(315088), _br );
			if( pos == GisDefs.StringFirst()-1 )
				n_no_lf = ( _br == null ? 0 : _br.Length ) + 1 ;

			y10 = 10;
			for ( ; pos > GisDefs.StringFirst()-1 ; pos = StrUtils.PosEx( ResourceStrings.ResolveString(315096), _br, pos+2 ) )
			{
				y10 = y10 * 2;
				line = Borland.Delphi.Units.System.CopyStringPart( _br, start, pos - start );
				line_length = ( line == null ? 0 : line.Length );
				n_no_lf = Math.Max( n_no_lf, line_length ) ;
				start = pos;
			}

			// For a nine-character text with no separator, n_no_lf is 10, giving a box 16 wide and
			// 10 high before rotation. One separator doubles the height to 20.
			hight = 1.6 * n_no_lf;

			x[0] = fx;
			y[0] = fy;
			x[1] = fx + hight;
			y[1] = fy;
			x[2] = fx + hight;
			y[2] = fy + y10;
			x[3] = fx;
			y[3] = fy + y10;

			for ( idx = 0 ; idx < 4 ; idx++ )
			{
				// Rotates each corner about (fx, fy) by _angle radians with the standard 2D
				// rotation.
				xPr = fx + (x[idx]-fx)*cosa-(y[idx]-fy)*sina;
				yPr = fy + (x[idx]-fx)*sina+(y[idx]-fy)*cosa;

				if( xPr < _extent.XMin ) _extent.XMin = xPr;
				if( xPr > _extent.XMax ) _extent.XMax = xPr;
				
				if( yPr < _extent.YMin ) _extent.YMin = yPr;
				if( yPr > _extent.YMax ) _extent.YMax = yPr;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Boolean FirstTokenEquals(
					 ref TokenSource _source,
					 String _text
	   )
		{
			// Case-insensitive match on the first token only. setUp calls it only after checking
			// that the line has tokens.
			return SysUtils.CompareText( _source.Tokenizer.Result.get_Strings(0), _text ) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Boolean LineContains(
					 ref TokenSource _source,
					 String _text
	   )
		{
			String line = _source.Source;
			String upper;

			// A null line is searched as empty text. The search itself is case-sensitive against
			// the uppercased line.
			if( Borland.Delphi.Units.System.CompareStrings( line, null ) != 0 )
				upper = line.ToUpper();
			else
				upper = "";

			return Borland.Delphi.Units.System.Pos( _text, upper ) > 0;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MifLayerClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			/// <summary>
			/// Shared metaclass object, created once by the static constructor.
			/// </summary>
			public static DRAROVEL_LayerMIF.MifLayerClass Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MifLayerClass(
			)
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerMIF).TypeHandle;
				// Records this layer's type handle as the instance type and the vector layer
				// metaclass as the parent.
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MifLayerClass(
			)
			{
				Instance = new DRAROVEL_LayerMIF.MifLayerClass();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(
			)
			{
				// Returns a new layer built through the public constructor.
				return new DRAROVEL_LayerMIF();
			}
		}
	}
}
