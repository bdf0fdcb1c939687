/*
 * Snaps two shapes onto each other wherever their ring segments meet or overlap. The segments of
 * each OperandA ring are walked against the segments of the OperandB rings. Ring, node and segment
 * bounds, widened by OffsetScale, skip pairs that cannot come within reach. Segments that coincide
 * within SnapDistance are linked and flagged Shared or SharedReversed. Otherwise a vertex of one
 * segment lying on the other, or the crossing point of the two, becomes a vertex in both rings,
 * and the two nodes are tied with LinkNodes. After every change the scan restarts from saved
 * resume positions, and operands swapped for the run are swapped back at the end.
 */
namespace LorlaRel.NDK {
  using System;
  using System.Linq;

  using LorlaRel.NDK.Units;
  using Marks;
  using Collections;
  using Points;
  using Geometry;

  /// <summary>
  ///   Class dedicated for shapes topology correction.
  /// </summary>
  public partial class DRAROVEL_Topology : IDisposable
  {
    //---------------------------------------------------------------------------
      internal void NodeIntersectingLines (
          )
      {
          // dist13, dist14, dist23 and dist24 are distances between the start points of the
          // numbered parts (dist14 is part1 to part4). lineDistN is the GisLine2Point distance
          // from partN's start point to the other shape's segment. distFromN is the distance from
          // the chosen meeting point to partN, and d holds the best line distance found so far.
          double
              d,
              dist13, dist14, dist23, dist24,
              lineDist1, lineDist2, lineDist3, lineDist4,
              distFrom1, distFrom2, distFrom3, distFrom4;

          // ptNew is the 2D meeting point at which both segments end up with a vertex.
          DRAROVEL_Point
              ptNew = default(DRAROVEL_Point);

          // Throughout the method ptTmp1 carries the meeting point with OperandB's Z and M, and
          // ptTmp2 carries it with OperandA's Z and M.
          DRAROVEL_Point3D
              ptTmp1 = default(DRAROVEL_Point3D),
              ptTmp2 = default(DRAROVEL_Point3D);

          // segmentExtent holds the bounds of the current A segment widened by OffsetScale. extA
          // and extB are read only to decide whether to swap the operands.
          DRAROVEL_Extent
              segmentExtent = default(DRAROVEL_Extent),
              extA, extB;

          // part1 to part2 is the current segment of the A ring, and part3 to part4 is the current
          // segment of the B ring. Later segments are reached by following Next rather than by
          // indexing Nodes.
          ColumnInfo
              part1, part2, part3, part4;

          // plPartForInsert is the existing node picked as the meeting point, or null when a new
          // point is used. part2New and part4New are the A and B nodes that are finally linked
          // together.
          ColumnInfo
              plPartForInsert, part2New, part4New;

          // shp1 is the current A ring and shp2 is the current B ring.
          ElementMode
              shp1, shp2;

          // l1 spans part1 to part2 and l2 spans part3 to part4; both are passed to the crossing
          // test.
          DRAROVEL_Line
              l1, l2;

          // same becomes true once a meeting point is chosen. encapsulated stays true only if no
          // tested vertex is already linked to the other segment's endpoints, and only then is a
          // crossing computed. unchanged turns false when a pass modifies a ring, which makes the
          // scan restart.
          bool
              swapped,
              same,
              canCheck,
              encapsulated,
              unchanged;

          // snapFlags bits: 1 means part3 lies on A's segment, 2 means part4 lies on A's segment,
          // 4 means part1 lies on B's segment, and 8 means part2 lies on B's segment.
          ushort snapFlags;

          // resume1, resume2 and resumeShape2 hold the A segment, the B segment and the B ring
          // from which the next pass starts. nextIdx1 and nextIdx2 are the Nodes indices of each
          // segment's end node.
          int i, j, lastShape1, lastShape2,
              segIdx1, nextIdx1, lastSeg1, start1, resume1,
              segIdx2, nextIdx2, lastSeg2, start2, resume2,
              resumeShape2, progress;

          // pointsDone sums the A node counts of finished rings. Together with pointsTotal it
          // scales the busy reports.
          long pointsDone, pointsTotal;

          // temp is used for swapping the operands; freed carries each removed node into
          // FreeObject.
          object temp, freed;

          // These extents are used only for the swap decision just below.
          extA = (OperandA as Shape).Extent;
          extB = (OperandB as Shape).Extent;
          // Strict containment on all four sides swaps the operands, so the enclosing shape drives
          // the outer loop. For example, an A extent of 2..8 inside a B extent of 0..10 on both
          // axes is swapped.
          if (extA.YMin > extB.YMin && extA.YMax < extB.YMax && extA.XMin > extB.XMin && extA.XMax < extB.XMax)
          {
              swapped = true;
          }
          else
          {
              // Without containment, the operands are swapped when A has fewer points, so the
              // outer walk covers the shape with more points. Equal counts keep the given order.
              swapped = (OperandA as Shape).PointCount < (OperandB as Shape).PointCount;
          }

          if (swapped)
          {
              // From here on OperandA and OperandB mean the swapped shapes; they are restored only
              // at the very end.
              temp = OperandA;
              OperandA = OperandB; //switch shapes
              OperandB = temp;
          }

          // LinkCount is cleared and Normalize is turned off before any node is linked in this
          // call.
          LinkCount = 0;
          Normalize = false;

          pointsDone = 0;
          progress = 0;
          // The point count is taken once, before any vertex is inserted, and is only used as the
          // progress denominator.
          pointsTotal = (OperandA as Shape).CountPoints();

          // The outer loop runs over the A rings.
          lastShape1 = (OperandA as Shape).RingCount - 1;
          for (i = 0; i <= lastShape1; i++)
          {
              (OperandA as Shape).CurrentIndex = i;
              // CurrentIndex is set before the ring is read; new A nodes are later inserted
              // through CurrentRing.
              shp1 = (OperandA as Shape).rings[i] as ElementMode; // shp1=shpArc

              // Ring-level rejection uses an OffsetScale margin on every side. With OffsetScale
              // 0.5, a ring whose YMin is 10.4 still passes against a B YMax of 10.
              if (shp1.Bounds.YMin > (OperandB as Shape).Extent.YMax + OffsetScale)
              {
                  continue;
              }

              if (shp1.Bounds.YMax < (OperandB as Shape).Extent.YMin - OffsetScale)
              {
                  continue;
              }

              if (shp1.Bounds.XMin > (OperandB as Shape).Extent.XMax + OffsetScale)
              {
                  continue;
              }

              if (shp1.Bounds.XMax < (OperandB as Shape).Extent.XMin - OffsetScale)
              {
                  continue;
              }

              // Segment extents are built lazily, once per element, widened by OffsetScale.
              if (shp1.NodeBounds == null)
              {
                  // Inflate fills NodeBounds, which is indexed per segment below. After deletions
                  // and insertions the bounds are refreshed through InflateBuild or Inflate.
                  shp1.Inflate(OffsetScale); //check bounding box
              }

              // The resume positions start fresh for each A ring and survive between passes of the
              // loop below.
              resume1 = 0;
              resume2 = 0;
              resumeShape2 = 0;
              // Each pass scans from the resume positions until the first change or the end.
              // Passes repeat until one finishes with no change, or until the run is aborted.
              do
              {
                  // A pass counts as unchanged until a splice, an insertion or a run of shared
                  // segments happens.
                  unchanged = true;

                  // Deletions can leave resume1 past the end of the node list; the ring is then
                  // finished.
                  if (resume1 >= shp1.Nodes.Count)
                  {
                      break;
                  }

                  // The first node is fetched by index and the rest by following Next. Because of
                  // this, every splice below also updates Nodes and refreshes the bounds, so
                  // indices and chain stay in step.
                  start1 = resume1;
                  part1 = shp1.Nodes[start1] as ColumnInfo;
                  part2 = part1.Next;
                  lastSeg1 = shp1.Nodes.Count - 1;
                  for (segIdx1 = start1; segIdx1 <= lastSeg1; segIdx1++)
                  {
                      // resume1 follows the loop, so a change restarts the next pass at this same
                      // A segment.
                      resume1 = segIdx1;
                      // The last node's segment closes the ring back to node 0. With 5 nodes,
                      // segIdx1 4 gives nextIdx1 0.
                      if (segIdx1 < shp1.Nodes.Count - 1)
                      {
                          nextIdx1 = segIdx1 + 1;
                      }
                      else
                      {
                          nextIdx1 = 0;
                      }
                      // The first segment uses the nodes fetched above; later ones advance one
                      // node along the chain.
                      if (segIdx1 > start1)
                      {
                          part1 = part2;
                          part2 = part1.Next;
                      }

                      // The first segment whose NodeBounds misses B's extent, with no margin here,
                      // ends the pass. Since unchanged is still true, the do-while also ends and
                      // this ring is done.
                      if (shp1.NodeBounds[segIdx1].YMin > (OperandB as Shape).Extent.YMax)
                      {
                          break;
                      }

                      if (shp1.NodeBounds[segIdx1].YMax < (OperandB as Shape).Extent.YMin)
                      {
                          break;
                      }

                      if (shp1.NodeBounds[segIdx1].XMin > (OperandB as Shape).Extent.XMax)
                      {
                          break;
                      }

                      if (shp1.NodeBounds[segIdx1].XMax < (OperandB as Shape).Extent.XMin)
                      {
                          break;
                      }

                      // Each bound of segmentExtent is widened by OffsetScale and tested as soon
                      // as it is set. segmentExtent is read by the inner loop only after all four
                      // bounds are set.
                      segmentExtent.YMin = Math.Min(part1.StartPoint.Y, part2.StartPoint.Y) - OffsetScale;
                      // Segments out of reach skip all B work and move on to the next A segment.
                      if ((OperandB as Shape).Extent.YMax < segmentExtent.YMin)
                      {
                          continue;
                      }

                      segmentExtent.YMax = Math.Max(part1.StartPoint.Y, part2.StartPoint.Y) + OffsetScale;
                      if ((OperandB as Shape).Extent.YMin > segmentExtent.YMax)
                      {
                          continue;
                      }

                      segmentExtent.XMin = Math.Min(part1.StartPoint.X, part2.StartPoint.X) - OffsetScale;
                      if ((OperandB as Shape).Extent.XMax < segmentExtent.XMin)
                      {
                          continue;
                      }

                      segmentExtent.XMax = Math.Max(part1.StartPoint.X, part2.StartPoint.X) + OffsetScale;
                      if ((OperandB as Shape).Extent.XMin > segmentExtent.XMax)
                      {
                          continue;
                      }

                      // Progress is reported once every 1000 A segments. For example, StartIndex
                      // 100 with segIdx1 2000, pointsDone 3000 and pointsTotal 10000 gives 50.
                      // When StartIndex is 0 the last computed value is reported again.
                      if (IsPrepared && (segIdx1 % 1000) == 0)
                      {
                          if (StartIndex != 0)
                          {
                              progress = (int)(StartIndex * (segIdx1 + pointsDone) / pointsTotal);
                          }
                          // FOnBusy gets ProcessedPoints plus this call's progress against
                          // PointBudget, along with IsAborted.
                          FOnBusy(this, new DRAROVEL_BusyEventArgs(ProcessedPoints + progress, PointBudget, IsAborted));
                          // IsAborted is read again after the event. When set, the segment loop
                          // stops, the do-while condition fails and the ring loop breaks.
                          if (IsAborted)
                          {
                              break;
                          }
                      }

                      // The B ring loop starts at resumeShape2, so a restarted pass returns to the
                      // B ring where the last change happened.
                      lastShape2 = (OperandB as Shape).RingCount - 1;
                      for (j = resumeShape2; j <= lastShape2; j++)
                      {
                          resumeShape2 = j;
                          (OperandB as Shape).CurrentIndex = j;
                          shp2 = (OperandB as Shape).rings[j] as ElementMode; // shp2=shpFix

                          // Individual B rings are compared with the whole A ring, with margin,
                          // only when B has several rings. A single ring was already covered by
                          // the shape-extent tests.
                          if ((OperandB as Shape).RingCount > 1)
                          {
                              if (shp1.Bounds.YMin > shp2.Bounds.YMax + OffsetScale ||
                                  shp1.Bounds.YMax < shp2.Bounds.YMin - OffsetScale ||
                                  shp1.Bounds.XMin > shp2.Bounds.XMax + OffsetScale ||
                                  shp1.Bounds.XMax < shp2.Bounds.XMin - OffsetScale)
                              {
                                  continue;
                              }
                          }

                          // Deletions can leave resume2 beyond this ring; it is then reset and the
                          // next B ring is tried.
                          if (resume2 >= shp2.Nodes.Count)
                          {
                              resume2 = 0;
                              continue;
                          }

                          // B ring segment bounds are built lazily, in the same way as for A.
                          if (shp2.NodeBounds == null)
                          {
                              shp2.Inflate(OffsetScale); //check bounding box
                          }

                          // The B segment walk mirrors the A walk: one indexed fetch, then Next
                          // links.
                          start2 = resume2;
                          part3 = shp2.Nodes[start2] as ColumnInfo;
                          part4 = part3.Next;
                          lastSeg2 = shp2.Nodes.Count - 1;
                          for (segIdx2 = start2; segIdx2 <= lastSeg2; segIdx2++)
                          {
                              // resume2 follows the loop, so a restart resumes at this same B
                              // segment.
                              resume2 = segIdx2;
                              // The closing segment of the B ring ends at node 0.
                              if (segIdx2 < shp2.Nodes.Count - 1)
                              {
                                  nextIdx2 = segIdx2 + 1;
                              }
                              else
                              {
                                  nextIdx2 = 0;
                              }
                              if (segIdx2 > start2)
                              {
                                  part3 = part4;
                                  part4 = part3.Next;
                              }

                              // The first B segment whose NodeBounds misses the widened A segment
                              // ends the scan of this B ring. With no change, resume2 is then
                              // reset for the next ring.
                              if (shp2.NodeBounds[segIdx2].YMin > segmentExtent.YMax || shp2.NodeBounds[segIdx2].YMax < segmentExtent.YMin || shp2.NodeBounds[segIdx2].XMin > segmentExtent.XMax || shp2.NodeBounds[segIdx2].XMax < segmentExtent.XMin)
                              {
                                  break;
                              }

                              // If both endpoints of the B segment lie beyond the same side of
                              // segmentExtent, the segment cannot touch the A segment. This and
                              // the next three tests advance resume2 past it.
                              if (part3.StartPoint.X < segmentExtent.XMin && part4.StartPoint.X < segmentExtent.XMin)
                              {
                                  resume2++;
                                  continue;
                              }

                              if (part3.StartPoint.X > segmentExtent.XMax && part4.StartPoint.X > segmentExtent.XMax)
                              {
                                  resume2++;
                                  continue;
                              }

                              if (part3.StartPoint.Y < segmentExtent.YMin && part4.StartPoint.Y < segmentExtent.YMin)
                              {
                                  resume2++;
                                  continue;
                              }

                              if (part3.StartPoint.Y > segmentExtent.YMax && part4.StartPoint.Y > segmentExtent.YMax)
                              {
                                  resume2++;
                                  continue;
                              }

                              // A B segment whose Fill is already set was marked by an earlier
                              // match and is skipped.
                              if (part3.Fill != EdgeKind.None)
                              {
                                  resume2++;
                                  continue;
                              }

                              // Reversed coincidence: A's segment from part1 to part2 lies on B's
                              // segment run backwards from part4 to part3. With SnapDistance 0.01,
                              // part1 (0,0), part2 (5,0), part3 (5,0.005) and part4 (0,0) qualify.
                              dist14 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part1.StartPoint, part4.StartPoint);
                              dist23 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part2.StartPoint, part3.StartPoint);
                              if (dist14 < SnapDistance && dist23 < SnapDistance)
                              {
                                  // A segment already marked SharedReversed is not linked a second
                                  // time.
                                  if (part1.Fill == EdgeKind.SharedReversed)
                                  {
                                      continue;
                                  }

                                  // The nodes are linked first, then B's coordinates are copied
                                  // onto A, so the shared edge has identical vertices in both
                                  // rings.
                                  LinkNodes(this, part1, part4);
                                  LinkNodes(this, part2, part3);
                                  part1.StartPoint = part4.StartPoint;
                                  part2.StartPoint = part3.StartPoint;
                                  part1.StartPoint3D = part4.StartPoint3D;
                                  part2.StartPoint3D = part3.StartPoint3D;

                                  // Fill marks a segment's start node and Outline marks its end
                                  // node, on both sides of the shared edge.
                                  part1.Fill = EdgeKind.SharedReversed;
                                  part2.Outline = EdgeKind.SharedReversed;
                                  part3.Fill = EdgeKind.SharedReversed;
                                  part4.Outline = EdgeKind.SharedReversed;

                                  // The shared run is extended, with A moving forward and B moving
                                  // backward, while the next A vertex stays within SnapDistance of
                                  // the previous B vertex. resume1 grows with each absorbed A
                                  // segment, so the restart begins after the run.
                                  while ((LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part2.Next.StartPoint, part3.Previous.StartPoint) < SnapDistance) && (resume1 < shp1.Nodes.Count))
                                  {
                                      // The extension stops at a node whose neighbour is itself,
                                      // so a one-node ring cannot loop forever.
                                      if ((Object.Equals(part2.Next, part2)) || (Object.Equals(part3.Previous, part3)))
                                      {
                                          break;
                                      }

                                      // Once a step is attempted, the pass counts as changed and
                                      // restarts even if the next test stops the run.
                                      unchanged = false;
                                      if (part2.Fill == EdgeKind.SharedReversed)
                                      {
                                          break;
                                      }
                                      resume1++;

                                      part1 = part2;
                                      part2 = part1.Next;

                                      part4 = part3;
                                      part3 = part4.Previous;

                                      // Each absorbed segment pair gets the same SharedReversed
                                      // marks as the first pair.
                                      part1.Fill = EdgeKind.SharedReversed;
                                      part2.Outline = EdgeKind.SharedReversed;
                                      part3.Fill = EdgeKind.SharedReversed;
                                      part4.Outline = EdgeKind.SharedReversed;

                                      // Only the new far endpoint needs linking and snapping; the
                                      // near pair was handled in the previous step.
                                      LinkNodes(this, part2, part3);
                                      part2.StartPoint = part3.StartPoint;
                                      part2.StartPoint3D = part3.StartPoint3D;
                                  }

                                  // The B segment loop ends after a reversed match. If the run
                                  // never extended, unchanged stays true and scanning goes on with
                                  // the next B ring.
                                  break;
                              }

                              // Same-direction coincidence: part1 matches part3 and part2 matches
                              // part4, within SnapDistance each.
                              dist13 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part1.StartPoint, part3.StartPoint);
                              dist24 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part2.StartPoint, part4.StartPoint);
                              if (dist13 < SnapDistance && dist24 < SnapDistance)
                              {
                                  // A segment already marked Shared is not linked again.
                                  if (part1.Fill == EdgeKind.Shared)
                                  {
                                      continue;
                                  }

                                  // Both endpoint pairs are linked and A takes B's exact
                                  // coordinates, Z and M included.
                                  LinkNodes(this, part1, part3);
                                  LinkNodes(this, part2, part4);
                                  part1.StartPoint = part3.StartPoint;
                                  part1.StartPoint3D = part3.StartPoint3D;
                                  part2.StartPoint = part4.StartPoint;
                                  part2.StartPoint3D = part4.StartPoint3D;

                                  part1.Fill = EdgeKind.Shared;
                                  part2.Outline = EdgeKind.Shared;
                                  part3.Fill = EdgeKind.Shared;
                                  part4.Outline = EdgeKind.Shared;

                                  // The same-direction run advances both chains with Next while
                                  // the following vertices stay within SnapDistance.
                                  while ((LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part2.Next.StartPoint, part4.Next.StartPoint) < SnapDistance) && (resume1 < shp1.Nodes.Count))
                                  {
                                      // The run stops when part2 is its own successor or when
                                      // part4's successor is part3.
                                      if ((Object.Equals(part2.Next, part2)) || (Object.Equals(part4.Next, part3)))
                                      {
                                          break;
                                      }

                                      unchanged = false;

                                      if (part2.Fill == EdgeKind.Shared)
                                      {
                                          break;
                                      }

                                      // resume1 moves past each absorbed A segment, so the restart
                                      // does not revisit the run.
                                      resume1++;

                                      part1 = part2;
                                      part2 = part1.Next;

                                      part3 = part4;
                                      part4 = part3.Next;

                                      part1.Fill = EdgeKind.Shared;
                                      part2.Outline = EdgeKind.Shared;
                                      part3.Fill = EdgeKind.Shared;
                                      part4.Outline = EdgeKind.Shared;

                                      LinkNodes(this, part2, part4);
                                      part2.StartPoint = part4.StartPoint;
                                      part2.StartPoint3D = part4.StartPoint3D;
                                  }

                                  // After a same-direction match the B segment loop ends, as it
                                  // does after a reversed match.
                                  break;
                              }

