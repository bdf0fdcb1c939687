/*
 * Exposes features read through an FmeLayerReader as a vector layer, merged with the in-memory
 * shapes kept by the base vector layer. Each cursor owns a slot holding its own reader, a current
 * shape and one reusable shape object per geometry type. The slot array grows in cursorOpen and is
 * trimmed from the top in cursorClose. setUp creates slot 0's reader, which RecalcExtent and
 * GetLastUid also use. cursorFirst opens the slot's reader clipped to the cursor extent, then
 * cursorNext numbers records by consecutive uid and filters them by deletion flag and scope.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	using Borland.Delphi ;

	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;
	using FmeLayerImport;

	/// <summary>
	///   FME layer.<br />
	///   Provide capabilities to read FME files.
	/// </summary>
	public class DRAROVEL_LayerFME : DRAROVEL_LayerVector
	{
		#region private

			/// <summary>
			/// Per-cursor state; the four typed shapes are allocated once per cursor and refilled
			/// for every record, so walking a cursor creates no new shape objects.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 8)]
			internal struct CursorSlot
			{
				public bool IsOpen ;
				public DRAROVEL_Shape CurrentShape ;
				public DRAROVEL_ShapePoint PointShape ;
				public DRAROVEL_ShapeArc ArcShape ;
				public DRAROVEL_ShapePolygon PolygonShape ;
				public DRAROVEL_ShapeMultiPoint MultiPointShape ;
				public DRAROVEL_ShapeType ShapeType ;
				public object Reader ;
				/// <summary>
				/// A value of -1 means not yet computed; GetLastUid reads and fills this only for
				/// slot 0.
				/// </summary>
				public int LastUid ;
			}

			/// <summary>
			/// Starts true in the constructor and is handed to OpenReader; only cursorFirst clears
			/// it, so only the first cursor walk (or RecalcExtent before it) opens with a reset.
			/// </summary>
			internal bool PendingReset ;
			internal DRAROVEL_LayerFME.CursorSlot[] CursorSlots ;

			/// <summary>
			/// Refills the slot's shape of the given type with the uid and stores getEdited's
			/// result as current, so an edited version of that uid can replace the read one; for an
			/// unknown type CurrentShape stays as cursorNext left it.
			/// </summary>
			internal void RecreateShape(
					int        _uid,
					DRAROVEL_ShapeType _ShapeType ,
					int        _Cursor
				) {
				switch (_ShapeType) {
					case DRAROVEL_ShapeType.gisShapeTypePoint :
						CursorSlots[_Cursor].PointShape.Recreate( null, null, false, _uid, this ) ;
						CursorSlots[_Cursor].CurrentShape = this.getEdited( CursorSlots[_Cursor].PointShape ) ;
						break ;
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
						CursorSlots[_Cursor].MultiPointShape.Recreate( null, null, false, _uid, this ) ;
						CursorSlots[_Cursor].CurrentShape = this.getEdited( CursorSlots[_Cursor].MultiPointShape ) ;
						break ;
					case DRAROVEL_ShapeType.gisShapeTypeArc :
						CursorSlots[_Cursor].ArcShape.Recreate( null, null, false, _uid, this ) ;
						CursorSlots[_Cursor].CurrentShape = this.getEdited( CursorSlots[_Cursor].ArcShape ) ;
						break ;
					case DRAROVEL_ShapeType.gisShapeTypePolygon :
						CursorSlots[_Cursor].PolygonShape.Recreate( null, null, false, _uid, this ) ;
						CursorSlots[_Cursor].CurrentShape = this.getEdited( CursorSlots[_Cursor].PolygonShape ) ;
						break ;
					default :
					   CursorSlots[_Cursor].ShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown ;
						break;
				}
			}

		#endregion

		#region protected

			/// <inheritdoc/>
			protected internal override object getFieldInternal  ( int _uid, string _field, int _cursor ) {
				// Attribute values come straight from the cursor's own reader by uid, so the
				// cursor must have a reader.
				return ( CursorSlots[_cursor].Reader as FmeLayerReader ).GetAttributeValue( _uid,  _field );
			}

			/// <inheritdoc/>
			protected internal override void setUp (
				)
			{
				base.setUp();

				try
				{
					// Slot 0 must already exist here; any reader construction error is rethrown as
					// a layer exception carrying the file path.
					CursorSlots[0].Reader = new FmeLayerReader( this );
				}
				catch (Exception ex)
				{
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT + ": " + ex.Message, Path, 0);
				}
				FFileInfo = "image" ;
			}

			/// <inheritdoc/>
			protected internal override int cursorOpen () {
				var i = base.cursorOpen() ;
				// Grows the array just enough for the returned index while keeping earlier slots;
				// for example a base index of 2 on a two-slot array gives three slots.
				System.Array.Resize( ref CursorSlots, i + 1 ) ;
				CursorSlots[i].IsOpen = true ;
				CursorSlots[i].PointShape = new DRAROVEL_ShapePoint( null, null, false, -1, null ) ;
				CursorSlots[i].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
				CursorSlots[i].ArcShape = new DRAROVEL_ShapeArc( null, null, false, -1, null ) ;
				CursorSlots[i].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null ) ;
				CursorSlots[i].LastUid = -1 ;
				// first cursor is reserved - allocate new one
				if ( i > 0 ) {
					CursorSlots[i].Reader = new FmeLayerReader( this );
				}
				return i;
			}

			/// <inheritdoc/>
			protected internal override void cursorClose ( int _cursor )
			{
				CursorSlots[_cursor].IsOpen = false ;
				CursorSlots[_cursor].PointShape.Free();
				CursorSlots[_cursor].MultiPointShape.Free();
				CursorSlots[_cursor].ArcShape.Free();
				CursorSlots[_cursor].PolygonShape.Free();
				TObjectHelper.Free( CursorSlots[_cursor].Reader ) ;

				// Removes closed slots only from the end; with slot 1 already closed, closing slot
				// 2 shrinks the array to one slot, while a closed slot below an open one stays.
				for ( int i = CursorSlots.Length - 1; i >= 0; i-- )
					if ( !CursorSlots[i].IsOpen )
						System.Array.Resize( ref CursorSlots, i ) ;
					else
						break ;

				base.cursorClose( _cursor );
			}

			/// <inheritdoc/>
			protected internal override void cursorFirst(
					int        _cursor,
					bool       _viewerCS,
					DRAROVEL_Extent   _extent,
					string     _query,
					DRAROVEL_Shape _shape,
					string     _de9i,
					bool       _skipDeleted
				) {
				DRAROVEL_Extent wextent;
				CursorSlots[_cursor].CurrentShape = null ;

				base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape,
							  _de9i, _skipDeleted );

				// Clamps the cursor extent to a ±1E37 box before it reaches the reader.
				wextent = GisDefs.GisCommonExtent(cursorState[_cursor].Extent, GisDefs.GisExtent( -1E37, -1E37, 1E37, 1E37 )  );

				( CursorSlots[_cursor].Reader as FmeLayerReader ).CachedIndex = 0;
				( CursorSlots[_cursor].Reader as FmeLayerReader ).OpenReader(
					0 ,
					wextent ,
					PendingReset
				);

				PendingReset = false;
				cursorNext( _cursor );
			}

			/// <inheritdoc/>
			protected internal override void cursorNext ( int _cursor )
			{
				while ( true ) {
					// An interrupted walk ends the cursor: with no current shape, cursorEof
					// reports true.
					if ( hourglassShake() ) {
						CursorSlots[_cursor].CurrentShape = null ;
						break ;
					};

					int uid;
					// Uids follow read order: first record 1, then previous uid plus one. A
					// rejected record stays current while the loop repeats, so it still consumes
					// its uid; if record 1 is deleted and skipped, the next one gets uid 2.
					if ( CursorSlots[_cursor].CurrentShape != null )
						uid = CursorSlots[_cursor].CurrentShape.Uid + 1;
					else
						uid = 1;

					CursorSlots[_cursor].CurrentShape = null ;
					if ( ( CursorSlots[_cursor].Reader != null ) && !( CursorSlots[_cursor].Reader as FmeLayerReader ).EndReached )
						if ( ( CursorSlots[_cursor].Reader as FmeLayerReader ).ReadNext() )
						{
							RecreateShape(
								uid ,
								( CursorSlots[_cursor].Reader as FmeLayerReader ).ShapeType ,
								_cursor
								);
							( CursorSlots[_cursor].Reader as FmeLayerReader ).LoadShape( CursorSlots[_cursor].CurrentShape ) ;
						}
					// When the reader yields no shape in this pass, a shape from the inherited
					// in-memory cursor, while that cursor is not at its end, is used instead; the
					// walk ends once both are exhausted.
					if ( ( CursorSlots[_cursor].CurrentShape == null ) && !cursorEofInternal( _cursor ) ) {
						CursorSlots[_cursor].CurrentShape = cursorShapeInternal( _cursor ) ;
						cursorNextInternal( _cursor );
					}

					if ( CursorSlots[_cursor].CurrentShape == null )
						break;

					// A shape is accepted when deletions are not being skipped or it is not
					// deleted, and it passes the cursor's scope; otherwise the loop reads on.
					if( ( !cursorState[_cursor].SkipDeleted || !CursorSlots[_cursor].CurrentShape.IsDeleted )
						&& isInScope( CursorSlots[_cursor].CurrentShape, _cursor  ) )
							break;
				}
			}

			/// <inheritdoc/>
			protected internal override bool cursorEof(
					int _cursor
				) {
				// End of cursor is defined only by the absence of a current shape.
				return ( CursorSlots[_cursor].CurrentShape == null );
			}

			/// <inheritdoc/>
			protected internal override DRAROVEL_Shape cursorShape( int _cursor )
			{
				// Falls back to the base cursor's shape when no shape is current.
				if ( CursorSlots[_cursor].CurrentShape != null )
					return CursorSlots[_cursor].CurrentShape ;
				else
					return base.cursorShape( _cursor ) ;
			}

		#endregion protected

		#region public
			/// <inheritdoc/>
			public DRAROVEL_LayerFME(
			) : base()
			{
				// Marks the layer persistent and arms the reset for the first reader open.
				FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
				PendingReset = true;
			}

			/// <inheritdoc/>
			override public void Dispose ()
			{
				// Makes repeated Dispose calls return without disposing the base again.
				if (Disposed_)
					return;

				base.Dispose();
				Disposed_ = true;
			}

			/// <inheritdoc/>
			public override void RecalcExtent(
					)
			{
				// With in-memory items present the base computes the extent; otherwise slot 0's
				// reader is opened on the clamped extent and the extent comes from the file.
				if ( Items.Count > 0 ) {
					base.RecalcExtent() ;
				}
				else {
					DRAROVEL_Extent wextent;

					wextent = GisDefs.GisCommonExtent(cursorState[0].Extent, GisDefs.GisExtent( -1E37, -1E37, 1E37, 1E37 )  );

					( CursorSlots[0].Reader as FmeLayerReader ).OpenReader(
						0 ,
						wextent ,
						PendingReset
					) ;
					if ( CursorSlots[0].Reader != null )
						Extent = ( CursorSlots[0].Reader as FmeLayerReader ).ComputeExtent() ;
				}
			}

			/// <inheritdoc/>
			public override DRAROVEL_Shape GetShape(
					int _uid ,
					int _cursor
				)
			{
				DRAROVEL_Shape retShape   ;

				retShape = null ;
				// Uids start at 1, so zero or negative uids return null at once.
				if ( _uid <= 0 )
					return retShape ;

				retShape = base.GetShape( _uid, _cursor );

				// Lookup order: the base layer, then the cursor's current shape, then a rewind
				// over the whole world skipping deleted shapes and a linear scan. The rewind moves
				// the given cursor, so a walk in progress on it is lost.
				if ( ( retShape == null ) && ( CursorSlots[_cursor].Reader != null ) ) {
					if ( ( CursorSlots[_cursor].CurrentShape != null ) &&
						( _uid == CursorSlots[_cursor].CurrentShape.Uid ) ) {
						retShape = CursorSlots[_cursor].CurrentShape ;
					} else {
						cursorFirst( _cursor, false, GisDefs.GisWholeWorld(), "", null, "", true ) ;

						while ( !( CursorSlots[_cursor].Reader as FmeLayerReader ).EndReached ) {
							if ( cursorShape( _cursor ).Uid == _uid ) {
								retShape = cursorShape( _cursor ) ;
								break ;
							}

							cursorNext( _cursor ) ;
						}
					}
				}

				return retShape;
			}

			/// <inheritdoc/>
			public override int GetLastUid(
				)
			{
				DRAROVEL_Shape wshp;
				int retValue;
				String sScope;

				// Scope is cleared so the walk counts every shape, and the finally block restores
				// it even if the walk throws.
				sScope = Scope;
				try {
					Scope = "";
					// Computed once by a full walk on cursor 0 and cached; the last shape seen
					// supplies the uid, and an empty layer caches 0.
					if ( CursorSlots[0].LastUid < 0 ) {
						wshp = null;
						cursorFirst( 0, false, GisDefs.GisWholeWorld()  , "", null, "", true );
						while ( !cursorEof( 0 ) ) {
							wshp = cursorShape( 0 );
							cursorNext( 0 );
						}

						if ( wshp != null )
							CursorSlots[0].LastUid = wshp.Uid;
						else
							CursorSlots[0].LastUid = 0;
					}

					retValue = CursorSlots[0].LastUid;
				} finally {
					Scope = sScope ;
				}

				return retValue;
			}

		#endregion public

		#region class info

			[CLSCompliant(false)]
			[ComVisible(false)]
			public class FmeClassInfo : DRAROVEL_LayerVector.LayerVectorClass
			{
				/// <summary>
				/// Shared class-info instance for this layer type.
				/// </summary>
				public static new DRAROVEL_LayerFME.FmeClassInfo Instance = new DRAROVEL_LayerFME.FmeClassInfo() ;

				public FmeClassInfo(
				)
				{
					// Ties the class info to this layer type and names the vector layer's class
					// info as its parent.
					FInstanceTypeHandle = typeof( DRAROVEL_LayerFME ).TypeHandle ;
					FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance ;
				}

				/// <inheritdoc/>
				public override object CreateInstance(
				)
				{
					// Creates a fresh, not yet set up layer.
					return new DRAROVEL_LayerFME();
				}
			}

		#endregion class info
	} // DRAROVEL_LayerFME
} // namespace
