/*
 * Reads and writes dBASE-style table files that hold a vector layer's attribute fields. Opening in
 * read mode parses the fixed header and the field descriptors into the layer's field list. Create
 * and append modes instead depend on WriteHeader and WriteStructure to lay out the file, after
 * which AddRecord appends one fixed-length record per shape through WriteRecord. GetField finds a
 * value by record number using the header length (Width), the record length (Height) and lazily
 * built per-field offsets, and caches decoded values for the most recently read record. Destroying
 * a created or appended file writes a one-byte end marker.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

using LorlaRel.NDK;
using Variants = Borland.Vcl.Units.Variants;
using SysUtils = Borland.Vcl.Units.SysUtils;
using DelphiSystem = Borland.Delphi.Units.System;

namespace LorlaRel.NDK
{
	/// <summary>
	///   DBF controller.
	/// </summary>
	[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisFileDBF" )]
	public  class DRAROVEL_FileDBF : DRAROVEL_BufferedFileStream
	{
		/// <summary>
		/// Layer whose field list is filled by ReadStructure and consulted for names, types, widths
		/// and code pages by every read and write. GetField, WriteRecord and AddRecord dereference
		/// it without a null check.
		/// </summary>
		internal DRAROVEL_LayerVector layer;
		/// <summary>
		/// Set only for gisStreamCreate; with isAppending it decides whether doDestroy writes the
		/// end marker.
		/// </summary>
		internal bool isCreating;
		internal bool isAppending;
		/// <summary>
		/// Holds a FileHeaders.FileHeader, and every member casts it back to that type. Width is
		/// the byte length of header plus descriptors, Height is the byte length of one record, and
		/// RecordCount is the in-memory record count.
		/// </summary>
		internal object header;
		/// <summary>
		/// Shared 257-byte scratch buffer for the non-string reads in GetField. It is zeroed before
		/// each read.
		/// </summary>
		internal byte[] fieldBuffer;
		/// <summary>
		/// Record number whose decoded values sit in fieldValues. The value -1 means none, so the
		/// first GetField always clears the cache.
		/// </summary>
		internal int cachedUid;
		/// <summary>
		/// One cached value per layer field, indexed like layer.Fields. Unassigned marks a value
		/// that has not been read yet.
		/// </summary>
		internal DRAROVEL_VariantList fieldValues;
		/// <summary>
		/// Byte offset of each field within a record, not counting the leading flag byte. Entry 0
		/// is 0, and GetField extends the array up to the highest index requested.
		/// </summary>
		internal int[] fieldOffsets;

		/// <summary>
		///   Number of records.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getRecordsCount( )
		{
			// Returns the in-memory count, which AddRecord increments without touching the file.
			int result = default( int ) ;
			result = ( header as FileHeaders.FileHeader ).RecordCount;
			return result;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy( )
		{
			object headerObject = header;
			// The header is released before the marker write, which uses only the stream and not
			// the header.
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref headerObject ) ;header = headerObject;
			// True when exactly one of the two flags is set. The constructor never sets both, so a
			// file opened in create or append mode gets the marker, and a file opened for reading
			// is left unchanged.
			if ( ( isCreating  && ( !isAppending  ) ) || ( ( isCreating  == false ) && ( isAppending   ) ) ) 
			{
				( this ).Seek(  0 , Borland.Vcl.TSeekOrigin.soEnd) ;
				byte eofMarker = 0x1A;
				WriteBuffer( eofMarker , 1 ) ;
			}

			object valuesObject = fieldValues;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref valuesObject ) ;fieldValues = valuesObject as DRAROVEL_VariantList;
			// Resets the offset table to empty rather than null.
			fieldOffsets = new int[ 0 ];
			// Base teardown runs last, so the marker write above still has a working stream.
			base. doDestroy() ;
		}

		/// <summary>
		///   Create an instance.
		/// </summary>
		/// <param name="_path">
		///   file name
		/// </param>
		/// <param name="_layer">
		///   vector layer
		/// </param>
		/// <param name="_mode">
		///   stream mode
		/// </param>
		/// <param name="_onread">
		///   event called after read
		/// </param>
		/// <param name="_onwrite">
		///   event called after write
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_FileDBF( string _path ,  DRAROVEL_LayerVector _layer ,  DRAROVEL_StreamMode _mode ,  DRAROVEL_ReadWriteEvent _onread ,  DRAROVEL_ReadWriteEvent _onwrite ) : base( _path, _mode, _onread, _onwrite )
		{
			// Allocated before anything else because ReadHeader, ReadStructure and every other
			// member cast this object to FileHeader.
			header = new FileHeaders.FileHeader();
			// Create and append modes skip parsing. The header and structure are expected to be
			// produced later by WriteHeader and WriteStructure.
			if ( ( _mode == DRAROVEL_StreamMode.gisStreamCreate ) || ( _mode == DRAROVEL_StreamMode.gisStreamAppend ) ) 
			{
				isCreating = _mode == DRAROVEL_StreamMode.gisStreamCreate;
				isAppending = _mode == DRAROVEL_StreamMode.gisStreamAppend;
				layer = _layer;
			}
			else
			{
				isCreating = false;
				isAppending = false;
				layer = _layer;
				// Reading starts from the current stream position. ReadStructure then continues
				// exactly where the header bytes end, so these two calls must stay in this order.
				ReadHeader() ;
				ReadStructure() ;
			}

			// One Unassigned slot per layer field. In read mode this is done after ReadStructure,
			// so it counts the fields added from the file, including any that were renamed.
			fieldValues = new DRAROVEL_VariantList();
			if ( layer != null ) 
			{
				int fieldCount = layer. Fields .Count;
				for ( int i = 0; i < fieldCount; i++ )
					fieldValues. Add ( Variants.Unassigned()) ;
			}

			byte[] oldBuffer = fieldBuffer;
			// Fixed at 257 bytes. Any earlier contents are kept up to that length.
			fieldBuffer = new byte[ 257 ];
			if ( oldBuffer != null )
				Array.Copy( oldBuffer, fieldBuffer, Math.Min( oldBuffer.Length, 257 ) ) ;
			cachedUid = -1;
		}

		/// <summary>
		///   Read header information.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadHeader( ) 
		{
			// Clears the layer's fields before parsing, so repeated calls do not append
			// duplicates.
			ReadHeader( true ) ;
		}

		/// <summary>
		///   Read header information.
		/// </summary>
		/// <param name="_clearLayerFields">
		///   if true layer fields will be cleared
		///   before adding new ones
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadHeader( bool _clearLayerFields ) 
		{
			if ( _clearLayerFields && ( layer != null ) ) 
			{
				layer. Fields .Clear() ;
			}

			// Each member is read in a fixed order with fixed byte sizes: four single bytes, a
			// 4-byte count, three 2-byte values, two bytes, the signature, two bytes and a 2-byte
			// value. This order must match WriteHeader and the member list in CopyHeader.
			FileHeaders.FileHeader fileHeader = header as FileHeaders.FileHeader;
			ReadBuffer( ref fileHeader.Version, 1);
			ReadBuffer( ref fileHeader.Flags, 1);
			ReadBuffer( ref fileHeader.Reserved, 1);
			ReadBuffer( ref fileHeader.Status, 1);
			ReadBuffer( ref fileHeader.RecordCount, 4);
			ReadBuffer( ref fileHeader.Width, 2);
			ReadBuffer( ref fileHeader.Height, 2);
			ReadBuffer( ref fileHeader.Offset, 2);
			ReadBuffer( ref fileHeader.Mode, 1);
			ReadBuffer( ref fileHeader.Kind, 1);
			// The signature's length comes from the array already allocated in FileHeader, so no
			// length is stored in the file.
			ReadBytesCnt( ref fileHeader.Signature, ( fileHeader.Signature != null ? fileHeader.Signature.Length : 0 )) ;
			ReadBuffer( ref fileHeader.Marker, 1);
			ReadBuffer( ref fileHeader.Extra, 1);
			ReadBuffer( ref fileHeader.Checksum, 2);
		}

		/// <summary>
		///   Create a header information.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteHeader( ) 
		{
			(header as FileHeaders.FileHeader).Version = 3;
			ushort year = 0;
			ushort month = 0;
			ushort day = 0;
			// The current date is stored in the three bytes after Version: the year minus 1900,
			// then the month, then the day. For example, a year value of 1999 becomes 99.
			SysUtils.DecodeDate( Borland.Delphi.TDateTime.Now(), ref year, ref month, ref day );
			(header as FileHeaders.FileHeader).Flags = (byte) ( year - 1900 );
			(header as FileHeaders.FileHeader).Reserved = (byte) month;
			(header as FileHeaders.FileHeader).Status = (byte) day;
			// Always rewrites from offset 0. It can therefore be called again after WriteStructure
			// and AddRecord, so that the final Width, Height and RecordCount values reach the
			// file.
			Seek(  0 , Borland.Vcl.TSeekOrigin.soBeginning) ;
			FileHeaders.FileHeader fileHeader = header as FileHeaders.FileHeader;
			WriteBuffer( fileHeader.Version, 1);
			WriteBuffer( fileHeader.Flags, 1);
			WriteBuffer( fileHeader.Reserved, 1);
			WriteBuffer( fileHeader.Status, 1);
			WriteBuffer( fileHeader.RecordCount, 4);
			WriteBuffer( fileHeader.Width, 2);
			WriteBuffer( fileHeader.Height, 2);
			WriteBuffer( fileHeader.Offset, 2);
			WriteBuffer( fileHeader.Mode, 1);
			WriteBuffer( fileHeader.Kind, 1);
			WriteBytesCnt( fileHeader.Signature , ( fileHeader.Signature != null ? fileHeader.Signature.Length : 0 )) ;
			WriteBuffer( fileHeader.Marker, 1);
			WriteBuffer( fileHeader.Extra, 1);
			WriteBuffer( fileHeader.Checksum, 2);
		}

		/// <summary>
		///   Read structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadStructure( ) 
		{
			SelectionModels.SelectionHolder descriptor;
			DRAROVEL_FieldType fieldType;
			int fieldWidth;
			int fieldDecimal;
			int fieldIndex;
			// Records where the descriptors start, right after the header bytes that ReadHeader
			// consumed.
			int position = ( int ) Position;
			// Offsets are reset here and then filled in lazily by GetField.
			fieldOffsets = new int[ 1 ];
			fieldOffsets[ 0 ] = 0  ;
			// Each pass reads one field descriptor. The loop ends on a read failure, on a blank
			// name, or once the position after a descriptor passes Width − 32.
			do 
			{
				descriptor.Selection = new RecordHeaders.ShapeLink();
				try
				{
					try 
					{
						// Any exception while reading the descriptor, such as running out of data,
						// ends the field list quietly instead of failing the open.
						ReadFieldDescriptor( ref descriptor ,  this) ;
					} 
					catch ( Exception ex ) 
					{
						// This pair of ExceptionObject assignments records and then clears the
						// current exception. It does not change control flow, and the same pattern
						// recurs below.
						DelphiSystem.ExceptionObject = ex;
						DelphiSystem.ExceptionObject = null;
						break;
					}

					// The name comes from the Title bytes, trimmed and cut at the first NUL. For a
					// title holding "AREA" followed by zero bytes, the result is "AREA".
					string fieldName = SysUtils.Trim( DelphiSystem.BytesToStringAll( descriptor.Selection.Title )) ;
					int zeroPos = fieldName.IndexOf( '\0' );
					if ( zeroPos != -1 )
						fieldName = fieldName.Remove( zeroPos , fieldName.Length - zeroPos ) ;
					// The descriptor's Precision byte is the field width and its Scale byte is the
					// number of decimals.
					fieldWidth = descriptor.Selection.Precision;
					fieldDecimal = descriptor.Selection.Scale;
					// A blank name is treated as the end of the descriptor list. This covers the
					// terminator byte, which is read as the start of a title.
					if ( string.IsNullOrEmpty( fieldName ) ) 
					{
						DelphiSystem.ExceptionObject = null;
						break;
					}

					// Maps the type character to a field type. Any other type throws out of
					// ReadStructure, and therefore out of the constructor, because the catch above
					// only guards the descriptor read.
					switch ( descriptor.Selection.Type ) 
					{
						case 67 /* C */ : 
						{
							fieldType = DRAROVEL_FieldType.gisFieldTypeString;
							break;
						}
						case 68 /* D */ : 
						{
							fieldType = DRAROVEL_FieldType.gisFieldTypeDate;
							break;
						}
						case 76 /* L */ : 
						{
							fieldType = DRAROVEL_FieldType.gisFieldTypeBoolean;
							break;
						}
						case 78 /* N */ : 
						{
							fieldType = DRAROVEL_FieldType.gisFieldTypeNumber;
							break;
						}
						case 70 /* F */ : 
						{
							fieldType = DRAROVEL_FieldType.gisFieldTypeFloat;
							break;
						}
						default: 
						{
							throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
						}
					}

					if ( layer != null ) 
					{
						try 
						{
							// AddFieldInternal throws when it rejects a name, for example a
							// duplicate. In that case the catch below retries with derived names.
							layer. AddFieldInternal ( fieldName , fieldType , fieldWidth , fieldDecimal ) ;
						} 
						catch ( Exception ex ) 
						{
							DelphiSystem.ExceptionObject = ex;
							// Retries with a name built by a resource format from the first nine
							// characters of the name and a suffix from 1 to 255. The first name
							// the layer accepts wins. If all 255 fail, the field is skipped
							// without error.
							int suffix = 1;
							do 
							{
								try 
								{
									string uniqueName = SysUtils.Format( Strings.ResourceStrings.ResolveString( 62964 ) , new Object[] { DelphiSystem.CopyStringPart( fieldName, 1, 9 ) , suffix } ) ;
									layer. AddFieldInternal ( uniqueName , fieldType , fieldWidth , fieldDecimal ) ;
									DelphiSystem.ExceptionObject = null;
									break;
								} 
								catch ( Exception retryEx ) 
								{
									DelphiSystem.ExceptionObject = retryEx;
									DelphiSystem.ExceptionObject = null;
								}

								suffix++;
							} while (suffix != 256);
							DelphiSystem.ExceptionObject = null;
						}

					}

					// The loop condition compares the position after this descriptor, not the
					// position before it.
					position = ( int ) Position;
				}
				finally
				{
					// Each descriptor object is freed on every path, including break and
					// exceptions.
					object descriptorObject = descriptor.Selection;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref descriptorObject ) ;descriptor.Selection = descriptorObject as RecordHeaders.ShapeLink;
				}
			}
			while ( position <= ( header as FileHeaders.FileHeader ).Width - 32 );

			if ( layer != null ) 
			{
				// A field whose name matches this resource string is marked Deleted. That excludes
				// it from AddRecord, CopyRecords and WriteStructure.
				fieldIndex = layer. FindFieldInternal ( Strings.ResourceStrings.ResolveString( 62980 )) ;
				if ( fieldIndex >= 0 ) 
				{
					layer. FieldInfo ( fieldIndex ). Deleted  = true;
				}

			}

		}

		/// <summary>
		///   Copy all records from a compatible DBF file.
		/// </summary>
		/// <param name="_file">
		///   destination file
		/// </param>
		/// <param name="_layer">
		///   layer that the records come from
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyRecords( DRAROVEL_Stream _file ,  DRAROVEL_LayerVector _layer ) 
		{
			// Nothing is written when either argument is null.
			if ( ( _file == null  ) || ( _layer == null  ) ) 
			{
              return;
			}

			DRAROVEL_FieldInfo fieldInfo;
			Object value;
			// Saves the first character of the process-wide decimal separator, then swaps in a
			// resource value while writing. The finally block restores it even if a write throws.
			char oldSeparator = SysUtils.DecimalSeparator[ 0 ];
			try
			{
				SysUtils.DecimalSeparator = Strings.ResourceStrings.ResolveString( 62996 );
				// Records from this file are appended after whatever _file already holds. _file's
				// header record count is not changed here.
				_file.Seek(  0 , Borland.Vcl.TSeekOrigin.soEnd) ;
				int recordCount = ( header as FileHeaders.FileHeader ).RecordCount;
				for ( int recordNo = 0; recordNo < recordCount; recordNo++ ) 
				{
					// Each record starts with a one-character flag string, matching the extra byte
					// counted by Height and skipped by GetField.
					_file. WriteStringCnt (Strings.ResourceStrings.ResolveString( 63002 ) , 1) ;
					int fieldCount = _layer. Fields .Count;
					for ( int fieldNo = 0; fieldNo < fieldCount; fieldNo++ ) 
					{
						fieldInfo = _layer. FieldInfo ( fieldNo );
						if ( ( fieldInfo.Deleted  == false ) && ( fieldInfo.Temporary  == false ) ) 
						{
							// Values are read from this file by field name through GetField, which
							// looks the name up in this file's layer. They are written with the
							// widths and types of _layer, so both layers must describe the fields
							// in the same order.
							value = GetField ( recordNo + 1 , fieldInfo.NewName , -1 ) ;
							WriteRecord ( _file , value , fieldInfo.FieldType , fieldInfo.NewWidth , fieldInfo.NewDecimal , fieldInfo.Binary ) ;
						}
					}
				}

			}
			finally
			{
				SysUtils.DecimalSeparator = DelphiSystem.CharToString( oldSeparator );
			}

		}

		/// <summary>
		///   Create structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteStructure( ) 
		{
			(header as FileHeaders.FileHeader).Height = 1;
			// Writes descriptors at the current stream position. WriteHeader is expected to have
			// placed the header first, and Height starts at 1 for each record's flag byte.
			SpatialRefs.SpatialRefHolder descriptor;
			byte terminator;
			byte[] nameBytes;
			DRAROVEL_FieldInfo fieldInfo;
			object descriptorObject;
			int titleLength;
			int nameLength;
			if ( layer != null ) 
			{
				int fieldCount = layer. Fields .Count;
				for ( int i = 0; i < fieldCount; i++ ) 
				{
					// Fields whose export name equals this resource string are marked Deleted, so
					// they never get a descriptor or record bytes.
					if ( DelphiSystem.CompareStrings( layer. FieldInfo ( i ). ExportName, Strings.ResourceStrings.ResolveString( 63008 ) ) == 0 ) 
					{
						layer. FieldInfo ( i ). Deleted  = true;
					}
				}

				fieldCount = layer. Fields .Count;
				for ( int i = 0; i < fieldCount; i++ ) 
				{
					// Uses the same Deleted/Temporary filter as AddRecord and CopyRecords. This
					// keeps the descriptor order and the record layout in step.
					if ( ( layer. FieldInfo ( i ). Deleted  == false ) && ( layer. FieldInfo ( i ). Temporary  == false ) ) 
					{
						descriptor.Reference = new RecordHeaders.ShapeLink();
						try
						{
							String exportName = layer. FieldInfo ( i ). ExportName ;
							String upperName;
							if ( DelphiSystem.CompareStrings( exportName, null ) != 0 ) 
							{
								// Names are stored upper-cased. A null export name becomes empty.
								upperName = exportName.ToUpper() ;
							}
							else
							{
								upperName = "";
							}

							nameBytes = LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(upperName) ;
							titleLength = descriptor.Reference.Title != null ? descriptor.Reference.Title.Length : 0;
							nameLength = nameBytes != null ? nameBytes.Length : 0;
							// Copies at most Title.Length bytes, so longer names are cut. Title
							// bytes past the name keep whatever the new ShapeLink held.
							for ( int j = 0; j < titleLength; j++ ) 
							{
								if ( j >= nameLength ) 
									break;
								descriptor.Reference.Title[ j ] = nameBytes[ j ];
							}

							// FieldInfo returns a shared object, so the width and decimal clamps
							// below persist in the layer. AddRecord later writes with those
							// values.
							fieldInfo = layer. FieldInfo ( i );
							switch ( fieldInfo.FieldType ) 
							{
								case DRAROVEL_FieldType.gisFieldTypeString: 
								{
									if ( fieldInfo.NewWidth > 254 ) 
										fieldInfo.NewWidth = 254;
									descriptor.Reference.Type = 67;
									descriptor.Reference.Precision = (byte) fieldInfo.NewWidth;
									descriptor.Reference.Scale = 0;
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeDate: 
								{
									fieldInfo.NewWidth = 8;
									descriptor.Reference.Type = 68;
									descriptor.Reference.Precision = 8;
									descriptor.Reference.Scale = 0;
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeBoolean: 
								{
									fieldInfo.NewWidth = 1;
									descriptor.Reference.Type = 76;
									descriptor.Reference.Precision = 1;
									descriptor.Reference.Scale = 0;
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeNumber: 
								{
									// Numbers are capped at 20 characters, with at least two
									// characters before the decimals. For example, width 10 with 9
									// decimals becomes 8 decimals, and width 1 gives −1, which is
									// then raised to 0.
									if ( fieldInfo.NewWidth > 20 ) 
										fieldInfo.NewWidth = 20;
									if ( ( fieldInfo.NewWidth - fieldInfo.NewDecimal ) < 2 ) 
										fieldInfo.NewDecimal = fieldInfo.NewWidth - 2;
									if ( fieldInfo.NewDecimal < 0 ) 
										fieldInfo.NewDecimal = 0;
									descriptor.Reference.Type = 78;
									descriptor.Reference.Precision = (byte) layer.FieldInfo ( i ). NewWidth ;
									descriptor.Reference.Scale = (byte) layer.FieldInfo ( i ). NewDecimal ;
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeFloat: 
								{
									// Floats always take 20 characters with 5 decimals, whatever
									// width was requested.
									fieldInfo.NewWidth = 20;
									descriptor.Reference.Type = 70;
									descriptor.Reference.Precision = 20;
									descriptor.Reference.Scale = 5;
									break;
								}
								default: 
								{
									throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
								}
							}
							// A field with a binary size overrides the type chosen above. It is
							// declared as a character field whose width is that byte count.
							if ( fieldInfo.Binary > 0 ) 
							{
								descriptor.Reference.Type = 67;
								descriptor.Reference.Precision = (byte) fieldInfo.Binary;
								descriptor.Reference.Scale = 0;
							}

							// Height grows by each field's width, so it ends up as the full record
							// length. For example, fields of width 10 and 8 give 1 + 10 + 8 = 19.
							WriteFieldDescriptor( ref descriptor ,  this) ;
							(header as FileHeaders.FileHeader).Height = (short) ( (header as FileHeaders.FileHeader).Height + descriptor.Reference.Precision );
						}
						finally
						{
							descriptorObject = descriptor.Reference;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref descriptorObject ) ;descriptor.Reference = descriptorObject as RecordHeaders.ShapeLink;
						}
					}
				}

			}

			// A table with no writable fields still gets one 1-character field, named by a
			// resource string, so every record has a body. AddRecord writes the matching filler
			// character.
			if ( (header as FileHeaders.FileHeader).Height <= 1 ) 
			{
				descriptor.Reference = new RecordHeaders.ShapeLink();
				try
				{
					nameBytes = LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(Strings.ResourceStrings.ResolveString( 63024 )) ;
					titleLength = descriptor.Reference.Title != null ? descriptor.Reference.Title.Length : 0;
					nameLength = nameBytes != null ? nameBytes.Length : 0;
					// Unlike the loop above, this one zero-fills the Title bytes past the name.
					for ( int j = 0; j < titleLength; j++ ) 
					{
						if ( j >= nameLength ) 
						{
							descriptor.Reference.Title[ j ] = 0;
						}
						else
						{
							descriptor.Reference.Title[ j ] = nameBytes[ j ];
						}
					}

					descriptor.Reference.Type = 67;
					descriptor.Reference.Precision = 1;
					descriptor.Reference.Scale = 0;
					WriteFieldDescriptor( ref descriptor ,  this) ;
					(header as FileHeaders.FileHeader).Height = (short) ( (header as FileHeaders.FileHeader).Height + descriptor.Reference.Precision );
				}
				finally
				{
					descriptorObject = descriptor.Reference;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref descriptorObject ) ;descriptor.Reference = descriptorObject as RecordHeaders.ShapeLink;
				}
			}

			// A single byte closes the descriptor list. The stream position after it becomes
			// Width, the offset of the first record.
			terminator = 0x0D;
			WriteBuffer( terminator , 1 ) ;
			(header as FileHeaders.FileHeader).Width = (short) Position;
		}

		/// <summary>
		///   Copy full header.
		/// </summary>
		/// <param name="_file">
		///   destination file
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyHeader( DRAROVEL_FileDBF _file ) 
		{
			FileHeaders.FileHeader source;
			// Copies every header member into the target's header object. Because Signature is an
			// array, both headers end up sharing the same Signature instance.
			FileHeaders.FileHeader target = _file.header as FileHeaders.FileHeader;
			source = header as FileHeaders.FileHeader;
			target.Version = source.Version;
			target.Flags = source.Flags;
			target.Reserved = source.Reserved;
			target.Status = source.Status;
			target.RecordCount = source.RecordCount;
			target.Width = source.Width;
			target.Height = source.Height;
			target.Offset = source.Offset;
			target.Mode = source.Mode;
			target.Kind = source.Kind;
			target.Signature = source.Signature;
			target.Marker = source.Marker;
			target.Extra = source.Extra;
			target.Checksum = source.Checksum;
		}

		/// <summary>
		///   Get field value for a particular record number.
		/// </summary>
		/// <param name="_uid">
		///   record number
		/// </param>
		/// <param name="_field">
		///   field name; if empty, _id is used
		/// </param>
		/// <param name="_id">
		///   field index
		/// </param>
		/// <returns>
		///   field value
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		public Object GetField( int _uid ,  String _field ,  int _id ) 
		{
			string text = "";
			int index;
			Object result = Variants.Unassigned() ;
			// Record numbers are 1-based. Anything outside 1 to RecordCount returns Unassigned
			// without touching the stream.
			if ( (_uid < 1) || (_uid > (header as FileHeaders.FileHeader).RecordCount) ) 
				return result;

			// The layer's code pages are applied to this stream before any text is decoded.
			CodePage = layer. CodePage ;
			OutCodePage = layer. OutCodePage ;
			// Moving to a different record discards every cached value. Repeated reads of one
			// record only touch the file once per field.
			if ( _uid != cachedUid ) 
			{
				int valueCount = fieldValues. Count;
				for ( int i = 0; i < valueCount; i++ ) 
					fieldValues[ i ] = Variants.Unassigned() ;
				cachedUid = _uid;
			}

			// A non-empty name is looked up in the layer, and _id is used only when the name is
			// empty. An unknown name gives a negative index, which leaves the result Unassigned.
			if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_field) == false ) 
			{
				index = layer. FindFieldInternal ( _field );
			}
			else
			{
				index = _id;
			}

			try
			{
				if ( (index >= 0) && (index < fieldValues. Count  ) ) 
				{
					result = fieldValues[ index ];
					// Null counts as a cached value, so an empty field is not re-read. Only
					// Unassigned triggers a read.
					if ( Variants.VarIsEmpty(result) == false ) 
					{
						DelphiSystem.ExceptionObject = null;
						return result;
					}

					DRAROVEL_FieldInfo fieldInfo = layer. FieldInfo ( index );
					// Fields that are not marked Saved are never read. Their result stays
					// Unassigned and is cached as such.
					if ( fieldInfo.Saved ) 
					{
						// Records start at Width and are Height bytes apiece. For example, with
						// Width 97 and Height 19, record 3 starts at 97 + 2 × 19 = 135.
						int position = ((_uid - 1) * (header as FileHeaders.FileHeader).Height) + (header as FileHeaders.FileHeader).Width;
						int lastOffset = ( fieldOffsets != null ? fieldOffsets.Length : 0 ) - 1;
						// Offsets are extended only up to the requested index. Each new offset
						// adds the previous field's Binary size, or its Width when Binary is 0.
						// For example, widths 10 and 8 give offsets 0, 10 and 18.
						if ( lastOffset < index ) 
						{
							int[] oldOffsets = fieldOffsets;
							fieldOffsets = new int[ index + 1 ];
							if ( oldOffsets != null )
								Array.Copy( oldOffsets, fieldOffsets, Math.Min( oldOffsets.Length, index + 1 ) ) ;
							for ( int i = lastOffset; i < index; i++ ) 
							{
								DRAROVEL_FieldInfo previous = layer. FieldInfo ( i );
								int fieldSize = previous.Binary;
								if ( fieldSize == 0 ) 
									fieldSize = previous.Width ;
								fieldOffsets[ i + 1 ] = fieldOffsets[ i ] + fieldSize ;
							}

						}

						position = position + fieldOffsets[ index ];
						( this ).Seek(  position + 1 , Borland.Vcl.TSeekOrigin.soBeginning) ;
						int bufferLength = fieldBuffer != null ? fieldBuffer.Length : 0;
						// Clears the whole buffer before each read. This keeps bytes left over
						// from an earlier, wider field out of the text and binary conversions
						// below.
						for ( int i = 0; i < bufferLength; i++ ) 
							fieldBuffer[ i ] = 0;
						DRAROVEL_FieldType fieldType = fieldInfo.FieldType;
						if ( fieldType == DRAROVEL_FieldType.gisFieldTypeString ) 
						{
							ReadString( ref text , fieldInfo.Width ) ;
							// Strings lose only their trailing blanks. Leading blanks are kept.
							result = SysUtils.TrimRight( text );
						}
						else if ( fieldType == DRAROVEL_FieldType.gisFieldTypeNumber ) 
						{
							ReadBytesCnt( ref fieldBuffer, fieldInfo.Width ) ;
							try
							{
								if ( fieldInfo.Decimal == 0 ) 
								{
									if ( fieldInfo.Binary == 0 ) 
									{
										// Text integers are trimmed. An empty value, or one whose
										// character at StringFirst()-1 is '*', reads as Null.
										// Widths over 9 parse as 64-bit so that wide numbers do
										// not overflow a 32-bit int.
										text = SysUtils.Trim( LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(fieldBuffer) ) ;
										if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(text) ) 
										{
											result = Variants.Null();
										}
										else if ( text[LorlaRel.NDK.Units.GisDefs.StringFirst()-1] == '*' ) 
										{
											result = Variants.Null();
										}
										else if ( fieldInfo.Width > 9 )
											result = SysUtils.StrToInt64( text ) ;
										else
											result = SysUtils.StrToInt( text ) ;
									}
									else
									{
										// Binary integers are read as four bytes. For a Binary
										// size under 4, the zeroed buffer supplies the high bytes.
										result = BitConverter.ToInt32( fieldBuffer, 0 );
									}

								}
								else if ( fieldInfo.Binary == 0 ) 
								{
									text = SysUtils.Trim( LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(fieldBuffer) ) ;
									if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(text) ) 
									{
										result = Variants.Null();
									}
									else if ( text[LorlaRel.NDK.Units.GisDefs.StringFirst()-1] == '*' ) 
									{
										result = Variants.Null();
									}
									else
										result = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( text ) ;
								}
								else
								{
									result = BitConverter.ToDouble( fieldBuffer, 0 );
								}

							} 
							catch ( Exception ex ) 
							{
								DelphiSystem.ExceptionObject = ex;
								// Any parse failure in a number field yields 0 rather than an
								// error.
								result = (sbyte) 0;
								DelphiSystem.ExceptionObject = null;
							}

						}
						else if ( fieldType == DRAROVEL_FieldType.gisFieldTypeFloat ) 
						{
							ReadBytesCnt( ref fieldBuffer, fieldInfo.Width ) ;
							if ( fieldInfo.Binary == 0 ) 
							{
								text = SysUtils.Trim( LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(fieldBuffer) ) ;
								if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(text) ) 
								{
									result = Variants.Null();
								}
								else if ( text[LorlaRel.NDK.Units.GisDefs.StringFirst()-1] == '*' ) 
								{
									result = Variants.Null();
								}
								else
									result = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( text ) ;
							}
							else
							{
								result = BitConverter.ToDouble( fieldBuffer, 0 );
							}

						}
						else if ( fieldType == DRAROVEL_FieldType.gisFieldTypeBoolean ) 
						{
							ReadBytesCnt( ref fieldBuffer, fieldInfo.Width ) ;
							// Only the first byte is examined. Any byte outside the listed true
							// and false codes reads as Null.
							switch ( fieldBuffer[ 0 ] ) 
							{
								case 0x01: 
								case 0x31 /* 1 */ : 
								case 0x54 /* T */ : 
								case 0x59 /* Y */ : 
								case 0x74 /* t */ : 
								case 0x79 /* y */ : 
								{
									result = true;
									break;
								}
								case 0x00: 
								case 0x30 /* 0 */ : 
								case 0x46 /* F */ : 
								case 0x4e /* N */ : 
								case 0x66 /* f */ : 
								case 0x6e /* n */ : 
								{
									result = false;
									break;
								}
								default: 
								{
									result = Variants.Null();
									break;
								}
							}
						}
						else if ( fieldType == DRAROVEL_FieldType.gisFieldTypeDate ) 
						{
							ReadBytesCnt( ref fieldBuffer, fieldInfo.Width ) ;
							try
							{
								if ( fieldInfo.Binary == 0 ) 
								{
									text = SysUtils.Trim( LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(fieldBuffer) ) ;
									if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(text) ) 
									{
										result = Variants.Null();
									}
									else if ( text[LorlaRel.NDK.Units.GisDefs.StringFirst()-1] == '*' ) 
									{
										result = Variants.Null();
									}
									else
										result = SysUtils.EncodeDate( (ushort) SysUtils.StrToInt( DelphiSystem.CopyStringPart( text, 1, 4 ) ) , (ushort) SysUtils.StrToInt( DelphiSystem.CopyStringPart( text, 5, 2 ) ) , (ushort) SysUtils.StrToInt( DelphiSystem.CopyStringPart( text, 7, 2 ) ) ) ;
								}
								else
								{
									result = (sbyte) 0;
									// Binary dates pack the year in the low 16 bits, the month in
									// bits 16–23 and the day in the top byte. This mirrors the
									// four bytes WriteRecord emits, and an all-zero value reads as
									// Null.
									int packedDate = BitConverter.ToInt32( fieldBuffer, 0 );
									if ( packedDate != 0 )
										result = SysUtils.EncodeDate( (ushort) ( packedDate & 0x0000FFFF ) , (ushort) ( ( packedDate & 0x00FF0000 ) >> 16 ) , (ushort) ( (uint) packedDate >> 24 ) ) ;
									else
										result = Variants.Null();
								}

							} 
							catch ( Exception ex ) 
							{
								DelphiSystem.ExceptionObject = ex;
								result = Variants.Null();
								DelphiSystem.ExceptionObject = null;
							}

						}
						else
						{
							ReadBytesCnt( ref fieldBuffer, fieldInfo.Width ) ;
							// The bytes are consumed before the throw. The outer catch turns this,
							// like any error in the block, into a field-does-not-exist exception
							// that carries _field.
							throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNTESTED, "", 0 );
						}

					}

					// Every outcome, including Null and Unassigned, is cached for this record.
					fieldValues[ index ] = result;
				}

			} 
			catch ( Exception ex ) 
			{
				DelphiSystem.ExceptionObject = ex;
				throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FIELDNOEXIST, _field, 0 );
			}

			return result;
		}

		/// <summary>
		///   Add record from a given shape.
		/// </summary>
		/// <param name="_shape">
		///   source shape
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddRecord( DRAROVEL_Shape _shape ) 
		{
			DRAROVEL_FieldInfo fieldInfo;
			Object value;
			bool noFields;
			int width;
			// Same separator save and restore as in CopyRecords, so numbers are formatted with the
			// resource separator.
			char oldSeparator = SysUtils.DecimalSeparator[ 0 ];
			try
			{
				SysUtils.DecimalSeparator = Strings.ResourceStrings.ResolveString( 63040 );
				( this ).Seek(  0 , Borland.Vcl.TSeekOrigin.soEnd) ;
				// Each record begins with a one-character flag string, which accounts for the
				// initial 1 in Height.
				WriteStringCnt (Strings.ResourceStrings.ResolveString( 63046 ) ,  1 ) ;
				noFields = true;
				int fieldCount = layer. Fields .Count;
				for ( int i = 0; i < fieldCount; i++ ) 
				{
					fieldInfo = layer. FieldInfo ( i );
					if ( ( fieldInfo.Deleted  == false ) && ( fieldInfo.Temporary  == false ) ) 
					{
						// Uses NewWidth as it was clamped by WriteStructure. The byte counts
						// written here must add up to Height, or later records land at the wrong
						// offsets.
						width = fieldInfo.NewWidth ;
						value = _shape. GetFieldEx ( fieldInfo.NewName ) ;
						WriteRecord ( this , value , fieldInfo.FieldType , width , fieldInfo.NewDecimal , fieldInfo.Binary ) ;
						noFields = false;
					}
				}

				// Pairs with the placeholder 1-character field that WriteStructure adds when no
				// field qualifies.
				if ( noFields ) 
				{
					WriteStringCnt (Strings.ResourceStrings.ResolveString( 63052 ) ,  1 ) ;
				}

				(header as FileHeaders.FileHeader).RecordCount = (header as FileHeaders.FileHeader).RecordCount + 1;
			}
			finally
			{
				SysUtils.DecimalSeparator = DelphiSystem.CharToString( oldSeparator );
			}

		}

		/// <summary>
		///   Write record to a given stream.
		/// </summary>
		/// <param name="_file">
		///   destination file
		/// </param>
		/// <param name="_value">
		///   value to store
		/// </param>
		/// <param name="_type">
		///   record type
		/// </param>
		/// <param name="_size">
		///   record size
		/// </param>
		/// <param name="_decimal">
		///   decimal not used for _type != gisNumber
		/// </param>
		/// <param name="_binary">
		///   Binary size. If 0 - text mode
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteRecord( DRAROVEL_Stream _file ,  [Borland.Vcl.Variant] Object _value ,  DRAROVEL_FieldType _type ,  int _size ,  int _decimal ,  int _binary ) 
		{
			byte[] bytes;
			byte[] source;
			ushort year = 0;
			ushort month = 0;
			ushort day = 0;
			string dateText = null;
			string text;
			string exponent;
			double floatValue;
			Object value;
			int size = _size;
			value = _value;
			// The layer's code pages are set on this stream even when _file is a different stream,
			// as happens with CopyRecords.
			CodePage = layer. CodePage ;
			OutCodePage = layer. OutCodePage ;
			switch ( _type ) 
			{
				case DRAROVEL_FieldType.gisFieldTypeString: 
				{
					// Null and Unassigned are both written as an empty string padded to the field
					// size.
					if ( (Variants.VarIsNull(value) == true) || (Variants.VarIsEmpty(value) == true) ) 
					{
						_file. WriteVarAsString ( "" , size) ;
					}
					else
					{
						_file. WriteVarAsString ( value , size) ;
					}

					break;
				}
				case DRAROVEL_FieldType.gisFieldTypeNumber: 
				{
					if ( _binary == 0 ) 
					{
						try
						{
							switch ( Variants.VarType(value) ) 
							{
								// VarType 0 (Unassigned) and 1 (Null) are written as padding only.
								// 2, 3 and 20 are the signed integer types, and 16 to 19 the one-,
								// two- and four-byte small types.
								case 0: 
								case 1: 
								{
									text = "";
									break;
								}
								case 2: 
								case 3: 
								case 20: 
								{
									long longValue = LorlaRel.NDK.Units.GisDefs.VarToInt64(value) ;
									text = Convert.ToString(longValue);
									break;
								}
								case 16: 
								case 17: 
								case 18: 
								case 19: 
								{
									text = Convert.ToString(LorlaRel.NDK.Units.GisDefs.VarToInt64(value) );
									break;
								}
								default: 
								{
									// Values of any other variant type, such as floating values,
									// are formatted with a resource format string, using _decimal
									// as an argument.
									text = SysUtils.Format( Strings.ResourceStrings.ResolveString( 63058 ) , new Object[] { _decimal, value } ) ;
									break;
								}
							}

							// Values too wide for the field are replaced by a run of '9's, with
							// '-' first when negative and '.' at size − _decimal − 1. For example,
							// 123456.7 in a 5-wide field with 1 decimal becomes "999.9", and a
							// negative value becomes "-99.9".
							if ( ( text != null ? text.Length : 0 ) > size ) 
							{
								if ( text == null  ) 
								{
									text = String.Empty;
								}

								if ( size > text.Length ) 
								{
									text = text.PadRight( size );
								}
								else
								{
									text = text.Substring( 0, size );
								}

								StringBuilder digits = new StringBuilder( text );
								for ( int i = 0; i < text.Length; i++ ) 
									digits[ i ] = '9';
								if ( Math.Sign( LorlaRel.NDK.Units.GisDefs.VarToDouble(value) ) < 0 ) 
									digits[ 0 ] = '-';
								if ( _decimal > 0 ) 
								{
									int dotPos = size - _decimal - 1;
									if ( dotPos > -1 ) 
										digits[ dotPos ] = '.';
								}

								text = digits.ToString() ;
							}

						} 
						catch ( Exception ex ) 
						{
							DelphiSystem.ExceptionObject = ex;
							// A conversion failure writes a fixed resource string in place of the
							// number.
							text = Strings.ResourceStrings.ResolveString( 63070 );
							DelphiSystem.ExceptionObject = null;
						}

						// Padding is written before the text, so the digits sit at the right end
						// of the field. For example, "42" in an 8-wide field is preceded by 6
						// padding characters.
						int padding = Math.Max( 0, size - ( text != null ? text.Length : 0 ) ) ;
						if ( padding > 0 ) 
						{
							_file. WriteStringCnt ( "", padding ) ;
						}

						_file. WriteStringCnt ( text, size - padding ) ;
					}
					else
					{
						// Binary numbers fill exactly _binary bytes. Each value's bytes are cut
						// off or zero-extended to that size, and other variant types leave all
						// zeros.
						bytes = new byte[ (_binary<0) ? 0 : _binary ];
						switch ( Variants.VarType(value) ) 
						{
							case 2: 
							{
								short shortValue;
								try
								{
									shortValue = LorlaRel.NDK.Units.GisDefs.VarToInt16(value) ;
								} 
								catch ( Exception ex ) 
								{
									DelphiSystem.ExceptionObject = ex;
									shortValue = 0;
									DelphiSystem.ExceptionObject = null;
								}

								source = BitConverter.GetBytes( shortValue );
								System.Buffer.BlockCopy( source, 0, bytes, 0, Math.Min( source.Length, bytes.Length ) );
								break;
							}
							case 3: 
							case 20: 
							{
								long longValue = LorlaRel.NDK.Units.GisDefs.VarToInt64(value) ;
								source = BitConverter.GetBytes( longValue );
								System.Buffer.BlockCopy( source, 0, bytes, 0, Math.Min( source.Length, bytes.Length ) );
								break;
							}
							case 16: 
							case 17: 
							case 18: 
							case 19: 
							{
								int intValue;
								try
								{
									intValue = LorlaRel.NDK.Units.GisDefs.VarToInt32(value) ;
								} 
								catch ( Exception ex ) 
								{
									DelphiSystem.ExceptionObject = ex;
									intValue = 0 ;
									DelphiSystem.ExceptionObject = null;
								}

								source = BitConverter.GetBytes( intValue );
								System.Buffer.BlockCopy( source, 0, bytes, 0, Math.Min( source.Length, bytes.Length ) );
								break;
							}
						}

						_file.WriteBytes( bytes ) ;
					}

					break;
				}
				case DRAROVEL_FieldType.gisFieldTypeFloat: 
				{
					if ( _binary == 0 ) 
					{
						if ( Variants.VarIsNull(value) ) 
						{
							// Null floats are written as a fixed resource string.
							text = Strings.ResourceStrings.ResolveString( 63076 );
						}
						else
						{
							try
							{
								floatValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(value) ;
							}
							catch ( Exception ex )
							{
								DelphiSystem.ExceptionObject = ex;
								floatValue = 0 ;
								DelphiSystem.ExceptionObject = null;
							}

							// After formatting, the last three characters are compared with a
							// resource string. When they compare greater, a fixed resource
							// exponent is used. The text is then rebuilt from its first 16
							// characters, two characters near the end and the two-character
							// exponent.
							text = SysUtils.Format( Strings.ResourceStrings.ResolveString( 63082 ) , new Object[] { floatValue } ) ;
							if ( DelphiSystem.CompareStrings( DelphiSystem.CopyStringPart( text, LorlaRel.NDK.Units.GisDefs.StringLast( text ) - 2, 3 ), Strings.ResourceStrings.ResolveString( 63096 ) ) > 0 ) 
							{
								exponent = Strings.ResourceStrings.ResolveString( 63106 );
							}
							else
							{
								exponent = DelphiSystem.CopyStringPart( text, LorlaRel.NDK.Units.GisDefs.StringLast( text ) - 1, 2 )  ;
							}

							text = DelphiSystem.CopyStringPart( text, 1, 16 ) + DelphiSystem.CopyStringPart( text, LorlaRel.NDK.Units.GisDefs.StringLast( text ) - 4, 2 ) + exponent;
						}

						_file. WriteStringCnt ( text , size) ;
					}
					else
					{
						// Binary floats write the double's bytes, trimmed or zero-extended to
						// _binary. Null and unconvertible values are stored as 0.
						bytes = new byte[ (_binary<0) ? 0 : _binary ];
						if ( Variants.VarIsNull(value) ) 
						{
							floatValue = 0;
						}
						else
						{
							try
							{
								floatValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(value) ;
							} 
							catch ( Exception ex ) 
							{
								DelphiSystem.ExceptionObject = ex;
								floatValue = 0 ;
								DelphiSystem.ExceptionObject = null;
							}

						}

						source = BitConverter.GetBytes( floatValue );
						System.Buffer.BlockCopy( source, 0, bytes, 0, Math.Min( source.Length, bytes.Length ) );
						_file.WriteBytes( bytes ) ;
					}

					break;
				}
				case DRAROVEL_FieldType.gisFieldTypeBoolean: 
				{
					try
					{
						// Null writes empty text. True and false map to fixed resource strings,
						// and a failed conversion writes a third resource string.
						if ( Variants.VarIsNull(value) ) 
						{
							text = "";
						}
						else if ( LorlaRel.NDK.Units.GisDefs.VarToBoolean(value) ) 
						{
							text = Strings.ResourceStrings.ResolveString( 63154 );
						}
						else
						{
							text = Strings.ResourceStrings.ResolveString( 63160 );
						}

					}
					catch ( Exception ex ) 
					{
						DelphiSystem.ExceptionObject = ex;
						text = Strings.ResourceStrings.ResolveString( 63166 );
						DelphiSystem.ExceptionObject = null;
					}

					_file. WriteStringCnt ( text , size) ;
					break;
				}
				case DRAROVEL_FieldType.gisFieldTypeDate: 
				{
					Borland.Delphi.TDateTime dateValue;
					if ( _binary == 0 ) 
					{
						try
						{
							if ( Variants.VarIsNull(value ) ) 
							{
								text = "";
							}
							else
							{
								dateValue = LorlaRel.NDK.Units.GisDefs.VarToDateTime(value) ;
								// Text dates are formatted with a resource format string. A Null
								// value writes empty text, and a conversion failure writes a fixed
								// resource string.
								SysUtils.DateTimeToString(ref dateText, Strings.ResourceStrings.ResolveString( 63114 ), dateValue) ;
								text = dateText;
							}

						} 
						catch ( Exception ex ) 
						{
							DelphiSystem.ExceptionObject = ex;
							text = Strings.ResourceStrings.ResolveString( 63134 );
							DelphiSystem.ExceptionObject = null;
						}

						_file. WriteStringCnt ( text , size) ;
					}
					else
					{
						// Binary dates always take four bytes, whatever _binary is: the year low
						// byte, the year high byte, the month and the day. An all-zero value
						// stands for Null, which GetField decodes back to Null.
						bytes = new byte[ 4 ];
						bytes[ 0 ] = 0;
						bytes[ 1 ] = 0;
						bytes[ 2 ] = 0;
						bytes[ 3 ] = 0;
						if ( Variants.VarIsNull(value) == false ) 
						{
							SysUtils.DecodeDate( (Borland.Delphi.TDateTime) value , ref year , ref month , ref day ) ;
							bytes[ 0 ] = (byte) ( year & 0x00FF );
							bytes[ 1 ] = (byte) ( ( year & 0xFF00 ) >> 8 );
							bytes[ 2 ] = (byte) ( month & 0x00FF );
							bytes[ 3 ] = (byte) ( day & 0x00FF );
						}

						_file.WriteBytes( bytes ) ;
					}

					break;
				}
				default: 
				{
					text = "";
					// Unknown field types are filled with padding so that the record length stays
					// intact.
					_file. WriteStringCnt ( text , size) ;
					break;
				}
			}
		}

		/// <summary>
		///   Number of records.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public int RecordsCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reflects the in-memory header, so it already includes records added by AddRecord
				// before the header is rewritten.
				return getRecordsCount();
			}
		}

		/// <summary>
		/// Forces the class constructor of the unit type GisFileDBF to run first, so that its
		/// static state is set up before this class is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_FileDBF( )
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileDBF ).TypeHandle );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadFieldDescriptor( ref SelectionModels.SelectionHolder _descriptor ,  DRAROVEL_FileDBF _file ) 
		{
			// Fills the link in file order: Title bytes, type, a 4-byte value, width, decimals, a
			// 2-byte value, a flag, the Data bytes and an index byte. The Title and Data sizes
			// come from their preallocated arrays, and the order must match WriteFieldDescriptor.
			RecordHeaders.ShapeLink link = _descriptor.Selection;
			_file.ReadBytesCnt( ref link.Title, ( link.Title != null ? link.Title.Length : 0 ) ) ;
			_file.ReadBuffer( ref link.Type, 1 );
			_file.ReadBuffer( ref link.Length, 4 );
			_file.ReadBuffer( ref link.Precision, 1 );
			_file.ReadBuffer( ref link.Scale, 1 );
			_file.ReadBuffer( ref link.Offset, 2 );
			_file.ReadBuffer( ref link.Flag, 1 );
			_file.ReadBytesCnt( ref link.Data, ( link.Data != null ? link.Data.Length : 0 ) ) ;
			_file.ReadBuffer( ref link.Index, 1 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteFieldDescriptor( ref SpatialRefs.SpatialRefHolder _descriptor ,  DRAROVEL_FileDBF _file ) 
		{
			// Writes the same members in the same order and sizes that ReadFieldDescriptor reads,
			// so files written here can be opened again by the constructor.
			RecordHeaders.ShapeLink link = _descriptor.Reference;
			_file.WriteBytesCnt( link.Title, ( link.Title != null ? link.Title.Length : 0 ) ) ;
			_file.WriteBuffer( link.Type, 1 );
			_file.WriteBuffer( link.Length, 4 );
			_file.WriteBuffer( link.Precision, 1 );
			_file.WriteBuffer( link.Scale, 1 );
			_file.WriteBuffer( link.Offset, 2 );
			_file.WriteBuffer( link.Flag, 1 );
			_file.WriteBytesCnt( link.Data, ( link.Data != null ? link.Data.Length : 0 ) ) ;
			_file.WriteBuffer( link.Index, 1 );
		}

		[System.Runtime.InteropServices.ComVisible( false )]
		[CLSCompliant( false )]
		public class DbfFileFactory : DRAROVEL_BufferedFileStream.BufferedFileStreamFactory
		{
			/// <summary>
			/// Single shared factory, created by the static constructor.
			/// </summary>
			public static DRAROVEL_FileDBF.DbfFileFactory Instance370;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DbfFileFactory( )
			{
				// Registers DRAROVEL_FileDBF as the type this factory produces, with the
				// buffered-stream factory as its parent.
				FInstanceTypeHandle = typeof( DRAROVEL_FileDBF ).TypeHandle;
				FClassParent = DRAROVEL_BufferedFileStream.BufferedFileStreamFactory.Instance248;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DbfFileFactory( )
			{
				Instance370 = new DRAROVEL_FileDBF.DbfFileFactory();
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FileDBF ).TypeHandle );
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance( string _path , DRAROVEL_LayerVector _layer , DRAROVEL_StreamMode _mode , DRAROVEL_ReadWriteEvent _onread , DRAROVEL_ReadWriteEvent _onwrite ) 
			{
				// Passes every argument straight to the DRAROVEL_FileDBF constructor. Read mode
				// therefore parses the header and structure during this call.
				Object result = new DRAROVEL_FileDBF( _path , _layer , _mode , _onread , _onwrite ) ;
				return result;
			}
		}
	}
}