                              // General case: a vertex of one segment lying on the other segment,
                              // or else the crossing point of the two segments.
                              same = false;
                              plPartForInsert = null;
                              snapFlags = 0;

                              encapsulated = true;

                              // These defaults apply when the part4 or part2 tests are skipped
                              // below.
                              lineDist2 = Tolerance;
                              lineDist4 = Tolerance;

                              // A part3 that already has links is tested only if it is linked to
                              // neither end of A's segment. Otherwise no crossing will be computed
                              // for this pair.
                              if (part3.Items == null)
                              {
                                  canCheck = true;
                              }
                              else
                              {
                                  if (!AreLinked(part3, part1) && !AreLinked(part3, part2))
                                  {
                                      canCheck = true;
                                  }
                                  else
                                  {
                                      canCheck = false;
                                      encapsulated = false;
                                  }
                              }
                              if (canCheck)
                              {
                                  // Flag 1 needs part3 within SnapDistance of A's line and no
                                  // nearer to either A endpoint than to the line, or exactly on
                                  // it. With SnapDistance 0.1, lineDist3 0.03, dist13 2 and dist23
                                  // 3 set it. With lineDist3 0.05 and dist13 0.04 it is not set.
                                  lineDist3 = LorlaRel.NDK.Units.GisDefs.GisLine2Point(part1.StartPoint, part2.StartPoint, part3.StartPoint);
                                  if (lineDist3 < SnapDistance)
                                  {
                                      if ((lineDist3 == 0) || ((lineDist3 <= dist13) && (lineDist3 <= dist23)))
                                      {
                                          snapFlags = 1;
                                      }
                                  }
                              }
                              else
                              {
                                  // An unchecked part3 gets Tolerance as its distance.
                                  lineDist3 = Tolerance;
                              }

