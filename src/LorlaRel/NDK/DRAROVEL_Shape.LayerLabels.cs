/*
 * Gives a layer's shapes their editing, indexing, drawing and attribute lookup. AddToLayer and
 * MakeEditable copy the shape and its attribute values into a new entry in the layer's Items.
 * AddToIndex, UpdateIndex and Delete keep the layer's R-tree entry for a Uid in step with the
 * shape's extent; they remember the last indexed extent in oldIndexExtent so the old entry can be
 * deleted by the same key. Flashing, tracking points, labels and charts all turn map coordinates
 * into pixels from the viewer's extent, viewport, zoom and offsets. GetField and GetFieldEx take
 * attribute values from layer fields, built-in virtual names or a joined data source.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.ComponentModel.Design.Serialization;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Security.Cryptography;
	using System.Security.Permissions;
	using System.Threading;
	using System.Xml.Serialization;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using Borland.Delphi;
	using Borland.Vcl;
	using App.Shapes;
	using FieldNames;

	/// <summary>
	///   Shape class.
	/// </summary>
	public abstract partial class DRAROVEL_Shape : DRAROVEL_ShapeAbstract
	{

		#region internal methods

		/// <inheritdoc/>		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Assign(
			DRAROVEL_Shape _source
		)
		{
			// Only shapes of the same type can be copied into one another; a mismatch raises
			// EGIS_Exception before anything is changed.
			if (this.ShapeType != _source.ShapeType )
			   throw new EGIS_Exception( GisResource.GIS_RS_ERR_WRONGSHAPE, "", 0 ) ;

			// Recreate rebuilds this shape from the source's contents, and only then is the layer
			// marked modified.
			Recreate( _source, null, false, 0, null ) ;

			layerModified();
		}
        /// <summary>
        ///   Add shape to the layer. Metadata structure uses layer settings.
        /// </summary>
        /// <returns>
        ///   New shape from internal metadata structure.
        /// </returns>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception">
        ///   is thrown when error occurs
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape AddToLayer(
        )
        {
            DRAROVEL_Shape result ;

            // The copy gets a fresh Uid from the layer and the new-shape flag, so it does not
            // share this shape's identity.
            result = this.CreateCopy() ;
            result.FUid = Layer.GetNewUid() ;
            result.FIsNewShape = true ;

            int lastField;
            // lastField starts as the last field index and is raised to the field count, so the
            // do-while runs for indices 0 to Count-1; with no fields the guard skips the loop.
            // Example: 3 fields give lastField 3, and the loop runs i = 0, 1, 2.
            lastField = Layer.Fields.Count - 1;
            int i = 0;
            if (lastField >= i)
            {
                lastField = lastField + 1;
                do
                {
                    object val ;
                    string FldName;

                    // Values are read and written under each field's NewName on both shapes.
                    FldName = Layer.FieldInfo( ( i ) ).NewName ;
                    val = this.GetField( FldName ) ;
                    result.SetField( FldName, val ) ;
                    ++i;
                } while (i != lastField);
            }

            result.FIsEditable = true;

            // The copy goes into Items before AddToIndex, which inserts its extent under the new
            // Uid when the layer uses an R-tree.
            Layer.Items.Add( result );
            result.AddToIndex(  ) ;
            result.layerModified();

            return result;
        } //.AddToLayer

        /// <summary>
        ///   Shape to edit in place of this one. A shape that can be edited already (see
        ///   IsEditable) is returned itself. For a stored shape the layer's edited copy is
        ///   returned: the one made before, or a new copy with the same Uid and attributes that
        ///   is added to the layer's Items, where GetShape and the cursors then find it instead
        ///   of the stored shape (Revert drops it again).
        /// </summary>
        /// <returns>
        ///   Editable shape.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape MakeEditable(
        )
        {
            DRAROVEL_Shape result ;

            if ( IsEditable )
                return this ;

            // A copy made earlier for this Uid is found and returned, so repeated calls give the
            // same editable copy.
            result = Layer.findItem( Uid ) ;
            if ( result != null )
                return result ;

            result = this.CreateCopy() ;
            result.FUid = Uid ;
            // The copy keeps this shape's Uid and is attached to the same layer.
            result.setLayer( Layer ) ;

            // Attribute values are copied by NewName, as in AddToLayer.
            for ( int i = 0 ; i < Layer.Fields.Count ; i++ )
            {
                string fldName = Layer.FieldInfo( i ).NewName ;
                result.SetField( fldName, this.GetField( fldName ) ) ;
            }

            result.FIsEditable = true ;

            // The stored shape's index entry lies under its extent; the copy takes it over, so
            // UpdateIndex moves that entry when the copy changes.
            if ( ManageRTree )
            {
                result.ForceManageRTree = true ;
                result.oldIndexExtent = this.Extent ;
            }

            // Unlike AddToLayer, neither AddToIndex nor layerModified is called here; the copy
            // only enters Items.
            Layer.Items.Add( result ) ;

            return result ;
        } //.MakeEditable

        /// <summary>
        ///   Deletes the shape from the layer.
        /// </summary>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception">
        ///   is raised when failed
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(
        )
        {
            // The flag must be set first, because UpdateIndex skips putting the entry back into
            // the index only when IsDeleted is true.
            FIsDeleted = true;
            this.UpdateIndex(  ) ;

            layerModified();
        } //.Delete

		//! <summary>
		//!   Add shape to RTree.
		//! </summary>
		//! <exception cref="LorlaRel.NDK.EGIS_Exception">
		//!   is thrown when error occurs
		//! </exception>
		//! <seealso cref="LorlaRel.NDK.DRAROVEL_Shape.UpdateIndex"/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddToIndex(
		)
		{ 
			// Nothing is indexed unless the layer uses an R-tree; if the R-tree file is read-only,
			// the layer's R-tree use is switched off instead of inserting.
			if ( Layer.UseRTree )
			{
				if ( Layer.RTreeFile.IsReadOnly )
				    Layer.UseRTree = false ;
				else
				{
					// ForceManageRTree is set on the shape whose entry is inserted here, as
					// MakeEditable also does for its copy.
					ForceManageRTree = true;

					if ( !IsEmpty )
					{
					    // oldIndexExtent records the exact extent used as the key, since
					    // UpdateIndex later deletes by that extent and Uid.
					    Layer.RTreeFile.Insert( this.Extent, Uid );
					    layerModified();
					    oldIndexExtent = this.Extent;
					}
					else
                    {
						// An empty shape is still indexed, under the zero extent 0,0,0,0, so every
						// Uid inserted here has an entry that can be deleted later.
						Layer.RTreeFile.Insert(
							GisDefs.GisExtent( 0, 0, 0, 0 ), Uid
						); 
						layerModified();
						oldIndexExtent = GisDefs.GisExtent( 0, 0, 0, 0 );
                    }
				}
			}
		} //.AddToIndex

		/// <summary>
		///   Update shape in RTree.
		/// </summary>
		/// <exception cref="LorlaRel.NDK.EGIS_Exception">
		///   is thrown when error occurs
		/// </exception>
		/// <seealso cref="LorlaRel.NDK.DRAROVEL_Shape.AddToIndex"/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateIndex(
		)
		{
			// Only shapes that manage their R-tree entry are updated; as in AddToIndex, a
			// read-only R-tree file turns the layer's R-tree use off.
			if ( ManageRTree  )
			{
				if ( Layer.RTreeFile.IsReadOnly )
				    Layer.UseRTree = false ;
				else if ( ManageRTree )
				{
					bool _update;
					// The old entry is found by the extent remembered at the last insert, not the
					// current extent, which may have changed since. The layer is marked modified
					// only if an entry was actually removed.
					_update = Layer.RTreeFile.Delete( oldIndexExtent, Uid  );

					if( _update )
					    layerModified();

					// A deleted shape stays out of the index; any other shape is put back under
					// its current extent.
					if ( !IsDeleted )
                    {
				        // An extent equal to GisNoWorld is stored as the zero extent, matching how
				        // AddToIndex indexes empty shapes. oldIndexExtent follows the new key so
				        // the next update deletes the right entry.
				        if ( GisDefs.GisIsSameExtent( Extent, GisDefs.GisNoWorld() ) )
				        {
							Layer.RTreeFile.Insert(
								GisDefs.GisExtent( 0, 0, 0, 0 ),
								Uid 
							); 
							oldIndexExtent = GisDefs.GisExtent( 0, 0, 0, 0 );
				        }
                        else
                        {
					         Layer.RTreeFile.Insert(
						         this.Extent,
						         Uid 
					         ); 
					        oldIndexExtent = this.Extent;
				        }
						layerModified();
                    }
				}
			}
		} //.UpdateIndex
		#endregion internal methods

		#region public methods

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RevertParams()
		{
			object _oParams;

			// LocalParams2 is passed to FreeObject through a local object reference, and whatever
			// that reference holds afterwards is cast back into LocalParams2.
			_oParams = LocalParams2;
			GisDefs.FreeObject( ref _oParams ) ;
			LocalParams2 = _oParams as DRAROVEL_ParamsSectionVector;
		} //.RevertParams

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Flash(
		)
		{
			// Defaults to 4 cycles of 100 ms per half-cycle, about 800 ms of drawing on a window
			// device.
			Flash( 4, 100 );
		} //.Flash

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Flash( 
			int  _times, 
			int  _delay 
		)
		{
			ShapeHolder _shp = default( ShapeHolder ) ;
			int _itime, _delary, _j ;
			bool chk ;
			DRAROVEL_Extent ext = default( DRAROVEL_Extent ) ;

			// No flash happens without a viewer or while the viewer is locked.
			if ((Viewer == null) || (Viewer.IsLocked))
				return ;

			// Flash styles are applied to a copy rather than to this shape; the copy is freed in
			// finally.
			_shp.Shape = CreateCopy() ;

			// Cycles are capped at 20 and the delay at 10000 ms, so one call can block the thread
			// for at most 20 × 2 × 10 s.
			if (_times > 20)
				_itime =  20 ;
			else
				_itime =  _times;

			if (_delay > 10000)
				_delary =  10000 ;
			else
				_delary =  _delay;

			// The canvas is bound to a new Graphics over the client area; chk is handed back to
			// ReleaseCanvas in finally.
			chk = Viewer.Canvas.AssignCanvasEx( Viewer.CreateGraphics(), Viewer.ClientRectangle );
			try
			{
			// A window device alternates default and inverted styles with a sleep after each draw.
			// Any other device gets one default-style draw and returns before an extent to
			// invalidate is computed.
			if (Viewer.Device == DRAROVEL_Device.gisDeviceWindow  )
			{
				for( _j = _itime; _j >= 1; _j-- )
				{
					ApplyDefaultStyle( ref _shp, this ) ;
					_shp.Shape.Draw(  ) ;
					System.Threading.Thread.Sleep( _delary ) ;

					ApplyInvertedStyle( ref _shp ) ;
					_shp.Shape.Draw(  ) ;
					System.Threading.Thread.Sleep( _delary ) ;
				}
			} else
			{
				ApplyDefaultStyle( ref _shp, this ) ;
				_shp.Shape.Draw(  ) ;
			}

			if (Viewer.Device != DRAROVEL_Device.gisDeviceWindow ) 
				return ;

			// The copy's extent is transformed by the layer, rotated by the viewer and converted
			// to the viewer's CS, giving the area that finally invalidates to erase the flash.
			ext = Viewer.CS.ExtentFromCS( Layer.CS, Viewer.RotatedExtent( Layer.transformExtent( true, _shp.Shape.Extent ) ) ) ;

		}
			finally
			{
				Viewer.Canvas.ReleaseCanvas ( chk ) ;
				object t_Shp = _shp.Shape ;
				GisDefs.FreeObject( ref t_Shp ) ;
				_shp.Shape = t_Shp as DRAROVEL_Shape;

				Viewer.InvalidateExtent( ext, false ) ; // clean all flash in extent
			}
		} //.Flash

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DrawTrackingPoints()
		{
			int stepX, stepY, oldx, oldy, shiftX, shiftY, size, i, k ;
			double shpx = 0, shpy = 0, scale, X0, Y0 ;
			DRAROVEL_Extent vext ;
			DRAROVEL_Viewer tmpViewer ;


			if(IsHidden || IsDeleted || IsEmpty)
				return ;

			// Starting far off-screen makes sure the first visible vertex passes the spacing test
			// below.
			oldx =  -1000 ;
			oldy =  -1000 ;

			size = Viewer.TwipsToPixels(-3);

			tmpViewer = Viewer ;
			vext = tmpViewer.VisibleExtent ;

			prepareTrackingPoints(  ) ;

			scale = tmpViewer.Zoom ;

			// A non-positive zoom stops drawing through SysUtils.Abort instead of scaling by it.
			if (scale <= 0)
				Borland.Vcl.Units.SysUtils.Abort( ) ;
	
			// Map to pixel: px = trunc((x - Extent.XMin - Viewport.X) * zoom) + offsetX, and py
			// uses YMax - y so screen y grows downward. Example: x 150, XMin 100, Viewport.X 0,
			// zoom 2 and offset 10 give 110.
			shiftX = tmpViewer.ViewportOffset.X + tmpViewer.PrintShiftPt.X;
			shiftY = tmpViewer.ViewportOffset.Y + tmpViewer.PrintShiftPt.Y;
			X0 = -tmpViewer.Extent.XMin-tmpViewer.Viewport.X;
			Y0 = tmpViewer.Extent.YMax-tmpViewer.Viewport.Y;

			for(i = 0; i <= GetNumParts()-1; i++)
			{
				for(k = 0; k <= GetPartSize(i)-1; k++)
				{
					GetPointEx( i, k, ref shpx, ref shpy );

					// Vertices outside the visible extent are skipped before any pixel maths.
					if ((shpx < vext.XMin) || (shpx > vext.XMax) || (shpy < vext.YMin) 
						|| (shpy > vext.YMax))
						continue ;
					stepX = 	(int)Borland.Delphi.Units.System.TruncToInt64( ( ( shpx+X0 )*scale ) )+shiftX ;
					stepY = 	(int)Borland.Delphi.Units.System.TruncToInt64( ( ( -shpy+Y0 )*scale ) )+shiftY ;

					// A circle is drawn only when the Manhattan distance to the last drawn point
					// is at least 2 × size, which thins out dense vertices. With size 3, a point 4
					// px right of and 1 px below the last one is skipped.
					if( (System.Math.Abs(oldx-stepX)+System.Math.Abs(stepY-oldy)) >= 2*size)
					{
						oldx = stepX ;
						oldy = stepY ;

						tmpViewer.Canvas.Ellipse(stepX-size, stepY-size, stepX+size, stepY+size);

					}
				}
			}
		} //.DrawTrackingPoints


		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Invalidate(
		)
		{
			Invalidate( true );
		} //.Invalidate

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Invalidate(
			bool _full
		)
		{
			// Empty shapes and shapes without a viewer invalidate nothing; ProjectedExtent is the
			// area handed to the viewer.
			if (!IsEmpty)
			{
				if (Viewer != null)
				{
					Viewer.InvalidateExtent( ProjectedExtent, _full);
				}
			}
		} //.Invalidate

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DrawLabel(
		)
		{
			LabelDrawState state = default( LabelDrawState );
			DRAROVEL_Shape visibleShape;
			DRAROVEL_Point ptg ;
			int    padding, chartSize;

			//	*** Init ***
			if ( IsHidden || IsDeleted || IsEmpty )
			   return ;

			state.Viewer = Viewer;
			if ( state.Viewer == null )
				return ;

			state.LabelParams = this.Params.Labels;
			// No label is drawn when the label params are not Visible.
			if ( !state.LabelParams.Visible )
				return;

			state.Zoom = state.Viewer.Zoom ;
			if (state.Zoom <= 0)
				Borland.Vcl.Units.SysUtils.Abort( ) ;

			// state.Priority and state.Layer hold the pixel shifts, and state.Height and
			// state.Spacing hold the origin terms; these are the same values DrawTrackingPoints
			// keeps in shiftX, shiftY, X0 and Y0.
			state.Priority = state.Viewer.ViewportOffset.X + state.Viewer.PrintShiftPt.X;
			state.Layer = state.Viewer.ViewportOffset.Y + state.Viewer.PrintShiftPt.Y;

			state.Height = -state.Viewer.Extent.XMin-state.Viewer.Viewport.X;
			state.Spacing = state.Viewer.Extent.YMax-state.Viewer.Viewport.Y;

			//	*** Draw a text ***
			state.Text = GetLabel() ;

			// if empty return
			if ( GisDefs.IsStringEmpty(state.Text) )
				return ;

			// Duplicate checks apply only during a full paint: when Duplicates is off and the
			// viewer's label register already holds this text, nothing is drawn.
			if  ( state.Viewer.FullPaint && !state.LabelParams.Duplicates &&  state.Viewer.LabelsReg.IsDuplicated( state.Text ) )
				return;

			// try not to draw labels for small areas
			if ( this.ShapeType != DRAROVEL_ShapeType.gisShapeTypePoint )
			{
				// For non-point shapes, a positive smart size hides labels on small shapes:
				// projected width plus height, times zoom and the layer's factor, must exceed the
				// padding in pixels. Example: a 10 × 5 unit extent at zoom 2 and factor 1 gives 30
				// px, so a 40 px padding hides the label.
				padding =  GetSmartSize( this, ref state ) ;
				if (padding > 0)
				{
					if ( ((ProjectedExtent.XMax-ProjectedExtent.XMin)+
						(ProjectedExtent.YMax-ProjectedExtent.YMin))*state.Viewer.Zoom*Layer.findSmartSizeFactor
						<= state.Viewer.TwipsToPixels( padding ) )
						return ;
				}
			}

			DRAROVEL_ParamsMarker marker = this.Params.Marker;
			
			state.Alignment = state.LabelParams.Alignment;
			
			DRAROVEL_LabelPositions allposed = GetLabelPosition( this, ref state ) ;

			// The starting box is the label's Width and Height in pixels; a zero or negative size
			// stops drawing.
			state.Bounds = GisDefs.ConvertRectEx(
				0, 0,
				state.Viewer.TwipsToPixels(state.LabelParams.Width),
				state.Viewer.TwipsToPixels(state.LabelParams.Height)
			);

			if ( ( state.Bounds.Right - state.Bounds.Left <= 0 ) ||
				 ( state.Bounds.Bottom - state.Bounds.Top <= 0 ))
			return ;

			// For flow positioning during a full paint, the anchor comes from the shape
			// getTruncatedShape(2) returns, which is freed straight after. Otherwise PointOnShape
			// is used, and a point that isTruncatedPoint accepts stops drawing.
			if (state.Viewer.FullPaint && GisDefs.GisLabelPosition(state.LabelParams.Position,
				DRAROVEL_LabelPositions.gisLabelPositionFlow))
			{
				visibleShape = getTruncatedShape( 2 );
				if (visibleShape == null)
					return ;

				ptg = visibleShape.PointOnShape();

				freeTruncatedShape( ref visibleShape );
			}
			else
			{
				ptg = PointOnShape();
				if ( isTruncatedPoint( ptg, 0 ) )
					return ;
			}

			// state.Offset and state.Rotation hold the anchor's pixel x and y, computed with the
			// same formula as in DrawTrackingPoints.
			state.Offset = (int)( Borland.Delphi.Units.System.TruncToInt64((ptg.X + state.Height) * state.Zoom) + state.Priority) ;
			state.Rotation = (int)( Borland.Delphi.Units.System.TruncToInt64((-ptg.Y + state.Spacing) * state.Zoom) + state.Layer) ;

			// *** Set the properties for a drawing ***
			var labelFont = state.Viewer.Canvas.Font;
			// The viewer canvas font is overwritten with the label font, a colour looked up for
			// this shape and the layer's charset; fill and outline colours use the same per-shape
			// lookup.
			labelFont.Assign( state.LabelParams.Font );
			labelFont.Color     = GisDefs.ConvertColor(  GisDefs.GisSafeColor(
				GisParams.GetParamColor(
					this,
					state.LabelParams.FontColor,
					state.LabelParams.FontColorEx
				)
			) ); 
			labelFont.GdiCharset = Layer.GdiCharset;

			state.Viewer.Canvas.SetFillBrush(
				GisParams.GetParamColor(
					this,
					state.LabelParams.Color,
					state.LabelParams.ColorEx
				),
				state.LabelParams.Bitmap,
				state.LabelParams.Pattern
			);

			state.Viewer.Canvas.SetOutlinePen(
				GisParams.GetParamColor(
					this,
					state.LabelParams.OutlineColor,
					state.LabelParams.OutlineColorEx
				),
				state.LabelParams.OutlineStyle,
				state.LabelParams.OutlineBitmap,
				state.LabelParams.OutlinePattern,
				state.Viewer.TwipsToPixels(
					state.LabelParams.OutlineWidth
				)
			);
	
			// state.Distance holds the rotation from GetParamRotate. When it is non-zero, its sine
			// and cosine go to state.Scale and state.Padding, and the canvas is rotated about the
			// anchor until finally resets it.
			state.Distance = GisParams.GetParamRotate(
				this,
				state.LabelParams.Rotate,
				state.LabelParams.RotateEx
			);

			if (state.Distance != 0)
			{
				state.Scale = Borland.Delphi.Units.System.Sin(state.Distance);
				state.Padding = Borland.Delphi.Units.System.Cos(state.Distance);
				state.Viewer.Canvas.SetTransformation(state.Distance, state.Offset, state.Rotation);
			}
			
			try
			{
				TPoint pt ;
				pt.X = state.Bounds.Right ;
				pt.Y = state.Bounds.Bottom;
				// The label register measures the text within the configured box; the box then
				// takes the measured size, clamped back to Width and Height in pixels if the
				// measurement exceeds them.
				pt = state.Viewer.LabelsReg.TextExtent( state.Viewer.Canvas, state.Text, pt, state.LabelParams.Alignment);

				state.Bounds = GisDefs.ConvertRectEx( state.Bounds.Left, state.Bounds.Top,
					pt.X, pt.Y
				);
				if ( ( state.Bounds.Right - state.Bounds.Left <= 0 ) ||
					    ( state.Bounds.Bottom - state.Bounds.Top <= 0))
							return ;

				if (state.Bounds.Right > Viewer.TwipsToPixels( state.LabelParams.Width))
					pt.X = Viewer.TwipsToPixels( state.LabelParams.Width);

				if (state.Bounds.Bottom > Viewer.TwipsToPixels( state.LabelParams.Height))
					pt.Y = Viewer.TwipsToPixels( state.LabelParams.Height);

				state.Bounds = GisDefs.ConvertRectEx( state.Bounds.Left, state.Bounds.Top, pt.X, pt.Y );

				// state.Flags gets a pixel amount built in steps. Point types start with half the
				// marker size plus its outline, others with 0. The value is raised to half the
				// chart size when a chart is set, then the label outline is added. Example: a 10
				// px marker with a 1 px outline gives 6, a 20 px chart raises it to 10, and a 1 px
				// label outline makes 11.
				switch ( this.ShapeType )
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint     : 
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						state.Flags = state.Viewer.TwipsToPixels(GisParams.GetParamSize(
							this, marker.Size, marker.SizeEx
						)) / 2;
						state.Flags = state.Flags + state.Viewer.TwipsToPixels(
							marker.OutlineWidth
						);
						break;
					default:
						state.Flags = 0;
						break;
				}

				if (Params.Chart.Size != 0 &&
					  !GisDefs.IsStringEmpty( this.Params.Chart.Values ))
				{
					chartSize = state.Viewer.TwipsToPixels( Params.Chart.Size ) / 2;
					if (chartSize > state.Flags)
						state.Flags = chartSize ;
				}
				state.Flags = state.Flags + state.Viewer.TwipsToPixels( state.LabelParams.OutlineWidth );

				// draw the text at the first position that fits
				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter)  &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter )
				)
					return ;

				// After middle centre, the other allowed positions are tried in this order: middle
				// right, middle left, up centre, down centre, up right, up left, down right, down
				// left. The first DrawLabel2 that returns true ends the method.
				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionMiddleRight) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionMiddleRight )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionUpCenter) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionUpCenter )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionDownCenter) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionDownCenter )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionUpRight) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionUpRight )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionUpLeft) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionUpLeft )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionDownRight) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionDownRight )
				)
					return ;

				if  (
					GisDefs.GisLabelPosition(allposed,
					DRAROVEL_LabelPositions.gisLabelPositionDownLeft) &&
					DrawLabel2( this, ref state, DRAROVEL_LabelPositions.gisLabelPositionDownLeft ))
					return ;
			}
			finally
			{
				// The transformation is reset only when one was set, matching the non-zero
				// rotation test above.
				if (state.Distance != 0)
					state.Viewer.Canvas.ResetTransformation();
			}
		} //.DrawLabel

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DrawChart(
		)
		{
		      DRAROVEL_Viewer tmpViewer;
		      double X0,Y0;
		      int    ptx, pty, shiftX, shiftY;
			  DRAROVEL_Shape visibleShape;
			TPoint   pt2Draw;
			DRAROVEL_Point ptg;

		      tmpViewer = Viewer;
		      if ( tmpViewer != null )
		      {
		         // The chart anchor is chosen just as the label anchor in DrawLabel, including the
		         // flow case that uses a truncated shape during full paints.
		         if ( tmpViewer.FullPaint && GisDefs.GisLabelPosition(
			         this.Params.Labels.Position, DRAROVEL_LabelPositions.gisLabelPositionFlow) )
			      {
				      visibleShape = getTruncatedShape( 2 );
				      if (visibleShape == null)
					      return ;

				      ptg = visibleShape.PointOnShape();
				      freeTruncatedShape( ref visibleShape );
			      }
			      else
			      {
				      ptg = PointOnShape();
				      if ( isTruncatedPoint( ptg, 0 ) )
					      return ;
			      }

			      // Same pixel transform as DrawTrackingPoints; a non-positive zoom aborts.
			      var scale2 = tmpViewer.Zoom;
			      if ( scale2 <= 0)
				      Borland.Vcl.Units.SysUtils.Abort() ;
	
			      shiftX = tmpViewer.ViewportOffset.X + tmpViewer.PrintShiftPt.X;
			      shiftY = tmpViewer.ViewportOffset.Y + tmpViewer.PrintShiftPt.Y;
			      X0 = -tmpViewer.Extent.XMin-tmpViewer.Viewport.X;
			      Y0 = tmpViewer.Extent.YMax-tmpViewer.Viewport.Y;

			      ptx = (int)( Borland.Delphi.Units.System.TruncToInt64((ptg.X + X0)*scale2) + shiftX ) ;
			      pty = (int)( Borland.Delphi.Units.System.TruncToInt64((-ptg.Y + Y0)*scale2) + shiftY ) ;

			      pt2Draw.X  = ptx ;
			      pt2Draw.Y  = pty ;

			      // GisChart receives the anchor in pixels, the chart size converted from twips,
			      // the chart style and ValuesInternal.
			      GisChart.DrawChart(
				      tmpViewer.Canvas, pt2Draw, tmpViewer.TwipsToPixels( Params.Chart.Size ),
				      Params.Chart.Style, Params.Chart.ValuesInternal);
		      }
		} //.DrawChart
		#endregion public methods

		#region protected methods

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		public virtual object GetField(
			string _name
		)
		{
			object res ;
            // GetFieldEx does the lookup; null or empty results are replaced below.
            res = GetFieldEx(_name);
			if ( Borland.Vcl.Units.Variants.VarIsNull( res ) || Borland.Vcl.Units.Variants.VarIsEmpty( res ) )
			{
				int index;
				index = Layer.FindField( _name);
				// A real layer field yields GisDefaultField for its type, and a name the layer
				// does not know yields Unassigned; a field with no FieldInfo keeps the null or
				// empty result.
				if (index >= 0)
				{
					DRAROVEL_FieldInfo fi = Layer.FieldInfo( index);
					if (fi != null)
						res = GisDefs.GisDefaultField( fi.FieldType );
				}
				else
					res = Borland.Vcl.Units.Variants.Unassigned();
			}

			return res;
		}
					       
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		public virtual object GetFieldEx(
			string _name
		)
		{
			FieldNameHolder _holder = default( FieldNameHolder );
			string _str;
			int _index;

			_holder.Name = _name;

			object result = Borland.Vcl.Units.Variants.Unassigned();

			// Without a layer no name can be resolved, so EGIS_Exception is raised with the
			// requested name.
			if (Layer == null)
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FIELDNOEXIST, _holder.Name, 0 );

			// A positive EPSG code makes the area and length virtual fields use AreaCS and
			// LengthCS instead of Area and Length.
			bool _valid = Layer.CS.EPSG > 0 ;

			_index = Layer.FindField( _holder.Name);
			// built-in virtual fields
			if (_index < 0)
			{
				// Names that are not layer fields are first matched against built-in names from
				// resource strings. Two of them give Uid, then come selection, hidden state, area
				// and length; only area and length go through RoundForDisplay.
				if ( MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34524 ) )
				  || MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34542 ) ) )
				{
					result = Uid;
					return result;
				}
				else if  ( MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34560 ) ) )
				{
					result = IsSelected;
					return result;
				}
				else if  ( MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34588 ) ) )
				{
					result = IsHidden;
					return result;
				}
				else if  ( MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34612 ) ) )
				{
					if ( _valid)
						result = GisLayerVector.RoundForDisplay( AreaCS());
					else
						result = GisLayerVector.RoundForDisplay( Area());

					return result;
				}
				else if  ( MatchesName( ref _holder, global::Strings.ResourceStrings.ResolveString( 34632 ) ) )
				{
					if ( _valid )
					   result = GisLayerVector.RoundForDisplay( LengthCS() );
					else
					   result = GisLayerVector.RoundForDisplay( Length() );
					return result;
				}
			}

			// Other unknown names are looked up in the layer's join only after syncJoin returns
			// true, trying JoinDB, then JoinNET, then JoinADO. FromJoinFieldName gives the join
			// column name, and values are converted from the join code page to the output one. Any
			// exception is swallowed, leaving the result as it was.
			if ( _index < 0 )
				try
				{
					if ( syncJoin() )
					{
						if ( GisDefs.IsStringEmpty( _holder.Name ) )
						    return result;

						if ( Layer.JoinDB != null )
						{
							_str = GisDefs.FromJoinFieldName( _holder.Name);
							result = GisDefs.ConvertDBFieldCP(
								Layer.JoinDB.FieldByName(_str),
								Layer.JoinCodePage,
								Layer.OutCodePage
							 );
						}
						else if ( Layer.JoinNET != null )
						{
							_str = GisDefs.FromJoinFieldName( _holder.Name);
							// For a data reader, the column is found by scanning the schema table
							// rows and comparing one schema column with the name; a DataTable
							// instead reads the row at the layer's joinState.RowIndex.
							if (Layer.JoinNET is IDataReader)
							{
								IDataReader rdr = (IDataReader)Layer.JoinNET;
								DataTable schema = rdr.GetSchemaTable();
								int col;
								for (col = 0; col < schema.Rows.Count; ++col)
								{
									if (Borland.Delphi.Units.System.CompareStrings(
										schema.Rows[col][global::Strings.ResourceStrings.ResolveString( 34656 )].ToString(),
										_str) == 0)
										break;
								}
								result = GisDefs.ConvertNETFieldCP(
									rdr,
									schema.Rows[col],
									Layer.JoinCodePage,
									Layer.OutCodePage
								);
							}
							else if (Layer.JoinNET is DataTable)
							{
								DataRowCollection data = (Layer.JoinNET as DataTable).Rows;
								DRAROVEL_LayerVector.JoinState _o5 =
									Layer.joinState;
								result = GisDefs.ConvertNETFieldCP(
									data[_o5.RowIndex],
									(Layer.JoinNET as DataTable).Columns[_str],
									Layer.JoinCodePage,
									Layer.OutCodePage
								);
							}
						}
						else if ( Layer.JoinADO != null )
						{
							_str = GisDefs.FromJoinFieldName( _holder.Name);
							result = GisDefs.ConvertADOFieldCP(
								Layer.JoinADO.Fields[_str],
								Layer.JoinCodePage,
								Layer.OutCodePage
							);
						}
					}
				}
				catch ( Exception )
				{
					// error converting values
				}
			else
			{
				// try to find it in mapped fields
				if (mappedFields != null)
					if (_index >= 0 && _index < mappedFields.Count)
					{
						// A value in mappedFields at the field's index takes precedence when it is
						// not empty.
						result = mappedFields[_index];
						if (!Borland.Vcl.Units.Variants.VarIsEmpty(result))
							return result;
					}

				// Otherwise only Saved fields are read from layer storage, by Uid, field name and
				// CachedIndex; a failed read or a field that is not saved gives Unassigned.
				var fld = Layer.FieldInfo(_index);
				if (fld.Saved)
				{
					try
					{
						result = Layer.getFieldInternal(
							Uid,
							fld.Name,
							CachedIndex
						);
					}
					catch (Exception)
					{
						// error converting values
						result = Borland.Vcl.Units.Variants.Unassigned();
					}
				}
			}

			return result;
		}
		#endregion protected methods
	}//	DRAROVEL_Shape
}
