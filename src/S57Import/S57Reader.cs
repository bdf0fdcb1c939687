/*
 * Reads a chart file through a DDF module and turns its feature records into shape and attribute
 * callbacks on a viewer object held in FileS57. Prepare opens the module and checks its header
 * field definitions. Parse then runs IndexRecords, which reads every record once. Node and edge
 * records are cloned into four hash lists keyed by record id, feature records are cloned into
 * FeatureRecords, and CoordDivisor and HeightScale are taken from a parameter record. Each feature
 * is then dispatched by geometry type to ReadPoint, ReadSoundings, ReadLine or ReadPolygon, which
 * resolve pointers through those tables and scale raw integers by the two divisors. ClearData and
 * Dispose release the tables and the module.
 */
namespace S57Import
{
	using System;

	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;

	/// <summary>Class for reading S57 format.</summary>
	internal class S57Reader : System.IDisposable
	{
		#region ... Class Reference ...
		
		/// <summary>
		/// Class reference object for S57Reader: one shared Instance can report the reader's type
		/// and build new readers through CreateInstance.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class S57ReaderClass : Borland.Delphi.ComponentClassType
		{
			public S57ReaderClass() : base()
			{
				// Records S57Reader's type handle so the base class reference resolves to this
				// reader type.
				this.FInstanceTypeHandle = typeof(S57Reader).TypeHandle;
			}
			
			public static S57ReaderClass Instance;
			
			static S57ReaderClass()
			{
				// The static constructor creates the single Instance before any static member of
				// this class is used.
				Instance = new S57ReaderClass();
			}
			
			public virtual  object CreateInstance( /* in */ string aCtrlType, /* in */ object aParent)
			{
				// Passes aCtrlType as the file path and aParent as the viewer object to the reader
				// constructor.
				return new S57Reader(aCtrlType, aParent);
			}
		}
		
		#endregion	// Class Reference
	
		#region ... Fields ...
		/// <summary>
		/// Viewer object that receives all output; every callback casts it to DRAROVEL_FileS57, so
		/// the object passed to the constructor must be of that type.
		/// </summary>
		internal object FileS57;
		internal Int32 ReadCount;
		internal string FileName;
		internal string Label;
		/// <summary>
		/// Null until Prepare opens the file; ClearData frees it, and the next Prepare opens it
		/// again.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_DDFModule DdfModule;
		/// <summary>
		/// Raw integer X and Y values are divided by this. It defaults to 1000000, so a raw
		/// 12345678 becomes 12.345678, and IndexRecords replaces it with the file's own value (at
		/// least 1).
		/// </summary>
		internal Int32 CoordDivisor;
		/// <summary>
		/// Raw Z values are divided by this: with the default 10, a raw 55 gives 5.5. IndexRecords
		/// can replace it, with a floor of 1.
		/// </summary>
		internal Int32 HeightScale;
		/// <summary>
		/// Isolated, connected, edge and face tables map the record id read in IndexRecords to a
		/// cloned record. The readers look up node and edge geometry here by pointer id.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_HashList IsolatedNodes;
		internal LorlaRel.NDK.DRAROVEL_HashList ConnectedNodes;
		internal LorlaRel.NDK.DRAROVEL_HashList EdgeRecords;
		internal LorlaRel.NDK.DRAROVEL_HashList FaceRecords;
		internal Int32 PointCount;
		internal Int32 LineCount;
		internal Int32 AreaCount;
		internal Int32 MultiPointCount;
		internal Int32 RecordCount;
		/// <summary>
		/// Cloned feature records in file order; Parse walks this list after indexing.
		/// </summary>
		internal Borland.Vcl.TObjectList FeatureRecords;
		internal Int32 AttributeCount;
		internal string Comment;
		internal Int32 Phase;
		internal Int32 Flags;
		/// <summary>
		/// Set by Dispose so a second Dispose call does nothing.
		/// </summary>
		protected internal bool IsDisposed;
		#endregion
	
		#region protected ... Methods ... 
		/// <summary>
		/// Tries update files whose names differ from FileName only in the last character, set to
		/// '1' through '9' in turn. For example, a name ending in "0" is tried with endings "1",
		/// "2", and so on. Each file that opens is handed to ProcessModule.
		/// </summary>
		protected internal void ProcessUpdateFiles()
		{
			Int32 I;
			System.Text.StringBuilder S;
			S = new System.Text.StringBuilder(string.Copy(FileName));
			try
			{
				for (I = 1; I <= (9); I++)
				{
					// 48 is the code of '0', so I=1 gives '1' and I=9 gives '9'.
					S[S.Length - 1] = System.Convert.ToChar(48 + I);
					// The scan stops at the first missing number: if the "3" file is absent, "4"
					// to "9" are never checked even if they exist.
					if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(S.ToString()))
					{
						LorlaRel.NDK.DRAROVEL_DDFModule DDF1 = new LorlaRel.NDK.DRAROVEL_DDFModule();
						try
						{
							// A file that exists but fails to open is skipped, and the loop moves
							// on to the next number.
							if (DDF1.Open(S.ToString()))
							{
								ProcessModule(DDF1);
							}
						}
						finally
						{
							// The finally block releases the temporary module even when
							// ProcessModule throws, and writes the reference returned by
							// FreeObject back.
							object o = DDF1;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
							DDF1 = o as LorlaRel.NDK.DRAROVEL_DDFModule;
						}
					}
					else
					{
						break;
					}
				}
			}
			finally
			{
				object o = S;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
				S = o as System.Text.StringBuilder;
			}
		}
		
		protected internal void ProcessModule( /* in */ LorlaRel.NDK.DRAROVEL_DDFModule aDDF)
		{
		}
		
		/// <summary>
		/// Zeroes the six statistics counters; Prepare calls this when the module is already open
		/// instead of reopening it.
		/// </summary>
		protected internal void ResetCounters()
		{
			RecordCount = 0;
			PointCount = 0;
			LineCount = 0;
			AreaCount = 0;
			MultiPointCount = 0;
			AttributeCount = 0;
		}
		