                              if (part1.Items == null)
                              {
                                  canCheck = true;
                              }
                              else
                              {
                                  if (!AreLinked(part1, part3) && !AreLinked(part1, part4))
                                  {
                                      canCheck = true;
                                  }
                                  else
                                  {
                                      canCheck = false;
                                      encapsulated = false;
                                  }
                              }
                              if (canCheck)
                              {
                                  // Flag 4 is the mirror test: part1 against B's line, compared
                                  // with its distances to part3 and part4.
                                  lineDist1 = LorlaRel.NDK.Units.GisDefs.GisLine2Point(part3.StartPoint, part4.StartPoint, part1.StartPoint);
                                  if (lineDist1 < SnapDistance)
                                  {
                                      if ((lineDist1 == 0) || ((lineDist1 <= dist13) && (lineDist1 <= dist14)))
                                      {
                                          snapFlags = (ushort)(snapFlags | 4);
                                      }
                                  }
                              }
                              else
                              {
                                  lineDist1 = Tolerance;
                              }

                              // The tests on part4 and part2 run only when neither part3 nor part1
                              // qualified.
                              if (snapFlags == 0)
                              {
                                  if (part4.Items == null)
                                  {
                                      canCheck = true;
                                  }
                                  else
                                  {
                                      if (!AreLinked(part4, part1) && !AreLinked(part4, part2))
                                      {
                                          canCheck = true;
                                      }
                                      else
                                      {
                                          canCheck = false;
                                          encapsulated = false;
                                      }
                                  }
                                  if (canCheck)
                                  {
                                      lineDist4 = LorlaRel.NDK.Units.GisDefs.GisLine2Point(part1.StartPoint, part2.StartPoint, part4.StartPoint);
                                      if (lineDist4 < SnapDistance)
                                      {
                                          if ((lineDist4 == 0) || ((lineDist4 <= dist14) && (lineDist4 <= dist24)))
                                          {
                                              // A later B vertex closer to A's line, or part4
                                              // being closer to the A segment that ends at part1,
                                              // skips this pair entirely. Both look-aheads apply
                                              // only while nextIdx2 is below the last index.
                                              if (((nextIdx2 < (shp2.Nodes.Count - 1)) && (LorlaRel.NDK.Units.GisDefs.GisLine2Point(part1.StartPoint, part2.StartPoint, part4.Next.StartPoint) < lineDist4)) ||
                                                  ((nextIdx2 < (shp2.Nodes.Count - 1)) && (LorlaRel.NDK.Units.GisDefs.GisLine2Point(part1.Previous.StartPoint, part1.StartPoint, part4.StartPoint) < lineDist4)))
                                              {
                                                  continue;
                                              }
                                              snapFlags = (ushort)(snapFlags | 2);
                                          }
                                      }
                                  }
                                  // The part2 test runs only when part2's successor is part2
                                  // itself.
                                  if (Object.Equals(part2.Next, part2))
                                  {
                                      if (part2.Items == null)
                                      {
                                          canCheck = true;
                                      }
                                      else
                                      {
                                          if (!AreLinked(part2, part3) && !AreLinked(part2, part4))
                                          {
                                              canCheck = true;
                                          }
                                          else
                                          {
                                              canCheck = false;
                                              encapsulated = false;
                                          }
                                      }
                                      if (canCheck)
                                      {
                                          lineDist2 = LorlaRel.NDK.Units.GisDefs.GisLine2Point(part3.StartPoint, part4.StartPoint, part2.StartPoint);
                                          if (lineDist2 < SnapDistance)
                                          {
                                              if ((lineDist2 == 0) || ((lineDist2 <= dist23) && (lineDist2 <= dist24)))
                                              {
                                                  // The same two look-aheads as for part4 apply, taken
                                                  // on the A side against B's line.
                                                  if (((nextIdx1 < (shp1.Nodes.Count - 1)) && (LorlaRel.NDK.Units.GisDefs.GisLine2Point(part3.StartPoint, part4.StartPoint, part2.Next.StartPoint) < lineDist2)) ||
                                                      ((nextIdx1 < (shp1.Nodes.Count - 1)) && (LorlaRel.NDK.Units.GisDefs.GisLine2Point(part3.Previous.StartPoint, part3.StartPoint, part2.StartPoint) < lineDist2)))
                                                  {
                                                      continue;
                                                  }
                                                  snapFlags = (ushort)(snapFlags | 8);
                                              }
                                          }
                                      }
                                  }
                              }

