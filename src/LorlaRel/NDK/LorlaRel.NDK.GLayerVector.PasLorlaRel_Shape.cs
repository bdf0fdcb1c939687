/*
 * Matches each shape to a row of the layer's join source and manages the byte views that describe
 * the shape's geometry. syncJoin reads the shape's key and walks the join source (a DB dataset, a
 * .NET reader or table, or an ADO recordset) forward to the first row whose key is not smaller. It
 * keeps its cursor and cached lookups in the layer's joinState between calls. prepareGeometry lays
 * views for parts, points, Z and M over one shared raw record. duplicateGeometry copies those
 * regions into separate padded arrays, and unmapGeometry uses it to detach a mapped shape from the
 * shared record.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public abstract partial class DRAROVEL_Shape : DRAROVEL_ShapeAbstract
	{
		// Join project table to shape
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool syncJoin( )
		{
			// o carries the scan state: Previous holds this shape's key, Current the join value
			// under the cursor, and IsOpen whether the scan ran past its last row.
			DataReaders.DataReaderCache o ;
			DRAROVEL_LayerVector oL_layer;
			bool syncJoin_v;
			int syncJoin_i;
			int syncJoin_h;
			bool tf_sync ;
			// The result stays true on the same-shape shortcut and on an exact key match; every
			// other path sets it to false.
			tf_sync = true ;
			o = default( DataReaders.DataReaderCache ) ;
			// IsOpen starts true, so a source that is already at its end counts as "no row found"
			// without any read.
			o.IsOpen = true ;
			o.Current = Borland.Vcl.Units.Variants.Unassigned( ) ;
			o.Previous = Borland.Vcl.Units.Variants.Unassigned( ) ;
			o.Ordinal = 0 ;
			oL_layer = Layer ;
			// A repeat call for the shape handled last does no work and returns true; the failure
			// paths below reset LastUid to -1 so the next call scans again.
			if ( Uid != oL_layer.joinState.LastUid )
			{
				oL_layer.joinState.LastUid = Uid ;
				if ( ! oL_layer.joinState.Enabled )
				{
					// When the join is disabled the result is false, and LastUid is cleared so the
					// check runs again for this shape next time.
					tf_sync = false ;
					oL_layer.joinState.LastUid = -1 ;
				}
				else
				{
					// syncJoin_v records that a source was chosen, so only the first non-null
					// source among JoinDB, JoinNET and JoinADO is used.
					syncJoin_v = false ;
					if ( !syncJoin_v && ( Layer.JoinDB != null ) )
					{
						syncJoin_v = true ;
						try
						{
							// The field lookup and the primary binding are cached in joinState on
							// first use and reused on later calls.
							if ( oL_layer.joinState.DBField == null )
								oL_layer.joinState.DBField = oL_layer.JoinDB.FieldByName( oL_layer.JoinForeign ) ;
							if ( oL_layer.joinState.PrimaryIndex < 0 )
								oL_layer.joinState.PrimaryIndex = oL_layer.bindField( oL_layer.JoinPrimary , 0 ) ;
							// The shape's own key, read from the bound primary field, becomes the
							// value the join rows are compared with.
							o.Previous = oL_layer.getBindedField( this , oL_layer.joinState.PrimaryIndex , 0 ) ;
							if ( oL_layer.joinState.Restart )
								PrepareJoinDb( this , ref o , true ) ;
							// Compares the previous call's key with this one: a string compare
							// when LastKey is a wide string, otherwise variant ordering giving -1,
							// 0 or 1.
							switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( oL_layer.joinState.LastKey ) )
							{
								case DRAROVEL_VariantType.gisVarWideString :
									syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( oL_layer.joinState.LastKey ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
									break ;
								default :
									if ( Borland.Vcl.VariantHelper.op_LessThan( oL_layer.joinState.LastKey , o.Previous ) )
										syncJoin_i = -1 ;
									else
										if ( Borland.Vcl.VariantHelper.op_GreaterThan( oL_layer.joinState.LastKey , o.Previous ) )
											syncJoin_i = 1 ;
									else
										syncJoin_i = 0 ;
								break ;
							}
							// A positive result means the key went down since the last call, so
							// PrepareJoinDb is called with false before the forward scan.
							if ( syncJoin_i > 0 )
								PrepareJoinDb( this , ref o , false ) ;
							// Forward merge scan: rows are skipped while their value is below the
							// key. Example: keys 3 then 5 over rows 1,3,4,5; key 3 skips 1 and
							// stops on 3; key 5 skips 3 and 4 and stops on 5.
							while ( ! ( oL_layer.JoinDB.Eof ) )
							{
								o.IsOpen = false ;
								o.Current = LorlaRel.NDK.Units.GisDefs.ConvertDBFieldCP( oL_layer.joinState.DBField , oL_layer.JoinCodePage , oL_layer.OutCodePage ) ;
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
								// The scan stops on the first value that is equal to or greater
								// than the key; in both cases IsOpen stays false.
								if ( syncJoin_i >= 0 )
									break ;
								Layer.JoinDB.Next( ) ;
								// IsOpen is set only after an advance, so it stays true when the
								// loop ends because the source ran out.
								o.IsOpen = true ;
							}
							// Saved so the next call can tell whether its key is greater than or
							// smaller than this one.
							oL_layer.joinState.LastKey = o.Previous ;
							// This repeats the comparison of the row the scan stopped on, so
							// syncJoin_i reflects that row and not the earlier LastKey test.
							if ( ! o.IsOpen )
							{
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
							}
							// No match when the rows ran out or the row found has a larger key
							// (key 4 over rows 3,5 stops on 5 with a result of 1).
							if ( o.IsOpen || ( syncJoin_i != 0 ) )
							{
								tf_sync = false ;
								oL_layer.joinState.LastUid = -1 ;
								// The runtime's global exception slot is cleared before returning,
								// so no exception object is left in it.
								Borland.Delphi.Units.System.ExceptionObject = null ;
								return tf_sync ;
							}
						}
						catch ( Exception tf_catchVariable )
						{
							// The exception is stored in the runtime slot and then cleared without
							// being rethrown; the join is disabled so later calls return false
							// early.
							object tmpexcept = tf_catchVariable ;
							Borland.Delphi.Units.System.ExceptionObject = tmpexcept ;
							tf_sync = false ;
							oL_layer.joinState.Enabled = false ;
							Borland.Delphi.Units.System.ExceptionObject = null ;
						}
					}
					if ( !syncJoin_v && ( Layer.JoinNET != null ) )
					{
						syncJoin_v = true ;
						// Only an IDataReader or a DataTable is handled; each keeps its own
						// cursor.
						if ( Layer.JoinNET is System.Data.IDataReader )
						{
							o.Reader = (System.Data.IDataReader)( Layer.JoinNET ) ;
							try
							{
								// The reader's schema row for the foreign column is searched for
								// once and cached; while it is not found, the search runs again on
								// the next call.
								if ( oL_layer.joinState.SchemaRow == null )
								{
									syncJoin_h = 0 ;
									// Holds the last row index; after the check it becomes the row
									// count, the loop's exclusive end, so an empty schema table
									// skips the search.
									syncJoin_i = o.Reader.GetSchemaTable( ).Rows.Count - 1 ;
									if ( syncJoin_i >= syncJoin_h )
									{
										syncJoin_i = syncJoin_i + 1 ;
										do
										{
											// Each schema row is matched by the column named by
											// resource string 34390 against JoinForeign; the first
											// match is kept.
											if ( Borland.Delphi.Units.System.CompareStrings( System.Convert.ToString( o.Reader.GetSchemaTable( ).Rows[ syncJoin_h ][ Strings.ResourceStrings.ResolveString(34390) ] ) , oL_layer.JoinForeign ) == 0 )
											{
												oL_layer.joinState.SchemaRow = o.Reader.GetSchemaTable( ).Rows[ syncJoin_h ] ;
												break ;
											}
											syncJoin_h = syncJoin_h + 1 ;
										} while ( syncJoin_h != syncJoin_i );
									}
								}
								if ( oL_layer.joinState.PrimaryIndex < 0 )
									oL_layer.joinState.PrimaryIndex = oL_layer.bindField( oL_layer.JoinPrimary , 0 ) ;
								o.Previous = oL_layer.getBindedField( this , oL_layer.joinState.PrimaryIndex , 0 ) ;
								if ( oL_layer.joinState.Restart )
									PrepareJoinNet( this , ref o , true ) ;
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( oL_layer.joinState.LastKey ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( oL_layer.joinState.LastKey ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( oL_layer.joinState.LastKey , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( oL_layer.joinState.LastKey , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
								if ( syncJoin_i > 0 )
									PrepareJoinNet( this , ref o , false ) ;
								// Same merge scan as the DB branch, with the current value taken
								// through the cached schema row and Read advancing the reader.
								while ( o.Reader.NextResult( ) )
								{
									o.IsOpen = false ;
									o.Current = LorlaRel.NDK.Units.GisDefs.ConvertNETFieldCP( o.Reader , oL_layer.joinState.SchemaRow , oL_layer.JoinCodePage , oL_layer.OutCodePage ) ;
									switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
									{
										case DRAROVEL_VariantType.gisVarWideString :
											syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
											break ;
										default :
											if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
												syncJoin_i = -1 ;
											else
												if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
													syncJoin_i = 1 ;
											else
												syncJoin_i = 0 ;
										break ;
									}
									if ( syncJoin_i >= 0 )
										break ;
									o.Reader.Read( ) ;
									o.IsOpen = true ;
								}
								oL_layer.joinState.LastKey = o.Previous ;
								if ( ! o.IsOpen )
								{
									switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
									{
										case DRAROVEL_VariantType.gisVarWideString :
											syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
											break ;
										default :
											if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
												syncJoin_i = -1 ;
											else
												if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
													syncJoin_i = 1 ;
											else
												syncJoin_i = 0 ;
										break ;
									}
								}
								if ( o.IsOpen || ( syncJoin_i != 0 ) )
								{
									tf_sync = false ;
									oL_layer.joinState.LastUid = -1 ;
									Borland.Delphi.Units.System.ExceptionObject = null ;
									return tf_sync ;
								}
							}
							catch ( Exception tf_catchVariable )
							{
								object tmpexcept = tf_catchVariable ;
								Borland.Delphi.Units.System.ExceptionObject = tmpexcept ;
								tf_sync = false ;
								oL_layer.joinState.Enabled = false ;
								Borland.Delphi.Units.System.ExceptionObject = null ;
							}
						}
						else
							if ( Layer.JoinNET is System.Data.DataTable )
						{
							o.Table = (System.Data.DataTable)( Layer.JoinNET ) ;
							try
							{
								// The foreign column is looked up by name in the table's Columns
								// and cached.
								if ( oL_layer.joinState.Column == null )
									oL_layer.joinState.Column = o.Table.Columns[ oL_layer.JoinForeign ] ;
								if ( oL_layer.joinState.PrimaryIndex < 0 )
									oL_layer.joinState.PrimaryIndex = oL_layer.bindField( oL_layer.JoinPrimary , 0 ) ;
								o.Previous = oL_layer.getBindedField( this , oL_layer.joinState.PrimaryIndex , 0 ) ;
								if ( oL_layer.joinState.Restart )
									PrepareJoinNet( this , ref o , true ) ;
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( oL_layer.joinState.LastKey ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( oL_layer.joinState.LastKey ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( oL_layer.joinState.LastKey , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( oL_layer.joinState.LastKey , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
								if ( syncJoin_i > 0 )
									PrepareJoinNet( this , ref o , false ) ;
								// RowIndex in joinState is the table cursor; it persists between
								// calls, so each scan resumes where the last one stopped and ends
								// at Rows.Count.
								while ( oL_layer.joinState.RowIndex != o.Table.Rows.Count )
								{
									o.IsOpen = false ;
									o.Current = LorlaRel.NDK.Units.GisDefs.ConvertNETFieldCP( o.Table.Rows[ oL_layer.joinState.RowIndex ] , oL_layer.joinState.Column , oL_layer.JoinCodePage , oL_layer.OutCodePage ) ;
									switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
									{
										case DRAROVEL_VariantType.gisVarWideString :
											syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
											break ;
										default :
											if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
												syncJoin_i = -1 ;
											else
												if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
													syncJoin_i = 1 ;
											else
												syncJoin_i = 0 ;
										break ;
									}
									if ( syncJoin_i >= 0 )
										break ;
									// Moving to the next row here is what makes the next pass read
									// a new value.
									oL_layer.joinState.RowIndex++ ;
									o.IsOpen = true ;
								}
								oL_layer.joinState.LastKey = o.Previous ;
								if ( ! o.IsOpen )
								{
									switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
									{
										case DRAROVEL_VariantType.gisVarWideString :
											syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
											break ;
										default :
											if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
												syncJoin_i = -1 ;
											else
												if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
													syncJoin_i = 1 ;
											else
												syncJoin_i = 0 ;
										break ;
									}
								}
								if ( o.IsOpen || ( syncJoin_i != 0 ) )
								{
									tf_sync = false ;
									oL_layer.joinState.LastUid = -1 ;
									Borland.Delphi.Units.System.ExceptionObject = null ;
									return tf_sync ;
								}
							}
							catch ( Exception tf_catchVariable )
							{
								object tmpexcept = tf_catchVariable ;
								Borland.Delphi.Units.System.ExceptionObject = tmpexcept ;
								tf_sync = false ;
								oL_layer.joinState.Enabled = false ;
								Borland.Delphi.Units.System.ExceptionObject = null ;
							}
						}
					}
					if ( !syncJoin_v && ( Layer.JoinADO != null ) )
					{
						syncJoin_v = true ;
						try
						{
							// The recordset field is indexed by the foreign name converted to an
							// OleVariant and cached.
							if ( oL_layer.joinState.ADOField == null )
								oL_layer.joinState.ADOField = oL_layer.JoinADO.Fields[ Borland.Vcl.OleVariantHelper.op_Implicit( oL_layer.JoinForeign ) ] ;
							if ( oL_layer.joinState.PrimaryIndex < 0 )
								oL_layer.joinState.PrimaryIndex = oL_layer.bindField( oL_layer.JoinPrimary , 0 ) ;
							o.Previous = oL_layer.getBindedField( this , oL_layer.joinState.PrimaryIndex , 0 ) ;
							// The ADO branch repositions through SeekJoinedRecord with true on
							// restart and false when the key went down.
							if ( oL_layer.joinState.Restart )
								SeekJoinedRecord( this , ref  o , true ) ;
							switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( oL_layer.joinState.LastKey ) )
							{
								case DRAROVEL_VariantType.gisVarWideString :
									syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( oL_layer.joinState.LastKey ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
									break ;
								default :
									if ( Borland.Vcl.VariantHelper.op_LessThan( oL_layer.joinState.LastKey , o.Previous ) )
										syncJoin_i = -1 ;
									else
										if ( Borland.Vcl.VariantHelper.op_GreaterThan( oL_layer.joinState.LastKey , o.Previous ) )
											syncJoin_i = 1 ;
									else
										syncJoin_i = 0 ;
								break ;
							}
							if ( syncJoin_i > 0 )
								SeekJoinedRecord( this , ref o , false ) ;
							// EOF is tested as an integer, with zero meaning rows remain.
							while ( ( oL_layer.JoinADO.EOF == 0 ) )
							{
								o.IsOpen = false ;
								o.Current = LorlaRel.NDK.Units.GisDefs.ConvertADOFieldCP( oL_layer.joinState.ADOField , oL_layer.JoinCodePage , oL_layer.OutCodePage ) ;
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
								if ( syncJoin_i >= 0 )
									break ;
								oL_layer.JoinADO.MoveNext( ) ;
								o.IsOpen = true ;
							}
							oL_layer.joinState.LastKey = o.Previous ;
							if ( ! o.IsOpen )
							{
								switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( o.Current ) )
								{
									case DRAROVEL_VariantType.gisVarWideString :
										syncJoin_i = Borland.Delphi.Units.System.CompareStrings( LorlaRel.NDK.Units.GisDefs.VarToString( o.Current ) , LorlaRel.NDK.Units.GisDefs.VarToString( o.Previous ) ) ;
										break ;
									default :
										if ( Borland.Vcl.VariantHelper.op_LessThan( o.Current , o.Previous ) )
											syncJoin_i = -1 ;
										else
											if ( Borland.Vcl.VariantHelper.op_GreaterThan( o.Current , o.Previous ) )
												syncJoin_i = 1 ;
										else
											syncJoin_i = 0 ;
									break ;
								}
							}
							if ( o.IsOpen || ( syncJoin_i != 0 ) )
							{
								tf_sync = false ;
								oL_layer.joinState.LastUid = -1 ;
								Borland.Delphi.Units.System.ExceptionObject = null ;
								return tf_sync ;
							}
						}
						catch ( Exception tf_catchVariable )
						{
							object tmpexcept = tf_catchVariable ;
							Borland.Delphi.Units.System.ExceptionObject = tmpexcept ;
							tf_sync = false ;
							oL_layer.joinState.Enabled = false ;
							Borland.Delphi.Units.System.ExceptionObject = null ;
						}
					}
					// When none of the three sources is set, the join is disabled and its state
					// reset, with RowIndex back at row 0.
					if ( !syncJoin_v )
					{
						tf_sync = false ;
						oL_layer.joinState.LastUid = -1 ;
						oL_layer.joinState.Enabled = false ;
						oL_layer.joinState.RowIndex = 0 ;
					}
				}
			}
			return tf_sync;
		}

		// Prepare internal geometry mapping.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void prepareGeometry( [ In] DRAROVEL_Bytes _ptr )
		{
			// zsize is the byte length of the Z block, used to find where the M block starts.
			int zsize ;
			unsafe
			{
				// Every view wraps the same Memory at different offsets from _ptr.Position, so no
				// bytes are copied here.
				switch ( ShapeType )
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint :
						{
							// A point has no parts block; its coordinates start right at the
							// record position.
							FParts = null ;
							FPoints = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position ) ;
						}
						break ;
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
						{
							// The parts view starts at the record start and the point array 36
							// bytes later.
							FParts = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position ) ;
							FPoints = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 ) ) ;
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeZ :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									{
										// With N = GetNumPoints() and P = sizeof(DRAROVEL_Point),
										// the Z minimum and maximum sit at 36+N*P and 8 bytes
										// after it, and the per-point Z values start at
										// 36+(N+1)*P.
										FPointsZ = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * ( GetNumPoints( ) + 1 ) ) ) ;
										FPointsZMin = _ptr.ReadDouble( _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) ) ;
										FPointsZMax = _ptr.ReadDouble( _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + ( 8 ) ) ;
										// That is 8N+16 bytes, one double per point plus the
										// minimum and maximum; for N = 2 it gives 8*3+8 = 32.
										zsize = ( 8 * ( GetNumPoints( ) + 1 ) ) + 8 ;
									}
									break ;
								default :
									{
										FPointsZ = null ;
										zsize = 0 ;
									}
									break ;
							}
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeM :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									{
										// The M block uses the same layout as the Z block, shifted
										// by zsize, so it starts right after Z, or at the Z
										// position when there is no Z.
										FPointsM = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * ( GetNumPoints( ) + 1 ) ) + zsize ) ;
										FPointsMMin = _ptr.ReadDouble( _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + zsize ) ;
										FPointsMMax = _ptr.ReadDouble( _ptr.Position + ( 36 ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + zsize + ( 8 ) ) ;
									}
									break ;
								default :
									{
										FPointsM = null ;
									}
									break ;
							}
						}
						break ;
					case DRAROVEL_ShapeType.gisShapeTypeArc :
					case DRAROVEL_ShapeType.gisShapeTypePolygon :
						{
							FParts = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position ) ;
							// The point array starts after 36 bytes plus one 32-bit entry for each
							// part plus one more, with the part count read at offset 32; for 2
							// parts that is 36+12 = 48 bytes.
							FPoints = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) ) ;
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeZ :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									{
										// Z and M offsets follow the multipoint rules, measured
										// from this larger start of the point array.
										FPointsZ = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * ( GetNumPoints( ) + 1 ) ) ) ;
										FPointsZMin = _ptr.ReadDouble( _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) ) ;
										FPointsZMax = _ptr.ReadDouble( _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + ( 8 ) ) ;
										zsize = ( 8 * ( GetNumPoints( ) + 1 ) ) + 8 ;
									}
									break ;
								default :
									{
										FPointsZ = null ;
										zsize = 0 ;
									}
									break ;
							}
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeM :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									{
										FPointsM = new DRAROVEL_Bytes( _ptr.Memory , _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * ( GetNumPoints( ) + 1 ) ) + zsize ) ;
										FPointsMMin = _ptr.ReadDouble( _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + zsize ) ;
										FPointsMMax = _ptr.ReadDouble( _ptr.Position + ( 36 + ( 4 * ( FParts.ReadInt32( 32 ) + 1 ) ) ) + ( sizeof( DRAROVEL_Point ) * GetNumPoints( ) ) + zsize + ( 8 ) ) ;
									}
									break ;
								default :
									{
										FPointsM = null ;
									}
									break ;
							}
						}
						break ;
					// Other shape types leave every view as it was.
					default :
						break ;
				}
			}
		}

		// Copy of a buffer with a new length; the old content is kept as far as it fits.
		private static byte[] resizeBuffer( byte[] _buf , int _size )
		{
			byte[] res ;
			int cnt ;
			// A negative size gives an empty array rather than an exception.
			res = new byte[ _size < 0 ? 0 : _size ] ;
			// A null source or a zero size returns the new zero-filled array.
			if ( ( _size > 0 ) && ( _buf != null ) )
			{
				cnt = _buf.Length ;
				// Only the smaller of the two lengths is copied: a 10-byte buffer resized to 4
				// keeps its first 4 bytes.
				if ( cnt > _size )
					cnt = _size ;
				if ( cnt > 0 )
					System.Array.Copy( _buf , res , cnt ) ;
			}
			return res ;
		}

		// Duplicate internal geometry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void duplicateGeometry( )
		{
			unsafe
			{
				byte[] ba = null ;
				byte[] pb = null ;
				int i ;
				int b ;
				// An empty shape keeps its views as they are.
				if ( ! ( IsEmpty ) )
				{
					if ( FParts != null )
					{
						i = getPartsSize( ) ;
						// Rounds up to the next multiple of 64 that is strictly greater: 100 gives
						// 128, and 128 gives 192.
						b = ( ( ( i >> 6 ) + 1 ) << 6 ) ;
						// At least 4 spare bytes are required beyond the content, so 124 bytes
						// rounds to 128 and then grows to 192.
						if ( ( b - i ) <= 4 )
							b = b + 64 ;
						// resizeBuffer always returns a new array, so each view ends up with its
						// own copy even though the pb variable is reused below.
						ba = resizeBuffer( ba , b ) ;
						this.FParts.CopyTo( ba , 0 , b ) ;
						// The parts view now reads from the copied array at offset 0 instead of
						// the shared record.
						FParts.Recreate( ba , 0 ) ;
					}
					i = getPointsSize( ) ;
					if ( i != 0 )
					{
						// Rounds the points size up to the next multiple of 256 before any Z or M
						// bytes are counted.
						b = ( ( ( i >> 8 ) + 1 ) << 8 ) ;
						// For point and multipoint shapes, the Z and M sizes are added to the size
						// used in the headroom test that follows.
						if ( this is LorlaRel.NDK.DRAROVEL_ShapePoint || this is LorlaRel.NDK.DRAROVEL_ShapeMultiPoint )
						{
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeZ :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									i = i + getPointsZSize( ) ;
									break ;
							}
							switch ( FDimension )
							{
								case DRAROVEL_DimensionType.gisDimensionTypeM :
								case DRAROVEL_DimensionType.gisDimensionTypeZM :
									i = i + getPointsMSize( ) ;
									break ;
							}
						}
						// If fewer than one 3D point's bytes remain free, another 256 bytes are
						// added.
						if ( ( b - i ) <= sizeof( DRAROVEL_Point3D ) )
							b = b + 256 ;
						pb = resizeBuffer( pb , b ) ;
						// The points view copies b bytes from its own start into the new array
						// before it is rebuilt over that array.
						this.FPoints.CopyTo( pb , 0 , b ) ;
						FPoints.Recreate( pb , 0 ) ;
					}
					// The Z and M values get separate arrays sized the same way, with at least one
					// double (8 bytes) spare: 248 bytes rounds to 256 and then grows to 512.
					if ( FPointsZ != null )
					{
						switch ( FDimension )
						{
							case DRAROVEL_DimensionType.gisDimensionTypeZ :
							case DRAROVEL_DimensionType.gisDimensionTypeZM :
								{
									i = getPointsZSize( ) ;
									if ( i != 0 )
									{
										b = ( ( ( i >> 8 ) + 1 ) << 8 ) ;
										if ( ( b - i ) <= 8 )
											b = b + 256 ;
										pb = resizeBuffer( pb , b ) ;
										this.FPointsZ.CopyTo( pb , 0 , b ) ;
										FPointsZ.Recreate( pb , 0 ) ;
									}
								}
								break ;
						}
					}
					if ( FPointsM != null )
					{
						switch ( FDimension )
						{
							case DRAROVEL_DimensionType.gisDimensionTypeM :
							case DRAROVEL_DimensionType.gisDimensionTypeZM :
								{
									i = getPointsMSize( ) ;
									if ( i != 0 )
									{
										b = ( ( ( i >> 8 ) + 1 ) << 8 ) ;
										if ( ( b - i ) <= 8 )
											b = b + 256 ;
										pb = resizeBuffer( pb , b ) ;
										this.FPointsM.CopyTo( pb , 0 , b ) ;
										FPointsM.Recreate( pb , 0 ) ;
									}
								}
								break ;
						}
					}
				}
			}
		}

		// Unmap internal geometry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void unmapGeometry( )
		{
			// Only a mapped shape with geometry is copied; an empty mapped shape keeps its mapped
			// flag.
			if ( IsMapped && ! ( IsEmpty ) )
			{
				// The views are moved onto their own arrays first, and only then is the shape
				// marked as not mapped.
				duplicateGeometry( ) ;
				FIsMapped = false ;
			}
		}
	}
}
