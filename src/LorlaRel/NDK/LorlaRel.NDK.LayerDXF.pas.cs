/*
 * Reads DXF group-code data into shapes of a vector layer, for header extents, block definitions,
 * block inserts and 3D faces. The readers advance through DataStream one group at a time with
 * ReadGroupValue and test the current group with IsGroupMatch, reading its text from CurrentValue
 * and stopping on AtEnd. IndexBlock must run before ReadInsert, because ReadInsert finds a block
 * through the stream position recorded in StyleNames, jumps there, reads the block's entities and
 * then jumps back. Coordinates go through two shared 4x4 matrices: TransformMatrix holds the
 * combined transform of the inserts being expanded, and ExtentMatrix is rebuilt for each entity
 * from its extrusion and applied by TransformPoint.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
#pragma warning disable 169, 219, 414, 649
namespace LorlaRel.NDK {
	using Math = System.Math;

	/**
	* <summary>
	* 	DXF layer to store vector data.
	* </summary>
	*/ 
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDXF")]
	public partial class DRAROVEL_LayerDXF : LorlaRel.NDK.DRAROVEL_LayerVector {
		/// <summary>
		/// Name-to-flag list used by GetFlag and SetFlag; each entry's object is a boxed 1 or 0.
		/// </summary>
		internal Borland.Vcl.TStringList PendingLines;
		internal bool ForceExtentFlag ;
		/// <summary>
		/// Layer names already met while reading; an entry's object is non-zero when the layer is
		/// taken by default.
		/// </summary>
		internal Borland.Vcl.TStringList FlagsByName;
		internal LorlaRel.NDK.DRAROVEL_BufferedStream DataStream;
		internal bool HasHeader ;
		internal bool AtEnd ;
		/// <summary>
		/// Set by GetFlag to tell whether its last lookup found an entry in PendingLines;
		/// TestAndMarkFlag and IsHiddenLayer read it right after an indexer lookup.
		/// </summary>
		internal bool hasFlagOverride ;
		internal int LineNumber ;
		internal int ShapeCount ;
		internal int AuxCounter ;
		internal int FormatVersion ;
		internal string CurrentValue;
		internal LorlaRel.NDK.DRAROVEL_Shape CurrentShape;
		/// <summary>
		/// Maps a block name to the stream position that IndexBlock recorded for it; ReadInsert
		/// seeks to this position to read the block's entities.
		/// </summary>
		internal Borland.Vcl.TStringList StyleNames;
		internal Borland.Vcl.TStringList LineStyleNames;
		internal Borland.Vcl.TStringList BrushStyles;
		internal Borland.Vcl.TStringList BlockNames;
		internal Borland.Vcl.TStringList ColorIndexes;
		/// <summary>
		/// Per-entity transform used by TransformPoint. The rows are multiplied by x, y and z, and
		/// row 3 is the translation.
		/// </summary>
		internal double[,] ExtentMatrix;
		/// <summary>
		/// Combined transform of all inserts being expanded; ReadInsert saves it on entry and
		/// restores it on exit.
		/// </summary>
		internal double[,] TransformMatrix;
		/// <summary>
		/// Depth of block expansion, raised by ReadInsert around a block body; while above zero,
		/// ApplyExtrusion adds TransformMatrix to each entity's matrix.
		/// </summary>
		internal int ImportMode ;
		internal LorlaRel.NDK.DRAROVEL_Extent3D WorldExtent3D;
		internal LorlaRel.NDK.DRAROVEL_Point3D[] PointBuffer;
		internal int[][] polygonIndices;
		internal string FileLabel;
		internal LorlaRel.NDK.DRAROVEL_Point3D basePoint;
		internal LorlaRel.NDK.DRAROVEL_Point3D scalePoint;
		internal string DefaultLayerName;
		/// <summary>
		/// Stack of block names being expanded now, used to stop an insert from re-entering a block
		/// it is already inside; created on first use.
		/// </summary>
		private System.Collections.Generic.List<string> openInsertBlocks;

		/// <summary>
		/// Returns true when the name is on the open-insert stack, matched by CompareStrings equal
		/// to 0; a stack never created means no block is open.
		/// </summary>
		private bool IsOpenInsertBlock( string name ) {
			if( openInsertBlocks == null ) {
				return false;
			}
			foreach( string open in openInsertBlocks ) {
				if( Borland.Delphi.Units.System.CompareStrings( open, name ) == 0 ) {
					return true;
				}
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool GetFlag( [System.Runtime.InteropServices.In] string name ) {
			bool result = false ;
			hasFlagOverride = false ;
			int index = 0;
			if( PendingLines.Find( name, ref index ) ) {
				result = (int)(PendingLines.get_Objects( index )) == 1;
				hasFlagOverride = true ;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetFlag( [System.Runtime.InteropServices.In] string name, [System.Runtime.InteropServices.In] bool value ) {
			int index = 0;
			if( PendingLines.Find( name, ref index ) ) {
				PendingLines.set_Objects( index, ( value ? 1 : 0 ) );
			}
			else {
				PendingLines.AddObject( name, ( value ? 1 : 0 ) );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool TestAndMarkFlag( [System.Runtime.InteropServices.In] string name ) {
			bool result = false;
			int index = 0;
			bool flag ;
			if( FlagsByName.Find( name, ref index ) ) {
				flag = this[name];
				if( hasFlagOverride ) {
					result = flag;
				}
				else {
					result = (int)(FlagsByName.get_Objects( index )) != 0;
				}
			}
			else {
				result = true;
				FlagsByName.AddObject( name, 1 );
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool IsHiddenLayer( [System.Runtime.InteropServices.In] string name ) {
			bool result = false;
			int index = 0;
			if( FlagsByName.Find( name, ref index ) ) {
				int hidden;
				if( ( (int)(FlagsByName.get_Objects( index )) == 1 || this[name] || !hasFlagOverride ) ) {
					hidden = 0;
				}
				else {
					hidden = 1;
				}
				result = hidden != 0;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyExtrusion( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D extrusion ) {
			// Starts from identity, so an extrusion of exactly (0,0,1) outside any block leaves
			// points unchanged.
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), ExtentMatrix, 16 );
			if( !LorlaRel.NDK.Units.GisDefs.GisIsSamePoint3D( extrusion, LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 1 ) ) ) {
				DRAROVEL_Point3D axisX;
				// Picks the entity's X axis. When both X and Y of the extrusion are below 1/64 in
				// magnitude, world Y is crossed with it, otherwise world Z is. Y then follows as
				// extrusion cross X, giving a right-handed basis with the extrusion as Z.
				if( Math.Abs( extrusion.X ) < 0.015625f && Math.Abs( extrusion.Y ) < 0.015625f ) {
					axisX = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 1, 0 ), extrusion ) );
				}
				else {
					axisX = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 1 ), extrusion ) );
				}
				DRAROVEL_Point3D axisY = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( extrusion, axisX ) );
				Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateBasisMatrix( axisX, axisY, extrusion ), ExtentMatrix, 16 );
			}
			// Inside a block, the entity's own basis is applied first and then the insert
			// transform, because TransformPoint multiplies a row vector by the matrix.
			if( ImportMode > 0 ) {
				Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( ExtentMatrix, TransformMatrix ), ExtentMatrix, 16 );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BuildInsertTransform( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D extrusion, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D scale, [System.Runtime.InteropServices.In] double rotation, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D insertPoint ) {
			// Builds the insert's transform in application order: rotation by the negated angle,
			// scale, translation to the insertion point, and then the extrusion basis. The axis
			// choice matches ApplyExtrusion; for extrusion (0,0,1) it gives X=(1,0,0) and
			// Y=(0,1,0), so the basis step is identity.
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), TransformMatrix, 16 );
			DRAROVEL_Point3D axisX;
			if( Math.Abs( extrusion.X ) < 0.015625f && Math.Abs( extrusion.Y ) < 0.015625f ) {
				axisX = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 1, 0 ), extrusion ) );
			}
			else {
				axisX = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 1 ), extrusion ) );
			}
			DRAROVEL_Point3D axisY = LorlaRel.NDK.Units.GisLayerDXF.Normalize( LorlaRel.NDK.Units.GisLayerDXF.CrossProduct( extrusion, axisX ) );
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( TransformMatrix, LorlaRel.NDK.Units.GisLayerDXF.CreateRotationMatrix( System.Math.Cos( -rotation ), System.Math.Sin( -rotation ) ) ), TransformMatrix, 16 );
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( TransformMatrix, LorlaRel.NDK.Units.GisLayerDXF.CreateScaleMatrix( scale ) ), TransformMatrix, 16 );
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( TransformMatrix, LorlaRel.NDK.Units.GisLayerDXF.CreateTranslationMatrix( insertPoint ) ), TransformMatrix, 16 );
			Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( TransformMatrix, LorlaRel.NDK.Units.GisLayerDXF.CreateBasisMatrix( axisX, axisY, extrusion ) ), TransformMatrix, 16 );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal LorlaRel.NDK.DRAROVEL_Point3D TransformPoint( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D point ) {
			DRAROVEL_Point3D result;
			result.X = point.X * ExtentMatrix[0,0]+point.Y*ExtentMatrix[1,0]+point.Z*ExtentMatrix[2,0]+ExtentMatrix[3,0];
			result.Y = point.X * ExtentMatrix[0,1]+point.Y*ExtentMatrix[1,1]+point.Z*ExtentMatrix[2,1]+ExtentMatrix[3,1];
			result.Z = point.X * ExtentMatrix[0,2]+point.Y*ExtentMatrix[1,2]+point.Z*ExtentMatrix[2,2]+ExtentMatrix[3,2];
			result.M = point.M;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadExtentMin() {
			ReadGroupValue();
			while( !AtEnd && !IsGroupMatch( 0, "" ) ) {
				if( IsGroupMatch(10, "") ) {
					WorldExtent3D.XMin = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
				}
				else if( IsGroupMatch(20, "") ) {
					WorldExtent3D.YMin = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
				}
				else if( IsGroupMatch(30, "") ) {
					WorldExtent3D.ZMin = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					break;
				}
				ReadGroupValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadExtentMax() {
			ReadGroupValue();
			while( !AtEnd && !IsGroupMatch( 0, "" ) ) {
				if( IsGroupMatch(10, "") ) {
					WorldExtent3D.XMax = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
				}
				else if( IsGroupMatch(20, "") ) {
					WorldExtent3D.YMax = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
				}
				else if( IsGroupMatch(30, "") ) {
					WorldExtent3D.ZMax = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					break;
				}
				ReadGroupValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void IndexBlock() {
			bool firstName;
			int position = (int)(DataStream.Position);
			firstName = true;
			while( !AtEnd && ( !IsGroupMatch( 0, @"ENDBLK" ) && !IsGroupMatch( 1, @"EOF" ) ) ) {
				if( firstName && IsGroupMatch(2, "") ) {
					StyleNames.AddObject( CurrentValue, (position) );
					firstName = false;
				}
				ReadGroupValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadInsert( [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue( @"" )] string parentBlock ) {
			int position ;
			bool baseFound ;
			double rotation ;
			int returnPosition ;
			int blockIndex = 0, blockPosition = 0 ;
			DRAROVEL_Point3D extrusion ;
			double[,] savedMatrix = new double[4,4];
			double[,] offsetMatrix = new double[4,4];
			// The enclosing transform is saved here and restored in finally, so each return path,
			// including the early one for a rejected layer, leaves TransformMatrix as it found it.
			Array.Copy( TransformMatrix, savedMatrix, 16 );
			DRAROVEL_Point3D blockBase ;
			string blockName = null;
			bool blockOpened = false;
			try {
				extrusion = LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 1 );
				scalePoint = LorlaRel.NDK.Units.GisDefs.GisPoint3D( 1, 1, 1 );
				rotation = 0;
				blockBase = LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 0 );
				basePoint = LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 0 );
				baseFound = false;
				ReadGroupValue();
				// Only a layer group that comes first can reject the insert; a later group 8 just
				// sets DefaultLayerName for faces with an empty layer.
				if( IsGroupMatch(8, "") && !TestAndMarkFlag( CurrentValue ) ) {
					Borland.Delphi.Units.System.ExceptionObject = null ;
					return ;
				}
				position = (int)(DataStream.Position);
				while( !AtEnd && !IsGroupMatch( 0, "" ) ) {
					if( IsGroupMatch(2, "") ) {
						blockName = CurrentValue;
					}
					else if( IsGroupMatch(8, "") ) {
						DefaultLayerName = CurrentValue;
					}
					else if( IsGroupMatch(10, "") ) {
						basePoint.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(20, "") ) {
						basePoint.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(30, "") ) {
						basePoint.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(41, "") ) {
						scalePoint.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(42, "") ) {
						scalePoint.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(43, "") ) {
						scalePoint.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(50, "") ) {
						double angleDeg = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						// Degrees to radians, pi/180 per degree; 90 becomes about 1.5708.
						double angleRad = angleDeg * 0.017453292519943295;
						rotation = angleRad;
					}
					else if( IsGroupMatch(210, "") ) {
						extrusion.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(220, "") ) {
						extrusion.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(230, "") ) {
						extrusion.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					// The position is taken before each read, so when the loop stops on a group 0,
					// position points back at that group; re-reading it after the block leaves the
					// caller on the same group.
					position = (int)(DataStream.Position);
					ReadGroupValue();
				}
				BuildInsertTransform( extrusion, scalePoint, rotation, basePoint );
				// Multiplying by the saved matrix puts this insert inside any outer insert, so
				// nested blocks combine placements from the inside out.
				Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.MultiplyMatrices( TransformMatrix, savedMatrix ), TransformMatrix, 16 );
				returnPosition = position;
				// A block is expanded only if its name differs from the parent, it is not on the
				// open stack, and IndexBlock indexed it; otherwise the insert adds no geometry.
				// The stack check stops indirect cycles such as A inserting B inserting A.
				if( Borland.Delphi.Units.System.CompareStrings( blockName, parentBlock ) != 0 && !IsOpenInsertBlock( blockName ) && StyleNames.Find( blockName, ref blockIndex ) ) {
					blockPosition = (int)(StyleNames.get_Objects( blockIndex ));
					if( openInsertBlocks == null ) {
						openInsertBlocks = new System.Collections.Generic.List<string>();
					}
					openInsertBlocks.Add( blockName );
					blockOpened = true;
					DataStream.Position = blockPosition;
					ReadGroupValue();
					// Raises the depth so that entities read inside the block pick up
					// TransformMatrix through ApplyExtrusion.
					ImportMode++;
					while( !AtEnd && !IsGroupMatch( 0, @"ENDBLK" ) ) {
						// The block's first 10/20/30 coordinates are its base point. The
						// translation part of TransformMatrix is moved by the base point so the
						// base lands on the insertion point. The offset matrix keeps only the
						// off-diagonal entries of a translation matrix, so the subtraction leaves
						// the rotation and scale entries alone.
						if( !baseFound ) {
							if( IsGroupMatch(10, "") ) {
								blockBase.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
							}
							else if( IsGroupMatch(20, "") ) {
								blockBase.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
							}
							else if( IsGroupMatch(30, "") ) {
								blockBase.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
								if( ( blockBase.X != 0 ) || ( blockBase.Y != 0 ) || ( blockBase.Z != 0 ) ) {
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), offsetMatrix, 16 );
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateTranslationMatrix( blockBase ), offsetMatrix, 16 );
									offsetMatrix[0,0] = 0;
									offsetMatrix[1,1] = 0;
									offsetMatrix[2,2] = 0;
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.SubtractMatrices( TransformMatrix, offsetMatrix ), TransformMatrix, 16 );
								}
								baseFound = true;
							}
							else if( IsGroupMatch(0, "") ) {
								blockBase.Z = 0;
								if( ( blockBase.X != 0 ) || ( blockBase.Y != 0 ) || ( blockBase.Z != 0 ) ) {
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), offsetMatrix, 16 );
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateTranslationMatrix( blockBase ), offsetMatrix, 16 );
									offsetMatrix[0,0] = 0;
									offsetMatrix[1,1] = 0;
									offsetMatrix[2,2] = 0;
									Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.SubtractMatrices( TransformMatrix, offsetMatrix ), TransformMatrix, 16 );
								}
								baseFound = true;
							}
						}
						// Routes each entity keyword to its reader method; any other group is
						// skipped one at a time until ENDBLK.
						if( IsGroupMatch( 0, @"HATCH" ) ) {
							ReadPoint();
						}
						else if( IsGroupMatch( 0, @"INSERT" ) ) {
							// Passes this block's name as the parent so the nested insert cannot
							// expand the block it sits in.
							ReadInsert( blockName );
						}
						else if( IsGroupMatch( 0, @"LINE" ) ) {
							ReadText();
						}
						else if( IsGroupMatch( 0, @"LWPOLYLINE" ) ) {
							ReadText();
						}
						else if( IsGroupMatch( 0, @"MTEXT" ) ) {
							ReadFace3D();
						}
						else if( IsGroupMatch( 0, @"POINT" ) ) {
							ReadLine();
						}
						else if( IsGroupMatch( 0, @"SOLID" ) ) {
							ReadPolyline();
						}
						else if( IsGroupMatch( 0, @"SPLINE" ) ) {
							ReadArc();
						}
						else if( IsGroupMatch( 0, @"TEXT" ) ) {
							ReadCircle();
						}
						else if( IsGroupMatch( 0, @"TRACE" ) ) {
							ReadEntity();
						}
						else if( IsGroupMatch( 0, @"POLYLINE" ) ) {
							ReadLine2();
						}
						else if( IsGroupMatch( 0, @"VERTEX" ) ) {
							ReadPolygons();
						}
						else if( IsGroupMatch( 0, @"ARC" ) ) {
							Read3DFace();
						}
						else if( IsGroupMatch( 0, @"CIRCLE" ) ) {
							ReadPolyline2();
						}
						else if( IsGroupMatch( 0, @"3DFACE" ) ) {
							ReadEllipse();
						}
						else if( IsGroupMatch( 0, @"PLINEGEN" ) ) {
							ReadPoints3D();
						}
						else {
							ReadGroupValue();
						}
					}
					ImportMode--;
					// Jumps back past the block body to the group that ended the insert's own
					// properties.
					DataStream.Position = returnPosition;
					ReadGroupValue();
				}
			} finally {
				if( blockOpened ) {
					// Pops only the name this call pushed, keeping the stack balanced through
					// exceptions.
					openInsertBlocks.RemoveAt( openInsertBlocks.Count - 1 );
				}
				Array.Copy( savedMatrix, TransformMatrix, 16 );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadHeaderVariables() {
			ReadGroupValue();
			while( !AtEnd && !IsGroupMatch( 1002, @"" ) ) {
				if( IsGroupMatch(1000, "") ) {
					DRAROVEL_LayerVector subLayer;
					int last, index;
					DRAROVEL_Tokenizer tokenizer = new LorlaRel.NDK.DRAROVEL_Tokenizer();
					object obj;
					try {
						tokenizer.Execute( CurrentValue, new char[] { '=' } );
						// Only a split into exactly two parts is used. Example: "OWNER=abc" sets
						// field OWNER to abc, while a value with no '=' gives another count and is
						// skipped.
						if( tokenizer.Result.Count == 2 ) {
							try {
								if( ( FindField( tokenizer.Result.get_Strings( 0 ) ) < 0 ) ) {
									AddFieldInternal( tokenizer.Result.get_Strings( 0 ), DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
								}
								last = SubLayers.Count - 1;
								index = 0;
								if( last >= index ) {
									last = last + 1;
									// Visits sublayer indexes 0 to Count-1; with no sublayers the
									// guard skips the loop.
									do {
										subLayer = (LorlaRel.NDK.DRAROVEL_LayerVector)SubLayers[index];
										if( ( subLayer.FindField( tokenizer.Result.get_Strings( 0 ) ) < 0 ) ) {
											subLayer.AddFieldInternal( tokenizer.Result.get_Strings( 0 ), DRAROVEL_FieldType.gisFieldTypeString, 1, 0 );
										}
										index = index + 1;
									} while( !( index == last ) );
								}
								CurrentShape.SetField( tokenizer.Result.get_Strings( 0 ), tokenizer.Result.get_Strings( 1 ) );
							}
							catch( Exception ex ) {
								Borland.Delphi.Units.System.ExceptionObject = ex ;
								Borland.Delphi.Units.System.ExceptionObject = null ;
							}
						}
					} finally {
						obj = tokenizer;
						// Frees the tokenizer in finally, even when Execute throws.
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
						tokenizer = (LorlaRel.NDK.DRAROVEL_Tokenizer)obj;
					}
				}
				ReadGroupValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadFace3D() {
			int pointCount;
			DRAROVEL_Point3D corner1 = default( DRAROVEL_Point3D ), corner2 = default( DRAROVEL_Point3D ), corner3 = default( DRAROVEL_Point3D ), corner4 = default( DRAROVEL_Point3D ) ;
			DRAROVEL_Point3D extrusion = LorlaRel.NDK.Units.GisDefs.GisPoint3D( 0, 0, 1 );
			pointCount = 0;
			ReadGroupValue();
			string layerName = null;
			if( ( IsGroupMatch(8, "") && !TestAndMarkFlag( CurrentValue ) ) ) {
			}
			else {
				CurrentShape = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ );
				CurrentShape.Lock( DRAROVEL_Lock.gisLockProjection );
				CurrentShape.AddPart();
				CurrentShape.SetField( Strings.ResourceStrings.ResolveString( 348658 ), Strings.ResourceStrings.ResolveString( 348678 ) );
				while( !AtEnd && !IsGroupMatch( 0, "" ) ) {
					if( IsGroupMatch(5, "") ) {
						CurrentShape.SetField( Strings.ResourceStrings.ResolveString( 348692 ), CurrentValue );
					}
					else if( IsGroupMatch(8, "") ) {
						layerName = CurrentValue;
						// An empty layer name falls back to the layer of the insert being read,
						// kept in DefaultLayerName.
						if( ( Borland.Delphi.Units.System.CompareStrings( layerName, "" ) == 0 ) ) {
							layerName = DefaultLayerName;
						}
						CurrentShape.SetField( Strings.ResourceStrings.ResolveString( 348722 ), layerName );
						CurrentShape.IsHidden = IsHiddenLayer( layerName );
						ApplyColor( layerName, 0 );
					}
					else if( IsGroupMatch(62, "") ) {
						CurrentShape.SetField( Strings.ResourceStrings.ResolveString( 348744 ), Borland.Vcl.Units.SysUtils.StrToInt( CurrentValue ) );
						ApplyColor( "", Borland.Vcl.Units.SysUtils.StrToInt( CurrentValue ) );
					}
					else if( IsGroupMatch(10, "") ) {
						corner1.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						// Corners are counted by their X groups only, so a corner with Y or Z but
						// no X does not count.
						pointCount = pointCount + 1;
					}
					else if( IsGroupMatch(20, "") ) {
						corner1.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(30, "") ) {
						corner1.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						CurrentShape.SetField( Strings.ResourceStrings.ResolveString( 348766 ), corner1.Z );
					}
					else if( IsGroupMatch(11, "") ) {
						corner2.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						pointCount = pointCount + 1;
					}
					else if( IsGroupMatch(21, "") ) {
						corner2.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(31, "") ) {
						corner2.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(12, "") ) {
						corner3.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						pointCount = pointCount + 1;
					}
					else if( IsGroupMatch(22, "") ) {
						corner3.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(32, "") ) {
						corner3.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(13, "") ) {
						corner4.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
						pointCount = pointCount + 1;
					}
					else if( IsGroupMatch(23, "") ) {
						corner4.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(33, "") ) {
						corner4.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(210, "") ) {
						extrusion.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(220, "") ) {
						extrusion.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					else if( IsGroupMatch(230, "") ) {
						extrusion.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( CurrentValue );
					}
					ReadGroupValue();
				}
				// Built after the loop, so extrusion groups count wherever they appear in the
				// entity.
				ApplyExtrusion( extrusion );
				// Emits the ring 1,2,4,3,1 and closes it by repeating corner 1. With three corners
				// it gives 1,2,3,1. Corner 4 goes before corner 3 so that four corners form the
				// outline in order.
				if( pointCount >= 1 ) {
					CurrentShape.AddPoint3D( TransformPoint( corner1 ) );
				}
				if( pointCount >= 2 ) {
					CurrentShape.AddPoint3D( TransformPoint( corner2 ) );
				}
				if( pointCount >= 4 ) {
					CurrentShape.AddPoint3D( TransformPoint( corner4 ) );
				}
				if( pointCount >= 3 ) {
					CurrentShape.AddPoint3D( TransformPoint( corner3 ) );
				}
				if( pointCount >= 1 ) {
					CurrentShape.AddPoint3D( TransformPoint( corner1 ) );
				}
				CurrentShape.Unlock();
				// The sublayer is chosen from the last layer name read, after the geometry is
				// complete and the shape is unlocked.
				CurrentShape.Layer = FindSubLayer( layerName );
			}
		}

	}
}