                              if (snapFlags != 0)
                              {
                                  // Flag 1 picks part3. ptTmp1 keeps part3's own 3D point, and
                                  // ptTmp2 copies it with part1's Z and M.
                                  if ((snapFlags & 1) != 0)
                                  {
                                      ptNew = part3.StartPoint;
                                      ptTmp1 = part3.StartPoint3D;
                                      ptTmp2 = ptTmp1;
                                      ptTmp2.Z = part1.StartPoint3D.Z;
                                      ptTmp2.M = part1.StartPoint3D.M;
                                      plPartForInsert = part3;
                                      d = lineDist3;
                                  }
                                  else
                                  {
                                      // Without flag 1, any other candidate must be strictly
                                      // closer than Tolerance to be picked.
                                      d = Tolerance;
                                  }

                                  if ((snapFlags & 2) != 0)
                                  {
                                      // part4 replaces the current pick only when strictly closer,
                                      // and then flag 1 is dropped. Otherwise flag 2 itself is
                                      // dropped.
                                      if (lineDist4 < d)
                                      {
                                          ptNew = part4.StartPoint;
                                          ptTmp1 = part4.StartPoint3D;
                                          ptTmp2 = ptTmp1;
                                          ptTmp2.Z = part1.StartPoint3D.Z;
                                          ptTmp2.M = part1.StartPoint3D.M;
                                          plPartForInsert = part4;
                                          snapFlags = (ushort)(snapFlags & ~1);
                                          d = lineDist4;
                                      }
                                      else
                                      {
                                          snapFlags = (ushort)(snapFlags & ~2);
                                      }
                                  }

                                  // part1 wins only if strictly closer, which clears flags 1 and
                                  // 2. Ties keep the earlier pick: lineDist3 0.02 and lineDist1
                                  // 0.02 keep part3 and clear flag 4.
                                  if ((snapFlags & 4) != 0)
                                  {
                                      if (lineDist1 < d)
                                      {
                                          ptNew = part1.StartPoint;
                                          ptTmp2 = part1.StartPoint3D;
                                          ptTmp1 = ptTmp2;
                                          ptTmp1.Z = part3.StartPoint3D.Z;
                                          ptTmp1.M = part3.StartPoint3D.M;
                                          plPartForInsert = part1;
                                          snapFlags = (ushort)(snapFlags & ~3);
                                          d = lineDist1;
                                      }
                                      else
                                      {
                                          snapFlags = (ushort)(snapFlags & ~4);
                                      }
                                  }
                                  // part2 is taken last and only when strictly closer than every
                                  // earlier pick.
                                  if (((snapFlags & 8) != 0) && (lineDist2 < d))
                                  {
                                      ptNew = part2.StartPoint;
                                      ptTmp2 = part2.StartPoint3D;
                                      ptTmp1 = ptTmp2;
                                      ptTmp1.Z = part3.StartPoint3D.Z;
                                      ptTmp1.M = part3.StartPoint3D.M;
                                      plPartForInsert = part2;
                                  }

                                  // Any set flag counts as a found meeting point, even when no
                                  // candidate beat Tolerance.
                                  same = true;
                              }
                              // A crossing is computed only when no vertex snapped and none of the
                              // checked vertices was already linked to the other segment.
                              if ((same == false) && (encapsulated))
                              {
                                  l1.A = part1.StartPoint;
                                  l1.B = part2.StartPoint;
                                  l2.A = part3.StartPoint;
                                  l2.B = part4.StartPoint;

                                  // GisGetLinesCrossing writes the crossing point into ptNew and
                                  // returns whether one was found.
                                  if (LorlaRel.NDK.Units.GisLayerVector.GisGetLinesCrossing(l1, l2, ref ptNew))
                                  {
                                      if (!(Object.Equals(part2.Next, part2)))
                                      {
                                          // A crossing within SnapDistance of part2 moves part2
                                          // onto it, X and Y only, so part2 keeps its Z and M.
                                          // part2 then becomes the chosen node and no A node is
                                          // inserted.
                                          distFrom2 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(ptNew, part2.StartPoint);
                                          if (distFrom2 < SnapDistance)
                                          {
                                              plPartForInsert = part2;
                                              part2.StartPoint = ptNew;
                                              part2.StartPoint3D.X = ptNew.X;
                                              part2.StartPoint3D.Y = ptNew.Y;
                                              ptTmp2 = part2.StartPoint3D;
                                          }
                                          else
                                          {
                                              // A crossing away from part2 becomes a new 3D point
                                              // with part1's Z and M.
                                              ptTmp2 = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(ptNew);
                                              ptTmp2.Z = part1.StartPoint3D.Z;
                                              ptTmp2.M = part1.StartPoint3D.M;
                                          }
                                      }
                                      else
                                      {
                                          ptTmp2 = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(ptNew);
                                          ptTmp2.Z = part1.StartPoint3D.Z;
                                          ptTmp2.M = part1.StartPoint3D.M;
                                      }
                                      // ptTmp1 is the B-side copy of the same point, with part3's
                                      // Z and M.
                                      ptTmp1 = ptTmp2;
                                      ptTmp1.Z = part3.StartPoint3D.Z;
                                      ptTmp1.M = part3.StartPoint3D.M;
                                      same = true;
                                  }
                              }