		/// <summary>
		/// Single pass over all records that fills the lookup tables Parse depends on. Each record
		/// is classified by the definition name of its field at index 1. Node and edge records go
		/// into the hash lists, feature records go into FeatureRecords, and one record kind
		/// supplies the coordinate and height divisors.
		/// </summary>
		protected internal void IndexRecords()
		{
			// When the file has no records the loop is skipped, but update files are still
			// processed below.
			LorlaRel.NDK.DRAROVEL_DDFRecord R1 = DdfModule.ReadRecord();
			if (R1 != null)
			{
				do
				{
					LorlaRel.NDK.DRAROVEL_DDFField Field1 = default(LorlaRel.NDK.DRAROVEL_DDFField);
					Field1 = R1.GetField(1);
					if (Borland.Delphi.Units.System.CompareStrings(Field1.FieldDefn.Name, ".UgItaPkCeMzmaJaXlGm9VflA==j3oXa26cRHfchMtHGrs5dffqEVYD2El0lHqNAuap5Bo=H12mQjTtpy9ecw97iN9nv2q99E891EDYD2El0lHqNAuap5Bo=lJnsKgqXqlREg1YRZ6wFxS6iwLh3nygn") == 0)
					{
						// Both values come from the same subfield name with repeat index 0: the
						// first picks the table and the second becomes the key.
						Int32 NRecntl = R1.GetIntSubfield("KjgSMqDIuRqhluBl93DyrQih7viH0JU0=dYXGBOXqay0=sfRFQqxz89my4Y7Oo/V4lE=", 0, "TgpCa32D3TuwW1ahYe2EuECYcAsD", 0);
						Int32 NLevel = R1.GetIntSubfield("Gmlh6IroYaWk1/CXes60uygrA9hSevvepVSG6wBV2Ag=oYqDs21qUWCsReg9zicF9YRupF4=", 0, "+ObA97psJDwtF2KR4lYHCrRYtI1sKQWg", 0);
						// Only the four values 110, 120, 130 and 140 are stored. A record with any
						// other value is read and dropped.
						switch (NRecntl)
						{
							case 110:
							{
								// The clone is stored rather than R1 itself, keyed by the id
								// converted to a variant, which is the same key form later lookups
								// use.
								IsolatedNodes.Add(Borland.Vcl.VariantHelper.op_Implicit(NLevel), R1.Clone());
								break;
							}
							
							case 120:
							{
								ConnectedNodes.Add(Borland.Vcl.VariantHelper.op_Implicit(NLevel), R1.Clone());
								break;
							}
							
							case 130:
							{
								EdgeRecords.Add(Borland.Vcl.VariantHelper.op_Implicit(NLevel), R1.Clone());
								break;
							}
							
							case 140:
							{
								FaceRecords.Add(Borland.Vcl.VariantHelper.op_Implicit(NLevel), R1.Clone());
								break;
							}
						}
					}
					else if (Borland.Delphi.Units.System.CompareStrings(Field1.FieldDefn.Name, "KR4bf6S2IHqFxKklFW7AYVRqgQx4OmZ1ADgb3mO7zTU=zVve6aQTw00zcXHmPxEs7HA=") == 0)
					{
						FeatureRecords.Add(R1.Clone());
					}
					else if (Borland.Delphi.Units.System.CompareStrings(Field1.FieldDefn.Name, "dc1I1BrI5KRAD1p57dCnR3JG1lMp3KhHLARZ42iyuLU=nfLOEdrJrHSO3YbviVBoEcM=") != 0)
					{
						if (Borland.Delphi.Units.System.CompareStrings(Field1.FieldDefn.Name, "uxZnVaEZ9MbdrmxsUGg6lvIxcF2VY1qEk6dxYsUuz2I=BzMk4SvtmlaxEpVHU1lXclc=") == 0)
						{
							Int32 DivXY = R1.GetIntSubfield("AgrxrsvtwWiBzXYbUX9xzgU/W3xq4Yf3aXy24pckVqA=UX/w/+XNmlgbJxfnELCRAAU=", 0, "PTxxRz6uuE6Oa10SJZpZIN1hUmOm0R/A", 0);
							// Math.Max guards against dividing by zero: a stored 0 or a negative
							// value becomes 1, so coordinates are then used unscaled.
							Int32 MAX1 = System.Math.Max(1, DivXY);
							CoordDivisor = MAX1;
							Int32 DivZ = R1.GetIntSubfield("tP1vUD/g6MYrrx7OVFgt9g8jWmUCmJpeDed+wzC/oug=qP7g9rAFWvHUxgwMiIuDqD8=", 0, "G0L0gjey+UaJP4PiwnXq/y9DLWC/rcqc", 0);
							Int32 MAX2 = System.Math.Max(1, DivZ);
							HeightScale = MAX2;
						}
					}
					// Reading continues until ReadRecord returns null, which marks the end of the
					// base file.
					R1 = DdfModule.ReadRecord();
				}
				while (!(R1 == null));
			}
			// Runs after the base file is fully indexed, so the tables are complete before any
			// update module is handled.
			ProcessUpdateFiles();
		}
		
		
		/// <summary>
		/// Emits one 3D point shape per repeat of a node's coordinate field, each followed by an
		/// altitude attribute and the feature's own attributes. The node is found by the first
		/// pointer in the feature record.
		/// </summary>
		protected internal void ReadSoundings( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AShpType)
		{
			LorlaRel.NDK.DRAROVEL_DDFField FldPoints = AR.FindField("VI1VUBZVNuOVAq9W5Tgp3ze0xcD8wCI6fCN1J6TXtKM=fBNqIoisXZdWrwEBG8+eYpQ=", 0);
			if (FldPoints != null)
			{
				Int32 NRecntl = default(Int32);
				// Only pointer index 0 is used: one feature resolves to one node record.
				Int32 VNorm = ReadPointerIndex(AR, FldPoints, 0, ref NRecntl);
				byte[] point = default(byte[]);
				LorlaRel.NDK.DRAROVEL_Point3D pnt = default(LorlaRel.NDK.DRAROVEL_Point3D);
				LorlaRel.NDK.DRAROVEL_DDFRecord RXY = default(LorlaRel.NDK.DRAROVEL_DDFRecord);
				// 110 selects the isolated table; any other value, including 0 from a failed
				// pointer read, selects the connected table.
				if (NRecntl == 110)
				{
					IsolatedNodes.Find(Borland.Vcl.VariantHelper.op_Implicit(VNorm), out object o);
					RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
				}
				else
				{
					ConnectedNodes.Find(Borland.Vcl.VariantHelper.op_Implicit(VNorm), out object o);
					RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
				}
				LorlaRel.NDK.DRAROVEL_DDFField FldPoints1 = default(LorlaRel.NDK.DRAROVEL_DDFField);
				LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDX1 = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
				LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDY1 = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
				LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDZ1 = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
				Int32 RepeatCount1 = default(Int32);
				if (RXY != null)
				{
					// If the first coordinate field name is absent, a second name is tried; with
					// neither, nothing is emitted.
					FldPoints1 = RXY.FindField("A7x4xoSRq4g/PkA0PxEkZ124aG3b0XEd2YZE2aRu1HM=5Q0blFOQHPX8fbKliIfceEw=", 0);
					if (FldPoints1 == null)
					{
						FldPoints1 = RXY.FindField("tt1V3y11jr/I9jGq9F7KU92WZiTVgYp8GmaEZWea9iw=fYyMhm9kOPrQzcMduUzvKeY=", 0);
					}
					if (FldPoints1 != null)
					{
						SFDX1 = FldPoints1.FieldDefn.FindSubfieldDefn("duccSkH/Mamezk0p3N7jgAg1vEwKDDksQDKSmzF8KEg=0jd/lMwGf6Cat3kIuSsfsBY=");
						SFDY1 = FldPoints1.FieldDefn.FindSubfieldDefn("NVwhTf+Bnohr957GuFzhWo8ndkkYI5rvV6CNdj1BKL4=/sejxw1J0hVKZhMV+E83g8c=");
						SFDZ1 = FldPoints1.FieldDefn.FindSubfieldDefn("Jz9/6fTKhnk2vvmhMpBqIDm+ciWbq7t7RBgJv3v/h7c=RR3GEiCOBB0BaPzX/WnmY9A=");
						RepeatCount1 = FldPoints1.GetRepeatCount(RXY);
						// point starts at this field's data inside the node record. Each Y, X and
						// optional Z read below advances it by the Size just consumed.
						point = (byte[])(Borland.Delphi.Units.System.SubArray(RXY.Data, typeof(byte).TypeHandle, FldPoints1.Data - 0, System.Int32.MaxValue));
						Int32 offset = FldPoints1.DataSize;
						Int32 Size = default(Int32);
						Int32 i = RepeatCount1 - 1;
						for (Int32 k = 0; k <= i; k++)
						{
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnNewShape()(LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeZ);
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddPart()();
							// Within each repeat Y is read first, then X, then Z if present, all
							// divided by CoordDivisor except Z, which uses HeightScale.
							pnt.Y = (SFDY1.GetIntData(point, offset, ref Size)) / ((double)(CoordDivisor));
							offset = offset - Size;
							point = (byte[])(Borland.Delphi.Units.System.SubArray(point, typeof(byte).TypeHandle, Size - 0, System.Int32.MaxValue));
							pnt.X = (SFDX1.GetIntData(point, offset, ref Size)) / ((double)(CoordDivisor));
							offset = offset - Size;
							point = (byte[])(Borland.Delphi.Units.System.SubArray(point, typeof(byte).TypeHandle, Size - 0, System.Int32.MaxValue));
							// A coordinate field without the third subfield gives a depth of 0.0
							// for every point.
							if (SFDZ1 != null)
							{
								pnt.Z = (SFDZ1.GetIntData(point, offset, ref Size)) / ((double)(HeightScale));
								offset = offset - Size;
								point = (byte[])(Borland.Delphi.Units.System.SubArray(point, typeof(byte).TypeHandle, Size - 0, System.Int32.MaxValue));
							}
							else
							{
								pnt.Z = 0.0;
							}
							pnt.M = 0.0;
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(pnt);
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnEndShape()();
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddAttr()("_ALTITUDE", LorlaRel.NDK.Units.GisDefs.DotFloatToStr(pnt.Z));
							// Attributes are added inside the loop, so every point shape from the
							// same feature carries a full copy of them.
							AddAttributes(AR, AShpType);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Emits a single 2D point from the node that the feature's first pointer references. If
		/// the pointer field, the node, or its coordinate field is missing, nothing is emitted and
		/// no attributes are added.
		/// </summary>
		protected internal void ReadPoint( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AShpType)
		{
			LorlaRel.NDK.DRAROVEL_DDFField VectorPoint = AR.FindField("PHuc0MRwcFLX5cxjXqUWO4rOth3jKhob9JxIMt/b78U=B0C/u4uNdVtmG2vxgZ+d2hw=", 0);
			if (VectorPoint != null)
			{
				Int32 NRecntl = 0;
				// NRecntl receives the type byte of the pointer and chooses which node table
				// TryGetNodeCoord searches.
				Int32 VNorm = ReadPointerIndex(AR, VectorPoint, 0, ref NRecntl);
				LorlaRel.NDK.DRAROVEL_Point3D Pnt = default(LorlaRel.NDK.DRAROVEL_Point3D);
				if (TryGetNodeCoord(NRecntl, VNorm, ref Pnt))
				{
					((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnNewShape()(LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionType2D);
					((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddPart()();
					((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
					((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnEndShape()();
					AddAttributes(AR, AShpType);
				}
			}
		}
		
		
		/// <summary>
		/// Builds one arc shape with a single part by chaining the edges the feature points to, in
		/// pointer order. Each edge is walked forward or backward according to its orientation
		/// value. The feature's attributes are added once at the end.
		/// </summary>
		protected internal void ReadLine( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AShpType)
		{
			Int32 Orient = default(Int32);
			LorlaRel.NDK.DRAROVEL_DDFRecord RXY = default(LorlaRel.NDK.DRAROVEL_DDFRecord);
			LorlaRel.NDK.DRAROVEL_DDFField FldPoints21 = default(LorlaRel.NDK.DRAROVEL_DDFField);
			LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDX = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
			LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDY = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
			LorlaRel.NDK.DRAROVEL_DDFField FldPoints22 = AR.FindField("lTOAzNTbELTY19P0uz30iLy5hNkinRfEFYmdmGQl3EA=u3IoaW6yIYjtdu8fle96cLc=", 0);
			if (FldPoints22 != null)
			{
				// The number of edge pointers; an edge id missing from EdgeRecords is skipped
				// without breaking the chain.
				Int32 LineRepeatCount = FldPoints22.GetRepeatCount(AR);
				((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnNewShape()(LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionType2D);
				((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddPart()();
				Int32 i1 = LineRepeatCount - 1;
				for (Int32 i3 = 0; i3 <= i1; i3++)
				{
					// Orient only receives the pointer's type byte here; the direction comes from
					// the subfield read below.
					Int32 VNorm = ReadPointerIndex(AR, FldPoints22, i3, ref Orient);
					EdgeRecords.Find(Borland.Vcl.VariantHelper.op_Implicit(VNorm), out object o);
					RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
					if (RXY != null)
					{
						FldPoints21 = RXY.FindField("4doJafEVhRb0ZUmum+grv20L1u+E0vIX3HttgsxrtSk=ML8JMr6pTdmAQBi/tYVeMh4=", 0);
						LorlaRel.NDK.DRAROVEL_DDFField FldPoints3 = RXY.FindField("rnHderhbKWIK6+phWkbTmkr13p6n9HqgHo5irOVux14=IoWzRR1X/dC3JEcViw0axEU=", 0);
						// The second field name is used only when the first is absent.
						if (FldPoints21 == null && FldPoints3 != null)
						{
							FldPoints21 = FldPoints3;
						}
						Int32 NLinePoints = default(Int32);
						if (FldPoints21 != null)
						{
							SFDX = FldPoints21.FieldDefn.FindSubfieldDefn("X27EX/u8eGMVpL9TNCFVX3K85SdJCSGh9bG576DwiY8=ux8GQmaSNp2BZgbib3JAUb4=");
							SFDY = FldPoints21.FieldDefn.FindSubfieldDefn("cYigf0Ukw0Q1Q3OycBu2zFy1BE6+nMonyZxWc31I8kQ=UF3UkngOuytqBu2whu6XXS4=");
							NLinePoints = FldPoints21.GetRepeatCount(RXY);
						}
						else
						{
							// With no point field, NLinePoints is 0. Forward gives FirstPoint 0
							// and LastPoint -1, so the loop test 0 != -1+1 fails at once. Reverse
							// gives FirstPoint -1 and LastPoint 0, and the test -1 != 0-1 also
							// fails, so only the nodes are emitted.
							NLinePoints = 0;
						}
						Int32 FirstPoint = default(Int32);
						Int32 LastPoint = default(Int32);
						Int32 Inc = default(Int32);
						// Value 2 selects reverse order. With 4 points the loop visits 3, 2, 1, 0;
						// any other value visits 0, 1, 2, 3.
						if (AR.GetIntSubfield("oUXKHEhrNVCdX2ry6oLioCO3Uxv/3thw41GqKCFvSAs=w7uQP25Q1ISXDZe2roRinQc=", 0, "B8tVqm3BhZwFMtQVIz7gNhMZ4B49SlLA", i3) == 2)
						{
							FirstPoint = NLinePoints - 1;
							LastPoint = 0;
							Inc = -1;
						}
						else
						{
							FirstPoint = 0;
							LastPoint = NLinePoints - 1;
							Inc = 1;
						}
						LorlaRel.NDK.DRAROVEL_Point3D Pnt = default(LorlaRel.NDK.DRAROVEL_Point3D);
						// Only the first edge adds its starting node. Every edge adds its ending
						// node, so a node shared by two consecutive edges is emitted once.
						if (i3 == 0)
						{
							if (Inc == 1)
							{
								// Forward traversal starts at the node in pointer slot 0 of the
								// edge; reverse starts at slot 1.
								Int32 VNorm1 = ReadPointerIndex(RXY, RXY.FindField("DpdFFqz/Fs/m5DvPRaElQEMLBCHToRSjNo4XEolsg6w=WYBAFh9qmWWYE1to656CFjE=", 0), 0, ref Orient);
								// The code 120 is fixed, so edge end nodes are always looked up in
								// ConnectedNodes whatever the pointer's own type byte says.
								if (TryGetNodeCoord(120, VNorm1, ref Pnt))
								{
									((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
								}
							}
							else
							{
								Int32 VNorm2 = ReadPointerIndex(RXY, RXY.FindField("ZrQX3kTFCzgB2v0ZM5XGNT98Fb77Mzh9lD20u2ahtX4=QIdDZm0Vncygu4G/29F+fyE=", 0), 1, ref Orient);
								if (TryGetNodeCoord(120, VNorm2, ref Pnt))
								{
									((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
								}
							}
						}
						Int32 offset = default(Int32);
						Int32 Size = default(Int32);
						Int32 i2 = FirstPoint;
						// The loop ends at LastPoint + Inc, so LastPoint itself is included in
						// both directions.
						for (;i2 != LastPoint + Inc;i2 = i2 + Inc)
						{
							// GetSubfieldData gives the subfield's position in RXY.Data for repeat
							// i2 and sets offset, which GetIntData then uses to read the value.
							byte[] point = (byte[])(Borland.Delphi.Units.System.SubArray(RXY.Data, typeof(byte).TypeHandle, FldPoints21.GetSubfieldData(SFDX, ref offset, i2) - 0, System.Int32.MaxValue));
							Pnt.X = (SFDX.GetIntData(point, offset, ref Size)) / ((double)(CoordDivisor));
							point = (byte[])(Borland.Delphi.Units.System.SubArray(RXY.Data, typeof(byte).TypeHandle, FldPoints21.GetSubfieldData(SFDY, ref offset, i2) - 0, System.Int32.MaxValue));
							Pnt.Y = (SFDX.GetIntData(point, offset, ref Size)) / ((double)(CoordDivisor));
							Pnt.Z = 0.0;
							Pnt.M = 0.0;
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
						}
						// The closing node is slot 1 when walking forward and slot 0 when
						// reversed, the opposite of the start slot.
						if (Inc == 1)
						{
							Int32 VNorm3 = ReadPointerIndex(RXY, RXY.FindField("GpakrgImlzhliWdlKFGze+hl8nH9NRQKZcxA3gHbQfQ=/0LrnRZFoIN0ZHisxSlLgSw=", 0), 1, ref Orient);
							if (TryGetNodeCoord(120, VNorm3, ref Pnt))
							{
								((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
							}
						}
						else
						{
							Int32 VNorm4 = ReadPointerIndex(RXY, RXY.FindField("kv2eTprlQhlYxjkNg1QEbQdOxbHbQQLvNed19ql82JI=2DZrAXhwJGhnE+hSBvLt1BU=", 0), 0, ref Orient);
							if (TryGetNodeCoord(120, VNorm4, ref Pnt))
							{
								((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
							}
						}
					}
				}
				((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnEndShape()();
				AddAttributes(AR, AShpType);
			}
		}
		
		/// <summary>
		/// Builds one polygon shape in which every edge referenced by the feature becomes its own
		/// part. The edge pointer field is read at occurrences 0, 1, 2 and onward until FindField
		/// returns null. Each part holds the start node, the edge's interior points, and the end
		/// node.
		/// </summary>
		protected internal void ReadPolygon( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AShpType)
		{
			((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnNewShape()(LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionType2D);
			Int32 IField = 0;
			Int32 NRecntl = 0;
			LorlaRel.NDK.DRAROVEL_Point3D Pnt = default(LorlaRel.NDK.DRAROVEL_Point3D);
			LorlaRel.NDK.DRAROVEL_DDFRecord RXY = default(LorlaRel.NDK.DRAROVEL_DDFRecord);
			// If the feature has no edge pointer field at all, an empty polygon shape is still
			// opened, closed and given attributes.
			LorlaRel.NDK.DRAROVEL_DDFField AFldEdgeVectorPointer = AR.FindField("GVFyULkyCmz92yRsUeL0qB6Fq9pKdFRO7lPLN+ZiK0o=Ino/pgdqzGzPuu9ZbJ+awzs=", IField);
			if (AFldEdgeVectorPointer != null)
			{
				do
				{
					Int32 LRepeatCount = AFldEdgeVectorPointer.GetRepeatCount(AR);
					Int32 i2 = LRepeatCount - 1;
					for (Int32 i4 = 0; i4 <= i2; i4++)
					{
						Int32 VNorm = ReadPointerIndex(AR, AFldEdgeVectorPointer, i4, ref NRecntl);
						EdgeRecords.Find(Borland.Vcl.VariantHelper.op_Implicit(VNorm), out object o);
						RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
						if (RXY != null)
						{
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddPart()();
							Int32 FirstPoint = default(Int32);
							Int32 LastPoint = default(Int32);
							Int32 Inc = default(Int32);
							// Value 2 reverses the edge. FirstPoint and LastPoint here are node
							// pointer slots (0 or 1) within the edge record, not point indexes.
							if (AR.GetIntSubfield("AFxEvGLiwFQ32ie4+75tff2FWQGWe6SqcqiDBfB9Ubc=DubdnDx/CQlzoblkwIaxaV4=", 0, "R5v1H9pdCE73pAyELC0uZinkxghnhLHn", i4) == 2)
							{
								FirstPoint = 1;
								LastPoint = 0;
								Inc = -1;
							}
							else
							{
								FirstPoint = 0;
								LastPoint = 1;
								Inc = 1;
							}
							Int32 VNorm1 = ReadPointerIndex(RXY, RXY.FindField("EmvHSYO2mNgRn9rKffrPLBVSRFjUe18KP50Hut12UH8=q+E8F3zMjX3ajpRf2EZ7O68=", 0), FirstPoint, ref NRecntl);
							if (TryGetNodeCoord(120, VNorm1, ref Pnt))
							{
								((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
							}
							// Inc of 1 or -1 is passed as the orientation. AddEdgeCoords emits
							// forward for a positive value and reversed otherwise, which matches
							// the node order chosen above.
							AddEdgeCoords(RXY, Inc);
							VNorm1 = ReadPointerIndex(RXY, RXY.FindField("5jsXuCMBCV6hxSnz8Kcus49uXvy5NZrYwh/Ia4NuSZs=9aq2ZaoWAfLp67OdzxAExdA=", 0), LastPoint, ref NRecntl);
							if (TryGetNodeCoord(120, VNorm1, ref Pnt))
							{
								((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(Pnt);
							}
						}
					}
					IField = IField + 1;
					// The next occurrence of the pointer field is searched; a null ends the
					// do-while.
					AFldEdgeVectorPointer = AR.FindField("2rUTXywRbXKYrFEmxGx42hGAFAY4LzD8yGTO8iWOJYs=0Ch0X0SdJRtiKE3FYJzh9AU=", IField);
				}
				while (!(AFldEdgeVectorPointer == null));
			}
			((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnEndShape()();
			AddAttributes(AR, AShpType);
		}
		
		/// <summary>
		/// Sends the feature's attributes to the viewer. It adds the primitive attribute first,
		/// then colours when drawing is enabled, then each repeat of two code and value fields. A
		/// value whose code findAttrName cannot name is not sent as an attribute.
		/// </summary>
		protected internal void AddAttributes( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AShpType)
		{
			((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).addAttrPrim(AShpType);
			if (((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).useS57Draw)
			{
				((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).addFeaColors(AShpType);
			}
			LorlaRel.NDK.DRAROVEL_DDFField FldColour = AR.FindField("L3kK6A+xe24kWXJcJTNeEm8R58Z7iq9lryu5PdDAj5o=ERrdSmIxU2Y24o3PG8iuLco=", 0);
			if (FldColour != null)
			{
				string AttrName = default(string);
				// Every repeat of the first field also reaches addSndColors, even when the code
				// has no known name.
				Int32 j5 = FldColour.GetRepeatCount(AR) - 1;
				for (Int32 j7 = 0; j7 <= j5; j7++)
				{
					Int32 ACode = AR.GetIntSubfield("iyAff8QlfD2wRSLvZftCVkgGsn+TnuI0VHb4v3nfB1s=Ez/IsAxZ/VPtdeIkn0qIKW4=", 0, "uJehiVJ9LTXvuWztqYeRiIKvw169p86n", j7);
					string AValueC = AR.GetStringSubfield("ui5BEWUAh3IvnI5CSZFGdk7nHgW/2SO+hQsAAeAKOgQ=mTEEvmvZkB3BKyUkrzBJM8A=", 0, "KKoPvBIj8aWJjAiJ4JSpu6/VBd+SJFgj", j7);
					if (((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).findAttrName(ACode, out AttrName))
					{
						((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddAttr()(AttrName, AValueC);
					}
					((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).addSndColors(AShpType, ACode, AValueC);
				}
			}
			// The second attribute field is handled the same way but never calls addSndColors.
			LorlaRel.NDK.DRAROVEL_DDFField FldExtendedColour = AR.FindField("p3WRqhX/hHh35cliBneLFF3Yrf+6re5xyzNoKL4Jpt0=Q8TldKwICuq5yWmZb+eRMx8=", 0);
			if (FldExtendedColour != null)
			{
				Int32 j1 = FldExtendedColour.GetRepeatCount(AR) - 1;
				string AttrName = default(string);
				for (Int32 j3 = 0; j3 <= j1; j3++)
				{
					Int32 ACode = AR.GetIntSubfield("AWWyJDFu4BREAG4z3+rVNLSrzr8tIwzwVCqKtFvFlM0=HIAawP0g6k4EHkivVO/GJ7Y=", 0, "WtbipDGRs0nCYd+zJNuX+otY14CG2oQM", j3);
					string AValueC = AR.GetStringSubfield("csKXwz3vK77gdl/xMSlGLosDIQSp3fs8yMqaK6rWaMM=Ll/YNJTO2C551pBWsRKvaxg=", 0, "dfrwfUD6+SooPs6dnts/MjhHFVEpm6So", j3);
					if (((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).findAttrName(ACode, out AttrName))
					{
						((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddAttr()(AttrName, AValueC);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Decodes one 5-byte pointer at repeat AIndex of LField. The first byte goes to ANpRCNM,
		/// and the next four bytes, read little-endian, form the returned id. For example, bytes
		/// x,0x10,0x27,0,0 return 10000. On any bounds failure it returns 0 and sets ANpRCNM to 0.
		/// </summary>
		protected internal Int32 ReadPointerIndex( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ LorlaRel.NDK.DRAROVEL_DDFField LField, /* in */ Int32 AIndex, ref Int32 ANpRCNM)
		{
			Int32 Result = default(Int32);
			LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFD = LField.FieldDefn.FindSubfieldDefn("dx1P7y6FhYjC7Rasf2PmLweUOo3VRJUyhsl9hHQ+Fnk=");
			Int32 offset = default(Int32);
			Int32 SPos = LField.GetSubfieldData(SFD, ref offset, AIndex);
			// SPos must leave at least 5 bytes: with 20 data bytes, positions 0 to 15 pass and 16
			// fails.
			if (AR.Data == null || SPos < 0 || SPos > AR.Data.Length - 5)
			{
				ANpRCNM = 0;
				return Result;
			}
			byte[] P = (byte[])(Borland.Delphi.Units.System.SubArray(AR.Data, typeof(byte).TypeHandle, SPos - 0, System.Int32.MaxValue));
			if (P == null || P.Length < 5)
			{
				ANpRCNM = 0;
				return Result;
			}
			ANpRCNM = P[0];
			// Plain int arithmetic: a top byte of 0x80 or higher makes the result negative.
			Result = ((P[1] + (P[2] << 8) + (P[3] << 8 << 8) + (P[4] << 8 << 8 << 8)));
			return Result;
		}
		
		/// <summary>
		/// Looks up a node by id, in IsolatedNodes for type 110 and in ConnectedNodes otherwise,
		/// and fills AResult from its coordinate field. It returns false with AResult untouched
		/// when the node is missing. It returns false with AResult zeroed when the node has neither
		/// coordinate field.
		/// </summary>
		protected internal bool TryGetNodeCoord( /* in */ Int32 ANpRCNM, /* in */ Int32 AVNorm, ref LorlaRel.NDK.DRAROVEL_Point3D AResult)
		{
			bool Result = false;
			LorlaRel.NDK.DRAROVEL_DDFRecord RXY = default(LorlaRel.NDK.DRAROVEL_DDFRecord);
			if (ANpRCNM == 110)
			{
				IsolatedNodes.Find(Borland.Vcl.VariantHelper.op_Implicit(AVNorm), out object o);
				RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
			}
			else
			{
				ConnectedNodes.Find(Borland.Vcl.VariantHelper.op_Implicit(AVNorm), out object o);
				RXY = o as LorlaRel.NDK.DRAROVEL_DDFRecord;
			}
			if (RXY != null)
			{
				AResult.X = 0.0;
				AResult.Y = 0.0;
				AResult.Z = 0.0;
				AResult.M = 0.0;
				if (RXY.FindField("R0vSRZIRFY9iZZlR44Z0Ept4y56IkO+St1iQUBgWhCs=3fDUvPVfbnzMPtVGDSCQsIU=", 0) != null)
				{
					// The 2D field gives X and Y divided by CoordDivisor, and Z stays 0.0.
					AResult.X = (RXY.GetIntSubfield("sEk56izmdfPdXpGvWlT7LvtHTO2/X44PjXrSVMo567M=C6a/0v6CEFY8dMXihtZ4fqY=", 0, "qvMxchYnPJ2rKFID4hWI0JOGrn6ldPwJ", 0)) / ((double)(CoordDivisor));
					AResult.Y = (RXY.GetIntSubfield("KhqrOSq0O3Y1sLXR8I+DPDBt4FcKem5157wd8HMMs5M=noCYCd0nlNSEbZdDwRMX9fo=", 0, "zS3LR9dc8Igai3pXxwBlXoAd9fkL3Hbn", 0)) / ((double)(CoordDivisor));
				}
				else if (RXY.FindField("D4IY5H9xncnDasRHohqdLqY/SywpMaMr4sDgL745Uqw=5kh7nGP8AkWu2QDvtU1XU8Y=", 0) != null)
				{
					AResult.X = (RXY.GetIntSubfield("RrIQ7F8IsE5pCgvZvz5pveczJTb3E/4NDZxbXCYEMxI=gvk3w0dUggyw5oFdppWT4UA=", 0, "8ysgN9sPqI0J2zYqpdFmOTDjBCH8C0Jk", 0)) / ((double)(CoordDivisor));
					AResult.Y = (RXY.GetIntSubfield("GcYov3ufD3y1lCwJTqCkZMmV+iTEoebs2nqbZE8sbqQ=3dJAK6q5CsYfUI/nSrBBVjQ=", 0, "/nVdwNeYZJPz2jd/88+W9N4dNOyh/6hO", 0)) / ((double)(CoordDivisor));
					// The 3D field also gives Z, divided by HeightScale: with the default 10, a
					// raw 55 becomes 5.5.
					AResult.Z = (RXY.GetIntSubfield("z3/DijdDutut5KkRV1R6tgeapL76aqom7MtrnQFL3YQ=BfiT6JZV/i80rnz56OzwPcY=", 0, "PnpWCtldixBGAbcljZj4KytHZzoNsJW5", 0)) / ((double)(HeightScale));
				}
				else
				{
					return Result;
				}
				Result = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Emits an edge record's interior points, collected into a temporary list first so they
		/// can be sent forward or reversed. It returns false only when both coordinate subfield
		/// definitions are missing. A field with zero repeats emits nothing and still returns true.
		/// </summary>
		protected internal bool AddEdgeCoords( /* in */ LorlaRel.NDK.DRAROVEL_DDFRecord AR, /* in */ Int32 AOrient)
		{
			bool Result = true;
			bool ComputeXY = true;
			LorlaRel.NDK.DRAROVEL_DDFField FldPoints = AR.FindField("XE5IzZwmsKz+tXLkTsN+2DGTUCdBwhOORF+ylAyjCCQ=LJ2FP6rVY169gT3DOu0GkSQ=", 0);
			LorlaRel.NDK.DRAROVEL_DDFField FldC2I = AR.FindField("6fvg0SxMRo0+K8MX4PI0vWL7VGoWymzuTNUhqEfgfh8=sgqdhuH35+qfa8hy/1XTxmo=", 0);
			if (FldPoints == null && FldC2I != null)
			{
				FldPoints = FldC2I;
			}
			Int32 PointsRepeatCount = default(Int32);
			LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDX = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
			LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn SFDY = default(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn);
			if (FldPoints != null)
			{
				SFDX = FldPoints.FieldDefn.FindSubfieldDefn("dEbK/GcJ/12Vblq6bCmQqlyEh+0TO+QubqnDqw+/24M=cLJ8PMaUvuAG8e+TNt+3C9U=");
				SFDY = FldPoints.FieldDefn.FindSubfieldDefn("tL3cdGZ7V3ICH8nVXpaxATAC/K8lwiTieT/AslwVThw=c5b/cmlspDU8NR2CExLfuSw=");
				// With one definition missing and the other found, the repeat count is still read
				// and reading goes ahead.
				if (SFDX == null && SFDY == null)
				{
					Result = false;
				}
				else
				{
					PointsRepeatCount = FldPoints.GetRepeatCount(AR);
				}
			}
			if (PointsRepeatCount != 0)
			{
				// The fast path needs exactly two subfields and both formats equal to the fixed
				// strings below; any other layout uses the per-subfield path.
				if (FldPoints.FieldDefn.SubfieldCount != 2)
				{
					ComputeXY = false;
				}
				if ((Borland.Delphi.Units.System.CompareStrings(SFDX.Format, "pE8jX/2Te24DA2XMNvfZl5TJy7z1O+x7VTqoAwp8PKU=")) != 0 || Borland.Delphi.Units.System.CompareStrings(SFDY.Format, "X5LQdvI2EAwN0Iasha9yi6FCrYyPqIyfoX2Vw7uU8is=6uERZ1JZ+WUcTfu/SAaipdE=") != 0)
				{
					ComputeXY = false;
				}
				LorlaRel.NDK.DRAROVEL_Point3DList PointsList = new LorlaRel.NDK.DRAROVEL_Point3DList();
				try
				{
					LorlaRel.NDK.DRAROVEL_Point3D P = default(LorlaRel.NDK.DRAROVEL_Point3D);
					if (ComputeXY)
					{
						Int32 offset1 = default(Int32);
						// PP starts at the Y subfield of repeat 0, because each raw 8-byte pair
						// holds Y and then X.
						byte[] PP = (byte[])(Borland.Delphi.Units.System.SubArray(AR.Data, typeof(byte).TypeHandle, FldPoints.GetSubfieldData(SFDY, ref offset1, 0) - 0, System.Int32.MaxValue));
						Int32 k = 0;
						Int32 i4 = PointsRepeatCount - 1;
						for (Int32 k2 = 0; k2 <= i4; k2++)
						{
							// The loop stops early when fewer than 8 bytes remain. With 20 bytes,
							// pairs at 0 and 8 are read and k=16 stops it, giving 2 points.
							if (PP == null || k > PP.Length - 8)
							{
								break;
							}
							// BitConverter.ToInt32 uses the machine's byte order.
							Int32 Y = (BitConverter.ToInt32(PP, k));
							k += 4;
							Int32 X = (BitConverter.ToInt32(PP, k));
							k += 4;
							P.X = (X) / ((double)(CoordDivisor));
							P.Y = (Y) / ((double)(CoordDivisor));
							P.Z = 0.0;
							P.M = 0.0;
							PointsList.Add(P);
						}
					}
					else
					{
						Int32 offset2 = default(Int32);
						Int32 Size = default(Int32);
						Int32 i3 = PointsRepeatCount - 1;
						for (Int32 k1 = 0; k1 <= i3; k1++)
						{
							// The per-subfield path finds each repeat's X and Y positions through
							// GetSubfieldData, so any subfield layout is handled.
							byte[] PP1 = (byte[])(Borland.Delphi.Units.System.SubArray(AR.Data, typeof(byte).TypeHandle, FldPoints.GetSubfieldData(SFDX, ref offset2, k1) - 0, System.Int32.MaxValue));
							P.X = (SFDX.GetIntData(PP1, offset2, ref Size)) / ((double)(CoordDivisor));
							PP1 = (byte[])(Borland.Delphi.Units.System.SubArray(AR.Data, typeof(byte).TypeHandle, FldPoints.GetSubfieldData(SFDY, ref offset2, k1) - 0, System.Int32.MaxValue));
							P.Y = (SFDX.GetIntData(PP1, offset2, ref Size)) / ((double)(CoordDivisor));
							P.Z = 0.0;
							P.M = 0.0;
							PointsList.Add(P);
						}
					}
					// Only a positive orientation keeps file order; 0 and negative values emit
					// from last to first.
					if (AOrient > 0)
					{
						Int32 i1 = PointsList.Count - 1;
						for (Int32 k = 0; k <= i1; k++)
						{
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(PointsList[k]);
						}
					}
					else
					{
						Int32 i2 = PointsList.Count - 1;
						for (Int32 k = i2; k >= 0; k--)
						{
							((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).get_OnAddCoord()(PointsList[k]);
						}
					}
				}
				finally
				{
					// The point list is released in finally even if a callback throws.
					object o = PointsList;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					PointsList = o as LorlaRel.NDK.DRAROVEL_Point3DList;
				}
			}
			return Result;
		}
		#endregion
	
		#region public ... Constructor ...
		/// <summary>
		/// Stores the path and viewer, sets the default divisors, and creates the empty tables; the
		/// file is not opened until Prepare.
		/// </summary>
		public S57Reader( /* in */ string aPath, /* in */ object AViewer) : base()
		{
			FileS57 = AViewer;
			FileName = aPath;
			Label = "";
			DdfModule = null;
			ReadCount = 0;
			CoordDivisor = 1000000;
			HeightScale = 10;
			RecordCount = 0;
			PointCount = 0;
			LineCount = 0;
			AreaCount = 0;
			MultiPointCount = 0;
			AttributeCount = 0;
			Comment = "";
			Flags = 0;
			Phase = 1;
			IsolatedNodes = new LorlaRel.NDK.DRAROVEL_HashList();
			ConnectedNodes = new LorlaRel.NDK.DRAROVEL_HashList();
			EdgeRecords = new LorlaRel.NDK.DRAROVEL_HashList();
			FeatureRecords = new Borland.Vcl.TObjectList();
			FaceRecords = new LorlaRel.NDK.DRAROVEL_HashList();
		}
		#endregion
	
		#region ... Dispose ...
		
		/// <summary>
		/// ClearData runs first, so stored records are freed before the tables themselves are
		/// released.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.IsDisposed)
			{
				ClearData();
				{
					object o = IsolatedNodes;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					IsolatedNodes = o as LorlaRel.NDK.DRAROVEL_HashList;
				}
				
				{
					object o = ConnectedNodes;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					ConnectedNodes = o as LorlaRel.NDK.DRAROVEL_HashList;
				}
				
				{
					object o = EdgeRecords;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					EdgeRecords = o as LorlaRel.NDK.DRAROVEL_HashList;
				}
				
				{
					object o = FeatureRecords;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					FeatureRecords = o as Borland.Vcl.TObjectList;
				}
				
				{
					object o = FaceRecords;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					FaceRecords = o as LorlaRel.NDK.DRAROVEL_HashList;
				}
				
				IsDisposed = true;
			}
		}
		#endregion
	
		#region public ... Methods ...
		/// <summary>
		/// Opens FileName and checks that the file defines a required field. On success it returns
		/// true with counters zeroed. On failure the module is freed and left null, and the result
		/// is false. If the module is already open, only the counters are reset.
		/// </summary>
		public bool Prepare()
		{
			bool Result = true;
			if (DdfModule != null)
			{
				ResetCounters();
				Result = true;
			}
			else
			{
				DdfModule = new LorlaRel.NDK.DRAROVEL_DDFModule();
				if (!DdfModule.Open(FileName))
				{
					{
						object o = DdfModule;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
						DdfModule = o as LorlaRel.NDK.DRAROVEL_DDFModule;
					}
					
					Result = false;
				}
				else
				{
					// A file that opens but lacks this field definition is rejected, and the
					// module is freed again.
					if (DdfModule.FindFieldDefn("BkHzGItDLwZHnjCSj2M+gQ==VCGmW3wKg1fGP5qlsb+hqg==") == null)
					{
						{
							object o = DdfModule;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
							DdfModule = o as LorlaRel.NDK.DRAROVEL_DDFModule;
						}
						
						Result = false;
					}
					else
					{
						// If this second definition exists and is not marked repeating, it is
						// switched to repeating before any record is read.
						LorlaRel.NDK.DRAROVEL_DDFFieldDefn LRecntl = DdfModule.FindFieldDefn("AtuL+wocTPXyzPLFv02Y2A==BSIYgyUtox9Za1W+bZVZMg==");
						if (LRecntl != null)
						{
							if (LRecntl.IsRepeating == false)
							{
								LRecntl.IsRepeating = true;
							}
						}
						RecordCount = 0;
						PointCount = 0;
						LineCount = 0;
						AreaCount = 0;
						MultiPointCount = 0;
						AttributeCount = 0;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Does nothing when no module is open. Otherwise the four hash lists are emptied with
		/// ClearAndFree, FeatureRecords is cleared, and the module is freed so the next Prepare
		/// reopens the file.
		/// </summary>
		public void ClearData()
		{
			if (DdfModule != null)
			{
				IsolatedNodes.ClearAndFree();
				ConnectedNodes.ClearAndFree();
				EdgeRecords.ClearAndFree();
				FaceRecords.ClearAndFree();
				FeatureRecords.Clear();
				{
					object o = DdfModule;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					DdfModule = o as LorlaRel.NDK.DRAROVEL_DDFModule;
				}
				
			}
		}
		
		/// <summary>
		/// Requires a successful Prepare, because IndexRecords reads from DdfModule first. Each
		/// indexed feature is then dispatched by its geometry value, 1 point, 2 line, or 3 area,
		/// and any other value is skipped.
		/// </summary>
		public void Parse()
		{
			IndexRecords();
			Int32 j = FeatureRecords.Count - 1;
			for (Int32 i = 0; i <= j; i++)
			{
				LorlaRel.NDK.DRAROVEL_DDFRecord R = FeatureRecords[i] as LorlaRel.NDK.DRAROVEL_DDFRecord;
				Int32 ObjN = R.GetIntSubfield("n/9fB/gpdJoCbiE0zkWnbBl+cFXwivJal/muMUsNstA=Zfhj0mvXtsCB8Vz3LHBpCuc=", 0, "bEiQSkRMjE6PcO/2ce/IcLfrjmSQ3yVK", 0);
				Int32 N570 = R.GetIntSubfield("OlBMaiqo6w6PWb9WwoK8AO7vgSSSCPe5lWNvBR9NNh8=JjsPy2wPWn3oFquHEGLP7tQ=", 0, "Pd7bmvq4vArkcHnouMEChiPOtrK1avvj", 0);
				((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).testLayer(ObjN);
				if (!((LorlaRel.NDK.DRAROVEL_FileS57)FileS57).layerMatches)
				{
					switch (N570)
					{
						case 1:
						{
							// Object code 129 goes to ReadSoundings, so it becomes one 3D point
							// per depth value; any other point feature becomes a single 2D point.
							if (ObjN == 129)
							{
								ReadSoundings(R, ObjN);
							}
							else
							{
								ReadPoint(R, ObjN);
							}
							break;
						}
						
						case 2:
						{
							ReadLine(R, ObjN);
							break;
						}
						
						case 3:
						{
							ReadPolygon(R, ObjN);
							break;
						}
					}
				}
			}
		}
		
		public void Destroy()
		{
			// Releases this instance through the helper's Free rather than by calling Dispose
			// directly.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These static members forward a class reference to the matching TObjectHelper query and
		/// return its result unchanged.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string GetClassName( /* in */ S57ReaderClass aClsThis)
		{
			return Borland.Delphi.TObjectHelper.ClassName(aClsThis);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs( /* in */ S57ReaderClass aClsThis, /* in */ string AClassName)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(aClsThis, AClassName);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static Borland.Delphi.ComponentClassType GetClassParent( /* in */ S57ReaderClass aClsThis)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(aClsThis);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type GetClassInfo( /* in */ S57ReaderClass aClsThis)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(aClsThis);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom( /* in */ S57ReaderClass aClsThis, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(aClsThis, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo GetMethodAddress( /* in */ S57ReaderClass aClsThis, /* in */ string AMethodName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(aClsThis, AMethodName);
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static string GetMethodName( /* in */ S57ReaderClass aClsThis, System.Reflection.MemberInfo AAddress)
		{
			return Borland.Delphi.TObjectHelper.MethodName(aClsThis, AAddress);
		}
		
		/// <summary>
		/// Instance-level lookups of a named field and message dispatch, both forwarded to
		/// TObjectHelper with this reader.
		/// </summary>
		public object GetFieldAddress( /* in */ string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch( /* in, out */ ref object Msg)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Msg);
		}
		#endregion
	}
}
