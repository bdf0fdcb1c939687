/*
 * A vector layer that gets its shapes, field values, extent and last uid from event handlers set
 * by the host, instead of reading a file. The InMemory flag picks one of two modes. With it on
 * (the default), setUp pulls every shape once through the move-first, move-next, geometry, field
 * and eof handlers into base storage, and the base class then serves cursors, fields and lookups.
 * With it off, each cursor walks the handlers lazily: cursorFirst raises move-first and reads one
 * shape, cursorNext reads on until a shape passes the filter, and readShape copies each result
 * into reusable per-cursor buffers. Per-cursor state lives in cursorUdf, indexed by the id from
 * cursorOpen, so cursorOpen must come before any other cursor call on that id.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
#pragma warning disable 109, 1591

namespace LorlaRel.NDK
{
	/// <summary>
	/// UDF Vector layer object.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
	public class DRAROVEL_LayerVectorUDF : DRAROVEL_LayerVector
	{
			#region Nested types

			/// <summary>
			/// Per-cursor iteration state. The four typed shapes are scratch buffers created in
			/// cursorOpen and freed in cursorClose. In callback mode currentShape points into one
			/// of them or to getEdited's result, and in memory mode to the shape AddShape returned.
			/// nextShapeUid is the uid asked of the geometry handler on the next read and given to
			/// the copied shape.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 8)]
			public struct CursorState
			{
               public Boolean isActive;
               public Boolean isEof;
               public DRAROVEL_Shape currentShape;
               public DRAROVEL_ShapePoint pointShape;
               public DRAROVEL_ShapeArc arcShape;
               public DRAROVEL_ShapePolygon polygonShape;
               public DRAROVEL_ShapeMultiPoint multiPointShape;
               public System.Int32 nextShapeUid;
               static CursorState()
               {
                       // Runs the unit type's class constructor so its static setup has happened
                       // before this struct is used.
                       RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorUDF ).TypeHandle );
               }
			}

		/// <summary>
		/// Class metadata for this layer type: it records the instance type, links to the parent
		/// vector class info, and builds new layers through CreateInstance.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class UdfClassInfo
			: DRAROVEL_LayerVector.LayerVectorClass
		{
			/// <summary>
			/// Single shared metadata object, assigned by the static constructor below.
			/// </summary>
			public static DRAROVEL_LayerVectorUDF.UdfClassInfo Instance;
			
			public UdfClassInfo()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerVectorUDF ).TypeHandle;
				// Chains to the parent's metadata so lookups can walk from this class up to the
				// generic vector layer.
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			static UdfClassInfo()
			{
				Instance = new DRAROVEL_LayerVectorUDF.UdfClassInfo();
				// Makes sure the layer type's own static constructor has also run once the
				// metadata exists.
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerVectorUDF ).TypeHandle );
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerVectorUDF();
			}
		}

			#endregion

		#region .nested types
		
			#region DRAROVEL_LayerVecrorUdfEvent
				
			#region DRAROVEL_GetShapeGeometryEvent
				/// <summary>
				/// Backing delegates for the public events below. Null means no subscriber, and
				/// every raising site checks for null, falling back to base behaviour or a default
				/// value.
				/// </summary>
				internal DRAROVEL_GetShapeGeometryEvent GetShapeGeometryHandler;
				#endregion
				#region DRAROVEL_GetLayerExtentEvent
				internal DRAROVEL_GetLayerExtentEvent GetLayerExtentHandler;
				#endregion
				#region DRAROVEL_GetShapeFieldEvent
				internal DRAROVEL_GetShapeFieldEvent GetShapeFieldHandler;
				#endregion
				#region DRAROVEL_LayerMoveFirstEvent
				internal DRAROVEL_LayerMoveFirstEvent LayerMoveFirstHandler;
				#endregion
				#region DRAROVEL_LayerMoveNextEvent
				internal DRAROVEL_LayerMoveNextEvent LayerMoveNextHandler;
				#endregion
				#region DRAROVEL_LayerEofEvent
				internal DRAROVEL_LayerEofEvent LayerEofHandler;
				#endregion
				#region DRAROVEL_GetShapeObjectEvent
				internal DRAROVEL_GetShapeObjectEvent GetShapeObjectHandler;
				#endregion
				#region DRAROVEL_GetLayerLastShapeUidEvent
				internal DRAROVEL_GetLayerLastShapeUidEvent GetLayerLastShapeUidHandler;
				#endregion
				#region DRAROVEL_LayerGetStructureEvent
				internal DRAROVEL_LayerGetStructureEvent GetLayerStructureHandler;
				#endregion
			
		#endregion
		#endregion

		#region Fields
		/// <summary>
		/// One entry per cursor id. cursorOpen grows the array to fit the id returned by base, and
		/// cursorClose trims inactive entries off the end.
		/// </summary>
		protected internal DRAROVEL_LayerVectorUDF.CursorState[] cursorUdf;
		/// <summary>
		/// -1 after setUp means "unknown", which makes GetLastUid scan on its first call.
		/// Memory-mode setUp sets it to 0, and each loaded shape raises it to that shape's uid.
		/// </summary>
		protected internal int lastUid;
		/// <summary>
		/// Set to true by the constructor, so a new layer loads everything into memory unless
		/// InMemory is changed before setUp.
		/// </summary>
		protected internal bool FInMemory;
		#endregion

		#region Globals
		
			#region readShape
		/// <summary>
		/// Asks the geometry handler for the shape numbered nextShapeUid and installs it as the
		/// cursor's currentShape. nextShapeUid advances only when a shape came back. If there is no
		/// handler or it returns null, currentShape is left as it was. That is why every caller
		/// sets it to null first and then reads a null as end of data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void readShape ([In] int _cursor)
		{
			DRAROVEL_Shape shape = null;
			try {
				if (GetShapeGeometryHandler != null)
				{
					// The args carry the requested uid, the current mode and the cursor id, so a
					// handler can serve several cursors at once.
					DRAROVEL_GetShapeGeometryEventArgs args = new DRAROVEL_GetShapeGeometryEventArgs( cursorUdf[_cursor].nextShapeUid, FInMemory, _cursor);
					try { GetShapeGeometryHandler( this,
						args
					) ; } finally {
						// Reading args.Shape in finally captures a shape the handler set even if
						// it then threw, so the catch below can release it.
						shape = args.Shape;
						object obj = args;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
					}
				}
			} 
			catch (System.Exception)
			{
				// An exception from the handler is swallowed. The shape it may have returned goes
				// to FreeObject, and shape is reloaded from the ref, so the null check below
				// decides whether anything is kept.
				object obj = shape;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				shape = (DRAROVEL_Shape)( obj );
			} 
			 if (shape != null ) {
				if ( InMemory ) {
					// AddShape puts the shape into base storage. The returned object becomes
					// current, and the handler's own object is freed right after, so only the
					// returned one may be used later.
					cursorUdf[_cursor].currentShape = AddShape( shape );
					{ object obj = shape;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
					shape = (DRAROVEL_Shape)( obj ); }
					// lastUid follows the uid of the most recent shape added, so after a full load
					// it holds the uid of the final shape.
					lastUid = cursorUdf[_cursor].currentShape.Uid;
				}
				else {
					// Copies the handler's shape into the cursor's buffer of the same type, with
					// uid nextShapeUid and ZM dimensions, then frees the original. The buffers are
					// reused, so a shape returned in callback mode is only valid until the next
					// read on that cursor.
					switch (shape.ShapeType) {
						case DRAROVEL_ShapeType.gisShapeTypePoint :
							cursorUdf[_cursor].pointShape.Recreate( shape, null, true, cursorUdf[_cursor].nextShapeUid, this, DRAROVEL_DimensionType.gisDimensionTypeZM);
							{ object obj = shape;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
							shape = (DRAROVEL_Shape)( obj ); }
							cursorUdf[_cursor].currentShape = cursorUdf[_cursor].pointShape;
							break;
						case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
							cursorUdf[_cursor].multiPointShape.Recreate( shape, null, true, cursorUdf[_cursor].nextShapeUid, this, DRAROVEL_DimensionType.gisDimensionTypeZM);
							{ object obj = shape;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
							shape = (DRAROVEL_Shape)( obj ); }
							cursorUdf[_cursor].currentShape = cursorUdf[_cursor].multiPointShape;
							break;
						case DRAROVEL_ShapeType.gisShapeTypeArc :
							cursorUdf[_cursor].arcShape.Recreate( shape, null, true, cursorUdf[_cursor].nextShapeUid, this, DRAROVEL_DimensionType.gisDimensionTypeZM);
							{ object obj = shape;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
							shape = (DRAROVEL_Shape)( obj ); }
							cursorUdf[_cursor].currentShape = cursorUdf[_cursor].arcShape;
							break;
						case DRAROVEL_ShapeType.gisShapeTypePolygon :
							cursorUdf[_cursor].polygonShape.Recreate( shape, null, true, cursorUdf[_cursor].nextShapeUid, this, DRAROVEL_DimensionType.gisDimensionTypeZM);
							{ object obj = shape;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
							shape = (DRAROVEL_Shape)( obj ); }
							cursorUdf[_cursor].currentShape = cursorUdf[_cursor].polygonShape;
							break;
						// A shape of any other type leaves currentShape null, and callers then
						// treat the cursor as at end of data even though nextShapeUid still
						// advances.
						default :
							cursorUdf[_cursor].currentShape = null;
							break;
					}
					// getEdited gets the chance to substitute another object for the copied shape,
					// and its result is what the cursor exposes.
					cursorUdf[_cursor].currentShape = getEdited( cursorUdf[_cursor].currentShape );
				}
				// For example, the first read after cursorFirst asks for uid 1 and leaves
				// nextShapeUid at 2, so uids are consecutive in read order.
				cursorUdf[_cursor].nextShapeUid++;
			}
		}
			#endregion
			#region getFieldInternal
		/// <summary>
		/// See:  DRAROVEL_Layer#getField.
		/// </summary>
		/// <param name="_uid">
		/// shape uid number
		/// </param>
		/// <param name="_field">
		/// field name
		/// </param>
		/// <param name="_cursor">
		/// cursor id 
		/// </param>
		/// <returns>
		/// return field value in the shape for a given field and cursor id
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override object getFieldInternal([In] int _uid, [In] System.String _field, [In] int _cursor)
		{
			// In memory mode the field values were already stored on the loaded shapes by setUp,
			// so base answers. Otherwise each call raises GetShapeField, and any exception from
			// the handler propagates to the caller.
			object result;
			
			if ( InMemory ) {
				result = base.getFieldInternal( _uid, _field, _cursor );
				return result;
			}
			
			if ( GetShapeFieldHandler != null)
			{
				DRAROVEL_GetShapeFieldEventArgs args = new DRAROVEL_GetShapeFieldEventArgs( _field, _uid, _cursor);
				try { GetShapeFieldHandler( this,
					args);
				result = args.Value;
				} finally { object obj = args; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ); }
				return result;
			}
			
			// With neither memory data nor a handler, every field reads as Unassigned.
			result = Borland.Vcl.Units.Variants.Unassigned();
			return result;
		}
            #endregion
            #region setUp
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void setUp()
            {
            // The R-tree is switched off and lastUid marked unknown before base.setUp, so both
            // settings are in place whatever base setup does.
            FUseRTree = false;
            lastUid   = -1;
            base.setUp();

			
			if ( GetLayerStructureHandler != null )
			{
				// Raised before any shape is read, so the fields a handler defines here are the
				// ones the load loop below iterates.
				GetLayerStructureHandler( this, new System.EventArgs());
			}
			
			if ( InMemory ) {
				FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
				// The memory load uses cursor slot 0, so cursorUdf must already hold at least one
				// entry at this point.
				cursorUdf[0].currentShape = null;
				cursorUdf[0].isEof = false;
				// Starts numbering at 1, matching cursorFirst, so the geometry handler sees the
				// same uids in both modes.
				cursorUdf[0].nextShapeUid = 1;
				lastUid = 0;
				
				if ( LayerMoveFirstHandler != null )
				{
					// The load asks for everything: whole-world extent, empty query and
					// intersection model, no filter shape, deleted shapes skipped.
					LayerMoveFirstHandler( this, new DRAROVEL_LayerMoveFirstEventArgs(0, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), "", 
						null, "", true));
				}
				// Each pass raises move-next, reads one shape and copies all its fields, then asks
				// the eof handler. Move-next is raised before the first read too, so a handler
				// sees move-first followed by move-next before shape 1. Without an eof handler,
				// the loop ends only when the geometry handler stops returning shapes.
				while ( !cursorUdf[0].isEof ) {
					cursorUdf[0].currentShape = null;
					
					if ( LayerMoveNextHandler != null )
					{
						LayerMoveNextHandler( this, new DRAROVEL_LayerMoveNextEventArgs(0));
					}
					readShape( 0);
					
					if ( cursorUdf[0].currentShape == null ) {
						cursorUdf[0].isEof = true;
						break;
					}
					
					// Fields are fetched by name for the shape's assigned uid on cursor 0. Without
					// a field handler each field is stored as Unassigned, so every loaded shape
					// still has a value for every field.
					int stop = Fields.Count - 1;
					for ( int i = 0; i <= stop; i++ ) {
						object _value = null;
						
						if ( GetShapeFieldHandler != null)
						{
							DRAROVEL_GetShapeFieldEventArgs args = new DRAROVEL_GetShapeFieldEventArgs( ((DRAROVEL_FieldInfo)Fields[ i]).Name, 
								cursorUdf[0].currentShape.Uid, 0);
							try { GetShapeFieldHandler( this,
								args);
							_value = args.Value;
							} finally { object obj = args; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ); }
						}
						else
						{
							_value = Borland.Vcl.Units.Variants.Unassigned();
						}
						
						cursorUdf[0].currentShape.SetField( ((DRAROVEL_FieldInfo)Fields[ i]).Name, 
							_value);
					}
					
					if ( LayerEofHandler != null)
					{
						DRAROVEL_LayerEofEventArgs args = new DRAROVEL_LayerEofEventArgs(0);
						try { LayerEofHandler( this,
							args);
						} finally {
							// Eof is read in finally, so the flag is updated even if the handler
							// throws. The exception still leaves setUp.
							cursorUdf[0].isEof = args.Eof;
							object obj = args;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
						}
					}
				}
			}
			else {
				// In callback mode nothing is loaded; every field is only flagged Saved, and data
				// is pulled on demand through the cursor methods.
				FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
				int stop = Fields.Count - 1;
				for ( int i = 0; i <= stop; i++ ) {
					((DRAROVEL_FieldInfo)Fields[ i]).Saved = true;
				}
			}
			
			// The file-info text comes from a resource string looked up by its numeric id.
			FFileInfo = Strings.ResourceStrings.ResolveString( 646280 );
			}
            #endregion
            #region cursorOpen
            /// <summary>
		/// See: DRAROVEL_Layer#cursorOpen.
		/// </summary>
		/// <returns>
		/// cursor id
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override System.Int32 cursorOpen()
            {
                // The id comes from base, which owns cursor allocation. This override only makes
                // room for it and gives it fresh buffers.
                System.Int32 result;

            result = base.cursorOpen();
            // The array grows to exactly id + 1 and existing entries are kept. For example, with
            // slots 0 and 1 in use, opening id 2 resizes it to length 3.
            if ( cursorUdf == null || cursorUdf.Length <= result )
                System.Array.Resize( ref cursorUdf, result + 1 );

			cursorUdf[result].isActive = true;

			// Each buffer starts empty with uid -1 and ZM dimensions, and readShape later refills
			// it with Recreate.
			cursorUdf[result].pointShape = new DRAROVEL_ShapePoint(null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeZM);

			cursorUdf[result].multiPointShape = new DRAROVEL_ShapeMultiPoint(null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeZM);

			cursorUdf[result].arcShape = new DRAROVEL_ShapeArc(null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeZM);

			cursorUdf[result].polygonShape = new DRAROVEL_ShapePolygon(null, null, false, -1, null, DRAROVEL_DimensionType.gisDimensionTypeZM);
            return result;
            }
            #endregion
            #region cursorClose
            /// <summary>
		/// See:  DRAROVEL_Layer#cursorClose.
		/// </summary>
		/// <param name="_cursor">
		/// cursor id
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorClose([In] System.Int32 _cursor)
            {
                // Frees the cursor's four buffers, then removes inactive entries from the end of
                // cursorUdf before letting base release the id.
                int i;

            cursorUdf[_cursor].isActive = false;

			{ object obj = cursorUdf[_cursor].pointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorUdf[_cursor].pointShape = (DRAROVEL_ShapePoint)( obj );}

			{ object obj = cursorUdf[_cursor].multiPointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorUdf[_cursor].multiPointShape = (DRAROVEL_ShapeMultiPoint)( obj );}

			{ object obj = cursorUdf[_cursor].arcShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorUdf[_cursor].arcShape = (DRAROVEL_ShapeArc)( obj );}

			{ object obj = cursorUdf[_cursor].polygonShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorUdf[_cursor].polygonShape = (DRAROVEL_ShapePolygon)( obj );}
			{ int last = ( cursorUdf != null ? cursorUdf.Length : 0 ) - 1;
			if (last >= 0)
			  for (i = last;;--i) {
				if ( !cursorUdf[i].isActive ) {
					System.Array.Resize( ref cursorUdf, i );
				}
				else {
					break;
				}
			  if ( i == 0 )
			    break;
			  }
			}
			
			base.cursorClose(_cursor);
            }
            #endregion
            #region cursorFirst
            /// <summary>
		/// See:  DRAROVEL_Layer#cursorFirst.
		/// </summary>
		/// <param name="_cursor">
		/// cursor id
		/// </param>
		/// <param name="_viewerCS">
		/// if true then extent will be in Viewer coordinate system
		/// </param>
		/// <param name="_extent">
		/// extent; if nil then whole layer extent should be considered
		/// </param>
		/// <param name="_query">
		/// auxiliary search conditions string
		/// </param>
		/// <param name="_shape">
		/// skip all geometry shapes that are not covered or intersections
		/// with a given shape object; if nil value is ignored
		/// </param>
		/// <param name="_de9i">
		/// intersection model string; if empty value is ignored
		/// </param>
		/// <param name="_skipDeleted">
		/// if true then deleted shapes will be skipped
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorFirst([In] System.Int32 _cursor, 
				[In] System.Boolean _viewerCS, 
				[In] LorlaRel.NDK.DRAROVEL_Extent _extent, 
				[In] System.String _query, 
				[In] DRAROVEL_Shape _shape, 
				[In] System.String _de9i, 
				[In] System.Boolean _skipDeleted)
            {


			// Every restart clears the current shape and end flag and numbers shapes again from 1,
			// so a handler must be able to serve the same uids again in order.
			cursorUdf[_cursor].currentShape = null;
			cursorUdf[_cursor].isEof = false;
			cursorUdf[_cursor].nextShapeUid = 1;
			
			if ( InMemory ) {
				// In memory mode base iterates the stored shapes, so no handler is raised here.
				base.cursorFirst(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
			}
			else {
				// Base receives the extent, query, shape, intersection model and skip flag;
				// cursorNext later consults cursorState and isInScope for them.
				base.cursorFirstInternal(_cursor, 
					_viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
				
				if ( LayerMoveFirstHandler != null )
				{
					LayerMoveFirstHandler( this, new DRAROVEL_LayerMoveFirstEventArgs(_cursor, _extent, _query, 
						_shape, _de9i, _skipDeleted));
				}
				
				// Reading the first matching shape here makes cursorShape and cursorEof valid
				// right after cursorFirst returns.
				cursorNext(_cursor);
			}
            }
            #endregion
            #region cursorNext
            /// <summary>
		/// See:  DRAROVEL_Layer#cursorNext.
		/// </summary>
		/// <param name="_cursor">
		/// cursor id
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorNext([In] System.Int32 _cursor)
            {
                // Reads shapes until one is accepted or data runs out. A read that yields nothing
                // sets isEof, and any exception also ends the cursor by setting isEof instead of
                // propagating.
                bool b;
            try {
				if ( InMemory ) {
					base.cursorNext(_cursor);
					return;
				}
				
				// LayerMoveNext is raised before each read, including after a shape skipped below.
				if ( LayerMoveNextHandler != null )
				{
					LayerMoveNextHandler( this, new DRAROVEL_LayerMoveNextEventArgs(_cursor));
				}
				// Each check of the loop condition calls cursorEof, which raises LayerEof again in
				// callback mode.
				while (!cursorEof(_cursor)) {
					if ( hourglassShake() ) {
                        // An interrupt leaves currentShape null without setting isEof, so
                        // cursorShape then falls back to base and cursorEof still reports what the
                        // flag and handler say.
                        cursorUdf[_cursor].currentShape = null;
                        return;
                    }
                    cursorUdf[_cursor].currentShape = null;
                    readShape(_cursor);
					
					if ( cursorUdf[_cursor].currentShape == null ) {
						cursorUdf[_cursor].isEof = true;
						return;
					}
					
					// Deleted shapes are skipped only when the cursor's SkipDeleted flag is set.
					if ( !cursorState[_cursor].SkipDeleted || 
						!cursorUdf[_cursor].currentShape.IsDeleted ) { 
						
						// A shape that is not editable is accepted without the scope test when
						// Shape is null and either no painting is in progress or SmartSize is
						// 0.
						b = (!cursorUdf[_cursor].currentShape.IsEditable) && (cursorState[_cursor].Shape == null) && (((Viewer == null) || (!Viewer.InPaint)) || (cursorUdf[_cursor].currentShape.SmartSize == 0)) ;
                        
						// Short-circuit: isInScope runs only when the quick acceptance above
						// fails. A rejected shape falls through to raise move-next and read again.
						if ( b || isInScope(cursorUdf[_cursor].currentShape, _cursor) )
						    break;
					}
					if ( LayerMoveNextHandler != null )
					{
						LayerMoveNextHandler( this, new DRAROVEL_LayerMoveNextEventArgs(_cursor));
					}
				}
			} 
			catch (System.Exception)
			{
				cursorUdf[_cursor].isEof = true;
			} 
            }
            #endregion
            #region cursorEof
            /// <summary>
		/// See DRAROVEL_Layer#cursorEof.
		/// </summary>
		/// <param name="_cursor">
		/// cursor id
		/// </param>
		/// <returns>
		/// True if EOF
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.Boolean cursorEof([In] int _cursor)
		{
			// In callback mode, end of data is the handler's answer OR the internal flag. A flag
			// set by a failed read or an empty result cannot be cleared by a handler reporting
			// false.
			bool result;
			
			if ( InMemory ) {
				result = base.cursorEof( _cursor );
				return result;
			}
			
			if ( LayerEofHandler != null)
			{
				DRAROVEL_LayerEofEventArgs args = new DRAROVEL_LayerEofEventArgs(_cursor);
				try { LayerEofHandler( this,
					args);
				result = args.Eof || cursorUdf[_cursor].isEof;
				} finally { object obj = args; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ); }
				return result;
			}
			
			result = cursorUdf[_cursor].isEof;
			return result;
		}
            #endregion
            #region cursorShape
            /// <summary>
		/// See DRAROVEL_Layer#cursorShape.
		/// </summary>
		/// <param name="_cursor">
		/// cursor id
		/// </param>
		/// <returns>
		/// shapefile shape type object
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override LorlaRel.NDK.DRAROVEL_Shape cursorShape([In] int _cursor)
		{
			DRAROVEL_Shape result;
			
			if ( InMemory ) {
				result = base.cursorShape( _cursor );
				return result;
			}
			
			// currentShape is null before the first read, after an interrupt in cursorNext and at
			// end of data; in those cases base's answer is returned.
			if ( cursorUdf[_cursor].currentShape == null ) {
				result = base.cursorShape( _cursor );
			}
			else {
				result = cursorUdf[_cursor].currentShape;
			}
			return result;
		}
            #endregion
            #region doDestroy
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void doDestroy()
            {
				{
					// Only base cleanup runs here; the per-cursor buffers are freed by
					// cursorClose.
					base.doDestroy();
				}
            }
            #endregion
			#region RecalcExtent
		/// <summary>
		/// See DRAROVEL_Layer#RecalcExtent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  RecalcExtent()
		{
			// Starts from the "no world" extent, which also marks a handler that reported nothing.
			DRAROVEL_Extent extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
			// Once shapes are stored, as after a memory-mode load, base computes the extent from
			// them and the handler is not asked.
			if ( Items.Count > 0 )
			{
				base.RecalcExtent();
				return;
			}
			
			if ( GetLayerExtentHandler != null)
			{
				DRAROVEL_GetLayerExtentEventArgs args = new DRAROVEL_GetLayerExtentEventArgs(extent);
				try { GetLayerExtentHandler( this,
					args);
				extent = args.Extent;
				} finally { object obj = args; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ); }
				
				// A handler that leaves the extent unchanged counts as having no answer, so base
				// computes it instead.
				if ( LorlaRel.NDK.Units.GisDefs.GisIsSameExtent( extent, LorlaRel.NDK.Units.GisDefs.GisNoWorld() ) ) {
					base.RecalcExtent();
				}
				else {
					Extent = extent;
				}
			}
			else {
				base.RecalcExtent();
			}
		}
		#endregion
			#region GetShape
		/// <summary>
		/// See DRAROVEL_Layer#GetShape.
		/// </summary>
		/// <param name="_uid">
		/// unique shape number
		/// </param>
		/// <param name="_cursor">
		/// cursor uid
		/// </param>
		/// <returns>
		/// shapefile shape type object
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override LorlaRel.NDK.DRAROVEL_Shape GetShape([In] int _uid, [In] int _cursor)
		{
			  // In callback mode, tries the sources in order: the GetShapeObject handler, base
			  // lookup, the cursor's current shape when its uid matches, and finally a full scan
			  // of the given cursor from the start. Uids of 0 or less return null at once.
			  DRAROVEL_Shape result;
			
			if ( InMemory ) {
				result = base.GetShape( _uid, _cursor );
				return result;
			}
			
			result = null;
			if ( _uid > 0 ) {
				if ( GetShapeObjectHandler != null)
				{
					DRAROVEL_GetShapeObjectEventArgs args = new DRAROVEL_GetShapeObjectEventArgs(_uid, _cursor);
					try { GetShapeObjectHandler( this,
						args);
					} finally {
						result = args.Shape;
						object obj = args;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
					}
				}
				if ( result == null) {
					result = base.GetShape(_uid, _cursor);
                      
					if ( result == null) {
						if (cursorUdf[_cursor].currentShape != null && (_uid == cursorUdf[_cursor].currentShape.Uid)) {
							result = cursorUdf[_cursor].currentShape;
							return result;
						}
						// The scan restarts the caller's cursor, so its earlier position is lost.
						// It reads shapes 1, 2, 3 and so on until the uid matches, so uid 5 takes
						// five reads. The result is that cursor's buffer, which its next read
						// overwrites.
						cursorFirst(_cursor, 
							false, 
							LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), 
							"", 
							null, 
							"", 
							true);
                                
						while (!cursorEof(_cursor)) {
							if (cursorShape(_cursor).Uid == _uid) {
								result = cursorShape(_cursor);
								break;
							}
							cursorNext(_cursor);
						}
					}     
				}
			}
			return result;
		}
		#endregion
			#region GetLastUid
		/// <summary>
		/// See DRAROVEL_Layer#GetLastUid.
		/// </summary>
		/// <returns>
		/// last found uid
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Int32 GetLastUid()
		{
			// Returns lastUid. A GetLayerLastShapeUid handler is asked on every call and its
			// answer is stored. Without one, a scan runs only while lastUid is negative, which is
			// the state callback-mode setUp leaves, so it happens at most once per setUp.
			DRAROVEL_Shape thelast = null;
			int result;
			 string oldScope;
			
			if ( GetLayerLastShapeUidHandler != null)
			{
				// The handler sees the current value, so one that leaves Uid untouched keeps it.
				DRAROVEL_GetLayerLastShapeUidEventArgs args = new DRAROVEL_GetLayerLastShapeUidEventArgs(lastUid);
				try { GetLayerLastShapeUidHandler( this,
					args);
				} finally {
					lastUid = args.Uid;
					object obj = args;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				}
			}
			else
			{
				// The scan may change Scope, so its value is saved here and put back in finally
				// even if the scan throws.
				oldScope = Scope;

try {
					if ( lastUid < 0) {
						thelast = null;
						// Walks cursor 0 from the start to the end and keeps the last shape seen,
						// so cursor 0's position is lost. An empty layer gives 0, which also stops
						// later calls from scanning again.
						cursorFirst(0, false, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), "", null, "", true);
                            
						while (!cursorEof(0)) {
							thelast = cursorShape(0);
							cursorNext(0);
						}

                        if (thelast != null)
							lastUid = thelast.Uid;
						else
							lastUid = 0;
					}
				} finally { Scope = oldScope; }
			}
			
			result = lastUid;
			return result;
		}
		#endregion
		#endregion
		#region .properties
			#region InMemory
		/// <summary>
		/// If true the vector layer will be loaded in to memory on open.
		/// </summary>
		[Browsable(false)]
        public bool InMemory
        {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool result;
                // Raw flag, with no check of whether the layer has already been set up.
                result = FInMemory;
                return result;
            }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				// Only stores the flag; setUp and the cursor methods read it to choose
				// between the memory and callback paths.
				FInMemory = value;
            }
        }
			#endregion
		#endregion
		#region .events
			#region GetShapeGeometry
		/// <summary>
		/// Occurs when full shape geometry is required from the UDF.
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_GetShapeGeometryEvent GetShapeGeometry
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine appends, so several subscribers run in order on the same args
				// object, and whatever the last one leaves in Shape is what readShape keeps.
				GetShapeGeometryHandler = (DRAROVEL_GetShapeGeometryEvent)System.Delegate.Combine( GetShapeGeometryHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetShapeGeometryHandler = (DRAROVEL_GetShapeGeometryEvent)System.Delegate.Remove( GetShapeGeometryHandler, value);
			}
		}
			#endregion
			#region GetLayerExtent
		/// <summary>
		/// Occurs when extent of the layer is required from the UDF.
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_GetLayerExtentEvent GetLayerExtent
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Raised only by RecalcExtent, and only while no shapes are stored in the layer.
				GetLayerExtentHandler = (DRAROVEL_GetLayerExtentEvent)System.Delegate.Combine( GetLayerExtentHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetLayerExtentHandler = (DRAROVEL_GetLayerExtentEvent)System.Delegate.Remove( GetLayerExtentHandler, value);
			}
		}
			#endregion
			#region GetShapeField
		/// <summary>
		/// Occurs when full shape field is required from the UDF. 
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_GetShapeFieldEvent GetShapeField
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Read by getFieldInternal in callback mode, and in memory mode by setUp once per
				// field of every loaded shape.
				GetShapeFieldHandler = (DRAROVEL_GetShapeFieldEvent)System.Delegate.Combine( GetShapeFieldHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetShapeFieldHandler = (DRAROVEL_GetShapeFieldEvent)System.Delegate.Remove( GetShapeFieldHandler, value);
			}
		}
			#endregion
			#region LayerMoveFirst
		/// <summary>
		/// Occurs when first shape should be returned. 
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_LayerMoveFirstEvent LayerMoveFirst
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Raised once by memory-mode setUp with a whole-world request, and by
				// callback-mode cursorFirst with that cursor's filter arguments.
				LayerMoveFirstHandler = (DRAROVEL_LayerMoveFirstEvent)System.Delegate.Combine( LayerMoveFirstHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				LayerMoveFirstHandler = (DRAROVEL_LayerMoveFirstEvent)System.Delegate.Remove( LayerMoveFirstHandler, value);
			}
		}
			#endregion
			#region LayerMoveNext
		/// <summary>
		/// Occurs when next shape should be returned. 
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_LayerMoveNextEvent LayerMoveNext
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Raised before every read attempt, including again after each shape that
				// cursorNext rejects.
				LayerMoveNextHandler = (DRAROVEL_LayerMoveNextEvent)System.Delegate.Combine( LayerMoveNextHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				LayerMoveNextHandler = (DRAROVEL_LayerMoveNextEvent)System.Delegate.Remove( LayerMoveNextHandler, value);
			}
		}
			#endregion
			#region LayerEof
		/// <summary>
		/// Occurs when the end-of-data state is required from the UDF. 
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_LayerEofEvent LayerEof
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// In callback mode cursorEof raises this on every call; in memory mode setUp asks
				// it once after each loaded shape.
				LayerEofHandler = (DRAROVEL_LayerEofEvent)System.Delegate.Combine( LayerEofHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				LayerEofHandler = (DRAROVEL_LayerEofEvent)System.Delegate.Remove( LayerEofHandler, value);
			}
		}
			#endregion
			#region GetShapeObject
		/// <summary>
		/// Occurs when shape object is required
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_GetShapeObjectEvent GetShapeObject
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Consulted only by GetShape in callback mode, for uids above zero, before any
				// fallback lookup or scan.
				GetShapeObjectHandler = (DRAROVEL_GetShapeObjectEvent)System.Delegate.Combine( GetShapeObjectHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetShapeObjectHandler = (DRAROVEL_GetShapeObjectEvent)System.Delegate.Remove( GetShapeObjectHandler, value);
			}
		}
			#endregion
			#region GetLayerLastShapeUid
		/// <summary>
		/// Occurs when last shape Uid is required.
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_GetLayerLastShapeUidEvent GetLayerLastShapeUid
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// When set, GetLastUid asks it on every call and never scans the layer.
				GetLayerLastShapeUidHandler = (DRAROVEL_GetLayerLastShapeUidEvent)System.Delegate.Combine( GetLayerLastShapeUidHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetLayerLastShapeUidHandler = (DRAROVEL_GetLayerLastShapeUidEvent)System.Delegate.Remove( GetLayerLastShapeUidHandler, value);
			}
		}
			#endregion
			#region LayerGetStructure
		/// <summary>
		/// Occurs when structure of layer is required.
		/// </summary>
		[Browsable(false)]
		public event DRAROVEL_LayerGetStructureEvent GetLayerStructure
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Raised by setUp right after base setup, before any shape or field is requested.
				GetLayerStructureHandler = (DRAROVEL_LayerGetStructureEvent)System.Delegate.Combine( GetLayerStructureHandler, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				GetLayerStructureHandler = (DRAROVEL_LayerGetStructureEvent)System.Delegate.Remove( GetLayerStructureHandler, value);
			}
		}
			#endregion
		#endregion

		#region .ctor

		
        public DRAROVEL_LayerVectorUDF() : base()
        {
			// Memory mode is the default, so setUp loads all shapes unless InMemory is set to
			// false first.
			FInMemory = true;

			// All dimension kinds are accepted, matching the ZM buffers that readShape copies
			// shapes into.
			SupportedDimensions = DRAROVEL_DimensionSet.gisDimensionTypeUnknown | DRAROVEL_DimensionSet.gisDimensionType2D | 
									DRAROVEL_DimensionSet.gisDimensionTypeZ | DRAROVEL_DimensionSet.gisDimensionTypeM | 
									DRAROVEL_DimensionSet.gisDimensionTypeZM;

        }
		
		static DRAROVEL_LayerVectorUDF()
		{
			// Runs the unit type's class constructor before this layer type is first used.
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorUDF ).TypeHandle );
		}
		#endregion
	}
}