                              // The A side is resolved first, then the B side. Each side either
                              // reuses an existing node or inserts a new one, and the two
                              // resulting nodes are linked.
                              if (same)
                              {
                                  // When the chosen node is part1 or part2, A already owns the
                                  // meeting vertex and this whole block is skipped.
                                  if ((!Object.Equals(plPartForInsert, part1)) && (!Object.Equals(plPartForInsert, part2)))
                                  {
                                      part2New = null;

                                      if ((plPartForInsert != null) && (plPartForInsert.Items != null))
                                      {
                                          // A chosen node already linked to this A segment needs
                                          // nothing more, and the pair is skipped.
                                          if (AreLinked(plPartForInsert, part1) || AreLinked(plPartForInsert, part2))
                                          {
                                              continue;
                                          }

                                          // The chosen B node is already linked to the A vertex
                                          // before part1, which makes part1 redundant. part1 is
                                          // removed only if its Outline is unmarked, and the block
                                          // breaks whether or not anything was removed.
                                          if ((!Object.Equals(part1.Previous, part1)) && !Object.Equals(part2, part2.Next) && AreLinked(plPartForInsert, part1.Previous))
                                          {
                                              if (part1.Outline == EdgeKind.None)
                                              {
                                                  if (part1.Items != null)
                                                  {
                                                      UnlinkNode(part1);
                                                  }
                                                  // part1 steps back to its predecessor, and the old
                                                  // part1 is freed and cut out of the chain.
                                                  part1 = part1.Previous;
                                                  freed = part2.Previous;
                                                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                  part2.Previous = freed as ColumnInfo;
                                                  part2.Previous = part1;
                                                  part1.Next = part2;
                                                  unchanged = false;
                                                  // Nodes and bounds are updated right after each
                                                  // splice, so the index walk and NodeBounds match the
                                                  // chain.
                                                  shp1.Nodes.Delete(segIdx1);
                                                  shp1.InflateBuild(OffsetScale, segIdx1, false);

                                                  // If the remaining part2 now sits within
                                                  // SnapDistance of the new part1, it is removed as
                                                  // well.
                                                  if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part2.StartPoint, part1.StartPoint) < SnapDistance)
                                                  {
                                                      if (part2.Items != null)
                                                      {
                                                          UnlinkNode(part2);
                                                      }
                                                      part2 = part2.Next;
                                                      freed = part2.Previous;
                                                      LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                      part2.Previous = freed as ColumnInfo;
                                                      part2.Previous = part1;
                                                      part1.Next = part2;
                                                      // After the first deletion, part2 has shifted down
                                                      // to segIdx1. When part2 was node 0, index 0 is
                                                      // deleted instead. With 6 nodes and segIdx1 2, index
                                                      // 2 is deleted twice.
                                                      if (nextIdx1 != 0)
                                                      {
                                                          shp1.Nodes.Delete(segIdx1);
                                                          shp1.InflateBuild(OffsetScale, segIdx1, false);
                                                      }
                                                      else
                                                      {
                                                          shp1.Nodes.Delete(nextIdx1);
                                                          shp1.InflateBuild(OffsetScale, nextIdx1, false);
                                                      }
                                                  }

                                                  // Stepping back one segment makes the restart
                                                  // revisit the segment that now ends at part2.
                                                  resume1--;
                                                  if (resume1 < 0)
                                                  {
                                                      resume1 = 0;
                                                  }
                                              }
                                              break;
                                          }

                                          // The chosen B node is already linked to the vertex
                                          // after part2. part2 is dropped if it has no links,
                                          // otherwise part1 is dropped if it has no links,
                                          // otherwise nothing changes.
                                          if ((!(Object.Equals(part2.Next, part2))) && (!(Object.Equals(part1, part1.Previous))) && AreLinked(plPartForInsert, part2.Next))
                                          {
                                              if (part2.Items == null)
                                              {
                                                  part2 = part2.Next;

                                                  freed = part2.Previous;
                                                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                  part2.Previous = freed as ColumnInfo;
                                                  part2.Previous = part1;
                                                  part1.Next = part2;
                                                  unchanged = false;
                                                  // part2 sat at nextIdx1 in Nodes, so that is the
                                                  // index removed.
                                                  shp1.Nodes.Delete(nextIdx1);
                                                  shp1.InflateBuild(OffsetScale, nextIdx1, false);
                                              }
                                              else
                                              {
                                                  if (part1.Items == null)
                                                  {
                                                      part1 = part1.Previous;

                                                      freed = part1.Next;
                                                      LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                      part1.Next = freed as ColumnInfo;
                                                      part1.Next = part2;
                                                      part2.Previous = part1;
                                                      unchanged = false;
                                                      // The removed part1 sat at segIdx1.
                                                      shp1.Nodes.Delete(segIdx1);
                                                      shp1.InflateBuild(OffsetScale, segIdx1, false);
                                                  }
                                                  else
                                                  {
                                                      unchanged = true;
                                                  }
                                              }
                                          }
                                          // Any removal restarts the pass before anything is
                                          // inserted.
                                          if (!unchanged)
                                          {
                                              break;
                                          }
                                      }

