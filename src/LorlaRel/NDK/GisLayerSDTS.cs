/*
 * Reads FIPS 173 SDTS vector transfers into an in-memory GIS vector layer and registers the SDTS
 * vector and raster formats with the layer registry. Unit_GisLayerSDTS holds the registration
 * entry point, and its nested class record is how the framework reaches it. DRAROVEL_LayerSDTS_TVP
 * runs setUp to open the transfer and set the layer's coordinate system from its XREF record.
 * setUp then walks every non-raster layer through ReadLayer, which defines fields with
 * AddAttributeFields and builds one shape per feature with SetShapeAttributes. The oTransfer and
 * oReader fields are shared state between these methods and are only meaningful while setUp or
 * PreRecognize is running.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	using LorlaRel.NDK.Units;
	
	
	
	/// <summary>
	/// Unit-level class for the SDTS layer unit; apart from SelfRegisterLayer, its instance and
	/// class-record methods all hand the call to Borland.Delphi.TObjectHelper.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSDTS")]
	public class Unit_GisLayerSDTS
	{
		/// <summary>
		/// SelfRegisterLayer.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerSDTS.SdtsLayerUnitClass Self)
		{
			// Registers two read-operation, local-file formats under separate keys: vector data is
			// served by SdtsLayerClass.Instance and raster data by the raster class info instance;
			// the ";" and "|" arguments are passed through as given.
			GisRegistredLayers.RegisterLayer("F2D_SDTS", "FIPS 173 SDTS Vector", DRAROVEL_LayerSDTS_TVP.SdtsLayerClass.Instance, ";", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
			GisRegistredLayers.RegisterLayer("F2D_SDTSRaster", "FIPS 173 SDTS Raster", DRAROVEL_LayerSDTS_RPE.RasterLayerClassInfo.Instance, "|", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
		}
		
		/// <summary>
		/// Instance finalizer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Provide ClassType access on instances.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// ClassName.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String ClassName(Unit_GisLayerSDTS.SdtsLayerUnitClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		/// <summary>
		/// ClassNameIs.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Boolean ClassNameIs(Unit_GisLayerSDTS.SdtsLayerUnitClass Self, [In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		/// <summary>
		/// ClassParent.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(Unit_GisLayerSDTS.SdtsLayerUnitClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		/// <summary>
		/// ClassInfo.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Unit_GisLayerSDTS.SdtsLayerUnitClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		/// <summary>
		/// InheritsFrom.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Boolean InheritsFrom(Unit_GisLayerSDTS.SdtsLayerUnitClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// MethodAddress.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerSDTS.SdtsLayerUnitClass Self, [In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		/// <summary>
		/// MethodName.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String MethodName(Unit_GisLayerSDTS.SdtsLayerUnitClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// FieldAddress.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Dispatch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forces the unit's own class constructor to run before this class is used, so unit-level
		/// initialisation happens first.
		/// </summary>
		static Unit_GisLayerSDTS()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDTS).TypeHandle);
		}
		
		public Unit_GisLayerSDTS()
		{
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SdtsLayerUnitClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Single shared class record, created by the static constructor below.
			/// </summary>
			public static Unit_GisLayerSDTS.SdtsLayerUnitClass Instance;
			
			/// <summary>
			/// Init class instance fields.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SdtsLayerUnitClass()
			{
				// Instances created through this record are Unit_GisLayerSDTS objects.
				FInstanceTypeHandle = typeof(Unit_GisLayerSDTS).TypeHandle;
			}
			
			static SdtsLayerUnitClass()
			{
				// The shared Instance is assigned before the outer class constructor runs, so code
				// reached from that constructor already sees it.
				Instance = new Unit_GisLayerSDTS.SdtsLayerUnitClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerSDTS).TypeHandle);
			}
			
			/// <summary>
			/// Create class instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result;
				
				// Returns a fresh unit object; the constructor does nothing.
				result = new Unit_GisLayerSDTS();
				return result;
			}
		}
	}
	
	/// <summary>
	/// Vector layer that loads a whole SDTS transfer into memory shapes while setUp runs; raster
	/// layers in the same transfer are skipped here.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSDTS")]
	public class DRAROVEL_LayerSDTS_TVP : LorlaRel.NDK.DRAROVEL_LayerVector
	{
		/// <summary>
		/// SDTS module.
		/// </summary>
		protected internal DRAROVEL_SDTSTransfer oTransfer;
		
		/// <summary>
		/// Reader of the current layer.
		/// </summary>
		protected internal DRAROVEL_SDTSIndexedReader oReader;
		
		/// <summary>
		/// Read CSystem parameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetCoordinateSystem()
		{
			DRAROVEL_CSAbstract coSystem;
			DRAROVEL_SDTS_XREF xref;
			
			// The datum code picks the geographic base system; the EPSG code 4326 is used for "X"
			// and also as the fallback for any other or empty datum value.
			xref = oTransfer.XREF;
			
			if (Borland.Delphi.Units.System.CompareStrings(xref.sDatum, "1") == 0)
			 coSystem = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4609);
			else
			 if (Borland.Delphi.Units.System.CompareStrings(xref.sDatum, "6") == 0)
			  coSystem = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4269);
			 else
			  if (Borland.Delphi.Units.System.CompareStrings(xref.sDatum, "W") == 0)
			   coSystem = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4322);
			  else
			   if (Borland.Delphi.Units.System.CompareStrings(xref.sDatum, "X") == 0)
			    coSystem = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4326);
			   else
			    coSystem = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4326);
			
			// System name "1" builds a projected system from the datum above, projection method
			// 9807, the DefaultParamsForUTM values for xref.nZone and unit 9001. "G" keeps the
			// datum as a geographic system, and anything else gives the unknown coordinate system.
			if (Borland.Delphi.Units.System.CompareStrings(xref.sSystemName, "1") == 0)
			{
				DRAROVEL_CSAbstract unit;
				DRAROVEL_CSAbstract method;
				DRAROVEL_CSProjParameters pars;

				method = GisCsProjections.CSProjList().ByEPSG(9807);

				pars = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParamsForUTM(xref.nZone);

				unit = GisCsBase.CSUnitsList().ByEPSG(9001);

				// Prepare is given -1 and the name "SDTS" together with the EPSG codes of the
				// datum, unit and method just looked up.
				this.CS = GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, "SDTS",
														 coSystem.EPSG, unit.EPSG, 
														 method.EPSG, pars);
			}
			else
			 if (Borland.Delphi.Units.System.CompareStrings(xref.sSystemName, "G") == 0)
			   CS = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(coSystem.EPSG);
			 else
			  CS = GisCsSystems.CSUnknownCoordinateSystem();
		}
		
		/// <summary>
		/// Read and prepare SDTS file structure on given layer.
		/// </summary>
		/// <param name="iLayer">
		/// must be valid (in range) and <see cref="oTransfer">oTransfer</see> must be opened
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadLayer([In] System.Int32 iLayer)
		{
			DRAROVEL_SDTSRawPolygon oPoly = null;
			System.Int32 iNumVert = 0;
			System.Int32 iPart = 0;
			System.Int32 iRing = 0;
			DRAROVEL_Shape shp = null;
			DRAROVEL_SDTSAttrReader poAttrReader = null;
			DRAROVEL_SDTSAttrRecord poAttrFeature;
			DRAROVEL_SDTSFeature poFeature;
			DRAROVEL_SDTSRawPoint oPoint;
			DRAROVEL_SDTSRawLine oLine;
			
			// Kept in a field because SetShapeAttributes reads oReader.DDFModule to decode string
			// values.
			oReader = oTransfer.GetLayerIndexedReader(iLayer);
			
			if (oReader != null)
			{
				
				// Starts reading from the first feature of this layer.
				oReader.Rewind();
				
				{
					
					#region aux module
					
					{
						{
							// Lists the modules referenced by the layer's features; each name is
							// turned back into a layer index and reader.
							Borland.Vcl.TStrings module_refs = oReader.ScanModuleReferences("*");
							
							try
							{
								if (module_refs.Count > 0)
								{
									System.Int32 _l = 0;
									
									for (iPart = _l; iPart <= module_refs.Count - 1; iPart++)
									{
										// The cast gives null when the referenced module is not an
										// attribute module; AddAttributeFields and the null check
										// below both accept that. After the loop, poAttrReader
										// holds the reader for the last name in the list, and only
										// that reader is read alongside the features.
										poAttrReader = oTransfer.GetLayerIndexedReader(oTransfer.FindLayer(module_refs.get_Strings(iPart))) as DRAROVEL_SDTSAttrReader;
										
										// extract attribute module structure
										AddAttributeFields(poAttrReader);
										
										// AddAttributeFields consumed the first record, so the
										// reader is rewound to pair its records with features from
										// the start.
										if (poAttrReader != null)
										 poAttrReader.Rewind();
									}
								}
								else
								 poAttrReader = null;
							}
							finally
							{
								// The string list is released even if a lookup or field definition
								// throws.
								System.Object _3 = module_refs;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref _3);
								module_refs = _3 as Borland.Vcl.TStrings;
							}
						}
					}
					
					#endregion // aux module
					
					
					// create all records into shape format
					
					if (oTransfer.GetLayerType(iLayer) == LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTPoly)
					 (oReader as DRAROVEL_SDTSPolygonReader).AssembleRings(oTransfer);
					
					// For polygon layers this runs after AssembleRings, so each polygon already
					// carries its ring arrays.
					poFeature = oReader.GetNextFeature();

					if (poFeature != null)
					{
						// One shape per feature; the loop ends when the reader returns null.
						do 
						{
							
							try
							{
								#region pre shape
								
								// Layer types without a case create no shape, so shp stays null
								// and SetShapeAttributes returns at once.
								switch (oTransfer.GetLayerType(iLayer))
								{
									case LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTPoint:
										#region SLTPoint
										
										oPoint = (poFeature) as DRAROVEL_SDTSRawPoint;
										
										shp = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionType2D);
										
										// Geometry is added between Lock and Unlock.
										shp.Lock(DRAROVEL_Lock.gisLockProjection);
										
										shp.AddPart();
										// A point feature contributes only its first coordinate
										// triple.
										shp.AddPoint3D(GisDefs.GisPoint3D(oPoint.dfX[0], oPoint.dfY[0], oPoint.dfZ[0]));

										shp.Unlock();

										#endregion // SLTPoint
										break;
										
									case LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTLine:
										#region SLTLine

										oLine = (poFeature) as DRAROVEL_SDTSRawLine;
										
										shp = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
										
										shp.Lock(DRAROVEL_Lock.gisLockProjection);
										
										shp.AddPart();
										{
											System.Int32 _l = 0;
											
											// All nVertices coordinates become one part; with
											// nVertices 0 the part stays empty.
											for (iNumVert = _l; iNumVert <= oLine.nVertices - 1; iNumVert++)
											 shp.AddPoint3D(GisDefs.GisPoint3D(oLine.padfX[iNumVert], oLine.padfY[iNumVert], oLine.padfZ[iNumVert]));
										}
										
										shp.Unlock();

										#endregion // SLTLine
										break;
										
									case LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTPoly:
										#region SLTPoly

										oPoly = (poFeature) as DRAROVEL_SDTSRawPolygon;
										
										shp = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionType2D);
										
										{
											System.Int32 _l = 0;
											
											// Each ring becomes its own part of the polygon shape.
											for (iRing = _l; iRing <= oPoly.nRings - 1; iRing++)
											{
												
												shp.Lock(DRAROVEL_Lock.gisLockProjection);
												
												shp.AddPart();
												
												// Ring length is the gap to the next ring start, or
												// to nVertices for the last ring. With arRingStart
												// [0, 5] and nVertices 9, ring 0 has 5 vertices and
												// ring 1 has 4.
												if (iRing == oPoly.nRings - 1)
												 iPart = oPoly.nVertices - oPoly.arRingStart[iRing];
												else
												 iPart = oPoly.arRingStart[iRing + 1] - oPoly.arRingStart[iRing];
												
												{
													System.Int32 _l2 = 0;
													
													// Vertices are taken from the shared coordinate
													// arrays starting at this ring's start offset.
													for (iNumVert = _l2; iNumVert <= iPart - 1; iNumVert++)
													 shp.AddPoint3D(GisDefs.GisPoint3D(oPoly.arX[oPoly.arRingStart[iRing] + iNumVert], oPoly.arY[oPoly.arRingStart[iRing] + iNumVert], oPoly.arZ[oPoly.arRingStart[iRing] + iNumVert]));
												}
											}
										}
										
										
										shp.Unlock();

										#endregion // SLTPoly
										break;
								}
								
								#endregion // pre shape
								
								
								#region attribute
								
								// One attribute record is read for each feature, so features and
								// attribute records are paired purely by order.
								if (poAttrReader != null)
								{
									
									poAttrFeature = (poAttrReader.GetNextFeature()) as DRAROVEL_SDTSAttrRecord;
									
									// The attribute record is released after use, even when
									// assigning values throws.
									try
									{
										// assign attribute value to the shape
										SetShapeAttributes(poAttrFeature, poFeature, shp);
									}
									finally
									{
										System.Object _4 = poAttrFeature;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref _4);
										poAttrFeature = _4 as DRAROVEL_SDTSAttrRecord;
									}
								}
								#endregion // attribute
								
							}
							finally
							{
								
								// Features from a non-indexed reader are released here; features
								// from an indexed reader are not freed by this loop.
								if (!(oReader.IsIndexed()))
								{
									System.Object _5 = poFeature;
									LorlaRel.NDK.Units.GisDefs.FreeObject(ref _5);
									poFeature = _5 as DRAROVEL_SDTSFeature;
								}
								
								// The next feature is fetched in the finally block so the loop
								// still advances when building the current shape throws, and shp
								// is cleared so it never carries over to the next feature.
								poFeature = oReader.GetNextFeature();
								shp = null;
							}
						}
						while (poFeature != null);
					}
				}
			}
		}
		
		/// <summary>
		/// Attribute definitions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AddAttributeFields([In] DRAROVEL_SDTSAttrReader reader)
		{
			// A null reader adds no fields.
			if (reader != null)
			{
				reader.Rewind();
				
				{
					DRAROVEL_DDFFieldDefn fieldDefn;
					DRAROVEL_DDFSubfieldDefn subfieldDefn;
					System.Int32 nw;
					System.Int32 ns;
					String fieldname;
					
					// Only the first record is read; its ATTR field definition sets the layer's
					// whole field list.
					DRAROVEL_SDTSAttrRecord attrRecord = (reader.GetNextFeature()) as DRAROVEL_SDTSAttrRecord;
					
					if (attrRecord != null)
					{
						try
						{
							fieldDefn = attrRecord.poATTR.FieldDefn;
							
							if (fieldDefn != null)
							{
								System.Int32 _l = 0;
								
								for (ns = _l; ns <= fieldDefn.SubfieldCount - 1; ns++)
								{
									subfieldDefn = fieldDefn.GetSubfield(ns);
									{
										// A zero subfield width becomes 1 so the field still gets
										// a usable width.
										nw = subfieldDefn.Width;
										
										if (nw == 0)
										 nw = 1;
										
										fieldname = subfieldDefn.Name;
										
										// Names already in the layer are skipped, so several
										// attribute modules with shared subfield names define each
										// field once.
										if (FindField(fieldname) == -1)
										{
											// Integers keep the subfield width, floats always get
											// width 10 with 4 decimals, strings keep the width,
											// and any other data type adds no field.
											switch (subfieldDefn.DataType)
											{
												case DRAROVEL_DDFDataType.DDFInt:
													AddFieldInternal(fieldname, DRAROVEL_FieldType.gisFieldTypeNumber, nw, 0);
													break;
													
												case DRAROVEL_DDFDataType.DDFFloat:
													AddFieldInternal(fieldname, DRAROVEL_FieldType.gisFieldTypeFloat, 10, 4);
													break;
													
												case DRAROVEL_DDFDataType.DDFString:
													AddFieldInternal(fieldname, DRAROVEL_FieldType.gisFieldTypeString, nw, 0);
													break;
											}
										}
									}
								}
							}
						}
						finally
						{
							// The record read only to learn the structure is released again.
							System.Object _6 = attrRecord;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref _6);
							attrRecord = _6 as DRAROVEL_SDTSAttrRecord;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Assign attribute (field) values into the shape.
		/// </summary>
		/// <param name="poAttr">
		/// attribute reader with current attribute record
		/// </param>
		/// <param name="poFeature">
		/// must be valid, current atribute record
		/// </param>
		/// <param name="newShape">
		/// must be valid, associated shape's data record
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetShapeAttributes([In] DRAROVEL_SDTSAttrRecord poAttr, [In] DRAROVEL_SDTSFeature poFeature, [In] DRAROVEL_Shape newShape)
		{
			System.Int32 nw = 0;
			
			// Any null argument leaves the shape without attribute values.
			if ((newShape == null) || (poFeature == null) || (poAttr == null))
			 return ;
			
			System.Int32 iFeat;
			System.Int32 _l = 0;
			DRAROVEL_DDFSubfieldDefn desc;
			System.Int32 isf;
			DRAROVEL_DDFField poATTR;
			System.Int32 ofieldfound = 0;
			System.Byte[] pachFieldData;
			DRAROVEL_DDFFieldDefn descat;
			System.Int32 fc;
			String ps;
			double pdr;
			System.Int32 pir;
			
			// The same ATTR field of poAttr is decoded on each pass, once for every attribute
			// reference of the feature.
			for (iFeat = _l; iFeat <= poFeature.nAttributes - 1; iFeat++)
			{
				
				{
					

					poATTR = poAttr.poATTR;
					
					if (poATTR != null)
					{
						descat = poATTR.FieldDefn;
						fc = 0;
						
						
						{
							System.Int32 _l2 = 0;
							
							// Each subfield is written into the shape field of the same name that
							// AddAttributeFields defined.
							for (isf = _l2; isf <= descat.SubfieldCount - 1; isf++)
							{
								desc = descat.GetSubfield(isf);
								
								{
									

									// GetSubfieldData returns the offset of this subfield inside
									// the whole record and sets nw to the bytes available. The
									// part of the record data from that offset onward is then
									// decoded with nw as the limit.
									pachFieldData = (System.Byte[])(Borland.Delphi.Units.System.SubArray(poAttr.poWholeRecord.Data, typeof(System.Byte).TypeHandle, poATTR.GetSubfieldData(desc, ref nw, fc), Int32.MaxValue));
									switch (desc.DataType)
									{
										case DRAROVEL_DDFDataType.DDFInt:
											pir = desc.GetIntData(pachFieldData, nw, ref ofieldfound);
											newShape.SetField(desc.Name, pir);
											break;
											
										case DRAROVEL_DDFDataType.DDFFloat:
											pdr = desc.GetFloatData(pachFieldData, nw, ref ofieldfound);
											newShape.SetField(desc.Name, pdr);
											break;
											
										case DRAROVEL_DDFDataType.DDFString:
											// String bytes are turned into a string by the
											// reader's DDF module before being stored.
											ps = oReader.DDFModule.DDFScanString(desc.GetStringData(pachFieldData, nw, ref ofieldfound), 0, Int32.MaxValue);
											newShape.SetField(desc.Name, ps);
											break;
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Loads the full transfer at the file Path into shapes; any failure is reported as a
		/// file-read EGIS_Exception.
		/// </summary>
		protected internal override void setUp()
		{
			Object _1;
			
			try
			{
				// Base setup runs first, before any shapes or fields are created.
				base.setUp();
				
				
				#region open transfer module
				
				oTransfer = new DRAROVEL_SDTSTransfer();
				
				try
				{
					// If Open fails nothing is read and no error is raised, but FFileInfo is still
					// set. On success the coordinate system is set once, before any layer is read.
					if (oTransfer.Open(Path))
					 {
						
						// read all layers
						
						SetCoordinateSystem();
						
						{
							System.Int32 _l = 0;
							System.Int32 iLayer;
							System.Int32 _l2 = oTransfer.LayerCount - 1;
							
							for (iLayer = _l; iLayer <= _l2; iLayer++)
							{
								
								// Raster layers belong to the separately registered raster class.
								if (oTransfer.GetLayerType(iLayer) == LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTRaster)
								 continue;
								
								// create all layer records
								ReadLayer(iLayer);
							}
						}
					}
				}
				finally
				{
					// The transfer is released after all layers are read, and also when reading
					// throws. The ref round-trip writes back whatever FreeObject leaves in the
					// variable.
					_1 = oTransfer;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref _1);
					oTransfer = _1 as DRAROVEL_SDTSTransfer;
				}
				
				#endregion // open transfer module
				
				FFileInfo = "SDTS";
			}
			catch (Exception ex)
			{
				// The original exception is stored as the current exception object before the
				// generic file-read error replaces it.
				Object ex_ = ex;
				Borland.Delphi.Units.System.ExceptionObject = ex_;
				
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
		}
		
		protected internal override void doDestroy()
		{
			base.doDestroy();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSDTS_TVP()
		{
			// Adds the persistent and in-memory flags to whatever subtype the base constructor
			// set.
			FSubType = FSubType | DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}
		
		/// <summary>
		/// Accepts a path only when the base check passes and the transfer opens with at least one
		/// usable layer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool PreRecognize([In] String _path, ref String _newPath)
		{
			System.Int32 _l;
			System.Int32 _l2;
			System.Int32 _l3;
			DRAROVEL_SDTSLayerType layerType;
			bool ok = false;
			// A temporary transfer is opened in the shared field and released in the finally block
			// below.
			oTransfer = new DRAROVEL_SDTSTransfer();
			
			bool result;
			Object _1;
			
			try
			{
				if (oTransfer.Open(_path))
				 {
					_l = 0;
					_l3 = oTransfer.LayerCount - 1;
					
					for (_l2 = _l; _l2 <= _l3; _l2++)
					{
						layerType = oTransfer.GetLayerType(_l2);
						
						// A layer counts when its type is at least SLTPoint and below SLTRaster; a
						// transfer with only raster layers leaves ok false.
						if ((layerType < LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTPoint) || (layerType >= LorlaRel.NDK.DRAROVEL_SDTSLayerType.SLTRaster))
						 continue;
						
						ok = true;
					}
				}
			}
			finally
			{
				_1 = oTransfer;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref _1);
				oTransfer = _1 as DRAROVEL_SDTSTransfer;
			}
			
			// The base check runs even when no usable layer was found.
			result = base.PreRecognize(_path, ref _newPath) && ok;
			return result;
		}
		
		/// <summary>
		/// Runs the unit's class constructor before this layer class is used.
		/// </summary>
		static DRAROVEL_LayerSDTS_TVP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDTS).TypeHandle);
		}
		
		/// <summary>
		/// Class record the registry uses to create DRAROVEL_LayerSDTS_TVP layers.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SdtsLayerClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerSDTS_TVP.SdtsLayerClass Instance;
			
			/// <summary>
			/// Init class instance fields.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SdtsLayerClass()
			{
				// Instances created through this class record are DRAROVEL_LayerSDTS_TVP layers.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSDTS_TVP).TypeHandle;
				// The vector layer class record is reported as the parent of this record.
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}
			
			static SdtsLayerClass()
			{
				// Instance is assigned before the layer's class constructor runs, so registration
				// code reached from there can use it.
				Instance = new DRAROVEL_LayerSDTS_TVP.SdtsLayerClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSDTS_TVP).TypeHandle);
			}
			
			/// <summary>
			/// Create class instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance()
			{
				System.Object result;
				
				// Each call returns a new, not yet set-up layer.
				result = new DRAROVEL_LayerSDTS_TVP();
				return result;
			}
		}
	}
}
