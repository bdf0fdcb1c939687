namespace SpatialIndex {
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Tree node stored in one 512-byte block. The layout is: Int16 node kind 1 at offset 0, Int16
    /// entry count at offset 2, then 20-byte entries (four Int32 bounds and one Int32 Reserved)
    /// from offset 4. With 25 entries, 4 + 25 * 20 = 504 bytes fits the block.
    /// </summary>
    internal class RTreeNode : Binary.BlockStream {
        protected internal ObjectPool.BlockPool BlockFile;
        protected internal RTreeNode ChildNode;
        protected internal int EntryCount;
        protected internal int ChildIndex;
        protected internal TabFileInterop.TabHeader[] Entries;
        protected internal RTreeNode Parent;
        protected internal int MinX;
        protected internal int MinY;
        protected internal int MaxX;
        protected internal int MaxY;

        /// <summary>
        /// Create a tree node stored in a block of the file.
        /// </summary>
        /// <param name="mode">block access mode</param>
        /// <param name="initialize">not used; the block is always initialized</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public RTreeNode( [In, DefaultParameterValue( default( BlockModes.AccessMode ) )] BlockModes.AccessMode mode, [In, DefaultParameterValue( true )] bool initialize )
            : base( mode, true ) {
            // One more slot than the capacity of 25 enforced by FreeInstance.
            Entries = new TabFileInterop.TabHeader[ 26 ];
            EntryCount = 0;
            // Inverted sentinel bounds mark an empty node. Any real entry replaces them when the
            // bounds are recalculated.
            MinX = 1000000000;
            MinY = 1000000000;
            MaxX = -1000000000;
            MaxY = -1000000000;
            ChildNode = null;
            ChildIndex = -1;
            Parent = null;
            BlockFile = null;
        }

        /// <summary>
        /// Destroy the node; the loaded child node is written and released first.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void Dispose() {
            if ( !disposed ) {
                if ( ChildNode != null ) {
                    // The child is written before it is freed, so its pending changes reach the
                    // file.
                    ChildNode.CommitToFile();                    object childTemp = ChildNode;                    GisDefs.FreeObject( ref childTemp );                    ChildNode = childTemp as RTreeNode;
                }
                base.Dispose();
                disposed = true;
            }
        }

        /// <summary>
        /// Insert an entry into the tree below this node.
        /// </summary>
        /// <param name="extent">shape extent</param>
        /// <param name="position">shape position</param>
        /// <param name="force">force inserting to this level</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Insert( [In] TabFileBounds.BoundingBox extent, [In] int position, [In, DefaultParameterValue( false )] bool force ) {
            bool handled = false;
            // A forced insert adds at this level and does not release the loaded child. This keeps
            // a node that is being split loaded as the child of its parent.
            if ( force ) {
                handled = true;
            }
            if ( !handled && EntryCount > 0 ) {
                int index;

                Binary.BlockStream block;
                // Only one child per node is held in memory. It is written and released before the
                // descent picks a possibly different entry.
                if ( ChildNode != null ) {
                    ChildNode.CommitToFile();                    object childTemp = ChildNode;                    GisDefs.FreeObject( ref childTemp );                    ChildNode = childTemp as RTreeNode;
                    ChildIndex = -1;
                }
                index = ChooseEntry( extent );
                if ( index != -1 ) {
                    block = null; block = OpenBlock( stream, Entries[ index ].Reserved, 512, true );
                    if ( block != null ) {
                        // The descent continues only when the entry points at a node block.
                        // Otherwise the entry is treated as data at this level, and the new extent
                        // is added here.
                        if ( block.GetBlockClass() == 1 ) {
                            ChildNode = block as RTreeNode;
                            block = null;
                            ChildIndex = index;
                            ChildNode.SetParent( this );
                            ChildNode.SetFile( BlockFile );
                            handled = true;
                        }
                    }
                    if ( block != null ) {                        object blockTemp = block;                        GisDefs.FreeObject( ref blockTemp );                        block = blockTemp as Binary.BlockStream;
                    }
                }
            }
            if ( handled && !force ) {
                ChildNode.Insert( extent, position, false );
            }
            else {
                if ( FreeInstance() < 1) {
                    // The root has no parent to take a split half. Its entries move to a new child
                    // instead, so the tree grows one level and the root keeps its block. The new
                    // entry then goes into that child only, and the child's bounds reach the root.
                    if ( Parent == null ) {
                        MoveEntriesToChild( extent );
                        ChildNode.Insert( extent, position, true );
                        return;
                    }
                    else {
                        SplitNode( extent );
                    }
                }
                AddEntry( extent, position );
            }
            RecalculateBounds();
        }

        /// <summary>
        /// Get the extent of this node.
        /// </summary>
        /// <returns>node extent</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public TabFileBounds.BoundingBox GetBounds(  ) {
            TabFileBounds.BoundingBox bounds;
            bounds.XMin = MinX;
            bounds.YMin = MinY;
            bounds.XMax = MaxX;
            bounds.YMax = MaxY;
            return bounds;
        }

        /// <summary>
        /// Finding entry with least area increase after adding a rectangle.
        /// </summary>
        /// <param name="extent">rectangle</param>
        /// <returns>index of entry with least area increase or -1 if there is no entry</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public int ChooseEntry( [In] TabFileBounds.BoundingBox extent ) {
            int index;

            int best;
            double growth, bestGrowth;
            int last, result;

            best = -1;
            bestGrowth = 0;
            double extentArea = GisFileTAB.GetRectArea( extent );
            {
                last = EntryCount - 1; index = 0; 
                if ( last >= index )
                    for ( last++; index != last; index++ ) {
                        double entryArea = GisFileTAB.GetRectArea( Entries[ index ].Bounds );
                        if ( ( extent.XMin >= Entries[ index ].Bounds.XMin ) && ( extent.YMin >= Entries[ index ].Bounds.YMin ) && ( extent.XMax <= Entries[ index ].Bounds.XMax ) && ( extent.YMax <= Entries[ index ].Bounds.YMax ) ) {
                            growth = extentArea - entryArea;
                        }
                        else {
                            TabFileBounds.BoundingBox merged;
                            merged.XMin = Math.Min( Entries[ index ].Bounds.XMin, extent.XMin );
                            merged.YMin = Math.Min( Entries[ index ].Bounds.YMin, extent.YMin );
                            merged.XMax = Math.Max( Entries[ index ].Bounds.XMax, extent.XMax );
                            merged.YMax = Math.Max( Entries[ index ].Bounds.YMax, extent.YMax );
                            growth = GisFileTAB.GetRectArea( merged ) - entryArea;
                        }
                        // Entries that already contain the extent give zero or negative growth and
                        // always beat entries that must grow. Among containing entries the
                        // smallest absolute value wins, which is the tightest container. Example:
                        // a 10x10 extent inside entries of area 400 and 150 gives -300 and -50, so
                        // the 150 entry is chosen. Among growing entries the least growth wins,
                        // and ties keep the earlier index.
                        if ( ( best == -1 ) || ( ( growth < 0 ) && ( bestGrowth >= 0 ) ) || ( ( bestGrowth < 0 ) && ( growth < 0 ) && ( Math.Abs( growth ) < Math.Abs( bestGrowth ) ) ) || ( ( bestGrowth > 0 ) && ( growth > 0 ) && ( Math.Abs( growth ) < Math.Abs( bestGrowth ) ) ) ) {
                            best = index;
                            bestGrowth = growth;
                        }
                    }
            }
            result = best;
            return result;
        }

        /// <summary>
        /// Create a link between node and its parent.
        /// </summary>
        /// <param name="parent">parent node</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void SetParent( [In] RTreeNode parent ) {
            Parent = parent;
        }

        /// <summary>
        /// Associates the block pool with this node.
        /// </summary>
        /// <param name="blockFile">block pool</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void SetFile( [In] ObjectPool.BlockPool blockFile ) {
            BlockFile = blockFile;
        }

        /// <summary>
        /// Move all entries of this node to a new child block, which then becomes
        /// the only entry of this node, and split the new child.
        /// </summary>
        /// <param name="extent">shape extent</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void MoveEntriesToChild( [In] TabFileBounds.BoundingBox extent ) {
            RTreeNode child;
            child = new RTreeNode( mode, true );
            child.InitNewBlock( stream, 512, BlockFile.NextOffset() );
            child.SetFile( BlockFile );
            int index, last;
            int count = EntryCount;
            EntryCount = 0;
            {
                last = count - 1; index = 0;
                if ( last >= index )
                    for ( last++; index != last; index++ ) {
                        {
                            child.AddEntry( Entries[ index ].Bounds, Entries[ index ].Reserved );
                        }
                    }
            }
            // The loaded child moves down with the entries, so it now hangs below the new child
            // under the same index.
            if ( ChildNode != null ) {
                child.SetChild( ChildNode, ChildIndex );
                ChildNode.SetParent( child );
                ChildNode = null;
                ChildIndex = -1;
            }
            child.RecalculateBounds();
            // Reserved holds the block offset of the child node, which Insert later passes to
            // OpenBlock.
            AddEntry( child.GetBounds(), child.blockOffset );
            // The parent link must be set before SplitNode, because the split inserts its sibling
            // into Parent. The new node ends up with two entries: the child and the child's
            // sibling.
            child.SetParent( this );
            ChildNode = child;
            // EntryCount was reset to 0, so this is index 0, the single entry just added.
            ChildIndex = EntryCount - 1;
            ChildNode.SplitNode( extent );
        }

        /// <summary>
        /// Splits this node on two nodes. The new one is inserted into the parent node.
        /// </summary>
        /// <param name="extent">shape extent</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void SplitNode( [In] TabFileBounds.BoundingBox extent ) {
            int index, last;

            RTreeNode sibling;
            sibling = new RTreeNode( mode, true );
            sibling.InitNewBlock( stream, 512, BlockFile.NextOffset() );
            sibling.SetFile( BlockFile );
            int count = EntryCount;
            // The entries are copied because EntryCount is reset and Entries refilled while they
            // are distributed.
            TabFileInterop.TabHeader[] copy = new TabFileInterop.TabHeader[ count < 0 ? 0 : count ];
            int oldChildIndex, first = 0, second = 0;
            double growthHere, growthSibling;

            {
                last = EntryCount - 1; index = 0;
                if ( last >= index )
                    for ( last++; index != last; index++ ) {
                        copy[ index ] = Entries[ index ];
                        copy[ index ].Reserved = Entries[ index ].Reserved;
                    }
            }
            object siblingTemp;
            {
                oldChildIndex = ChildIndex;
                PickSeeds( copy, count, oldChildIndex, extent, ref first, ref second );
                // Seeds are placed first, so each side has an extent before growth comparisons
                // start.
                EntryCount = 0;
                AddEntry( copy[ first ].Bounds, copy[ first ].Reserved );
                sibling.AddEntry( copy[ second ].Bounds, copy[ second ].Reserved );
                if ( first == oldChildIndex ) {
                    ChildIndex = EntryCount - 1;
                }
            }
            {
                last = count - 1; index = 0;
                if ( last >= index )
                    for ( last++; index != last; index++ ) {
                        if ( ( index == first ) || ( index == second ) ) {
                            continue;
                        }
                        else if ( index == oldChildIndex ) {
                            AddEntry( copy[ index ].Bounds, copy[ index ].Reserved );
                            ChildIndex = EntryCount - 1;
                        }
                        else if ( ( EntryCount >= 24L ) ) {
                            sibling.AddEntry( copy[ index ].Bounds, copy[ index ].Reserved );
                        }
                        else if ( ( ( sibling.EntryCount >= 24L ) ) ) {
                            AddEntry( copy[ index ].Bounds, copy[ index ].Reserved );
                        }
                        else {
                            // Bounds are recalculated before each comparison so the enlargement
                            // uses the entries placed so far.
                            RecalculateBounds();
                            growthHere = GetEnlargement( GisFileTAB.MakeRect( MinX, MinY, MaxX, MaxY ), copy[ index ].Bounds );
                            sibling.RecalculateBounds();
                            growthSibling = GetEnlargement( sibling.GetBounds(), copy[ index ].Bounds );
                            if ( growthHere < growthSibling ) {
                                AddEntry( copy[ index ].Bounds, copy[ index ].Reserved );
                            }
                            else {
                                sibling.AddEntry( copy[ index ].Bounds, copy[ index ].Reserved );
                            }
                        }
                    }
            }
            RecalculateBounds();
            sibling.RecalculateBounds();
            // Forced insert puts the sibling directly into the parent, which may split the parent
            // in turn. The bounds must be recalculated first so the parent entry gets the
            // sibling's real extent.
            Parent.Insert( sibling.GetBounds(), sibling.blockOffset, true );
            // Only the sibling is written and released. This node stays loaded under its parent.
            sibling.CommitToFile();            siblingTemp = sibling;            GisDefs.FreeObject( ref siblingTemp );            sibling = siblingTemp as RTreeNode;
            copy = null;
        }

        /// <summary>
        /// Set the loaded child node.
        /// </summary>
        /// <param name="child">child node</param>
        /// <param name="index">index of the entry of the child node</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void SetChild( [In] RTreeNode child, [In] int index ) {
            ChildNode = child;
            ChildIndex = index;
        }

        /// <summary>
        /// Add an entry to this node if there is a free position.
        /// </summary>
        /// <param name="extent">shape extent</param>
        /// <param name="position">shape position</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void AddEntry( [In] TabFileBounds.BoundingBox extent, int position ) {
            // A full node ignores the entry without any signal. Callers must make room by
            // splitting first.
            if ( FreeInstance() >= 1) {
                EntryCount++;
                Entries[ EntryCount - 1 ].Bounds = extent;
                Entries[ EntryCount - 1 ].Reserved = position;
                dirty = true;
            }
        }

        /// <summary>
        /// Modify the extent of the entry of the loaded child node and
        /// propagate the new node extent to the parent.
        /// </summary>
        /// <param name="extent">new extent</param>
        /// <param name="position">block position</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void UpdateEntryBounds( [In] TabFileBounds.BoundingBox extent, [In] int position ) {
            // This relies on ChildIndex naming the entry of the loaded child, so it must not be -1
            // here. The chain upward stops at the first node whose entry is unchanged.
            if ( ( Entries[ ChildIndex ].Bounds.XMin != extent.XMin ) || ( Entries[ ChildIndex ].Bounds.YMin != extent.YMin ) || ( Entries[ ChildIndex ].Bounds.XMax != extent.XMax ) || ( Entries[ ChildIndex ].Bounds.YMax != extent.YMax ) ) {
                dirty = true;
                Entries[ ChildIndex ].Bounds = extent;
                MinX = 1000000000;
                MinY = 1000000000;
                MaxX = -1000000000;
                MaxY = -1000000000;
                int index;

                for ( index = 0; index < EntryCount; index++ ) {
                    if ( Entries[ index ].Bounds.XMin < MinX ) {
                        MinX = Entries[ index ].Bounds.XMin;
                    }
                    if ( Entries[ index ].Bounds.XMax > MaxX ) {
                        MaxX = Entries[ index ].Bounds.XMax;
                    }
                    if ( Entries[ index ].Bounds.YMin < MinY ) {
                        MinY = Entries[ index ].Bounds.YMin;
                    }
                    if ( Entries[ index ].Bounds.YMax > MaxY ) {
                        MaxY = Entries[ index ].Bounds.YMax;
                    }
                }
                if ( Parent != null ) {
                    Parent.UpdateEntryBounds( GisFileTAB.MakeRect( MinX, MinY, MaxX, MaxY ), blockOffset );
                }
            }
        }

        /// <summary>
        /// Write an entry to the block.
        /// </summary>
        /// <param name="entry">entry extent and position</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void WriteEntry( [In] TabFileInterop.TabHeader entry ) {
            // Entries start after the 4-byte header, so a position inside the header is moved to
            // offset 4.
            if ( position < 4 ) {
                SetPosition( 4 );
            }
            WriteInt32( entry.Bounds.XMin );
            WriteInt32( entry.Bounds.YMin );
            WriteInt32( entry.Bounds.XMax );
            WriteInt32( entry.Bounds.YMax );
            WriteInt32( entry.Reserved );
        }

        /// <summary>
        /// Create a new empty node block.
        /// </summary>
        /// <param name="fileStream">file stream</param>
        /// <param name="size">block size</param>
        /// <param name="offset">block offset</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override int InitNewBlock( [In] LorlaRel.NDK.DRAROVEL_BufferedFileStream fileStream, [In] int size, [In, DefaultParameterValue( 0 )] int offset ) {
            base.InitNewBlock( fileStream, size, offset );
            EntryCount = 0;
            MinX = 1000000000;
            MinY = 1000000000;
            MaxX = -1000000000;
            MaxY = -1000000000;
            SetPosition( 0 );
            // A new block starts as an empty node with entry count 0. Entries follow from offset 4
            // once written.
            WriteInt16( 1 );                                         // make node
            WriteInt16( 0 );                                         // entry count
            return 0;
        }

        /// <summary>Pick the two entries that start the two nodes of a split.</summary> 
        /// <param name="entries">entries of the node</param> 
        /// <param name="count">number of entries</param>
        /// <param name="childIndex">index of the entry of the loaded child node</param>
        /// <param name="extent">extent of the new shape</param>
        /// <param name="first">index of the entry that stays in this node</param>
        /// <param name="second">index of the entry that goes to the new node</param> 
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void PickSeeds( [In] TabFileInterop.TabHeader[] entries, [In] int count, [In] int childIndex, [In] TabFileBounds.BoundingBox extent, ref int first, ref int second ) {
            int index;
            int minX = 0;
            int minY = 0;
            int maxX = 0;
            int maxY = 0;
            int lowestHighX = -1;
            int highestLowX = -1;
            int lowestHighY = -1;
            int highestLowY = -1;
            int lowestHighXIndex = -1;
            int highestLowXIndex = -1;
            int lowestHighYIndex = -1;
            int highestLowYIndex = -1;
            first = -1;
            second = -1;
            int width, height, swap;
            double separationX, separationY, firstGrowth, secondGrowth;

            // Find the entries with the lowest high side and the highest low side
            // along each axis, and the extent of all entries.
            for ( index = 0; index < count; index++ ) {
                if ( ( lowestHighXIndex == -1 ) || ( entries[ index ].Bounds.XMax < lowestHighX ) ) {
                    lowestHighX = entries[ index ].Bounds.XMax;
                    lowestHighXIndex = index;
                }
                if ( ( highestLowXIndex == -1 ) || ( entries[ index ].Bounds.XMin > highestLowX ) ) {
                    highestLowX = entries[ index ].Bounds.XMin;
                    highestLowXIndex = index;
                }
                if ( ( lowestHighYIndex == -1 ) || ( entries[ index ].Bounds.YMax < lowestHighY ) ) {
                    lowestHighY = entries[ index ].Bounds.YMax;
                    lowestHighYIndex = index;
                }
                if ( ( highestLowYIndex == -1 ) || ( entries[ index ].Bounds.YMin > highestLowY ) ) {
                    highestLowY = entries[ index ].Bounds.YMin;
                    highestLowYIndex = index;
                }

                if ( index == 0 ) {
                    minX = entries[ index ].Bounds.XMin;
                    minY = entries[ index ].Bounds.YMin;
                    maxX = entries[ index ].Bounds.XMax;
                    maxY = entries[ index ].Bounds.YMax;
                }
                else {
                    minX = Math.Min( minX, entries[ index ].Bounds.XMin );
                    minY = Math.Min( minY, entries[ index ].Bounds.YMin );
                    maxX = Math.Max( maxX, entries[ index ].Bounds.XMax );
                    maxY = Math.Max( maxY, entries[ index ].Bounds.YMax );
                }
            }

            // Normalized separation along each axis
            width = Math.Abs( maxX - minX );
            height = Math.Abs( maxY - minY );
            // The gap between the highest low side and the lowest high side is divided by the
            // total width. This makes the two axes comparable, and the axis with the larger
            // normalized separation provides the seeds.
            separationX = ( highestLowX - lowestHighX ) / ( 1.0 * width );
            separationY = ( highestLowY - lowestHighY ) / ( 1.0 * height );
            if ( separationX > separationY ) {
                first = highestLowXIndex;
                second = lowestHighXIndex;
            }
            else {
                first = highestLowYIndex;
                second = lowestHighYIndex;
            }

            // The same entry can be extreme on both sides of the chosen axis. Another index is
            // then taken, preferring the loaded child and otherwise index 0 or 1, so the two seeds
            // always differ.
            if ( first == second ) {
                if ( first != childIndex && childIndex != -1) {
                    first = childIndex;
                }
                else if ( first != 0 ) {
                    first = 0;
                }
                else {
                    first = 1;
                }
            }

            // Area growth of both seeds by the new rectangle.
            firstGrowth = GetEnlargement( entries[ first ].Bounds, extent );
            secondGrowth = GetEnlargement( entries[ second ].Bounds, extent );

            // The seed with the smaller growth for the new extent stays here. The loaded child's
            // entry is always forced into first, because it must stay in this node.
            if ( first != childIndex ) {
                if ( firstGrowth > secondGrowth || second == childIndex ) {
                    swap = first;
                    first = second;
                    second = swap;
                }
            }
        }

        /// <summary>
        /// Calculates the area increase of a rectangle after adding another one.
        /// </summary>
        /// <param name="bounds">rectangle to be enlarged</param>
        /// <param name="extent">rectangle to be added</param>
        /// <returns>area increase</returns> 
        [MethodImpl( MethodImplOptions.NoInlining )]
        public double GetEnlargement( [In] TabFileBounds.BoundingBox bounds, [In] TabFileBounds.BoundingBox extent ) {
            double growth;

            double boundsArea = GisFileTAB.GetRectArea( bounds );//area of bounds
            // A contained rectangle gives the difference of the two areas, which is zero or
            // negative. Otherwise the result is the area of the union minus the area of bounds,
            // which is zero or more.
            if ( ( extent.XMin >= bounds.XMin ) && ( extent.YMin >= bounds.YMin ) && ( extent.XMax <= bounds.XMax ) && ( extent.YMax <= bounds.YMax ) ) {
                growth = GisFileTAB.GetRectArea( extent ) - boundsArea;
            }
            else {
                TabFileBounds.BoundingBox merged;
                merged.XMin = Math.Min( bounds.XMin, extent.XMin );
                merged.YMin = Math.Min( bounds.YMin, extent.YMin );
                merged.XMax = Math.Max( bounds.XMax, extent.XMax );
                merged.YMax = Math.Max( bounds.YMax, extent.YMax );
                growth = GisFileTAB.GetRectArea( merged ) - boundsArea;
            }
            return growth;
        }

        /// <summary>
        /// Get a number of levels of loaded nodes starting at this node.
        /// </summary>
        /// <returns>level count</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public int GetEndOffset(  ) {
            // Counts this node and every loaded child below it. For example, a root with a loaded
            // child that has a loaded child gives 3.
            int result;
            if ( ChildNode != null ) {
                result = ChildNode.GetEndOffset() + 1;
            }
            else {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Count of free entry positions in this node.
        /// </summary>
        /// <returns>free entry positions</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public int FreeInstance(  ) {
            // Capacity is 25 entries per node. A result below 1 means the node is full.
            return ( 25 - EntryCount );
        }

        /// <summary>
        /// Update node extent after inserting an entry.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void RecalculateBounds(  ) {
            int index;
            int minX = 1000000000;
            int minY = 1000000000;
            int maxX = -1000000000;
            int maxY = -1000000000;

            // With no entries the sentinel values remain, so an empty node has inverted bounds.
            for ( index = 0; index < EntryCount; index++ ) {
                if ( Entries[ index ].Bounds.XMin < minX ) {
                    minX = Entries[ index ].Bounds.XMin;
                }
                if ( Entries[ index ].Bounds.XMax > maxX ) {
                    maxX = Entries[ index ].Bounds.XMax;
                }
                if ( Entries[ index ].Bounds.YMin < minY ) {
                    minY = Entries[ index ].Bounds.YMin;
                }
                if ( Entries[ index ].Bounds.YMax > maxY ) {
                    maxY = Entries[ index ].Bounds.YMax;
                }
            }
            // The parent is told only when the bounds actually change, which ends the upward
            // propagation.
            if ( MinX != minX || MinY != minY || MaxX != maxX || MaxY != maxY ) {
                MinX = minX;
                MinY = minY;
                MaxX = maxX;
                MaxY = maxY;
                dirty = true;
                if ( Parent != null ) {
                    Parent.UpdateEntryBounds( GisFileTAB.MakeRect( MinX, MinY, MaxX, MaxY ), blockOffset );
                }
            }
        }

        /// <summary>
        /// Write the node and its loaded child node to the file.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void CommitToFile(  ) {
            // Nothing is written for a node with no buffer. Children are committed before this
            // node, and only a dirty node rewrites its header and entries.
            if ( base.buffer != null ) {
                if ( ChildNode != null ) {
                    ChildNode.CommitToFile();
                }
                if ( dirty ) {
                    SetPosition( 0 );
                    // Every write of the header marks the block as node kind 1, matching
                    // GetBlockClass.
                    WriteInt16( 1 );
                    WriteInt16( (Int16)( EntryCount ) );
                    int index;

                    for ( index = 0; index < EntryCount; index++ ) {
                        WriteEntry( Entries[ index ] );
                    }
                    base.CommitToFile();
                }
            }
        }

        /// <summary>
        /// Load node from a block.
        /// </summary>
        /// <param name="data">block content</param>
        /// <param name="dataOffset">offset in the data</param>
        /// <param name="dataSize">size of the data</param>
        /// <param name="copyData">passed to the base block</param>
        /// <param name="fileStream">file stream</param>
        /// <param name="fileOffset">block offset in the file</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void InitBlockFromData( [In] byte[] data, [In] int dataOffset, [In] int dataSize, [In, DefaultParameterValue( true )] bool copyData, [In, DefaultParameterValue( null )] LorlaRel.NDK.DRAROVEL_BufferedFileStream fileStream, [In, DefaultParameterValue( 0 )] int fileOffset ) {
            base.InitBlockFromData( data, dataOffset, dataSize, copyData, fileStream, fileOffset );
            SetPosition( 2 );
            // The count read from the file is clamped to 0..25, so the entry reads stay inside the
            // Entries array and the block.
            EntryCount = ReadInt16();
            if ( EntryCount < 0 ) {
                EntryCount = 0;
            }
            else if ( EntryCount > 25 ) {
                EntryCount = 25;
            }
            if ( EntryCount > 0 ) {
                ReadEntries();
            }
        }

        /// <summary>
        /// Return a type of block.
        /// </summary>
        /// <returns>type of block</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override int GetBlockClass(  ) {
            return 1;
        }

        /// <summary>
        /// Read all entries from a block buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void ReadEntries(  ) {
            if ( EntryCount != 0 ) {
                SetPosition( 4 );
                int index;

                for ( index = 0; index < EntryCount && index < Entries.Length; index++ ) {
                    ReadEntry( ref Entries[ index ] );
                }
            }
        }

        /// <summary>
        /// Read shape extent and its position value.
        /// </summary>
        /// <param name="entry">read value</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void ReadEntry( ref TabFileInterop.TabHeader entry ) {
            if ( position < 4 ) {
                SetPosition( 4 );
            }
            // Reading stops at the end of the counted entries. Positions past 4 + 20 * EntryCount
            // leave the entry unchanged.
            if ( position <= 4 + 20 * EntryCount ) {
                entry.Bounds.XMin = ReadInt32();
                entry.Bounds.YMin = ReadInt32();
                entry.Bounds.XMax = ReadInt32();
                entry.Bounds.YMax = ReadInt32();
                entry.Reserved = ReadInt32();
            }
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class NodeFactory : Binary.BlockStream.BlockStreamClass {
            /// <summary>
            /// The shared factory is created once by the static constructor. It creates RTreeNode
            /// instances for block class 1.
            /// </summary>
            public static RTreeNode.NodeFactory Instance255;
            [MethodImpl( MethodImplOptions.NoInlining )]
            public NodeFactory() {
                FInstanceTypeHandle = typeof( RTreeNode ).TypeHandle;
                FClassParent = Binary.BlockStream.BlockStreamClass.Instance;
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            static NodeFactory() {
                Instance255 = new RTreeNode.NodeFactory();
            }

            /// <summary>
            /// Create an object.
            /// </summary>
            /// <returns>new instance of object</returns>
            [MethodImpl( MethodImplOptions.NoInlining )]
            public override object CreateInstance( [In, DefaultParameterValue( default( BlockModes.AccessMode ) )] BlockModes.AccessMode mode, [In, DefaultParameterValue( true )] bool initialize ) {
                object result = new RTreeNode( mode, initialize );
                return result;
            }
        }
    }
}