                                      // When the meeting point is part3 or part4, the distances
                                      // computed earlier are reused.
                                      if (Object.Equals(plPartForInsert, part3))
                                      {
                                          distFrom1 = dist13;
                                          distFrom2 = dist23;
                                      }
                                      else
                                      {
                                          if (Object.Equals(plPartForInsert, part4))
                                          {
                                              distFrom1 = dist14;
                                              distFrom2 = dist24;
                                          }
                                          else
                                          {
                                              distFrom1 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(ptNew, part1.StartPoint);
                                              distFrom2 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(ptNew, part2.StartPoint);
                                          }
                                      }

                                      // The nearer A endpoint, if within SnapDistance, is reused
                                      // instead of inserting a node. Ties go to part2. With
                                      // SnapDistance 0.01, distFrom1 0.004 and distFrom2 3 reuse
                                      // part1.
                                      if (distFrom1 < distFrom2)
                                      {
                                          if (distFrom1 < SnapDistance)
                                          {
                                              if (plPartForInsert != null)
                                              {
                                                  // The chosen B node is moved onto part1, so the
                                                  // shared vertex takes A's coordinates.
                                                  plPartForInsert.StartPoint = part1.StartPoint;
                                                  plPartForInsert.StartPoint3D = part1.StartPoint3D;
                                              }
                                              else
                                              {
                                                  // When no node was chosen, part1 itself becomes the
                                                  // meeting point, and ptTmp1 gets B's Z and M.
                                                  ptNew = part1.StartPoint;
                                                  ptTmp2 = part1.StartPoint3D;
                                                  ptTmp1 = ptTmp2;
                                                  ptTmp1.Z = part3.StartPoint3D.Z;
                                                  ptTmp1.M = part3.StartPoint3D.M;
                                                  plPartForInsert = part1;
                                              }

                                              part2New = part1;
                                          }
                                      }
                                      else
                                      {
                                          if (distFrom2 < SnapDistance)
                                          {
                                              if (plPartForInsert != null)
                                              {
                                                  // The chosen B node is moved onto part2, including
                                                  // part2's Z and M.
                                                  plPartForInsert.StartPoint = part2.StartPoint;
                                                  plPartForInsert.StartPoint3D = part2.StartPoint3D;
                                              }
                                              else
                                              {
                                                  ptNew = part2.StartPoint;
                                                  ptTmp2 = part2.StartPoint3D;
                                                  ptTmp1 = ptTmp2;
                                                  ptTmp1.Z = part3.StartPoint3D.Z;
                                                  ptTmp1.M = part3.StartPoint3D.M;
                                                  plPartForInsert = part2;
                                              }

                                              part2New = part2;
                                          }
                                      }

