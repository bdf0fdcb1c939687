/*
 * Turns SAX parsing events into changes on a DRAROVEL_LayerGML. Start tags decide whether the
 * layer is rebuilding or dirty and collect element attributes. Character data fills point
 * coordinates, coordinate lists, circles or extra attributes. End tags commit buffered points to
 * the current shape, finish loading or fire the after-adding-member event. The handler keeps no
 * parse state of its own: every flag, buffer and counter it uses lives on the layer given to its
 * constructor, so the three callbacks cooperate only through that shared object. The layer's
 * parsingInViewer flag switches all three callbacks into a lighter mode where start tags only look
 * for a schema list, end tags only count into lastUid and character data is ignored.
 */
namespace GmlImport
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using System;
    using System.Runtime.InteropServices;
    
    
    internal class KmlSaxHandler : T_SaxHandler
    {
        
        /// <summary>
        /// The layer that owns all state this handler reads and writes; set once by the constructor
        /// and reached in every callback through the local alias gml.
        /// </summary>
        internal DRAROVEL_LayerGML layer;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void startElement(ref string namespaceUri, ref string localName, ref string qualifiedName, [In()] LorlaRel.Sys.Xml.IVBSAXAttributes attributes)
        {
            base.startElement(ref namespaceUri, ref localName, ref qualifiedName, attributes);
            int index;
            int schemaLimit;
            int attributeLimit;
            DRAROVEL_LayerGML gml = layer;
            if (!gml.parsingInViewer)
            {
                // Remembers the qualified name of the most recently opened tag; characters
                // compares it with resource strings to decide which coordinate or circle value the
                // text belongs to.
                gml.lastSourcePath = qualifiedName;
                // Strict filtering holds while the tag's qualified name contains a resource
                // string; comparing Pos with StringFirst() - 1 turns the position into a found or
                // not-found test. endElement recomputes the flag for the closing tag.
                gml.useStrictFiltering = ((Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(324748), qualifiedName) > (GisDefs.StringFirst() - 1)));
                // Rebuild mode is entered only once, because later tags skip this test after
                // mustRebuild is set, and extra attributes collected so far are dropped. The
                // attribute scan below sits in the else branch, so the tag that switches rebuild
                // on has its own attributes left unread.
                if ((!gml.mustRebuild && gml.ShouldSkipFile(localName, qualifiedName)))
                {
                    gml.mustRebuild = true;
                    gml.extraAttributes = null;
                }
                else
                {
                    // Dirty mode is entered the same one-time way. Extra attributes are cleared
                    // only when no rebuild has started, so a rebuild's collection survives.
                    if ((!gml.isDirty && gml.IsUnknownAttribute(qualifiedName)))
                    {
                        gml.isDirty = true;
                        if ((!gml.mustRebuild))
                        {
                            gml.extraAttributes = null;
                        }
                    }
                    else
                    {
                        // keepCache is set for tags IsSpecialValue accepts and cleared by
                        // endElement for the same test, so it stays true while such an element is
                        // open; the end-tag finish test reads it.
                        if (gml.IsSpecialValue(qualifiedName))
                        {
                            gml.keepCache = true;
                        }
                    }
                    if ((gml.mustRebuild || gml.isDirty))
                    {
                        if ((attributes.length > 0))
                        {
                            {
                                // Counted loop used throughout: the limit is count - 1 and the
                                // loop is skipped when that is negative; otherwise the limit is
                                // raised by one so the do-while visits indexes 0 to count - 1.
                                // With 3 attributes it visits 0, 1 and 2.
                                attributeLimit = (attributes.length - 1);
                                index = 0;
                                if ((attributeLimit >= index))
                                {
                                    attributeLimit++;
                                    do
                                    {
                                        // Tags whose qualified name equals this resource string
                                        // contribute no attributes; the loop still runs, but each
                                        // pass does nothing.
                                        if ((qualifiedName != Strings.ResourceStrings.ResolveString(324760)))
                                        {
                                            if ((attributes.getLocalName(index) == Strings.ResourceStrings.ResolveString(324788)))
                                            {
                                                // One attribute name sets the layer's coordinate
                                                // dimension; a value that is not a valid integer
                                                // falls back to 2.
                                                gml.coordinateDimension = SysUtils.StrToIntDef(attributes.getValue(index), 2);
                                            }
                                            else
                                            {
                                                if ((!gml.useStrictFiltering))
                                                {
                                                    // Outside strict filtering each other attribute is
                                                    // stored as an extra attribute, keyed by the
                                                    // element's local name, a resource-string separator
                                                    // and the attribute's local name.
                                                    gml.AddExtraAttribute(string.Concat(localName, Strings.ResourceStrings.ResolveString(324816), attributes.getLocalName(index)), attributes.getValue(index), false);
                                                }
                                                else
                                                {
                                                    // Under strict filtering only one tag's attributes
                                                    // are kept. The value is held in cachedExtentText
                                                    // and parseFailed is raised so characters records
                                                    // it. With several attributes the last one wins.
                                                    if ((qualifiedName == Strings.ResourceStrings.ResolveString(324822)))
                                                    {
                                                        gml.cachedExtentText = attributes.getValue(index);
                                                        gml.parseFailed = true;
                                                    }
                                                }
                                            }
                                        }
                                        index++;
                                    }
                                    while ((index != attributeLimit));
                                }
                            }
                        }
                        else
                        {
                            // With no attributes, outside strict filtering, the element's own name
                            // becomes the pending key. parseFailed marks it so characters stores
                            // it even if the element's text is only whitespace.
                            if ((!gml.useStrictFiltering))
                            {
                                gml.cachedExtentText = localName;
                                gml.parseFailed = true;
                            }
                            else
                            {
                                gml.cachedExtentText = "";
                            }
                        }
                        // Runs for every tag seen while rebuilding or dirty, after that tag's
                        // attributes have been handled.
                        gml.ProcessGeometryTag(qualifiedName);
                    }
                }
            }
            else
            {
                // In viewer mode only the schema list is searched for, and only until it is found;
                // once useSchemaList is set, later tags are not scanned.
                if ((!gml.useSchemaList))
                {
                    {
                        schemaLimit = (attributes.length - 1);
                        index = 0;
                        if ((schemaLimit >= index))
                        {
                            schemaLimit++;
                            do
                            {
                                if ((attributes.getLocalName(index) == Strings.ResourceStrings.ResolveString(324850)))
                                {
                                    gml.schemaFileList = attributes.getValue(index);
                                    gml.useSchemaList = true;
                                    // The first matching attribute wins and the rest of the tag's
                                    // attributes are not examined.
                                    break;
                                }
                                index++;
                            }
                            while ((index != schemaLimit));
                        }
                    }
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void endElement(ref string namespaceUri, ref string localName, ref string qualifiedName)
        {
            base.endElement(ref namespaceUri, ref localName, ref qualifiedName);
            int index;
            int pointLimit;
            int filterLimit;
            DRAROVEL_LayerGML gml = layer;
            if ((!gml.parsingInViewer))
            {
                // lastPartIndex counts end tags outside viewer mode. On every 100th one (100, 200,
                // ...) the viewer, if present, gets that count and lastUid through BusyShake.
                // parsingInViewer is passed by reference, so the call can switch all later
                // callbacks into viewer mode.
                gml.lastPartIndex++;
                if (((gml.lastPartIndex % 100) == 0))
                {
                    if ((gml.Viewer != null))
                    {
                        gml.Viewer.BusyShake(this, ((int)(gml.lastPartIndex)), ((int)(gml.lastUid)), ref gml.parsingInViewer);
                    }
                }
                // Recomputed from the closing tag's name with a different resource string than
                // startElement uses, so the flag reflects the tag being closed.
                gml.useStrictFiltering = ((Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(324882), qualifiedName) > (GisDefs.StringFirst() - 1)));
                if (gml.useStrictFiltering)
                {
                    if ((gml.mustRebuild || gml.isDirty))
                    {
                        // Closing this tag appends the point that characters assembled to
                        // pendingPoints.
                        if ((qualifiedName == Strings.ResourceStrings.ResolveString(324894)))
                        {
                            gml.pendingPoints.Add(gml.currentPoint);
                            gml.geometryTouched = false;
                        }
                    }
                }
                // Pairs with startElement: closing a tag IsSpecialValue accepts clears keepCache,
                // and such a tag gets no other handling here.
                if (gml.IsSpecialValue(qualifiedName))
                {
                    gml.keepCache = false;
                }
                else
                {
                    // Closing any of these three tags under strict filtering stops coordinate text
                    // from going to ParseCoordinates.
                    if ((gml.useStrictFiltering && (((qualifiedName == Strings.ResourceStrings.ResolveString(324916)) 
                                || ((qualifiedName == Strings.ResourceStrings.ResolveString(324950)) 
                                || (qualifiedName == Strings.ResourceStrings.ResolveString(324968)))))))
                    {
                        gml.geometryTouched = false;
                    }
                    else
                    {
                        // Closing either tag flushes buffered points into currentShape in the
                        // order they were added. The buffer and its flag are reset even when
                        // hasPendingPoints was false, so no points carry over to the next shape.
                        if ((gml.useStrictFiltering && ((qualifiedName == Strings.ResourceStrings.ResolveString(324994)) 
                                    || (qualifiedName == Strings.ResourceStrings.ResolveString(325036)))))
                        {
                            if (gml.hasPendingPoints)
                            {
                                {
                                    pointLimit = (gml.pendingPoints.Count - 1);
                                    index = 0;
                                    if ((pointLimit >= index))
                                    {
                                        pointLimit++;
                                        do
                                        {
                                            gml.currentShape.AddPoint3D(gml.pendingPoints[index]);
                                            index++;
                                        }
                                        while ((index != pointLimit));
                                    }
                                }
                            }
                            gml.hasPendingPoints = false;
                            gml.pendingPoints.Clear();
                        }
                        else
                        {
                            // FinishLoading needs two conditions. First, ShouldSkipFile accepts
                            // the tag, or strict filtering holds and the tag is one of the listed
                            // names; some of these count only in a given state: one only without
                            // pointStarted, one only without polygonStarted, one only with
                            // pointOnlyStarted. Second, the layer is neither rebuilding nor inside
                            // a multi-point, or keepCache is set. Example: with mustRebuild true
                            // and keepCache false, no tag finishes loading here.
                            if (((gml.ShouldSkipFile(localName, qualifiedName) 
                                        || (gml.useStrictFiltering && ((qualifiedName == Strings.ResourceStrings.ResolveString(325078)) 
                                                    || (((qualifiedName == Strings.ResourceStrings.ResolveString(325110)) 
                                                            && !gml.pointStarted) 
                                                        || (((qualifiedName == Strings.ResourceStrings.ResolveString(325132)) 
                                                                && !gml.polygonStarted) 
                                                            || ((qualifiedName == Strings.ResourceStrings.ResolveString(325164)) 
                                                                || ((qualifiedName == Strings.ResourceStrings.ResolveString(325190)) 
                                                                || ((qualifiedName == Strings.ResourceStrings.ResolveString(325232)) 
                                                                || ((qualifiedName == Strings.ResourceStrings.ResolveString(325268)) 
                                                                && gml.pointOnlyStarted))))))))) 
                                    && ((!gml.mustRebuild 
                                            && !gml.multiPointStarted) 
                                        || gml.keepCache)))
                            {
                                gml.FinishLoading();
                            }
                            else
                            {
                                // Any other tag may raise the after-adding-member event, and only
                                // when both the handler and the filter are set. It fires once for
                                // each filter entry equal to the tag's local name and passes the
                                // extra attributes collected so far, so a name listed twice fires
                                // it twice.
                                if (((gml.afterAddingMemberHandler != null) 
                                            && (gml.afterAddingMemberFilter != null)))
                                {
                                    {
                                        filterLimit = (gml.afterAddingMemberFilter.Count - 1);
                                        index = 0;
                                        if ((filterLimit >= index))
                                        {
                                            filterLimit++;
                                            do
                                            {
                                                if ((localName == gml.afterAddingMemberFilter.get_Strings(index)))
                                                {
                                                    gml.get_OnAfterAddingMember().Invoke(this, localName, gml.extraAttributes);
                                                }
                                                index++;
                                            }
                                            while ((index != filterLimit));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In viewer mode end tags only advance lastUid, the second count that BusyShake
                // receives.
                gml.lastUid++;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void characters(ref string chars)
        {
            base.characters(ref chars);
            DRAROVEL_LayerGML gml = layer;
            if ((!gml.parsingInViewer))
            {
                // The trimmed form picks the branch and feeds numeric parsing. The untrimmed text
                // from remove_whites_fast is what gets stored as an extra attribute value.
                string text = remove_whites_fast(chars);
                string trimmed = SysUtils.Trim(text);
                if ((Borland.Delphi.Units.System.CompareStrings(trimmed, "") != 0))
                {
                    // While points are buffered in rebuild or dirty mode, lastSourcePath picks
                    // which of X, Y or Z this text sets, parsed with DotStrToFloat; endElement
                    // later appends the point.
                    if (gml.hasPendingPoints)
                    {
                        if ((gml.mustRebuild || gml.isDirty))
                        {
                            if ((gml.lastSourcePath == Strings.ResourceStrings.ResolveString(325300)))
                            {
                                gml.currentPoint.X = GisDefs.DotStrToFloat(trimmed);
                            }
                            else
                            {
                                if ((gml.lastSourcePath == Strings.ResourceStrings.ResolveString(325314)))
                                {
                                    gml.currentPoint.Y = GisDefs.DotStrToFloat(trimmed);
                                }
                                else
                                {
                                    if ((gml.lastSourcePath == Strings.ResourceStrings.ResolveString(325328)))
                                    {
                                        gml.currentPoint.Z = GisDefs.DotStrToFloat(trimmed);
                                    }
                                }
                            }
                        }
                    }
                    // Separately from the point step, the text goes to at most one consumer.
                    // Coordinate parsing runs when geometry is touched and no points are buffered.
                    // Otherwise circle building runs when a circle segment is active and the last
                    // opened tag matches. Failing both, a rebuild stores the text under the key
                    // startElement left in cachedExtentText.
                    if ((gml.geometryTouched && !gml.hasPendingPoints))
                    {
                        gml.ParseCoordinates(trimmed);
                    }
                    else
                    {
                        if ((gml.hasCircleSegment && (gml.lastSourcePath == Strings.ResourceStrings.ResolveString(325342))))
                        {
                            gml.BuildCircle(trimmed);
                        }
                        else
                        {
                            if ((gml.mustRebuild))
                            {
                                gml.AddExtraAttribute(gml.cachedExtentText, text, false);
                                // Clearing parseFailed keeps the whitespace branch below from
                                // storing the same key again.
                                gml.parseFailed = false;
                            }
                        }
                    }
                }
                else
                {
                    // Whitespace-only text still records a pending key, passing parseFailed as
                    // true, so an element with empty text keeps its entry. The flag is then
                    // cleared, so this happens at most once per key.
                    if ((gml.parseFailed && gml.mustRebuild))
                    {
                        gml.AddExtraAttribute(gml.cachedExtentText, text, gml.parseFailed);
                        gml.parseFailed = false;
                    }
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KmlSaxHandler([In()] DRAROVEL_LayerGML owner)
        {
            // The handler is bound to one layer for its whole life; two handlers given the same
            // layer would share every flag and buffer.
            layer = owner;
        }
        
        /// <summary>
        /// Metaclass for the handler: it records the handler's runtime type and parent metaclass,
        /// and creates handlers bound to a given layer.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class HandlerFactory : T_SaxHandler.SaxHandlerMetaclass
        {
            
            /// <summary>
            /// Shared factory, created once by the static constructor.
            /// </summary>
            public static KmlSaxHandler.HandlerFactory Instance464;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static HandlerFactory()
            {
                Instance464 = new KmlSaxHandler.HandlerFactory();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HandlerFactory()
            {
                FInstanceTypeHandle = typeof(KmlSaxHandler).TypeHandle;
                // Links this metaclass to the base handler's metaclass as its class parent.
                FClassParent = T_SaxHandler.SaxHandlerMetaclass.Instance;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([In()] DRAROVEL_LayerGML owner)
            {
                // Each call makes a new handler, which shares state with others only through the
                // layer it is given.
                return new KmlSaxHandler(owner);
            }
        }
    }
}
