/*
 * Turns a SAX stream of OSM-style XML into shapes on the owning layer, keeping all parse state on
 * that layer rather than in the handler. On each node, startElement packs the lat/lon pair into a
 * 16-byte record in tempStream, keyed by the node id. Elements nested in a way then build a shape.
 * An nd element creates the polygon. Each nodenr looks up a stored record and appends its point.
 * Tag elements collect key/value pairs. endElement applies the collected pairs and unlocks the
 * shape, and it calls the viewer for progress every hundredth closing tag. Once
 * isParsingWithViewer is true, both callbacks stop building and only featureCounter advances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using LorlaRel.NDK;
using _DRAROVEL_LayerOSM = LorlaRel.NDK.DRAROVEL_LayerOSM;

namespace App.OsmImport
{
    internal class OsmSaxHandler : LorlaRel.NDK.T_SaxHandler
    {
        
        /// <summary>
        /// Shared state for every callback: coordinates, ids, pending tag text and the current
        /// shape all live on this layer, so values carry over from one element to the next unless a
        /// callback resets them.
        /// </summary>
        internal _DRAROVEL_LayerOSM ownerLayer;
        
        #region _DRAROVEL_importerOsmHandle

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void startElement(
            ref string aUri,
            ref string aLocalname,
            ref string aQName,
            LorlaRel.Sys.Xml.IVBSAXAttributes aAttr
        )
        {
            // The base handler runs first for every element, whether or not this override goes on
            // to process it.
            base.startElement(
                ref aUri,
                ref aLocalname,
                ref aQName,
                aAttr
            );
            if (!ownerLayer.isParsingWithViewer)
            {
                // Both node and way open a new element whose tags are collected from scratch, so
                // any pairs left from the previous element are dropped.
                if ((Borland.Delphi.Units.System.CompareStrings(aLocalname, "node") == 0) || (Borland.Delphi.Units.System.CompareStrings(aLocalname, "way") == 0))
                {
                    ownerLayer.isReady = true;
                    ownerLayer.attributePairs = null;
                }
                // isReady is cleared only when a node closes, so tags and children between a
                // closed node and the next node or way are ignored.
                if ((ownerLayer.isReady) && (aAttr.length > 0))
                {
                    int j;
                    if (Borland.Delphi.Units.System.CompareStrings(aLocalname, "node") == 0)
                    {
                        if (true)
                        {
                            // Inclusive loop over attribute indexes. For example, length 3 gives
                            // stop 2, then 3 after the increment, so j takes the values 0, 1 and
                            // 2.
                            var stop = aAttr.length - 1;
                            if (stop >= (j = 0))
                            {
                                ++stop;
                                do
                                {
                                    // A node that lacks lat or lon keeps the previous node's value
                                    // for that coordinate.
                                    if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "lat") == 0)
                                        ownerLayer.lastPoint.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(aAttr.getValue(j));
                                    else
                                    {
                                        if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "lon") == 0)
                                            ownerLayer.lastPoint.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(aAttr.getValue(j));
                                        else
                                        {
                                            // pointCount holds the node's id here, which becomes
                                            // the key in tempStream. Non-numeric text makes
                                            // StrToInt64 raise.
                                            if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "id") == 0)
                                                ownerLayer.pointCount = Borland.Vcl.Units.SysUtils.StrToInt64(aAttr.getValue(j));
                                        }
                                    }
                                }
                                while (stop != ++j);
                            }
                        }
                        // Record layout is X in bytes 0 to 7 and Y in bytes 8 to 15, both as
                        // doubles. The nodenr branch reads the same offsets back, so the two
                        // places must change together.
                        Buffer.BlockCopy(BitConverter.GetBytes(ownerLayer.lastPoint.X), 0, ownerLayer.pointBuffer, 0, 8);
                        Buffer.BlockCopy(BitConverter.GetBytes(ownerLayer.lastPoint.Y), 0, ownerLayer.pointBuffer, 8, 8);
                        // Each node is stored under its id, read into pointCount above, so that
                        // later nodenr references can find its coordinates.
                        ownerLayer.tempStream.AddFeature(ownerLayer.pointCount, ownerLayer.pointBuffer);
                    }
                    else
                    {
                        if (Borland.Delphi.Units.System.CompareStrings(aLocalname, "nd") == 0)
                        {
                            if (true)
                            {
                                var stop = aAttr.length - 1;
                                if (stop >= (j = 0))
                                {
                                    ++stop;
                                    do
                                    {
                                        if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "ref") == 0)
                                        {
                                            // Only the first ref is used. Without one, pointCount
                                            // keeps whatever id it held before, and that value is
                                            // passed to CreatePolygonShape.
                                            ownerLayer.pointCount = Borland.Vcl.Units.SysUtils.StrToInt64(aAttr.getValue(j)); ;
                                            break;
                                        }
                                    }
                                    while (stop != ++j);
                                }
                            }
                            ownerLayer.CreatePolygonShape(ownerLayer.pointCount);
                        }
                        else
                        {
                            // Each nodenr resolves a stored node id into a point on the shape
                            // opened by nd.
                            if (Borland.Delphi.Units.System.CompareStrings(aLocalname, "nodenr") == 0)
                            {
                                if (true)
                                {
                                    var stop = aAttr.length - 1;
                                    if (stop >= (j = 0))
                                    {
                                        ++stop;
                                        do
                                        {
                                            if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "ref") == 0)
                                            {
                                                // partCount is reused here as the id to look up, so
                                                // it does not collide with pointCount, which still
                                                // holds the nd value.
                                                ownerLayer.partCount = Borland.Vcl.Units.SysUtils.StrToInt64(aAttr.getValue(j));
                                                break;
                                            }
                                        }
                                        while (stop != ++j);
                                    }
                                }
                                // GetFeature fills pointBuffer by reference. A point is appended
                                // only when the lookup succeeds, so unknown ids are silently
                                // skipped.
                                if (ownerLayer.tempStream.GetFeature(ownerLayer.partCount, ref ownerLayer.pointBuffer))
                                {
                                    ownerLayer.lastPoint.X = BitConverter.ToDouble(ownerLayer.pointBuffer, 0);
                                    ownerLayer.lastPoint.Y = BitConverter.ToDouble(ownerLayer.pointBuffer, 8);
                                    ownerLayer.currentShape.AddPoint(ownerLayer.lastPoint);
                                }
                            }
                            else
                            {
                                if (Borland.Delphi.Units.System.CompareStrings(aLocalname, "tag") == 0)
                                {
                                    if (true)
                                    {
                                        var stop = aAttr.length - 1;
                                        if (stop >= (j = 0))
                                        {
                                            ++stop;
                                            do
                                            {
                                                // If a tag lacks k or v, the value left over from
                                                // the previous tag is paired instead, because
                                                // pendingText and pendingMessage are never cleared.
                                                if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "k") == 0)
                                                    ownerLayer.pendingText = aAttr.getValue(j);
                                                else
                                                {
                                                    if (Borland.Delphi.Units.System.CompareStrings(aAttr.getLocalName(j), "v") == 0)
                                                        ownerLayer.pendingMessage = aAttr.getValue(j);
                                                }
                                            }
                                            while (stop != ++j);
                                        }
                                    }
                                    // Pairs build up in attributePairs until the enclosing node or
                                    // nodesArray closes, and endElement applies them then.
                                    ownerLayer.AddAttributePair(ownerLayer.pendingText, ownerLayer.pendingMessage, true);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region _DRAROVEL_importerOsmHandle

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void endElement(
            ref string aUri,
            ref string aLocalname,
            ref string aQName
        )
        {
            base.endElement(
                ref aUri,
                ref aLocalname,
                ref aQName
            );
            // After the viewer sets isParsingWithViewer, everything below is skipped and only
            // featureCounter counts further closing tags.
            if (!ownerLayer.isParsingWithViewer)
            {
                ownerLayer.indexCounter++;
                // Progress is reported on every hundredth closing tag. For example, indexCounter
                // 200 gives 200 % 100 = 0, so the viewer is called. With no Viewer assigned,
                // nothing is reported.
                if (((ownerLayer.indexCounter % 100) == 0) && (ownerLayer.Viewer != null))
                {
                    // The flag is passed by reference, so the viewer call itself can switch this
                    // handler into counting-only mode. Both counters are narrowed to int for the
                    // call.
                    ownerLayer.Viewer.BusyShake(this, (int)ownerLayer.indexCounter, (int)ownerLayer.featureCounter, ref ownerLayer.isParsingWithViewer);
                }
                int j, i, k;
                if (Borland.Delphi.Units.System.CompareStrings(aLocalname, "node") == 0)
                {
                    if (ownerLayer.AdditionalNodes)
                    {
                        if (true)
                        {
                            // A null attributePairs gives stop = -1, so the loop is skipped.
                            var stop = (ownerLayer.attributePairs != null ? ownerLayer.attributePairs.Length : 0) - 1;
                            if (stop >= (k = 0))
                            {
                                ++stop;
                                do
                                {
                                    // Only the first pair keyed oneway triggers the extra shape.
                                    // The break below ends the scan after it.
                                    if (Borland.Delphi.Units.System.CompareStrings(ownerLayer.attributePairs[k][0], "oneway") == 0)
                                    {
                                        // The arc is keyed by the node id and holds a single
                                        // point, the node's own coordinates.
                                        ownerLayer.CreateArcShape(ownerLayer.pointCount);
                                        ownerLayer.currentShape.AddPoint(ownerLayer.lastPoint);
                                        if (true)
                                        {
                                            var stop_ = (ownerLayer.attributePairs != null ? ownerLayer.attributePairs.Length : 0) - 1;
                                            if (stop_ >= (i = 0))
                                            {
                                                ++stop_;
                                                do
                                                {
                                                    // Every collected pair, not only oneway, is copied
                                                    // onto the new arc.
                                                    ownerLayer.SetShapeAttribute(ownerLayer.attributePairs[i][0], ownerLayer.attributePairs[i][1], ownerLayer.currentShape);
                                                }
                                                while (stop_ != ++i);
                                            }
                                        }
                                        ownerLayer.currentShape.Params.Labels.Field = "$oneway";
                                        ownerLayer.currentShape.Unlock();
                                        break;
                                    }
                                }
                                while (stop != ++k);
                            }
                        }
                    }
                    // Closing a node ends its tag collection, which is why later elements need a
                    // new node or way before they are processed.
                    ownerLayer.isReady = false;
                    ownerLayer.attributePairs = null;
                }
                else
                {
                    // A nodesArray closing with no current shape does nothing, so its pairs stay
                    // pending.
                    if ((Borland.Delphi.Units.System.CompareStrings(aLocalname, "nodesArray") == 0) && (ownerLayer.currentShape != null))
                    {
                        if (true)
                        {
                            var stop = (ownerLayer.attributePairs != null ? ownerLayer.attributePairs.Length : 0) - 1;
                            if (stop >= (j = 0))
                            {
                                ++stop;
                                do
                                {
                                    ownerLayer.SetShapeAttribute(ownerLayer.attributePairs[j][0], ownerLayer.attributePairs[j][1], ownerLayer.currentShape);
                                }
                                while (stop != ++j);
                            }
                        }
                        // The pairs are cleared only after they are applied, so they never leak
                        // into the next shape.
                        ownerLayer.attributePairs = null;
                        ownerLayer.currentShape.Params.Labels.Field = "$ref";
                        ownerLayer.currentShape.Params.Labels.Alignment = LorlaRel.NDK.DRAROVEL_LabelAlignment.gisLabelAlignmentFollow;
                        // Unlock is called only after the attributes and label settings are in
                        // place, here and in the oneway branch.
                        ownerLayer.currentShape.Unlock();
                    }
                }
            }
            else
            {
                // In counting-only mode, each closing tag counts as one feature for the progress
                // figures passed to BusyShake.
                ownerLayer.featureCounter++;
            }
        }
        #endregion

        #region _DRAROVEL_importerOsmHandle

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void characters(ref string aChars)
        {
            base.characters(ref aChars);
        }
        #endregion

        #region _DRAROVEL_importerOsmHandle

        /// <summary>
        /// The layer must be non-null, because every callback reads and writes its fields without
        /// checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OsmSaxHandler(_DRAROVEL_LayerOSM aLayer)
        {
            ;
            ownerLayer = aLayer;
        }
        #endregion
        #region _DRAROVEL_importerOsmHandle


        /// <summary>
        /// Metaclass-style factory: it records the handler's type handle and links to the base
        /// factory's instance, and CreateHandler builds a handler bound to a given layer.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)]
        public class HandlerFactory : LorlaRel.NDK.T_SaxHandler.SaxHandlerMetaclass
        {
            /// <summary>
            /// The shared factory instance hides the base class's Instance, so references made
            /// through this type reach this factory.
            /// </summary>
            public new static OsmSaxHandler.HandlerFactory Instance = new OsmSaxHandler.HandlerFactory();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HandlerFactory()
            {
                ;
                FInstanceTypeHandle = typeof(OsmSaxHandler).TypeHandle;
                FClassParent = LorlaRel.NDK.T_SaxHandler.SaxHandlerMetaclass.Instance;
            }
            #region _DRAROVEL_importerOsmHandle

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateHandler(
                _DRAROVEL_LayerOSM aLayer
            )
            {
                object result = new OsmSaxHandler(aLayer);
                return result;
            }
            #endregion
        }
        #endregion
        #region _DRAROVEL_importerOsmHandle

        [MethodImpl(MethodImplOptions.NoInlining)]
        static OsmSaxHandler()
        {
            ;
            // Forces the GisLayerOSM type's static constructor to run before this handler type is
            // first used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerOSM).TypeHandle);
        }
        #endregion
    }
}