                                      // No endpoint was close enough, so a new A node is spliced
                                      // in between part1 and part2.
                                      if (part2New == null)
                                      {
                                          part2New = new ColumnInfo();
                                          part2New.EndPoint = ptNew;
                                          // These Z and M values, taken from the EndPoint3D of
                                          // part1 and part3, override the ones copied when the
                                          // point was chosen.
                                          ptTmp2.Z = part1.EndPoint3D.Z;
                                          ptTmp2.M = part1.EndPoint3D.M;
                                          ptTmp1.Z = part3.EndPoint3D.Z;
                                          ptTmp1.M = part3.EndPoint3D.M;
                                          part2New.EndPoint3D = ptTmp2;
                                          part2New.StartPoint = part2New.EndPoint;
                                          part2New.StartPoint3D = part2New.EndPoint3D;
                                          // The new node's Canvas is set to OperandA.
                                          part2New.Canvas = OperandA as Shape;

                                          part2New.Previous = part1;
                                          part2New.Next = part2;

                                          part1.Next = part2New;
                                          part2.Previous = part2New;

                                          // For the closing segment, nextIdx1 is 0 and the node is
                                          // appended. With 5 nodes and segIdx1 4, it lands at
                                          // index 5, between node 4 and node 0 in the chain.
                                          if (nextIdx1 != 0)
                                          {
                                              (OperandA as Shape).CurrentRing.Nodes.Insert(nextIdx1, part2New);
                                          }
                                          else
                                          {
                                              (OperandA as Shape).CurrentRing.Nodes.Add(part2New);
                                          }

                                          (OperandA as Shape).CurrentRing.Inflate(OffsetScale, nextIdx1);
                                          // An insertion always restarts the pass, so the segment
                                          // walk never runs over stale indices.
                                          unchanged = false;
                                      }
                                  }
                                  else
                                      part2New = plPartForInsert;

