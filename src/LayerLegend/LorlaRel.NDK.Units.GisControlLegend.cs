/*
 * Builds, measures, paints and hit-tests one row of a layer legend tree. Each LegendItem wraps a
 * GIS layer and keeps two lists: symbol renderers for the layer's visible style sections, and
 * child items for its sublayers. Construction calls Rebuild, which fills the symbols, creates
 * child items once and computes the row heights; children are built inside their parent's Rebuild,
 * so a whole subtree exists when the root constructor returns. Draw lays out the header, symbols
 * and children and records IndentX and ChildrenTop, which HitTest later reads to map a mouse point
 * back to an item before HandleMouseAction toggles state on the layer.
 */
using System;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Borland.Vcl;
using Borland.Delphi;

namespace LayerLegend {
    /// <summary>
    /// One node of the legend tree. Dispose releases its symbol renderers, child items and both
    /// lists, and IsDisposed makes a second call do nothing.
    /// </summary>
    internal class LegendItem : IDisposable {
        /// <summary>
        /// Owning legend control. Its renderer, images, options and selection state are read and
        /// written by every drawing and mouse method here.
        /// </summary>
        internal DRAROVEL_ControlLegend Legend;
        /// <summary>
        /// Layer passed to the constructor. ResolvedLayer searches the viewer for the live instance
        /// equal to it and falls back to a lookup by its name.
        /// </summary>
        internal DRAROVEL_LayerAbstract Layer;
        /// <summary>
        /// Resolved layer of the parent item, captured once at construction and null for items
        /// built without a parent. It is used to re-activate the parent and to set MoveInGroup.
        /// </summary>
        internal DRAROVEL_LayerAbstract ParentLayer;
        internal LegendItem Parent;
        /// <summary>
        /// Header row height: the larger of the image-list height and the caption text height, plus
        /// one pixel, set by Rebuild.
        /// </summary>
        internal Int32 BaseHeight;
        /// <summary>
        /// Full height after Rebuild: header, symbols, expanded children and 4 pixels of padding.
        /// Draw overwrites it with CalculateHeight, and ExpandedHeight returns it.
        /// </summary>
        internal Int32 TotalHeight;
        /// <summary>
        /// Header plus all symbol heights, without children or padding.
        /// </summary>
        internal Int32 SymbolsHeight;
        internal Int32 ChildrenHeight;
        /// <summary>
        /// Left edge of this item as last drawn. A parent's HitTest uses it as the child's x
        /// origin, so hit testing follows the layout of the most recent Draw.
        /// </summary>
        internal Int32 IndentX;
        /// <summary>
        /// Vertical position where children started in the last Draw; HitTest walks the children
        /// down from here.
        /// </summary>
        internal Int32 ChildrenTop;
        /// <summary>
        /// LegendItemRenderer entries, one per displayed symbol; ClearSymbols calls ReleaseObject
        /// on each before emptying the list.
        /// </summary>
        internal Borland.Vcl.TList Symbols;
        /// <summary>
        /// Child LegendItem entries for sublayers; ClearChildren frees each one.
        /// </summary>
        internal Borland.Vcl.TList Children;
        internal String Caption;
        /// <summary>
        /// Layer name copied at construction and matched by FindChildByName.
        /// </summary>
        internal String LayerName;
        /// <summary>
        /// Set once sublayer children have been created, so later full rebuilds do not add them
        /// again.
        /// </summary>
        internal Boolean SubLayersLoaded;
        protected internal Boolean IsDisposed;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_LayerAbstract FindLayer() {
            DRAROVEL_LayerAbstract result;
            Int32 subIndex;
            Int32 layerIndex;
            result = null;
            if ((Layer != null) && (Legend != null) && (Legend.GIS_Viewer != null)) {
                var stop = Legend.GIS_Viewer.Items.Count - 1;
                layerIndex = 0;
                // Loops in this file share one pattern: stop is Count - 1 and the body runs for
                // index 0 through stop inclusive. With an empty list stop is -1, so the guard
                // skips the loop entirely.
                if (layerIndex <= stop) {
                    do {
                        if (object.Equals(Legend.GIS_Viewer.Items[layerIndex], Layer)) {
                            result = Layer;
                            break;
                        }
                        var subLayers = (Legend.GIS_Viewer.Items[layerIndex] as DRAROVEL_LayerAbstract).SubLayers;
                        if (subLayers != null) {
                            var subStop = subLayers.Count - 1;
                            subIndex = 0;
                            if (subIndex <= subStop) {
                                do {
                                    if (object.Equals(subLayers[subIndex], Layer)) {
                                        result = subLayers[subIndex] as DRAROVEL_LayerAbstract;
                                        break;
                                    }
                                } while (subIndex++ != subStop);
                            }
                        }
                        // A sublayer match has to leave the outer loop as well, because the inner
                        // break only exits the sublayer loop.
                        if (result != null) {
                            break;
                        }
                        // Project items are asked through Get with this item's Layer, and a
                        // non-null answer ends the search.
                        if (Legend.GIS_Viewer.Items[layerIndex] is DRAROVEL_LayerProject) {
                            var projectStop = (Legend.GIS_Viewer.Items[layerIndex] as DRAROVEL_LayerProject).Items.Count - 1;
                            subIndex = 0;
                            if (subIndex <= projectStop) {
                                do {
                                    result = (Legend.GIS_Viewer.Items[layerIndex] as DRAROVEL_LayerProject).Get(Layer);
                                    if (result != null) {
                                        break;
                                    }
                                } while (subIndex++ != projectStop);
                            }
                            if (result != null) {
                                break;
                            }
                        }
                    } while (layerIndex++ != stop);
                }
                // Name fallback, used only when neither the items, their sublayers nor any project
                // found an equal object.
                if (result == null) {
                    result = Legend.Synchronizer.FindLayerByName(Layer.Name);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void ClearSymbols() {
            Int32 stop;
            Int32 index;
            stop = Symbols.Count - 1;
            index = 0;
            if (stop >= index) {
                do {
                    (Symbols[index] as GisLegendPreview.LegendItemRenderer).ReleaseObject();
                } while (index++ != stop);
            }
            Symbols.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void ClearChildren() {
            Int32 stop;
            Int32 index;
            stop = Children.Count - 1;
            index = 0;
            if (stop >= index) {
                do {
                    (Children[index] as LegendItem).FreeSelf();
                } while (index++ != stop);
            }
            Children.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Boolean HandleMouseAction(LegendItem item, Boolean activeClicked, Boolean expandClicked, Boolean headerClicked) {
            Boolean result;
            DRAROVEL_ControlLegend legend;
            Boolean handled;
            legend = Legend;
            handled = false;
            if (expandClicked) {
                if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowExpand) && (item.ResolvedLayer != null)) {
                    // Flips the collapsed state, moves the legend's current layer, focus and
                    // selection to the item, then calls updateLayers on the legend.
                    item.ResolvedLayer.Collapsed = !(item.ResolvedLayer.Collapsed);
                    legend.GIS_Layer = item.ResolvedLayer;
                    legend.FocusedItem = item;
                    legend.SelectedItem = item;
                    handled = true;
                    Legend.updateLayers();
                }
            } else if (activeClicked) {
                if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowActive) && (item.ResolvedLayer != null)) {
                    item.ResolvedLayer.Active = !(item.ResolvedLayer.Active);
                    // SetActive pushes the new state down to every descendant item's layer and to
                    // the item's own Layer.
                    item.SetActive(item.ResolvedLayer.Active);
                    // Activating a sublayer also activates its parent layer; deactivating leaves
                    // the parent unchanged.
                    if ((item.ParentLayer != null) && item.ResolvedLayer.Active) {
                        item.ParentLayer.Active = item.ResolvedLayer.Active;
                    }
                    handled = true;
                    legend.GIS_Layer = item.ResolvedLayer;
                    legend.FocusedItem = item;
                    legend.SelectedItem = item;
                    if (legend.pOnLayerActiveChange != null) {
                        // The event sender is this item, which can be the parent whose HitTest
                        // found the child rather than item itself.
                        legend.pOnLayerActiveChange.Invoke(this, new LorlaRel.NDK.DRAROVEL_LayerEventArgs(item.ResolvedLayer));
                    }
                    // Marks the change on the legend and calls gisUpdate after the event has
                    // fired.
                    legend.ActiveChanged = true;
                    legend.gisUpdate();
                }
            } else if (headerClicked) {
                // A header click without a resolved layer still moves focus and selection and
                // counts as handled.
                if (item.ResolvedLayer != null) {
                    legend.GIS_Layer = item.ResolvedLayer;
                }
                legend.FocusedItem = item;
                legend.SelectedItem = item;
                handled = true;
            }
            // Runs for every call, including ones where no branch acted.
            if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowMove)) {
                legend.CanMove = true;
                legend.MoveInGroup = (item.ParentLayer != null);
            }
            result = handled;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LegendItem(DRAROVEL_ControlLegend legend, LegendItem parent, DRAROVEL_LayerAbstract layer) {
            Legend = legend;
            Parent = parent;
            if (parent != null) {
                ParentLayer = parent.ResolvedLayer;
            }
            Layer = layer;
            if (layer != null) {
                LayerName = layer.Name;
            }
            Symbols = new TList();
            Children = new TList();
            SubLayersLoaded = false;
            Rebuild(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            // The guard makes repeated calls no-ops; the lists are emptied before they are freed.
            if (!IsDisposed) {
                ClearSymbols();
                ClearChildren();
                {
                    // FreeObject takes the list by reference, and whatever it leaves there is
                    // written back into the field.
                    object temp = Symbols;
                    GisDefs.FreeObject(ref temp);
                    Symbols = temp as TList;
                }
                {
                    object temp = Children;
                    GisDefs.FreeObject(ref temp);
                    Children = temp as TList;
                }
                IsDisposed = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Rebuild(Boolean full = true) {
            ParamsSectionModels.ParamsSectionHolder holder = default(ParamsSectionModels.ParamsSectionHolder);
            Int32 index;
            DRAROVEL_ControlLegend legend;
            Int32 childrenHeight;
            DRAROVEL_ParamsSection section;
            DRAROVEL_ShapeSet shapes;
            DRAROVEL_Tokenizer tokenizer;
            Boolean canvasAssigned;
            DRAROVEL_ParamsPixel pixel;
            System.Drawing.Size imageSize;
            Int32 maxHeight;
            if (full) {
                ClearSymbols();
                Caption = Legend.getLayerCaption(Layer);
                // Vector layers: one pass over ParamsList, where index is the section index handed
                // to each renderer.
                if (Layer is DRAROVEL_LayerVector) {
                    var stop = Layer.ParamsList.Count - 1;
                    index = 0;
                    if (index <= stop) {
                        do {
                            section = Layer.ParamsList[index];
                            // Only visible vector sections contribute. Each kind whose ShowLegend
                            // is set adds its own renderers: marker for point or multipoint
                            // shapes, line for arcs, area for polygons, and chart and labels for
                            // any shape set.
                            if (section is DRAROVEL_ParamsSectionVector) {
                                holder.Sections = section as DRAROVEL_ParamsSectionVector;
                                if (holder.Sections.Visible) {
                                    shapes = (Layer as DRAROVEL_LayerVector).SupportedShapes;
                                    if (((shapes & DRAROVEL_ShapeSet.gisShapeTypePoint) != 0) || ((shapes & DRAROVEL_ShapeSet.gisShapeTypeMultiPoint) != 0)) {
                                        if (holder.Sections.Marker.ShowLegend) {
                                            AddMarkerSymbols(this, index, holder.Sections);
                                        }
                                    }
                                    if (((shapes & DRAROVEL_ShapeSet.gisShapeTypeArc) != 0) && (holder.Sections.Line.ShowLegend)) {
                                        AddLineSymbols(this, index, holder.Sections);
                                    }
                                    if (((shapes & DRAROVEL_ShapeSet.gisShapeTypePolygon) != 0) && (holder.Sections.Area.ShowLegend)) {
                                        AddAreaSymbols(this, index, holder.Sections);
                                    }
                                    if (holder.Sections.Chart.ShowLegend) {
                                        AddChartSymbols(this, ref holder, index, holder.Sections);
                                    }
                                    if (holder.Sections.Labels.ShowLegend) {
                                        AddLabelSymbols(this, index, holder.Sections);
                                    }
                                }
                            } else {
                                // A section in ParamsList that is not a vector section still gets
                                // one plain renderer with zone 0.
                                Symbols.Add(new GisLegendPreview.LegendItemRenderer(this, index, 0, 0, 0));
                            }
                        } while (index++ != stop);
                    }
                    // Sublayer items are created only once per item, and only when the legend
                    // shows sublayers. Full rebuilds clear the symbols but keep existing children.
                    if ((Layer.SubLayers != null) && (!SubLayersLoaded) && (Legend.ShowSubLayers())) {
                        var subStop = Layer.SubLayers.Count - 1;
                        index = 0;
                        if (index <= subStop) {
                            do {
                                Children.Add(new LegendItem(Legend, this, Layer.SubLayers[index] as DRAROVEL_LayerAbstract));
                            } while (index++ != subStop);
                        }
                        SubLayersLoaded = true;
                    }
                } else if (Layer is DRAROVEL_LayerPixel) {
                    // Pixel layers add symbols only for grid images with a visible params section.
                    // Each altitude zone string is tokenized and gets a renderer, indexed by its
                    // position in AltitudeMapZones, when it yields at least four tokens.
                    if ((Layer as DRAROVEL_LayerPixel).IsGridImage) {
                        section = (Layer as DRAROVEL_LayerPixel).Params;
                        if (section.Visible) {
                            pixel = (section as DRAROVEL_ParamsSectionPixel).Pixel;
                            tokenizer = new DRAROVEL_Tokenizer();
                            try {
                                var stop = pixel.AltitudeMapZones.Count - 1;
                                index = 0;
                                if (index <= stop) {
                                    do {
                                        tokenizer.ExecuteEx(pixel.AltitudeMapZones[index]);
                                        if (tokenizer.Result.Count >= 4) {
                                            Symbols.Add(new GisLegendPreview.LegendItemRenderer(this, index, 0, 0, 0));
                                        }
                                    } while (index++ != stop);
                                }
                            } finally {
                                // The tokenizer is freed even if tokenizing throws.
                                tokenizer.Free();
                            }
                        }
                    }
                    if ((Layer.SubLayers != null) && (!SubLayersLoaded) && (Legend.ShowSubLayers())) {
                        var subStop = Layer.SubLayers.Count - 1;
                        index = 0;
                        if (index <= subStop) {
                            do {
                                Children.Add(new LegendItem(Legend, this, Layer.SubLayers[index] as DRAROVEL_LayerAbstract));
                            } while (index++ != subStop);
                        }
                        SubLayersLoaded = true;
                    }
                }
            }
            legend = Legend;
            // Measuring uses the title font, colour and layer charset so that BaseHeight matches
            // how Draw renders the caption.
            legend.Renderer.Font.Assign(legend.FontTitle);
            legend.Renderer.Font.Color = legend.FontTitleColor;
            if (ResolvedLayer != null) {
                legend.Renderer.Font.GdiCharset = ResolvedLayer.GdiCharset;
            }
            canvasAssigned = false;
            // A canvas is borrowed from the control only if the renderer has none. ReleaseCanvas
            // is told whether this call assigned it, and runs even when measuring throws.
            if (!legend.Renderer.AssignedCanvasEx) {
                canvasAssigned = legend.Renderer.AssignCanvas(legend.CreateGraphics(), legend.ClientRectangle);
            }
            try {
                imageSize = legend.Images.ImageSize;
                // Example: 16-pixel images and a 13-pixel caption give a maximum of 16 and a
                // BaseHeight of 17.
                maxHeight = System.Math.Max(imageSize.Height, legend.Renderer.TextHeight(Caption));
                BaseHeight = maxHeight + 1;
            } finally {
                legend.Renderer.ReleaseCanvas(canvasAssigned);
            }
            TotalHeight = BaseHeight;
            childrenHeight = 0;
            {
                var stop = Symbols.Count - 1;
                index = 0;
                if (index <= stop) {
                    do {
                        TotalHeight += (Symbols[index] as GisLegendPreview.LegendItemRenderer).LegendHeight;
                    } while (index++ != stop);
                }
            }
            SymbolsHeight = TotalHeight;
            // Children count only while Layer, not ResolvedLayer, is expanded. Example: BaseHeight
            // 17, two 20-pixel symbols and one child of ExpandedHeight 30 give SymbolsHeight 57,
            // ChildrenHeight 30 and TotalHeight 91 after the 4-pixel padding.
            if ((Layer != null) && (!Layer.Collapsed)) {
                var stop = Children.Count - 1;
                index = 0;
                if (index <= stop) {
                    do {
                        childrenHeight += (Children[index] as LegendItem).ExpandedHeight;
                    } while (index++ != stop);
                }
            }
            TotalHeight += childrenHeight;
            TotalHeight += 4;
            ChildrenHeight = childrenHeight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(System.Drawing.Rectangle bounds, Int32 offset, Boolean transparent = false) {
            System.Drawing.Rectangle itemRect = default(System.Drawing.Rectangle);
            System.Drawing.Rectangle childRect;
            Int32 y;
            TRect clipBox = default(TRect);
            LegendItem child;
            Int32 index;
            Int32 buttons;
            Int32 buttonsLeft;
            Int32 bottomTop;
            Legend.Renderer.GetClipBoxEx(ref clipBox);
            try {
                DRAROVEL_ControlLegend legend = Legend;
                legend.Renderer.SetClip(bounds);
                if (legend.GIS_Layer != null) {
                    // The item is highlighted when it holds the legend's current layer, or when
                    // the selected item shares a layer with this item or one of its ancestors (see
                    // ContainsLayer).
                    if (object.Equals(legend.GIS_Layer, Layer) || ContainsLayer(Legend.SelectedItem)) {
                        legend.Renderer.Brush.Color = legend.ColorSelected;
                    } else {
                        legend.Renderer.Brush.Color = legend.BackColor;
                    }
                } else {
                    legend.Renderer.Brush.Color = legend.BackColor;
                }
                // Height is recomputed here with CalculateHeight instead of keeping Rebuild's
                // value, so a collapsed descendant counts as its header only.
                TotalHeight = CalculateHeight();
                if ((ResolvedLayer != null) && (!ResolvedLayer.Collapsed)) {
                    itemRect = GisDefs.ConvertRect(bounds.Left, bounds.Top + offset, bounds.Right, bounds.Top + offset + TotalHeight);
                } else {
                    itemRect = GisDefs.ConvertRect(bounds.Left, bounds.Top + offset, bounds.Right, bounds.Top + offset + BaseHeight);
                }
                if (!transparent && (!(legend.PrintMode))) {
                    legend.Renderer.FillRect(itemRect);
                    // The frame is drawn only on the item whose own layer is current, not on
                    // highlighted descendants; the brush colour is restored even if framing
                    // throws.
                    if (object.Equals(legend.GIS_Layer, Layer) && (legend.Renderer.Brush.Color == legend.ColorSelected)) {
                        System.Drawing.Color oldColor;
                        oldColor = legend.Renderer.Brush.Color;
                        try {
                            legend.Renderer.Brush.Color = legend.ColorSelectedFrame;
                            legend.Renderer.FrameRect(itemRect);
                        } finally {
                            legend.Renderer.Brush.Color = oldColor;
                        }
                    }
                }
                legend.Renderer.SetTextAlign(0);
                if (transparent || legend.PrintMode) {
                    legend.Renderer.SetBkMode(1);
                } else {
                    legend.Renderer.SetBkMode(2);
                }
                Int32 x = itemRect.Left;
                Int32 top = itemRect.Top + 1;
                y = top;
                buttons = 0;
                IndentX = x;
                // Buttons are drawn only outside print mode. x advances by IconWidth for each
                // enabled button even when the expand image is omitted, so captions line up across
                // items.
                if (!(legend.PrintMode)) {
                    if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowExpand)) {
                        legend.Renderer.Lock();
                        try {
                            Boolean hasContent;
                            // The expand image appears only when the item has symbols or children:
                            // image 3 while expanded, image 2 while collapsed or unresolved.
                            if ((Symbols.Count <= 0) && (Children.Count <= 0)) {
                                hasContent = false;
                            } else {
                                hasContent = true;
                            }
                            if (hasContent) {
                                if ((ResolvedLayer != null) && (!ResolvedLayer.Collapsed)) {
                                    legend.Renderer.Draw(x, y, legend.Images, 3);
                                } else {
                                    legend.Renderer.Draw(x, y, legend.Images, 2);
                                }
                            }
                        } finally {
                            legend.Renderer.Unlock();
                        }
                        x += legend.IconWidth;
                        buttons++;
                    }
                    x++;
                    // Centres the icon vertically in the header; for example, BaseHeight 20 and
                    // IconHeight 16 place it 2 pixels below the row top.
                    y = top + ((BaseHeight - legend.IconHeight) / 2);
                    if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowActive)) {
                        legend.Renderer.Lock();
                        try {
                            // Image 0 marks an active resolved layer, and image 1 marks an
                            // inactive or unresolved one.
                            if ((ResolvedLayer != null) && (ResolvedLayer.Active)) {
                                legend.Renderer.Draw(x, y, legend.Images, 0);
                            } else {
                                legend.Renderer.Draw(x, y, legend.Images, 1);
                            }
                        } finally {
                            legend.Renderer.Unlock();
                        }
                        x += legend.IconWidth;
                        buttons++;
                    }
                    x += legend.GetTextIndent();
                }
                legend.Renderer.Font.Assign(Legend.FontTitle);
                legend.Renderer.Font.Color = Legend.FontTitleColor;
                legend.Renderer.Font.GdiCharset = Layer.GdiCharset;
                // Centres the caption vertically in the header row, measured with the same title
                // font as Rebuild.
                y = itemRect.Top + 1 + ((BaseHeight - legend.Renderer.TextHeight(Caption)) / 2);
                // Clear brush while writing the caption so no fill is painted behind the text; the
                // solid style is restored afterwards.
                legend.Renderer.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
                legend.Renderer.TextOut(x, y, Caption);
                legend.Renderer.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
                // When any button exists, symbols start one icon width plus one pixel left of the
                // caption. In print mode they start one width of the text "by" from the item's
                // left edge.
                if (!(legend.PrintMode)) {
                    if (buttons > 0) {
                        x = x - legend.IconWidth - 1;
                    }
                } else {
                    x = itemRect.Left + legend.Renderer.TextWidth("by");
                }
                // A collapsed item stops after its header, and the finally block still runs.
                if ((ResolvedLayer != null) && (ResolvedLayer.Collapsed)) {
                    return;
                }
                // y holds the caption's top here, so the symbols begin one header height below it.
                if (Symbols.Count > 0) {
                    y += BaseHeight;
                }
                {
                    var stop = Symbols.Count - 1;
                    index = 0;
                    if (index <= stop) {
                        do {
                            GisLegendPreview.LegendItemRenderer symbol = Symbols[index] as GisLegendPreview.LegendItemRenderer;
                            symbol.PaintItem(x, y, bounds);
                            y += symbol.LegendHeight;
                        } while (index++ != stop);
                    }
                }
                // When there are no symbols, y or childTop is rebased against bounds.Top before
                // the children use it as their offset.
                Int32 childTop = bounds.Top;
                if (Symbols.Count == 0) {
                    if (Children.Count > 0) {
                        y = y - bounds.Top + BaseHeight;
                    } else {
                        childTop = y - bounds.Top;
                    }
                }
                // Children are indented 13 pixels and drawn in a rectangle that ends one pixel
                // short of the right edge.
                childRect = GisDefs.ConvertRect(bounds.Left + 13, childTop, bounds.Right - 1, bounds.Bottom);
                // HitTest starts its walk over the children from this value.
                ChildrenTop = y;
                {
                    var stop = Children.Count - 1;
                    index = 0;
                    if (index <= stop) {
                        do {
                            child = Children[index] as LegendItem;
                            // In print mode, inactive children are skipped and take no vertical
                            // space.
                            if (!(Legend.PrintMode) || child.ResolvedLayer.Active) {
                                child.Draw(childRect, y, false);
                                // Steps past the child by its full height when it is expanded and
                                // by its header alone when it is collapsed.
                                if ((child.ResolvedLayer != null) && (!child.ResolvedLayer.Collapsed)) {
                                    y += child.ExpandedHeight;
                                } else {
                                    y += child.HeaderHeight;
                                }
                            }
                        } while (index++ != stop);
                    }
                }
            } finally {
                DRAROVEL_ControlLegend legend = Legend;
                // When the legend has move buttons, repaints in this item's background colour the
                // part of its rectangle that overlaps the top-right and bottom-right icon strips.
                // The strip is two icons wide when a layer is current and moving is allowed,
                // otherwise one.
                if (legend.MoveButtons != null) {
                    if ((legend.GIS_Layer != null) && (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowMove))) {
                        buttonsLeft = legend.Width - legend.IconWidth - legend.IconWidth;
                    } else {
                        buttonsLeft = legend.Width - legend.IconWidth;
                    }
                    bottomTop = legend.Height - legend.IconHeight;
                    if (legend.GIS_Layer != null) {
                        if (object.Equals(legend.GIS_Layer, Layer) || ContainsLayer(Legend.SelectedItem)) {
                            legend.Renderer.Brush.Color = legend.ColorSelected;
                        } else {
                            legend.Renderer.Brush.Color = legend.BackColor;
                        }
                    } else {
                        legend.Renderer.Brush.Color = legend.BackColor;
                    }
                    // Each fill covers the overlap of the item rectangle with the strip and runs
                    // only when they overlap. Example: width 200 with IconWidth 16 and two icons
                    // starts the strip at x 168.
                    if ((buttonsLeft <= itemRect.Right) && (legend.Width >= itemRect.Left) && (0 <= itemRect.Bottom) && (legend.IconHeight >= itemRect.Top)) {
                        legend.Renderer.FillRect(GisDefs.ConvertRect(
                            System.Math.Max(buttonsLeft, itemRect.Left),
                            System.Math.Max(0, itemRect.Top),
                            System.Math.Min(legend.Width, itemRect.Right),
                            System.Math.Min(legend.IconHeight, itemRect.Bottom)));
                    }
                    if ((buttonsLeft <= itemRect.Right) && (legend.Width >= itemRect.Left) && (bottomTop <= itemRect.Bottom) && (legend.Height >= itemRect.Top)) {
                        legend.Renderer.FillRect(GisDefs.ConvertRect(
                            System.Math.Max(buttonsLeft, itemRect.Left),
                            System.Math.Max(bottomTop, itemRect.Top),
                            System.Math.Min(legend.Width, itemRect.Right),
                            System.Math.Min(legend.Height, itemRect.Bottom)));
                    }
                }
                // Drops this item's clip and reinstates the clip box saved on entry.
                legend.Renderer.ResetClip();
                legend.Renderer.SetClip(GisDefs.ConvertRect(clipBox.Left, clipBox.Top, clipBox.Right, clipBox.Bottom));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boolean HitTest(Int32 x, Int32 y, TPoint point, Boolean click, ref Boolean expandHit, ref Boolean activeHit, ref Boolean headerHit, ref Boolean itemHit) {
            RectHitModels.RectHitInfo hit = default(RectHitModels.RectHitInfo);
            Boolean handled;
            LegendItem child;
            Int32 childTop;
            Int32 childX;
            Int32 index;
            Boolean childHit;
            // hit carries the mouse point in Point, the item top in Part and the item left in
            // Index; each Hit helper overwrites hit.Rect in turn.
            hit.Point = point;
            hit.Part = y;
            hit.Index = x;
            expandHit = false;
            activeHit = false;
            headerHit = false;
            itemHit = false;
            handled = false;
            itemHit = HitItem(ref hit, this);
            // Order matters: HitActiveButton starts its rectangle from the Right edge that
            // HitExpandButton left, which is 0 when expanding is disabled.
            expandHit = HitExpandButton(ref hit, this);
            activeHit = HitActiveButton(ref hit, this);
            headerHit = HitHeader(ref hit, this);
            // A click in an expanded item's body, outside its header and buttons, matches no
            // branch in HandleMouseAction, so handled stays false and the children are searched.
            if (itemHit) {
                if (click) {
                    handled = HandleMouseAction(this, activeHit, expandHit, headerHit);
                } else {
                    Legend.HotItem = this;
                }
            }
            if (handled) {
                Legend.HitPending = false;
                Legend.DragStartX = hit.Index;
                Legend.DragOffsetY = hit.Part - hit.Point.Y;
            } else if ((ResolvedLayer != null) && (!ResolvedLayer.Collapsed)) {
                // Children are tested from ChildrenTop at their IndentX, both taken from the last
                // Draw, and each child's height is added as it is passed.
                childTop = ChildrenTop;
                var stop = Children.Count - 1;
                index = 0;
                if (index <= stop) {
                    do {
                        child = Children[index] as LegendItem;
                        childX = child.IndentX;
                        childHit = child.HitTest(childX, childTop, hit.Point, click, ref expandHit, ref activeHit, ref headerHit, ref itemHit);
                        // If a child reports a hit while HitPending is still set, the action is
                        // applied here with the part flags the child left.
                        if (childHit && Legend.HitPending) {
                            handled = HandleMouseAction(child, activeHit, expandHit, headerHit);
                            Legend.HitPending = false;
                            Legend.DragStartX = childX;
                            Legend.DragOffsetY = childTop - hit.Point.Y;
                        }
                        // The walk stops once something is handled or HitPending has been cleared,
                        // including by a nested call.
                        if (handled || (!(Legend.HitPending))) {
                            break;
                        }
                        if ((child.ResolvedLayer != null) && (!child.ResolvedLayer.Collapsed)) {
                            childTop += child.ExpandedHeight;
                        } else {
                            childTop += child.HeaderHeight;
                        }
                    } while (index++ != stop);
                }
            }
            return handled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TList FindChildByName(String name, ref object item) {
            Borland.Vcl.TList result;
            Int32 index;
            result = null;
            var stop = Children.Count - 1;
            index = 0;
            if (index <= stop) {
                do {
                    if (Borland.Delphi.Units.System.CompareStrings((Children[index] as LegendItem).LayerName, name) == 0) {
                        result = (Children[index] as LegendItem).Children;
                        item = (Children[index] as LegendItem);
                        break;
                    }
                    result = (Children[index] as LegendItem).FindChildByName(name, ref item);
                    if (result != null) {
                        break;
                    }
                } while (index++ != stop);
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetActive(Boolean active) {
            Int32 index;
            var stop = Children.Count - 1;
            index = 0;
            if (index <= stop) {
                do {
                    (Children[index] as LegendItem).SetActive(active);
                } while (index++ != stop);
            }
            if (Layer != null) {
                Layer.Active = active;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RebuildRecursive() {
            Int32 index;
            var stop = Children.Count - 1;
            index = 0;
            if (index <= stop) {
                do {
                    (Children[index] as LegendItem).RebuildRecursive();
                } while (index++ != stop);
            }
            Rebuild(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 CalculateHeight() {
            Int32 result;
            Int32 index;
            result = BaseHeight;
            if ((ResolvedLayer != null) && (!ResolvedLayer.Collapsed)) {
                result += 4;
                {
                    var stop = Children.Count - 1;
                    index = 0;
                    if (index <= stop) {
                        do {
                            result += (Children[index] as LegendItem).CalculateHeight();
                        } while (index++ != stop);
                    }
                }
                {
                    var stop = Symbols.Count - 1;
                    index = 0;
                    if (index <= stop) {
                        do {
                            result += (Symbols[index] as GisLegendPreview.LegendItemRenderer).LegendHeight;
                        } while (index++ != stop);
                    }
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boolean ContainsLayer(object item) {
            Boolean result;
            LegendItem current;
            result = false;
            if (item != null) {
                current = this;
                if ((!object.Equals(item, this)) && (current != null)) {
                    do {
                        result = object.Equals((item as LegendItem).Layer, current.Layer);
                        if (result) {
                            break;
                        }
                        current = current.Parent;
                    } while (current != null);
                }
            }
            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_LayerAbstract ResolvedLayer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return FindLayer();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Int32 HeaderHeight {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return BaseHeight;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Int32 ExpandedHeight {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return TotalHeight;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FreeSelf() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddMarkerSymbols(LegendItem item, Int32 sectionIndex, DRAROVEL_ParamsSectionVector section) {
            Boolean useZones;
            Int32 zone;
            DRAROVEL_ParamsMarker marker = section.Marker;
            useZones = false;
            // Each of the first four checks can only set useZones while it is still false, so the
            // flag becomes true if any value matches its constant and then stays true.
            if (!(useZones) && (marker.Size != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(marker.Color) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (marker.OutlineWidth != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(marker.OutlineColor) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            // The last two checks can only turn the flag off: an empty expression, or both zone
            // counts at zero, cancels zones.
            if (!(useZones) || (Borland.Delphi.Units.System.CompareStrings(section.Render.Expression, "") == 0)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || ((section.Render.Zones == 0) && (section.Render.ZonesEx == 0))) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (useZones) {
                {
                    // ZonesEx entries come first with zone numbers -1, -2 and so on, then Zones
                    // entries with 1, 2 and so on. Absolute values are used, so counts of -3 and 2
                    // give zones -1, -2, -3, 1, 2.
                    var stop = System.Math.Abs(section.Render.ZonesEx) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, -zone - 1, 0, 1));
                        } while (zone++ != stop);
                    }
                }
                {
                    var stop = System.Math.Abs(section.Render.Zones) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, zone + 1, 0, 1));
                        } while (zone++ != stop);
                    }
                }
            } else {
                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, 0, 0, 1));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddLineSymbols(LegendItem item, Int32 sectionIndex, DRAROVEL_ParamsSectionVector section) {
            Boolean useZones;
            Int32 zone;
            DRAROVEL_ParamsLine line = section.Line;
            useZones = false;
            if (!(useZones) && (line.Width != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(line.Color) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (line.OutlineWidth != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(line.OutlineColor) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || (Borland.Delphi.Units.System.CompareStrings(section.Render.Expression, "") == 0)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || ((section.Render.Zones == 0) && (section.Render.ZonesEx == 0))) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (useZones) {
                {
                    var stop = System.Math.Abs(section.Render.ZonesEx) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, -zone - 1, 0, 2));
                        } while (zone++ != stop);
                    }
                }
                {
                    var stop = System.Math.Abs(section.Render.Zones) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, zone + 1, 0, 2));
                        } while (zone++ != stop);
                    }
                }
            } else {
                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, 0, 0, 2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddAreaSymbols(LegendItem item, Int32 sectionIndex, DRAROVEL_ParamsSectionVector section) {
            Boolean useZones;
            Int32 zone;
            DRAROVEL_ParamsArea area = section.Area;
            useZones = false;
            if (!(useZones) && (GisDefs.ConvertColor(area.Color) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (area.OutlineWidth != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(area.OutlineColor) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || (Borland.Delphi.Units.System.CompareStrings(section.Render.Expression, "") == 0)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || ((section.Render.Zones == 0) && (section.Render.ZonesEx == 0))) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (useZones) {
                {
                    var stop = System.Math.Abs(section.Render.ZonesEx) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, -zone - 1, 0, 3));
                        } while (zone++ != stop);
                    }
                }
                {
                    var stop = System.Math.Abs(section.Render.Zones) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, zone + 1, 0, 3));
                        } while (zone++ != stop);
                    }
                }
            } else {
                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, 0, 0, 3));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddLabelSymbols(LegendItem item, Int32 sectionIndex, DRAROVEL_ParamsSectionVector section) {
            Boolean useZones;
            Int32 zone;
            DRAROVEL_ParamsLabel label = section.Labels;
            useZones = false;
            if (!(useZones) && (GisDefs.ConvertColor(label.Color) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (label.OutlineWidth != -268435455)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) && (GisDefs.ConvertColor(label.OutlineColor) != (TColor)16382457)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || (Borland.Delphi.Units.System.CompareStrings(section.Render.Expression, "") == 0)) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (!(useZones) || ((section.Render.Zones == 0) && (section.Render.ZonesEx == 0))) {
                useZones = false;
            } else {
                useZones = true;
            }
            if (useZones) {
                {
                    var stop = System.Math.Abs(section.Render.ZonesEx) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, -zone - 1, 0, 5));
                        } while (zone++ != stop);
                    }
                }
                {
                    var stop = System.Math.Abs(section.Render.Zones) - 1;
                    zone = 0;
                    if (zone <= stop) {
                        do {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, zone + 1, 0, 5));
                        } while (zone++ != stop);
                    }
                }
            } else {
                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, 0, 0, 5));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddChartSymbols(LegendItem item, ref ParamsSectionModels.ParamsSectionHolder holder, Int32 sectionIndex, DRAROVEL_ParamsSectionVector section) {
            Int32 index;
            Int32 stopIndex;
            if (Borland.Delphi.Units.System.CompareStrings(holder.Sections.Render.Chart, "") != 0) {
                Boolean useZones;
                DRAROVEL_ParamsChart chart = section.Chart;
                useZones = false;
                if (!(useZones) && (chart.Size != -268435455)) {
                    useZones = false;
                } else {
                    useZones = true;
                }
                if (!(useZones) || (Borland.Delphi.Units.System.CompareStrings(section.Render.Expression, "") == 0)) {
                    useZones = false;
                } else {
                    useZones = true;
                }
                if (!(useZones) || ((section.Render.Zones == 0) && (section.Render.ZonesEx == 0))) {
                    useZones = false;
                } else {
                    useZones = true;
                }
                if (useZones) {
                    {
                        var stop = System.Math.Abs(section.Render.ZonesEx) - 1;
                        index = 0;
                        if (index <= stop) {
                            do {
                                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, -index - 1, 2, 4));
                            } while (index++ != stop);
                        }
                    }
                    {
                        var stop = System.Math.Abs(section.Render.Zones) - 1;
                        index = 0;
                        if (index <= stop) {
                            do {
                                item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, index + 1, 2, 4));
                            } while (index++ != stop);
                        }
                    }
                }
                stopIndex = section.Render.ChartObj.Count - 1;
                // Indexing starts at 2, so entries 0 and 1 of ChartObj never get a renderer here.
                index = 2;
                if (index <= stopIndex) {
                    do {
                        if (section.Render.ChartObj[index] != null) {
                            item.Symbols.Add(new GisLegendPreview.LegendItemRenderer(item, sectionIndex, 0, index, 4));
                        }
                    } while (index++ != stopIndex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean IsPointInRect(ref RectHitModels.RectHitInfo hit) {
            Boolean result;
            result = false;
            if ((hit.Point.X >= hit.Rect.Left) && (hit.Point.X <= hit.Rect.Right) && (hit.Point.Y >= hit.Rect.Top) && (hit.Point.Y <= hit.Rect.Bottom)) {
                result = true;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean HitExpandButton(ref RectHitModels.RectHitInfo hit, LegendItem item) {
            Boolean result;
            DRAROVEL_ControlLegend legend;
            legend = item.Legend;
            if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowExpand)) {
                hit.Rect.Left = hit.Index + 1;
                hit.Rect.Right = hit.Rect.Left + legend.IconWidth;
                hit.Rect.Top = hit.Part + 1;
                hit.Rect.Bottom = hit.Rect.Top + legend.IconHeight;
                result = IsPointInRect(ref hit);
            } else {
                hit.Rect.Right = 0;
                result = false;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean HitActiveButton(ref RectHitModels.RectHitInfo hit, LegendItem item) {
            Boolean result;
            DRAROVEL_ControlLegend legend;
            legend = item.Legend;
            if (legend.HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowActive)) {
                hit.Rect.Left = hit.Rect.Right + 1;
                hit.Rect.Right = hit.Rect.Left + legend.IconWidth;
                hit.Rect.Top = hit.Part + ((item.BaseHeight - legend.IconHeight) / 2);
                hit.Rect.Bottom = hit.Rect.Top + legend.IconHeight;
                result = IsPointInRect(ref hit);
            } else {
                result = false;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean HitItem(ref RectHitModels.RectHitInfo hit, LegendItem item) {
            Boolean result;
            DRAROVEL_ControlLegend legend;
            legend = item.Legend;
            hit.Rect.Left = hit.Index;
            hit.Rect.Right = legend.Width;
            hit.Rect.Top = hit.Part;
            if ((item.ResolvedLayer != null) && (!item.ResolvedLayer.Collapsed)) {
                hit.Rect.Bottom = hit.Rect.Top + item.TotalHeight;
            } else {
                hit.Rect.Bottom = hit.Rect.Top + item.BaseHeight;
            }
            result = IsPointInRect(ref hit);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean HitHeader(ref RectHitModels.RectHitInfo hit, LegendItem item) {
            Boolean result;
            DRAROVEL_ControlLegend legend;
            legend = item.Legend;
            hit.Rect.Left = hit.Index;
            hit.Rect.Right = legend.Width;
            hit.Rect.Top = hit.Part;
            if ((item.ResolvedLayer != null) && (!item.ResolvedLayer.Collapsed)) {
                hit.Rect.Bottom = hit.Rect.Top + item.BaseHeight + 4;
            }
            result = IsPointInRect(ref hit);
            return result;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class LegendItemFactory : Borland.Delphi.ComponentClassType {
            public static LegendItemFactory Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LegendItemFactory() {
                FInstanceTypeHandle = typeof(LegendItem).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LegendItemFactory() {
                Instance = new LegendItemFactory();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(DRAROVEL_ControlLegend legend, LegendItem parent, DRAROVEL_LayerAbstract layer) {
                object result;
                result = new LegendItem(legend, parent, layer);
                return result;
            }
        }
    }
}