                                  // The B side mirrors the A side; it is skipped when the chosen
                                  // node is already part3 or part4.
                                  if ((!Object.Equals(plPartForInsert, part3)) && (!Object.Equals(plPartForInsert, part4)))
                                  {
                                      part4New = null;

                                      if ((plPartForInsert != null) && (plPartForInsert.Items != null))
                                      {
                                          // A chosen A node already linked to this B segment makes
                                          // the pair a skip.
                                          if (AreLinked(plPartForInsert, part3) || AreLinked(plPartForInsert, part4))
                                          {
                                              continue;
                                          }

                                          // The chosen A node is linked to the B vertex before
                                          // part3, so part3 is removed if its Outline is unmarked.
                                          // The block breaks either way.
                                          if ((!Object.Equals(part3.Previous, part3)) && !Object.Equals(part4, part4.Next) && AreLinked(plPartForInsert, part3.Previous))
                                          {
                                              if (part3.Outline == EdgeKind.None)
                                              {
                                                  if (part3.Items != null)
                                                  {
                                                      UnlinkNode(part3);
                                                  }
                                                  part3 = part3.Previous;
                                                  freed = part4.Previous;
                                                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                  part4.Previous = freed as ColumnInfo;
                                                  part4.Previous = part3;
                                                  part3.Next = part4;
                                                  unchanged = false;
                                                  shp2.Nodes.Delete(segIdx2);
                                                  shp2.InflateBuild(OffsetScale, segIdx2, false);
                                                  // Unlike the A side, the second removal is tried
                                                  // only when part4 is not alone in its ring.
                                                  if (!(Object.Equals(part4, part4.Next)))
                                                  {
                                                      if (LorlaRel.NDK.Units.GisDefs.GisPoint2Point(part4.StartPoint, part3.StartPoint) < SnapDistance)
                                                      {
                                                          if (part4.Items != null)
                                                          {
                                                              UnlinkNode(part4);
                                                          }
                                                          part4 = part4.Next;
                                                          freed = part4.Previous;
                                                          LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                          part4.Previous = freed as ColumnInfo;
                                                          part4.Previous = part3;
                                                          part3.Next = part4;
                                                          // As on the A side, part4 has shifted down to
                                                          // segIdx2 unless it was node 0.
                                                          if (nextIdx2 != 0)
                                                          {
                                                              shp2.Nodes.Delete(segIdx2);
                                                              shp2.InflateBuild(OffsetScale, segIdx2, false);
                                                          }
                                                          else
                                                          {
                                                              shp2.Nodes.Delete(nextIdx2);
                                                              shp2.InflateBuild(OffsetScale, nextIdx2, false);
                                                          }
                                                      }
                                                  }
                                                  // Stepping back lets the restart revisit the B
                                                  // segment that now ends at part4.
                                                  resume2--;
                                                  if (resume2 < 0)
                                                  {
                                                      resume2 = 0;
                                                  }
                                              }
                                              break;
                                          }
                                          // The chosen A node is linked to the vertex after part4.
                                          // part4 is dropped if unlinked, else part3 if unlinked,
                                          // else nothing changes.
                                          if ((!Object.Equals(part4.Next, part4)) && !Object.Equals(part3, part3.Previous) && AreLinked(plPartForInsert, part4.Next))
                                          {
                                              if (part4.Items == null)
                                              {
                                                  part4 = part4.Next;
                                                  freed = part4.Previous;
                                                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                  part4.Previous = freed as ColumnInfo;
                                                  part4.Previous = part3;
                                                  part3.Next = part4;
                                                  unchanged = false;
                                                  shp2.Nodes.Delete(nextIdx2);
                                                  shp2.InflateBuild(OffsetScale, nextIdx2, false);
                                              }
                                              else
                                              {
                                                  if (part3.Items == null)
                                                  {
                                                      part3 = part3.Previous;

                                                      freed = part3.Next;
                                                      LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
                                                      part3.Next = freed as ColumnInfo;
                                                      part3.Next = part4;
                                                      part4.Previous = part3;
                                                      unchanged = false;
                                                      shp2.Nodes.Delete(segIdx2);
                                                      shp2.InflateBuild(OffsetScale, segIdx2, false);
                                                  }
                                                  else
                                                  {
                                                      unchanged = true;
                                                  }
                                              }
                                          }
                                          // A removal on the B side also restarts the pass.
                                          if (!unchanged)
                                          {
                                              break;
                                          }
                                      }

                                      // When the meeting point is part1 or part2, the distances
                                      // computed earlier are reused.
                                      if (Object.Equals(plPartForInsert, part1))
                                      {
                                          distFrom3 = dist13;
                                          distFrom4 = dist14;
                                      }
                                      else
                                      {
                                          if (Object.Equals(plPartForInsert, part2))
                                          {
                                              distFrom3 = dist23;
                                              distFrom4 = dist24;
                                          }
                                          else
                                          {
                                              distFrom3 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(ptNew, part3.StartPoint);
                                              distFrom4 = LorlaRel.NDK.Units.GisDefs.GisPoint2Point(ptNew, part4.StartPoint);
                                          }
                                      }

                                      // The nearer B endpoint within SnapDistance is reused; ties
                                      // go to part4.
                                      if (distFrom3 < distFrom4)
                                      {
                                          if (distFrom3 < SnapDistance)
                                          {
                                              if (plPartForInsert != null)
                                              {
                                                  // part3 takes only the X and Y of the chosen A node,
                                                  // so it keeps its own Z and M.
                                                  part3.StartPoint = plPartForInsert.StartPoint;
                                                  part3.StartPoint3D.X = plPartForInsert.StartPoint3D.X;
                                                  part3.StartPoint3D.Y = plPartForInsert.StartPoint3D.Y;
                                              }
                                              else
                                              {
                                                  // Only the plane position changes in
                                                  // part3.StartPoint3D. The Z and M written into
                                                  // ptTmp1 and ptTmp2 are not copied into part3 here.
                                                  part3.StartPoint = ptNew;
                                                  ptTmp1.Z = part3.EndPoint3D.Z;
                                                  ptTmp1.M = part3.EndPoint3D.M;
                                                  ptTmp2.Z = part1.EndPoint3D.Z;
                                                  ptTmp2.M = part1.EndPoint3D.M;
                                                  part3.StartPoint3D.X = ptTmp1.X;
                                                  part3.StartPoint3D.Y = ptTmp1.Y;
                                              }

                                              part4New = part3;
                                          }
                                      }
                                      else
                                      {
                                          if (distFrom4 < SnapDistance)
                                          {
                                              if (plPartForInsert != null)
                                              {
                                                  // Unlike part3, part4 takes the chosen A node's full
                                                  // 3D point, Z and M included.
                                                  part4.StartPoint = plPartForInsert.StartPoint;
                                                  part4.StartPoint3D = plPartForInsert.StartPoint3D;
                                              }
                                              else
                                              {
                                                  // part4 moves to ptNew with its own EndPoint3D Z and
                                                  // M.
                                                  part4.StartPoint = ptNew;
                                                  ptTmp1.Z = part4.EndPoint3D.Z;
                                                  ptTmp1.M = part4.EndPoint3D.M;
                                                  part4.StartPoint3D = ptTmp1;
                                              }

                                              part4New = part4;
                                          }
                                      }

                                      if (part4New == null)
                                      {
                                          part4New = new ColumnInfo();
                                          // The new B node copies the coordinates of part2New, so
                                          // both shapes gain a vertex at the identical location,
                                          // but keeps B's Z and M from ptTmp1.
                                          part4New.EndPoint = part2New.EndPoint;
                                          part4New.EndPoint3D = part2New.EndPoint3D;
                                          part4New.EndPoint3D.Z = ptTmp1.Z;
                                          part4New.EndPoint3D.M = ptTmp1.M;
                                          part4New.StartPoint = part2New.StartPoint;
                                          part4New.StartPoint3D = part2New.StartPoint3D;
                                          part4New.StartPoint3D.Z = ptTmp1.Z;
                                          part4New.StartPoint3D.M = ptTmp1.M;
                                          // The new node's Canvas is set to OperandB, and it is
                                          // spliced in between part3 and part4.
                                          part4New.Canvas = OperandB as Shape;
                                          part4New.Previous = part3;
                                          part4New.Next = part4;
                                          part3.Next = part4New;
                                          part4.Previous = part4New;
                                          // The closing B segment appends the new node, as on the
                                          // A side.
                                          if (nextIdx2 != 0)
                                          {
                                              (OperandB as Shape).CurrentRing.Nodes.Insert(nextIdx2, part4New);
                                          }
                                          else
                                          {
                                              (OperandB as Shape).CurrentRing.Nodes.Add(part4New);
                                          }
                                          // B's bounds are refreshed through shp2, while A's were
                                          // refreshed through CurrentRing.
                                          shp2.Inflate(OffsetScale, nextIdx2);
                                          unchanged = false;
                                      }
                                  }
                                  else
                                      part4New = plPartForInsert;
                                  // The A vertex and the B vertex are linked, including when both
                                  // were existing nodes.
                                  LinkNodes(this, part4New, part2New);
                              }

                              // After a change, the B segment loop stops so the next pass rereads
                              // chains and bounds.
                              if (!unchanged)
                                  break;
                          }

                          // When this B ring finished unchanged, the next B ring starts from its
                          // first segment.
                          if (unchanged)
                          {
                              resume2 = 0;
                          }
                          else
                          {
                              break;
                          }
                      }

                      // A change ends the A segment walk; the do-while then starts a new pass from
                      // resume1.
                      if (!unchanged)
                      {
                          break;
                      }
                      // Every A segment starts again with the first B ring.
                      resumeShape2 = 0;
                  }
              } while (!IsAborted && !unchanged);

              // An abort leaves the remaining A rings unvisited.
              if (IsAborted)
              {
                  break;
              }

              // The count is taken after this ring's changes, so inserted and removed nodes are
              // reflected.
              pointsDone += shp1.Nodes.Count;
          }
          // The busy reports scaled progress from 0 toward StartIndex. The whole StartIndex is
          // added to ProcessedPoints afterwards, also after an abort, and then cleared.
          if (StartIndex != 0)
          {
              ProcessedPoints += StartIndex;
              StartIndex = 0;
          }

          (OperandB as Shape).ResetRingLinks();
          (OperandA as Shape).ResetRingLinks();

          // The operands are swapped back, so callers see OperandA and OperandB as they were
          // passed in.
          if (swapped)
          // restore shapes
          {
              temp = OperandA;
              OperandA = OperandB;
              OperandB = temp;
          }
      }
  }
}
