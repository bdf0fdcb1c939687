/*
 * Decodes CADRG map data into pixels: frame files hold 6 by 6 subframes of twelve-bit codes that
 * expand through four lookup tables and a palette into a 1536 by 1536 image. The path constructor
 * runs LoadIndex to read boundary, frame index and pathname records; the handler constructor runs
 * BuildSimpleFrames to group handler-supplied frames into sublayers. GetFrameBitmap and
 * GetFrameRowRGB call ActivateFrame, which caches eleven decoded frames in Frames, evicts by
 * FrameTimestamps, and loads through LoadFrame or LoadSimpleFrame depending on BDSubLayersList.
 * SetEndian sets SwapBytes, which every Swap helper consults.
 */
namespace LorlaRel.NDK
{
    using System;

    #pragma warning disable 1591

	/// <summary>
	/// CADRG decoding engine.
	/// </summary>
    public class DRAROVEL_FileCADRGDecoder : System.IDisposable
    {
        /// <summary>
        /// Transparency key color, set to 1, 8, 22 by the path and handler constructors. LoadFrame
        /// and LoadSimpleFrame shift any real palette entry equal to it, and GetFrameRowRGB writes
        /// it for palette index 216 or for a frame that failed to load.
        /// </summary>
        internal byte TransparentRedComponent;
        internal byte TransparentGreenComponent;
        internal byte TransparentBlueComponent;
        /// <summary>
        /// Holds 0 or 1, as chosen by the product-type comparisons in LoadIndex, LoadFrame and
        /// LoadSimpleFrame. A value of 1 makes the frame loaders read one byte per palette entry
        /// and copy it into red, green and blue. Each frame load can overwrite the value the index
        /// set.
        /// </summary>
        internal byte ProductTypeCode;

        /// <summary>
        /// OnReadFrame event
        /// </summary>
        internal DRAROVEL_FileCADRG_ReadFrameEvent ReadFrameHandler;

        /// <summary>
        /// Set to true once LoadIndex has read the whole table of contents; the constructors and
        /// DoReload reset it to false.
        /// </summary>
        internal bool IsLoaded;
        /// <summary>
        /// True when multi-byte fields in the current file must be byte-reversed. Only SetEndian
        /// sets it to true, so once set it stays set until a constructor or DoReload clears it.
        /// </summary>
        internal bool SwapBytes;
        /// <summary>
        /// Directory part of the table-of-contents path. LoadFrame prefixes it to frame file paths,
        /// and IsWithinBasePath uses it as the root that every resolved frame path must lie under.
        /// The handler constructor leaves it unset.
        /// </summary>
        internal string BasePath;
        /// <summary>
        /// Pathname records read after the frame index records. Each Offset is measured from the
        /// start of the frame index section, so GetPathByOffset can match a frame index record's
        /// PathnameRecordOffset against it.
        /// </summary>
        internal DRAROVEL_FileCADRG_PathnameRec[] PathnameRecords;
        /// <summary>
        /// Table-of-contents header read by LoadIndex. Its Endian byte decides SwapBytes, and
        /// LocationPhysical gives the offset of the component location section.
        /// </summary>
        internal DRAROVEL_FileCADRG_HeaderRec Header;
        /// <summary>
        /// Load time of each of the eleven cache slots in Frames; ActivateFrame evicts the slot
        /// with the earliest stamp when no slot is empty.
        /// </summary>
        internal Borland.Delphi.TDateTime[] FrameTimestamps;
        /// <summary>
        /// Eleven-slot cache of decoded frames. A slot whose FrameFileIndexID is uint.MaxValue is
        /// empty, and the field Frame indexes the slot that the loaders and pixel decoders work on.
        /// </summary>
        internal DRAROVEL_FileCADRG_Frame[] Frames;
        /// <summary>
        /// Index of currently loaded frame within CADRG map
        /// </summary>
        public Int32 Frame;

        /// <summary>
        /// Array of available CADRG frame indexes
        /// </summary>
        public DRAROVEL_FileCADRG_FrameFileIndexRec[] FrameFileIndexRecords;

        /// <summary>
        /// Array describing geographical extent of each frame
        /// </summary>
        public DRAROVEL_FileCADRG_BoundaryRectangleRec[] BoundaryRectangleRecords;

        /// <summary>
        /// All achievable layers
        /// </summary>
        public Borland.Vcl.TObjectList BDSubLayersList;

        /// <summary>
        /// List of simple frames for custom load
        /// </summary>
        public Borland.Vcl.TObjectList BDSimpleFramesList;

        /// <summary>
        /// Map series of current CADRG
        /// </summary>
        public DRAROVEL_FileCADRG_MapSeries MapSeriesCadrg;

        /// <summary>
        /// Layer currently available for render
        /// </summary>
        public DRAROVEL_FileCADRG_Sublayer CurrentLayer;

        /// <summary>
        /// Guards Dispose so the owned lists and the map series are freed only on the first call.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Parses the table of contents named by the static GisFileCADRG.Path. It finds the header,
        /// sets the byte order and looks up four component sections by ID. It then reads the
        /// boundary rectangles, the frame file index records and the pathname records that
        /// LoadFrame later resolves frame files from.
        /// </summary>
        internal void LoadIndex()
        {
            Borland.Vcl.TFileStream FileStream;
            var Filecheck = new byte[1024];
            int TheReturn;
            long LSEEK2PHDR;
            // Four slots are filled with the component IDs below. ReadComponentLocations fills the
            // Location and Length of each, leaving 0 for any ID the file does not list.
            var PhysicalLocationOfComponentIndical = new DRAROVEL_FileCADRG_ComponentLocationRec[4];
            FileStream = new Borland.Vcl.TFileStream(LorlaRel.NDK.Units.GisFileCADRG.Path, Borland.Vcl.Units.SysUtils.fmOpenRead);
            LSEEK2PHDR = 0;
            var ComponentLocation = new DRAROVEL_FileCADRG_BoundaryLocationRec();
            var FrameLocation = new DRAROVEL_FileCADRG_FrameLocationRec();
            long Position123;
            long Position2456;
            var InputedFrameFile = new byte[7];
            // The first seven bytes decide where the header starts. When they match the stored
            // marker, the header lies after a prefix that has to be searched; otherwise it starts
            // at offset 0.
            FileStream.ReadBuffer(InputedFrameFile, 7);
            if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.BytesToStringAll(InputedFrameFile), Strings.ResourceStrings.ResolveString(386664)) == 0)
            {
                // Scans at most 1024 bytes starting at 360 for a second marker; Math.Min keeps the
                // read inside a shorter file, so a 1000-byte file yields 640 bytes. The header
                // offset is 360 plus the returned position plus 11, so a match at 20 puts the
                // header at 391.
                FileStream.Seek(360L, Borland.Vcl.TSeekOrigin.soBeginning);
                Position123 = FileStream.Size - FileStream.Position;
                Position2456 = Math.Min(Position123, 1024L);
                FileStream.ReadBuffer(Filecheck, (int)Position2456);
                TheReturn = LorlaRel.NDK.Units.GisFileCADRG.pos_EX(Filecheck, 1024, 0, 0, Strings.ResourceStrings.ResolveString(386682), (PatternSearch.ChecksumMode)1);
                LSEEK2PHDR = 360 + TheReturn + 11;
            }

            FileStream.Seek(LSEEK2PHDR, Borland.Vcl.TSeekOrigin.soBeginning);
            Header.Read(FileStream);
            FileStream.Seek(4L, Borland.Vcl.TSeekOrigin.soCurrent);
            // SetEndian must run after Header.Read and before any Swap call, because the swap
            // helpers reverse bytes only once SwapBytes reflects this file's Endian byte.
            SetEndian(Header.Endian);
            SwapUInt16(ref Header.HeaderSectionLength);
            SwapUInt32(ref Header.LocationPhysical);

            // LocationPhysical is swapped first because it is used as the absolute seek target for
            // the component location section.
            FileStream.Seek(Header.LocationPhysical, Borland.Vcl.TSeekOrigin.soBeginning);
            PhysicalLocationOfComponentIndical[0].ID = 148;
            PhysicalLocationOfComponentIndical[1].ID = 149;
            PhysicalLocationOfComponentIndical[2].ID = 150;
            PhysicalLocationOfComponentIndical[3].ID = 151;

            // Reads the location section at the current position and fills Location for the four
            // IDs. Indexes 0 and 1 end up holding the boundary section header and its records;
            // indexes 2 and 3 hold the frame index section header and its records.
            ReadComponentLocations(FileStream, ref PhysicalLocationOfComponentIndical, 4);
            FileStream.Seek(PhysicalLocationOfComponentIndical[0].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            // Header of the boundary rectangle section; its NumberOfRecords sizes and drives the
            // filling of BoundaryRectangleRecords below.
            ComponentLocation.Read(FileStream);
            SwapUInt32(ref ComponentLocation.TableOffset);
            SwapUInt16(ref ComponentLocation.NumberOfRecords);
            SwapUInt16(ref ComponentLocation.RecordLength);
            FileStream.Seek(PhysicalLocationOfComponentIndical[1].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            // Math.Max keeps the length from going negative. For 3 records the array holds 3
            // entries, each initialized before Read fills it. With 0 records the loop below runs
            // no times, because 0 - 1 is -1 in int arithmetic.
            BoundaryRectangleRecords = new DRAROVEL_FileCADRG_BoundaryRectangleRec[Math.Max((int)ComponentLocation.NumberOfRecords, 0)];
            for (int ii = 0; ii < BoundaryRectangleRecords.Length; ii++)
                BoundaryRectangleRecords[ii].__Initialize__();
            // Records are read back to back from component 1's location. Every double and count is
            // byte-swapped in place when SwapBytes is set.
            for (var Counter = 0; Counter <= ComponentLocation.NumberOfRecords - 1; ++Counter)
            {
                BoundaryRectangleRecords[Counter].Read(FileStream);
                SwapDouble(ref BoundaryRectangleRecords[Counter].NWUpperLeftLatitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].NWUpperLeftLongitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].SWLowerLeftLatitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].SWLowerLeftLongitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].NEUpperRightLatitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].NEUpperRightLongitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].SELowerRightLatitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].SELowerRightLongitude);
                SwapDouble(ref BoundaryRectangleRecords[Counter].NSVerticalResolution);
                SwapDouble(ref BoundaryRectangleRecords[Counter].EWHorizontalResolution);
                SwapDouble(ref BoundaryRectangleRecords[Counter].LatitudeVerticalInterval);
                SwapDouble(ref BoundaryRectangleRecords[Counter].LongitudeHorizontalInterval);
                SwapUInt32(ref BoundaryRectangleRecords[Counter].NumberOfFramesNS);
                SwapUInt32(ref BoundaryRectangleRecords[Counter].NumberOfFramesEW);
            }

            // The first boundary record's product data type picks ProductTypeCode. An exact
            // five-character match gives 0, a match after trimming gives 1, and anything else
            // leaves the previous value. Index 0 is read, so at least one boundary record is
            // expected.
            if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.SubBytesToString(BoundaryRectangleRecords[0].ProductDataType, 0, 5), Strings.ResourceStrings.ResolveString(386708)) == 0)
                this.ProductTypeCode = 0;
            else
            {
                if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.SubBytesToString(BoundaryRectangleRecords[0].ProductDataType, 0, 5)), Strings.ResourceStrings.ResolveString(386722)) == 0)
                    this.ProductTypeCode = 1;
            }

            // Frame index section header; its two counts size FrameFileIndexRecords and
            // PathnameRecords below.
            FileStream.Seek(PhysicalLocationOfComponentIndical[2].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            FrameLocation.Read(FileStream);
            SwapUInt32(ref FrameLocation.TableOffset);
            SwapUInt32(ref FrameLocation.NumberOfFrameFileRecords);
            SwapUInt16(ref FrameLocation.NumberOfpathNameRecords);
            SwapUInt16(ref FrameLocation.FrameFileRecordLength);
            FrameFileIndexRecords = new DRAROVEL_FileCADRG_FrameFileIndexRec[Math.Max((int)FrameLocation.NumberOfFrameFileRecords, 0)];
            for (var Counter = 0; Counter <= (int)FrameLocation.NumberOfFrameFileRecords - 1; ++Counter)
                FrameFileIndexRecords[Counter].__Initialize__();
            PathnameRecords = new DRAROVEL_FileCADRG_PathnameRec[Math.Max((int)FrameLocation.NumberOfpathNameRecords, 0)];
            // Frame index records start at component 3, and the pathname records follow them
            // directly, so the pathname loop continues from wherever the last frame index record
            // ended.
            FileStream.Seek(PhysicalLocationOfComponentIndical[3].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            for (var Counter = 0; Counter <= (int)FrameLocation.NumberOfFrameFileRecords - 1; ++Counter)
            {
                FrameFileIndexRecords[Counter].Read(FileStream);
                SwapUInt16(ref FrameFileIndexRecords[Counter].BoundaryRectangleNumber);
                SwapUInt16(ref FrameFileIndexRecords[Counter].FrameLocationRowNumber);
                SwapUInt16(ref FrameFileIndexRecords[Counter].FrameLocationColumnNumber);
                SwapUInt32(ref FrameFileIndexRecords[Counter].PathnameRecordOffset);
            }

            for (var Counter = 0; Counter <= FrameLocation.NumberOfpathNameRecords - 1; ++Counter)
            {
                // Offset is taken relative to component 3's start, and GetPathByOffset compares it
                // directly with PathnameRecordOffset. A pathname record starting 600 bytes past
                // that location gets Offset 600, so a frame index record holding 600 resolves to
                // it.
                PathnameRecords[Counter].Offset = (uint)(FileStream.Position - PhysicalLocationOfComponentIndical[3].Location);
                // Each pathname record is a two-byte length followed by that many path bytes. The
                // length is swapped before it sizes the byte array.
                FileStream.ReadBuffer(ref PathnameRecords[Counter].Length, 2);
                SwapUInt16(ref PathnameRecords[Counter].Length);
                PathnameRecords[Counter].Path = new byte[Math.Max((int)PathnameRecords[Counter].Length, 0)];
                FileStream.ReadBuffer(PathnameRecords[Counter].Path, PathnameRecords[Counter].Length);
            }

            FileStream.Free();
            // Reached only when every read above succeeded.
            IsLoaded = true;
        }

        /// <summary>
        /// Pulls frame descriptions one at a time from ReadFrameHandler and splits them into groups
        /// of consecutive frames that share series and scale. A group is also cut where a frame
        /// does not sit directly east of the previous one at the same lower latitude. Each group
        /// with at least one existing file becomes a sublayer, and its frames are appended to
        /// BDSimpleFramesList; groups with no existing file are freed. The order in which the
        /// handler delivers frames therefore decides the grouping.
        /// </summary>
        internal void BuildSimpleFrames()
        {
            // Both lists are emptied if they exist, otherwise created. The non-null
            // BDSubLayersList is what later makes ActivateFrame load through LoadSimpleFrame.
            if (BDSubLayersList != null)
                BDSubLayersList.Clear();
            else
                BDSubLayersList = new Borland.Vcl.TObjectList();
            if (BDSimpleFramesList != null)
                BDSimpleFramesList.Clear();
            else
                BDSimpleFramesList = new Borland.Vcl.TObjectList();

            // Source gathers one group at a time. Items holds the group's SimpleFrame objects,
            // Sublayer is created at the group's first existing file, and Map holds the entry
            // returned by MapSeriesCadrg.
            var Source = default(App.CadrgLayers.CadrgSource);
            Source.Items = new Borland.Vcl.TList();
            DRAROVEL_FileCADRG_SimpleFrame LastFrame;
            int SeriesId;
            int Scale;
            int PrevSeriesId;
            int PrevScale;
            bool Exists;
            string FramePath;
            // One MapInfo object is refilled for every existing frame and handed to AddUniqueMap,
            // then freed in the finally block.
            var MapInfo = new DRAROVEL_FileCADRG_Map();
            bool Eof = false;
            var Current = new DRAROVEL_FileCADRG_SimpleFrame();
            try
            {
                // The handler fills Current and sets Eof when no frame is left. If Eof is set on
                // this first call, no sublayer is built.
                ReadFrameHandler(this, ref Current, ref Eof);
                if (!Eof)
                {
                    // LastFrame is compared only once Items holds a frame, so this initial value
                    // is never tested.
                    LastFrame = Current;
                    do
                    {
                        // Each outer pass starts a new group with the frame left in Current. The
                        // Prev values equal the current ones, so the inner loop runs at least
                        // once.
                        SeriesId = MapSeriesCadrg.GetSeriesCodeId(Current.SeriesCode);
                        PrevSeriesId = SeriesId;
                        Scale = Current.Scale;
                        PrevScale = Scale;
                        Source.Sublayer = null;
                        Source.Items.Clear();
                        // Runs while the series id and scale match the previous frame's. A change
                        // leaves Current pending for the next group.
                        while ((SeriesId == PrevSeriesId) && (Scale == PrevScale))
                        {
                            FramePath = Current.Path;
                            // Only frames whose file exists create the sublayer and register a
                            // map. Missing frames still join the group, marked unavailable.
                            Exists = LorlaRel.NDK.Units.GisDefs.SafeFileExists(FramePath);
                            if (Exists)
                            {
                                if (Source.Sublayer == null)
                                {
                                    Source.Sublayer = new DRAROVEL_FileCADRG_Sublayer();
                                    BDSubLayersList.Add(Source.Sublayer);
                                }

                                // ProductNameId is 1 only when the product name equals the stored
                                // resource string, otherwise 0. The series code id comes from the
                                // same lookup that is used for grouping.
                                MapInfo.Scale = Current.Scale;
                                MapInfo.ProductName = Current.ProductName;
                                if (Borland.Delphi.Units.System.CompareStrings(MapInfo.ProductName, Strings.ResourceStrings.ResolveString(386732)) == 0)
                                    MapInfo.ProductNameId = 1;
                                else
                                    MapInfo.ProductNameId = 0;
                                MapInfo.SeriesCode = Current.SeriesCode;
                                MapInfo.SeriesCodeId = MapSeriesCadrg.GetSeriesCodeId(MapInfo.SeriesCode);
                                MapInfo.Enabled = true;
                                Source.Map = MapSeriesCadrg.AddUniqueMap(MapInfo);
                            }

                            // Breaks the group when the new frame's lower-left longitude differs
                            // from the last frame's upper-right longitude, or when its lower-left
                            // latitude differs. Current is not stored, so it opens the next group.
                            // Exact double equality is used: an upper-right 10.5 followed by a
                            // lower-left 10.5 continues the row.
                            if ((Source.Items.Count > 0) && ((LastFrame.NEUpperRightLongitude != Current.SWLowerLeftLongitude) || (LastFrame.SWLowerLeftLatitude != Current.SWLowerLeftLatitude)))
                                break;

                            // A fresh SimpleFrame copies the path, corners and existence, so the
                            // handler can refill Current without altering the stored entry.
                            LastFrame = new DRAROVEL_FileCADRG_SimpleFrame();
                            LastFrame.Path = FramePath;
                            LastFrame.SWLowerLeftLatitude = Current.SWLowerLeftLatitude;
                            LastFrame.SWLowerLeftLongitude = Current.SWLowerLeftLongitude;
                            LastFrame.NEUpperRightLatitude = Current.NEUpperRightLatitude;
                            LastFrame.NEUpperRightLongitude = Current.NEUpperRightLongitude;
                            LastFrame.Available = Exists;
                            Source.Items.Add(LastFrame);
                            // Reads the next frame. On Eof the group ends with every frame so far
                            // added, and the outer do-while then stops.
                            ReadFrameHandler(this, ref Current, ref Eof);
                            if (Eof)
                                break;
                            // PrevSeriesId and PrevScale take the values of the frame just stored,
                            // so the loop test compares consecutive frames.
                            PrevSeriesId = SeriesId;
                            SeriesId = MapSeriesCadrg.GetSeriesCodeId(Current.SeriesCode);
                            PrevScale = Scale;
                            Scale = Current.Scale;
                        }

                        // A group with a sublayer moves its frames into BDSimpleFramesList. A
                        // group whose files are all missing frees its frames, walking backwards
                        // through Items.
                        if (Source.Sublayer != null)
                            AddSublayer(this, ref Source);
                        else
                        {
                            for (var Counter = Source.Items.Count - 1; Counter >= 0; --Counter)
                                (Source.Items[Counter] as DRAROVEL_FileCADRG_SimpleFrame).Free();
                        }
                    } while (!Eof);
                }
            }
            finally
            {
                // FreeObject takes a ref object, so each field goes through a local and the result
                // is written back. On normal completion, every frame in Items has already been
                // handed to BDSimpleFramesList or freed, and only the list container is released
                // here.
                object MapObject = MapInfo;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref MapObject);
                MapInfo = MapObject as DRAROVEL_FileCADRG_Map;
                object ItemsObject = Source.Items;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref ItemsObject);
                Source.Items = ItemsObject as Borland.Vcl.TList;
            }
        }

        /// <summary>
        /// Loads the frame file named by FrameFileIndexRecords[_frmFileIndex] into cache slot
        /// Frame. It reads the coverage, four 16384-byte lookup tables, the present subframes'
        /// 6144-byte code blocks and a 216- or 217-entry palette. IsFrameValid is cleared first and
        /// set only at the end, so a missing or rejected file leaves the slot tagged with the index
        /// but marked invalid. Any exception while reading becomes an EGIS_Exception naming the
        /// frame path.
        /// </summary>
        internal void LoadFrame(uint _frmFileIndex)
        {
            var FrameHeader = new DRAROVEL_FileCADRG_HeaderRec();
            var ComponentLocation = new DRAROVEL_FileCADRG_CompressionHeaderRec();
            uint ToTake = 0;
            ushort LocationTableID = 0;
            var ImageLocation = new DRAROVEL_FileCADRG_ImageDescriptionHeaderRec();
            var ImageDisplayParameters = new DRAROVEL_FileCADRG_ImageDisplayParametersHeaderRec();
            var ColorHeader = new DRAROVEL_FileCADRG_ColorHeaderRec();
            var ColorMapOffsetLocation = new DRAROVEL_FileCADRG_ColorMapHeaderRec();
            DRAROVEL_FileCADRG_ColorOffsetRec[] ColorOffsetRec;
            Borland.Vcl.TFileStream FileStream;
            var Filecheck = new byte[1024];
            FrameHeader.__Initialize__();
            int TheReturn;
            long LSEEK2PHDR;
            var PhysicalLocationOfComponentIndical = new DRAROVEL_FileCADRG_ComponentLocationRec[10];
            var LookupTable = new DRAROVEL_FileCADRG_CompressionLookupRecord[4];
            var MaskOffsets = new uint[6, 6];
            ColorHeader.__Initialize__();
            // The slot is tagged before loading, so ActivateFrame treats this index as cached even
            // if the load returns early below.
            Frames[Frame].IsFrameValid = false;
            Frames[Frame].FrameFileIndexID = _frmFileIndex;
            // The file name is the first 12 bytes of the index record. The folder comes from the
            // pathname record whose offset matches PathnameRecordOffset, or is empty if none
            // matches.
            byte[] FileName = Borland.Delphi.Units.System.SubBytes(FrameFileIndexRecords[_frmFileIndex].FrameFileName, 0, 12);
            byte[] FolderName = Borland.Delphi.Units.System.StringToBytes(GetPathByOffset(FrameFileIndexRecords[_frmFileIndex].PathnameRecordOffset));
            // FramePath is only checked for existence and reported in errors. The stream is opened
            // on FrameFile, which is built from the same folder and name with a different resource
            // string after the base path.
            string FramePath = string.Concat(BasePath, Strings.ResourceStrings.ResolveString(386742), Borland.Delphi.Units.System.BytesToString(FolderName), Borland.Delphi.Units.System.BytesToString(FileName));
            if (!LorlaRel.NDK.Units.GisDefs.SafeFileExists(FramePath))
                return;
            string FrameFile = string.Concat(BasePath, Strings.ResourceStrings.ResolveString(386748), Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.ConcatBytes(FolderName, FileName)));
            // Both paths must resolve under BasePath. A folder string that leads outside it makes
            // the method return with the slot still invalid.
            if (!IsWithinBasePath(FramePath) || !IsWithinBasePath(FrameFile))
                return;
            FileStream = new Borland.Vcl.TFileStream(FrameFile, Borland.Vcl.Units.SysUtils.fmOpenRead);
            try
            {
                LSEEK2PHDR = 0;
                int MaxPixelRGB;
                long Position123;
                long Position2456;
                var InputedFrameFile = new byte[7];
                FileStream.ReadBuffer(InputedFrameFile, 7);
                // Same header-location logic as LoadIndex, using its own marker strings.
                if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.BytesToStringAll(InputedFrameFile), Strings.ResourceStrings.ResolveString(386754)) == 0)
                {
                    FileStream.Seek(360L, Borland.Vcl.TSeekOrigin.soBeginning);
                    Position123 = FileStream.Size - FileStream.Position;
                    Position2456 = Math.Min(Position123, 1024L);
                    FileStream.ReadBuffer(Filecheck, (int)Position2456);
                    TheReturn = LorlaRel.NDK.Units.GisFileCADRG.pos_EX(Filecheck, 1024, 0, 0, Strings.ResourceStrings.ResolveString(386772), (PatternSearch.ChecksumMode)1);
                    LSEEK2PHDR = 360 + TheReturn + 11;
                }

                FileStream.Seek(LSEEK2PHDR, Borland.Vcl.TSeekOrigin.soBeginning);
                FrameHeader.Read(FileStream);
                // Each frame file sets the byte order from its own header, though SetEndian can
                // only turn SwapBytes on.
                SetEndian(FrameHeader.Endian);
                SwapUInt16(ref FrameHeader.HeaderSectionLength);
                SwapUInt32(ref FrameHeader.LocationPhysical);

                FileStream.Seek(FrameHeader.LocationPhysical, Borland.Vcl.TSeekOrigin.soBeginning);
                // Ten component IDs are looked up. Below, index 9 gives coverage, 0 the
                // compression section, 2 the lookup tables, 1 the image description, 5 the mask
                // table base, 4 the display parameters, 3 the subframe data, 6 the color header
                // and 7 the color map.
                PhysicalLocationOfComponentIndical[0].ID = 131;
                PhysicalLocationOfComponentIndical[1].ID = 136;
                PhysicalLocationOfComponentIndical[2].ID = 132;
                PhysicalLocationOfComponentIndical[3].ID = 140;
                PhysicalLocationOfComponentIndical[4].ID = 137;
                PhysicalLocationOfComponentIndical[5].ID = 138;
                PhysicalLocationOfComponentIndical[6].ID = 134;
                PhysicalLocationOfComponentIndical[7].ID = 135;
                PhysicalLocationOfComponentIndical[8].ID = 139;
                PhysicalLocationOfComponentIndical[9].ID = 130;

                ReadComponentLocations(FileStream, ref PhysicalLocationOfComponentIndical, 10);
                // The product data type is read from a fixed offset into
                // BoundaryRectangleRecords[0], replacing what LoadIndex stored there.
                // ProductTypeCode is then decided as in LoadIndex.
                FileStream.Seek(481L, Borland.Vcl.TSeekOrigin.soBeginning);
                FileStream.Read(ref BoundaryRectangleRecords[0].ProductDataType, 5);
                if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.SubBytesToString(BoundaryRectangleRecords[0].ProductDataType, 0, 5), Strings.ResourceStrings.ResolveString(386798)) == 0)
                    this.ProductTypeCode = 0;
                else
                {
                    if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.SubBytesToString(BoundaryRectangleRecords[0].ProductDataType, 0, 5)), Strings.ResourceStrings.ResolveString(386812)) == 0)
                        this.ProductTypeCode = 1;
                }

                FileStream.Seek(PhysicalLocationOfComponentIndical[9].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                // This frame's coverage is read straight into the cache slot and swapped field by
                // field.
                Frames[Frame].Coverage.Read(FileStream);
                SwapDouble(ref Frames[Frame].Coverage.NWUpperLeftLatitude);
                SwapDouble(ref Frames[Frame].Coverage.NWUpperLeftLongitude);
                SwapDouble(ref Frames[Frame].Coverage.SWLowerLeftLatitude);
                SwapDouble(ref Frames[Frame].Coverage.SWLowerLeftLongitude);
                SwapDouble(ref Frames[Frame].Coverage.NEUpperRightLatitude);
                SwapDouble(ref Frames[Frame].Coverage.NEUpperRightLongitude);
                SwapDouble(ref Frames[Frame].Coverage.SELowerRightLatitude);
                SwapDouble(ref Frames[Frame].Coverage.SELowerRightLongitude);
                SwapDouble(ref Frames[Frame].Coverage.NSVerticalResolution);
                SwapDouble(ref Frames[Frame].Coverage.EWHorizontalResolution);
                SwapDouble(ref Frames[Frame].Coverage.LatitudeVerticalInterval);
                SwapDouble(ref Frames[Frame].Coverage.LongitudeHorizontalInterval);
                FileStream.Seek(PhysicalLocationOfComponentIndical[0].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                ComponentLocation.Read(FileStream);
                SwapUInt16(ref ComponentLocation.CompressionAlgorithmId);
                SwapUInt16(ref ComponentLocation.NumberOfCompressionLookupOffsetRecords);
                SwapUInt16(ref ComponentLocation.NumberOfCompressionParameterOffsetRecords);
                // When no lookup section is listed (location 0), the lookup header is taken 6
                // bytes past the compression section start.
                if (PhysicalLocationOfComponentIndical[2].Location == 0)
                    FileStream.Seek(PhysicalLocationOfComponentIndical[0].Location + 6u, Borland.Vcl.TSeekOrigin.soBeginning);
                else
                    FileStream.Seek(PhysicalLocationOfComponentIndical[2].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                // Reads the four-byte and two-byte fields that precede the lookup offset records,
                // so the four records below start at the right position.
                FileStream.ReadBuffer(ref ToTake, 4);
                SwapUInt32(ref ToTake);
                FileStream.ReadBuffer(ref LocationTableID, 2);
                SwapUInt16(ref LocationTableID);
                for (var Counter = 0; Counter <= 4 - 1; ++Counter)
                {
                    LookupTable[Counter].Read(FileStream);
                    SwapUInt16(ref LookupTable[Counter].LookupTableId);
                    SwapUInt32(ref LookupTable[Counter].NumberOfLookupRecords);
                    SwapUInt16(ref LookupTable[Counter].NumberOfValues);
                    SwapUInt16(ref LookupTable[Counter].LookupValueBitLength);
                    SwapUInt32(ref LookupTable[Counter].LookupTableOffset);
                }

                // Each table is 16384 bytes: 4096 twelve-bit codes times four output pixels. The
                // tables land in CompressionTable at 0, 16384, 32768 and 49152. Table k holds
                // pixel row k of each 4 by 4 block, which is how GetFrameBitmap and GetFrameRowRGB
                // index it.
                MaxPixelRGB = 0;
                for (var Counter = 0; Counter <= 4 - 1; ++Counter)
                {
                    FileStream.Seek(PhysicalLocationOfComponentIndical[2].Location + LookupTable[Counter].LookupTableOffset, Borland.Vcl.TSeekOrigin.soBeginning);
                    FileStream.Read(ref Frames[Frame].CompressionTable, MaxPixelRGB, 16384);
                    MaxPixelRGB += 16384;
                }

                FileStream.Seek(PhysicalLocationOfComponentIndical[1].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                ImageLocation.Read(FileStream);
                SwapUInt16(ref ImageLocation.NumberOfSpectralGroups);
                SwapUInt16(ref ImageLocation.NumberOfSubframeTables);
                SwapUInt16(ref ImageLocation.NumberOfSpectralBandTables);
                SwapUInt16(ref ImageLocation.NumberOfSpectralBandLinesPerImageRow);
                SwapUInt16(ref ImageLocation.NumberOfSubframesEastWestDirection);
                SwapUInt16(ref ImageLocation.NumberOfSubframesNorthSouthDirection);
                SwapUInt32(ref ImageLocation.NumberOfOutputColumnsPerSubframe);
                SwapUInt32(ref ImageLocation.NumberOfOutputRowsPerSubframe);
                SwapUInt32(ref ImageLocation.SubframeMaskTableOffset);
                SwapUInt32(ref ImageLocation.TransparencyMaskTableOffset);
                // An all-ones SubframeMaskTableOffset means there is no mask table, so all 36
                // subframes count as present. SubFrameMasked is reset because the slot may still
                // hold flags from a previous frame.
                if (ImageLocation.SubframeMaskTableOffset == uint.MaxValue)
                    Frames[Frame].AllSubframesPresent = true;
                else
                    Frames[Frame].AllSubframesPresent = false;
                for (var VCounter = 0; VCounter <= 5; ++VCounter)
                {
                    for (var Counter = 0; Counter <= 5; ++Counter)
                        Frames[Frame].SubFrameMasked[VCounter, Counter] = false;
                }

                if (!Frames[Frame].AllSubframesPresent)
                {
                    // The mask table lies SubframeMaskTableOffset bytes past component 5's start
                    // and holds 36 four-byte entries in row-major 6 by 6 order. An all-ones entry
                    // marks that subframe as absent.
                    FileStream.Seek(PhysicalLocationOfComponentIndical[5].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                    FileStream.Seek(ImageLocation.SubframeMaskTableOffset, Borland.Vcl.TSeekOrigin.soCurrent);
                    for (var VCounter = 0; VCounter <= 5; ++VCounter)
                    {
                        for (var Counter = 0; Counter <= 5; ++Counter)
                        {
                            FileStream.ReadBuffer(ref MaskOffsets[VCounter, Counter], 4);
                            SwapUInt32(ref MaskOffsets[VCounter, Counter]);
                            if (MaskOffsets[VCounter, Counter] == uint.MaxValue)
                                Frames[Frame].SubFrameMasked[VCounter, Counter] = true;
                        }
                    }
                }

                FileStream.Seek(PhysicalLocationOfComponentIndical[4].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                ImageDisplayParameters.Read(FileStream);
                SwapUInt32(ref ImageDisplayParameters.NumberOfImageRows);
                SwapUInt32(ref ImageDisplayParameters.NumberOfImageCodesPerRow);
                // When component 3 is listed, subframe data starts there; otherwise reading
                // continues right after the display parameters.
                if (PhysicalLocationOfComponentIndical[3].Location != 0)
                    FileStream.Seek(PhysicalLocationOfComponentIndical[3].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                // Only present subframes are stored in the file, back to back, each 6144 bytes: 64
                // by 64 codes at 12 bits, or 96 bytes per code row. Each goes to slot offset
                // (row*6+column)*6144, so row 1, column 2 lands at 49152.
                for (var VCounter = 0; VCounter <= 5; ++VCounter)
                {
                    for (var Counter = 0; Counter <= 5; ++Counter)
                    {
                        if (!Frames[Frame].SubFrameMasked[VCounter, Counter])
                            FileStream.Read(ref Frames[Frame].SubFrameData, (VCounter * 6 + Counter) * 6144, 6144);
                    }
                }

                // The color header gives the number of color offset records. Those records are
                // read right after the color map header at component 7.
                FileStream.Seek(PhysicalLocationOfComponentIndical[6].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                ColorHeader.Read(FileStream);
                ColorOffsetRec = new DRAROVEL_FileCADRG_ColorOffsetRec[Math.Max((int)ColorHeader.NumberOfColorOffsetRecords, 0)];
                FileStream.Seek(PhysicalLocationOfComponentIndical[7].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                ColorMapOffsetLocation.Read(FileStream);
                SwapUInt32(ref ColorMapOffsetLocation.ColorMapOffsetTableOffset);
                SwapUInt16(ref ColorMapOffsetLocation.ColorOffsetRecordLength);
                for (var Counter = 0; Counter <= ColorHeader.NumberOfColorOffsetRecords - 1; ++Counter)
                {
                    ColorOffsetRec[Counter].Read(FileStream);
                    SwapUInt16(ref ColorOffsetRec[Counter].ColorTableId);
                    SwapUInt32(ref ColorOffsetRec[Counter].NumberOfColorRecords);
                    SwapUInt16(ref ColorOffsetRec[Counter].HistogramRecordLength);
                    SwapUInt32(ref ColorOffsetRec[Counter].ColorTableOffset);
                    SwapUInt32(ref ColorOffsetRec[Counter].HistogramTableOffset);
                    // The first offset record with 216 or 217 colors is used, and the loop then
                    // stops. Records with other counts are read past in sequence.
                    if ((ColorOffsetRec[Counter].NumberOfColorRecords == 216) || (ColorOffsetRec[Counter].NumberOfColorRecords == 217))
                    {
                        Frames[Frame].NumberOfColors = (byte)ColorOffsetRec[Counter].NumberOfColorRecords;
                        // The color table offset is relative to component 7's start.
                        FileStream.Seek(PhysicalLocationOfComponentIndical[7].Location + ColorOffsetRec[Counter].ColorTableOffset, Borland.Vcl.TSeekOrigin.soBeginning);
                        for (var RCounter = 0; RCounter <= (int)ColorOffsetRec[Counter].NumberOfColorRecords - 1; ++RCounter)
                        {
                            // For product type 1, each entry is one byte copied into all three
                            // channels; otherwise a full entry is read.
                            if (ProductTypeCode == 1)
                            {
                                FileStream.ReadBuffer(ref Frames[Frame].ColorTable[RCounter].Monochrome, 1);
                                Frames[Frame].ColorTable[RCounter].Red = Frames[Frame].ColorTable[RCounter].Monochrome;
                                Frames[Frame].ColorTable[RCounter].Green = Frames[Frame].ColorTable[RCounter].Monochrome;
                                Frames[Frame].ColorTable[RCounter].Blue = Frames[Frame].ColorTable[RCounter].Monochrome;
                            }
                            else
                            {
                                Frames[Frame].ColorTable[RCounter].Read(FileStream);
                                // A real color equal to the transparency key has its blue moved by
                                // one, so 1, 8, 22 becomes 1, 8, 21 and only the reserved entry
                                // matches the key. A key blue of 0 would move to 1 instead.
                                if ((Frames[Frame].ColorTable[RCounter].Red == TransparentRedComponent) && (Frames[Frame].ColorTable[RCounter].Green == TransparentGreenComponent) && (Frames[Frame].ColorTable[RCounter].Blue == TransparentBlueComponent))
                                {
                                    if (TransparentBlueComponent > 0)
                                        Frames[Frame].ColorTable[RCounter].Blue = (byte)(TransparentBlueComponent - 1);
                                    else
                                        Frames[Frame].ColorTable[RCounter].Blue = (byte)(TransparentBlueComponent + 1);
                                }
                            }
                        }

                        // With 217 colors, entry 216 is overwritten with the transparency key;
                        // GetFrameRowRGB also emits the key for index 216.
                        if (ColorOffsetRec[Counter].NumberOfColorRecords == 217)
                        {
                            Frames[Frame].ColorTable[216].Red = TransparentRedComponent;
                            Frames[Frame].ColorTable[216].Green = TransparentGreenComponent;
                            Frames[Frame].ColorTable[216].Blue = TransparentBlueComponent;
                        }

                        break;
                    }
                }

                FileStream.Dispose();
                // Reached only when every read succeeded.
                Frames[Frame].IsFrameValid = true;
            }
            catch (Exception)
            {
                // The caught exception is replaced by one carrying the file-read resource message
                // and FramePath.
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, FramePath, 0);
            }
        }

        /// <summary>
        /// Decodes like LoadFrame, but for a frame listed in BDSimpleFramesList. The path comes
        /// from the SimpleFrame at _frmFileIndex and is not checked against a base path. The
        /// product name is read into a local buffer, and an unrecognised name gives ProductTypeCode
        /// 1. Read errors propagate unwrapped.
        /// </summary>
        internal void LoadSimpleFrame(uint _frmFileIndex)
        {
            var FrameHeader = new DRAROVEL_FileCADRG_HeaderRec();
            var ComponentLocation = new DRAROVEL_FileCADRG_CompressionHeaderRec();
            uint ToTake = 0;
            ushort LocationTableID = 0;
            var ImageLocation = new DRAROVEL_FileCADRG_ImageDescriptionHeaderRec();
            var ImageDisplayParameters = new DRAROVEL_FileCADRG_ImageDisplayParametersHeaderRec();
            var ColorHeader = new DRAROVEL_FileCADRG_ColorHeaderRec();
            var ColorMapOffsetLocation = new DRAROVEL_FileCADRG_ColorMapHeaderRec();
            DRAROVEL_FileCADRG_ColorOffsetRec[] ColorOffsetRec;
            Borland.Vcl.TFileStream FileStream;
            var Filecheck = new byte[1024];
            FrameHeader.__Initialize__();
            int TheReturn;
            long LSEEK2PHDR;
            var PhysicalLocationOfComponentIndical = new DRAROVEL_FileCADRG_ComponentLocationRec[10];
            var LookupTable = new DRAROVEL_FileCADRG_CompressionLookupRecord[4];
            var MaskOffsets = new uint[6, 6];
            ColorHeader.__Initialize__();
            string FramePath;
            int MaxPixelRGB;
            var ProductName = new byte[5];
            // Tagging precedes the existence check, as in LoadFrame, so a missing file leaves the
            // slot cached but invalid.
            Frames[Frame].IsFrameValid = false;
            Frames[Frame].FrameFileIndexID = _frmFileIndex;
            // _frmFileIndex indexes BDSimpleFramesList, which AddSublayer fills in group order. A
            // sublayer's FrameStartIndex to FrameStopIndex range therefore addresses its frames
            // here.
            FramePath = (BDSimpleFramesList[(int)_frmFileIndex] as DRAROVEL_FileCADRG_SimpleFrame).Path;
            if (!LorlaRel.NDK.Units.GisDefs.SafeFileExists(FramePath))
                return;
            FileStream = new Borland.Vcl.TFileStream(FramePath, Borland.Vcl.Units.SysUtils.fmOpenRead);
            LSEEK2PHDR = 0;
            long Position123;
            long Position2456;
            var InputedFrameFile = new byte[7];
            FileStream.ReadBuffer(InputedFrameFile, 7);
            if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.BytesToStringAll(InputedFrameFile), Strings.ResourceStrings.ResolveString(386822)) == 0)
            {
                FileStream.Seek(360L, Borland.Vcl.TSeekOrigin.soBeginning);
                Position123 = FileStream.Size - FileStream.Position;
                Position2456 = Math.Min(Position123, 1024L);
                FileStream.ReadBuffer(Filecheck, (int)Position2456);
                TheReturn = LorlaRel.NDK.Units.GisFileCADRG.pos_EX(Filecheck, 1024, 0, 0, Strings.ResourceStrings.ResolveString(386840), (PatternSearch.ChecksumMode)1);
                LSEEK2PHDR = 360 + TheReturn + 11;
            }

            FileStream.Seek(LSEEK2PHDR, Borland.Vcl.TSeekOrigin.soBeginning);
            FrameHeader.Read(FileStream);
            SetEndian(FrameHeader.Endian);
            SwapUInt16(ref FrameHeader.HeaderSectionLength);
            SwapUInt32(ref FrameHeader.LocationPhysical);

            FileStream.Seek(FrameHeader.LocationPhysical, Borland.Vcl.TSeekOrigin.soBeginning);
            PhysicalLocationOfComponentIndical[0].ID = 131;
            PhysicalLocationOfComponentIndical[1].ID = 136;
            PhysicalLocationOfComponentIndical[2].ID = 132;
            PhysicalLocationOfComponentIndical[3].ID = 140;
            PhysicalLocationOfComponentIndical[4].ID = 137;
            PhysicalLocationOfComponentIndical[5].ID = 138;
            PhysicalLocationOfComponentIndical[6].ID = 134;
            PhysicalLocationOfComponentIndical[7].ID = 135;
            PhysicalLocationOfComponentIndical[8].ID = 139;
            PhysicalLocationOfComponentIndical[9].ID = 130;

            ReadComponentLocations(FileStream, ref PhysicalLocationOfComponentIndical, 10);
            FileStream.Seek(481L, Borland.Vcl.TSeekOrigin.soBeginning);
            FileStream.Read(ref ProductName, 5);
            // With neither comparison matching, the frame is still decoded as product type 1.
            if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.SubBytesToString(ProductName, 0, 5), Strings.ResourceStrings.ResolveString(386866)) == 0)
                this.ProductTypeCode = 0;
            else if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.SubBytesToString(ProductName, 0, 5)), Strings.ResourceStrings.ResolveString(386880)) == 0)
                this.ProductTypeCode = 1;
            else
                this.ProductTypeCode = 1;

            FileStream.Seek(PhysicalLocationOfComponentIndical[9].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            Frames[Frame].Coverage.Read(FileStream);
            SwapDouble(ref Frames[Frame].Coverage.NWUpperLeftLatitude);
            SwapDouble(ref Frames[Frame].Coverage.NWUpperLeftLongitude);
            SwapDouble(ref Frames[Frame].Coverage.SWLowerLeftLatitude);
            SwapDouble(ref Frames[Frame].Coverage.SWLowerLeftLongitude);
            SwapDouble(ref Frames[Frame].Coverage.NEUpperRightLatitude);
            SwapDouble(ref Frames[Frame].Coverage.NEUpperRightLongitude);
            SwapDouble(ref Frames[Frame].Coverage.SELowerRightLatitude);
            SwapDouble(ref Frames[Frame].Coverage.SELowerRightLongitude);
            SwapDouble(ref Frames[Frame].Coverage.NSVerticalResolution);
            SwapDouble(ref Frames[Frame].Coverage.EWHorizontalResolution);
            SwapDouble(ref Frames[Frame].Coverage.LatitudeVerticalInterval);
            SwapDouble(ref Frames[Frame].Coverage.LongitudeHorizontalInterval);
            FileStream.Seek(PhysicalLocationOfComponentIndical[0].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            ComponentLocation.Read(FileStream);
            SwapUInt16(ref ComponentLocation.CompressionAlgorithmId);
            SwapUInt16(ref ComponentLocation.NumberOfCompressionLookupOffsetRecords);
            SwapUInt16(ref ComponentLocation.NumberOfCompressionParameterOffsetRecords);
            if (PhysicalLocationOfComponentIndical[2].Location == 0)
                FileStream.Seek(PhysicalLocationOfComponentIndical[0].Location + 6u, Borland.Vcl.TSeekOrigin.soBeginning);
            else
                FileStream.Seek(PhysicalLocationOfComponentIndical[2].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            FileStream.ReadBuffer(ref ToTake, 4);
            SwapUInt32(ref ToTake);
            FileStream.ReadBuffer(ref LocationTableID, 2);
            SwapUInt16(ref LocationTableID);
            for (var Counter = 0; Counter <= 4 - 1; ++Counter)
            {
                LookupTable[Counter].Read(FileStream);
                SwapUInt16(ref LookupTable[Counter].LookupTableId);
                SwapUInt32(ref LookupTable[Counter].NumberOfLookupRecords);
                SwapUInt16(ref LookupTable[Counter].NumberOfValues);
                SwapUInt16(ref LookupTable[Counter].LookupValueBitLength);
                SwapUInt32(ref LookupTable[Counter].LookupTableOffset);
            }

            MaxPixelRGB = 0;
            for (var Counter = 0; Counter <= 4 - 1; ++Counter)
            {
                FileStream.Seek(PhysicalLocationOfComponentIndical[2].Location + LookupTable[Counter].LookupTableOffset, Borland.Vcl.TSeekOrigin.soBeginning);
                FileStream.Read(ref Frames[Frame].CompressionTable, MaxPixelRGB, 16384);
                MaxPixelRGB += 16384;
            }

            FileStream.Seek(PhysicalLocationOfComponentIndical[1].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            ImageLocation.Read(FileStream);
            SwapUInt16(ref ImageLocation.NumberOfSpectralGroups);
            SwapUInt16(ref ImageLocation.NumberOfSubframeTables);
            SwapUInt16(ref ImageLocation.NumberOfSpectralBandTables);
            SwapUInt16(ref ImageLocation.NumberOfSpectralBandLinesPerImageRow);
            SwapUInt16(ref ImageLocation.NumberOfSubframesEastWestDirection);
            SwapUInt16(ref ImageLocation.NumberOfSubframesNorthSouthDirection);
            SwapUInt32(ref ImageLocation.NumberOfOutputColumnsPerSubframe);
            SwapUInt32(ref ImageLocation.NumberOfOutputRowsPerSubframe);
            SwapUInt32(ref ImageLocation.SubframeMaskTableOffset);
            SwapUInt32(ref ImageLocation.TransparencyMaskTableOffset);
            if (ImageLocation.SubframeMaskTableOffset == uint.MaxValue)
                Frames[Frame].AllSubframesPresent = true;
            else
                Frames[Frame].AllSubframesPresent = false;
            for (var VCounter = 0; VCounter <= 5; ++VCounter)
            {
                for (var Counter = 0; Counter <= 5; ++Counter)
                    Frames[Frame].SubFrameMasked[VCounter, Counter] = false;
            }

            if (!Frames[Frame].AllSubframesPresent)
            {
                FileStream.Seek(PhysicalLocationOfComponentIndical[5].Location, Borland.Vcl.TSeekOrigin.soBeginning);
                FileStream.Seek(ImageLocation.SubframeMaskTableOffset, Borland.Vcl.TSeekOrigin.soCurrent);
                for (var VCounter = 0; VCounter <= 5; ++VCounter)
                {
                    for (var Counter = 0; Counter <= 5; ++Counter)
                    {
                        FileStream.ReadBuffer(ref MaskOffsets[VCounter, Counter], 4);
                        SwapUInt32(ref MaskOffsets[VCounter, Counter]);
                        if (MaskOffsets[VCounter, Counter] == uint.MaxValue)
                            Frames[Frame].SubFrameMasked[VCounter, Counter] = true;
                    }
                }
            }

            FileStream.Seek(PhysicalLocationOfComponentIndical[4].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            ImageDisplayParameters.Read(FileStream);
            SwapUInt32(ref ImageDisplayParameters.NumberOfImageRows);
            SwapUInt32(ref ImageDisplayParameters.NumberOfImageCodesPerRow);
            if (PhysicalLocationOfComponentIndical[3].Location != 0)
                FileStream.Seek(PhysicalLocationOfComponentIndical[3].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            for (var VCounter = 0; VCounter <= 5; ++VCounter)
            {
                for (var Counter = 0; Counter <= 5; ++Counter)
                {
                    if (!Frames[Frame].SubFrameMasked[VCounter, Counter])
                        FileStream.Read(ref Frames[Frame].SubFrameData, (VCounter * 6 + Counter) * 6144, 6144);
                }
            }

            FileStream.Seek(PhysicalLocationOfComponentIndical[6].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            ColorHeader.Read(FileStream);
            ColorOffsetRec = new DRAROVEL_FileCADRG_ColorOffsetRec[Math.Max((int)ColorHeader.NumberOfColorOffsetRecords, 0)];
            FileStream.Seek(PhysicalLocationOfComponentIndical[7].Location, Borland.Vcl.TSeekOrigin.soBeginning);
            ColorMapOffsetLocation.Read(FileStream);
            SwapUInt32(ref ColorMapOffsetLocation.ColorMapOffsetTableOffset);
            SwapUInt16(ref ColorMapOffsetLocation.ColorOffsetRecordLength);
            for (var Counter = 0; Counter <= ColorHeader.NumberOfColorOffsetRecords - 1; ++Counter)
            {
                ColorOffsetRec[Counter].Read(FileStream);
                SwapUInt16(ref ColorOffsetRec[Counter].ColorTableId);
                SwapUInt32(ref ColorOffsetRec[Counter].NumberOfColorRecords);
                SwapUInt16(ref ColorOffsetRec[Counter].HistogramRecordLength);
                SwapUInt32(ref ColorOffsetRec[Counter].ColorTableOffset);
                SwapUInt32(ref ColorOffsetRec[Counter].HistogramTableOffset);
                if ((ColorOffsetRec[Counter].NumberOfColorRecords == 216) || (ColorOffsetRec[Counter].NumberOfColorRecords == 217))
                {
                    Frames[Frame].NumberOfColors = (byte)ColorOffsetRec[Counter].NumberOfColorRecords;
                    FileStream.Seek(PhysicalLocationOfComponentIndical[7].Location + ColorOffsetRec[Counter].ColorTableOffset, Borland.Vcl.TSeekOrigin.soBeginning);
                    for (var RCounter = 0; RCounter <= (int)ColorOffsetRec[Counter].NumberOfColorRecords - 1; ++RCounter)
                    {
                        if (ProductTypeCode == 1)
                        {
                            FileStream.ReadBuffer(ref Frames[Frame].ColorTable[RCounter].Monochrome, 1);
                            Frames[Frame].ColorTable[RCounter].Red = Frames[Frame].ColorTable[RCounter].Monochrome;
                            Frames[Frame].ColorTable[RCounter].Green = Frames[Frame].ColorTable[RCounter].Monochrome;
                            Frames[Frame].ColorTable[RCounter].Blue = Frames[Frame].ColorTable[RCounter].Monochrome;
                        }
                        else
                        {
                            Frames[Frame].ColorTable[RCounter].Read(FileStream);
                            if ((Frames[Frame].ColorTable[RCounter].Red == TransparentRedComponent) && (Frames[Frame].ColorTable[RCounter].Green == TransparentGreenComponent) && (Frames[Frame].ColorTable[RCounter].Blue == TransparentBlueComponent))
                            {
                                if (TransparentBlueComponent > 0)
                                    Frames[Frame].ColorTable[RCounter].Blue = (byte)(TransparentBlueComponent - 1);
                                else
                                    Frames[Frame].ColorTable[RCounter].Blue = (byte)(TransparentBlueComponent + 1);
                            }
                        }
                    }

                    if (ColorOffsetRec[Counter].NumberOfColorRecords == 217)
                    {
                        Frames[Frame].ColorTable[216].Red = TransparentRedComponent;
                        Frames[Frame].ColorTable[216].Green = TransparentGreenComponent;
                        Frames[Frame].ColorTable[216].Blue = TransparentBlueComponent;
                    }

                    break;
                }
            }

            FileStream.Dispose();
            Frames[Frame].IsFrameValid = true;
        }

        /// <summary>
        /// Makes Frame point at the cache slot holding _frmFileIndex, loading the frame if needed.
        /// A hit returns at once without touching the timestamp. A miss takes the first empty slot
        /// (ID uint.MaxValue), or else the slot with the earliest FrameTimestamps value, so
        /// eviction follows load time rather than last use. With all slots full and slot 4 loaded
        /// first, a miss reloads slot 4.
        /// </summary>
        internal void ActivateFrame(uint _frmFileIndex)
        {
            for (var Counter = 0; Counter <= 11 - 1; ++Counter)
            {
                // Searches all eleven slots; the inner test changes Frame only when it points at a
                // different slot.
                if (_frmFileIndex == Frames[Counter].FrameFileIndexID)
                {
                    if (Frames[Frame].FrameFileIndexID != Frames[Counter].FrameFileIndexID)
                        Frame = Counter;
                    return;
                }
            }

            // -1 marks that no empty slot has been found yet.
            Frame = -1;
            for (var Counter = 0; Counter <= 11 - 1; ++Counter)
            {
                if (Frames[Counter].FrameFileIndexID == uint.MaxValue)
                {
                    Frame = Counter;
                    break;
                }
            }

            if (Frame == -1)
            {
                // CompareDateTime returning LessThan picks a strictly earlier stamp, so ties keep
                // the lower slot number.
                var WorkValue = FrameTimestamps[0];
                Frame = 0;
                for (var Counter = 1; Counter <= 11 - 1; ++Counter)
                {
                    if (LorlaRel.NDK.Units.GisFileCADRG.CompareDateTime(FrameTimestamps[Counter], WorkValue) == CompareResult.Relation.LessThan)
                    {
                        WorkValue = FrameTimestamps[Counter];
                        Frame = Counter;
                    }
                }
            }

            // BDSubLayersList is created by BuildSimpleFrames, so handler-built decoders load
            // through LoadSimpleFrame and path-built ones through LoadFrame.
            if (BDSubLayersList == null)
                LoadFrame(_frmFileIndex);
            else
                LoadSimpleFrame(_frmFileIndex);
            // The slot is stamped after loading, even when the load returned early.
            FrameTimestamps[Frame] = Borland.Delphi.TDateTime.TheTime();
        }

        /// <summary>
        /// Returns true when _path resolves to a location inside BasePath, or inside the current
        /// directory when BasePath is empty. The root gets a trailing separator, so a sibling such
        /// as C:\maps2\a.dat does not pass for root C:\maps. The prefix test ignores case, and any
        /// exception from path resolution gives false.
        /// </summary>
        private bool IsWithinBasePath(string _path)
        {
            try
            {
                string Root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(BasePath) ? "." : BasePath);
                char Last = Root[Root.Length - 1];
                if ((Last != System.IO.Path.DirectorySeparatorChar) && (Last != System.IO.Path.AltDirectorySeparatorChar))
                    Root = Root + System.IO.Path.DirectorySeparatorChar;
                string Full = System.IO.Path.GetFullPath(_path);
                return Full.StartsWith(Root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Searches linearly for the first pathname record whose Offset equals _offset and returns
        /// its bytes as a string. Returns an empty string when nothing matches or PathnameRecords
        /// is null.
        /// </summary>
        internal string GetPathByOffset(uint _offset)
        {
            string Result = "";
            int RecordCount = PathnameRecords != null ? PathnameRecords.Length : 0;
            for (var Counter = 0; Counter <= RecordCount - 1; ++Counter)
            {
                if (_offset == PathnameRecords[Counter].Offset)
                {
                    Result = Borland.Delphi.Units.System.BytesToStringAll(PathnameRecords[Counter].Path);
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// _endian 0 marks a big-endian file and a non-zero value a little-endian one, and swapping
        /// is switched on when that differs from the host, e.g. 0 on a little-endian host. It never
        /// sets SwapBytes to false; only the constructors and DoReload reset it.
        /// </summary>
        internal void SetEndian(byte _endian)
        {
            if (!BitConverter.IsLittleEndian && (_endian != 0))
                SwapBytes = true;
            else if (BitConverter.IsLittleEndian && (_endian == 0))
                SwapBytes = true;
        }

        /// <summary>
        /// Reverses the two bytes when SwapBytes is set: 0x1234 becomes 0x3412, that is 0x12 plus
        /// 0x34 shifted left by 8.
        /// </summary>
        internal void SwapUInt16(ref ushort _value)
        {
            if (SwapBytes)
                _value = (ushort)((_value >> 8) + ((_value & 0xFF) << 8));
        }

        /// <summary>
        /// Reverses the four bytes through BitConverter when SwapBytes is set, so 0x11223344
        /// becomes 0x44332211.
        /// </summary>
        internal void SwapUInt32(ref uint _value)
        {
            if (SwapBytes)
            {
                byte[] Bytes = BitConverter.GetBytes(_value);
                Array.Reverse(Bytes);
                _value = BitConverter.ToUInt32(Bytes, 0);
            }
        }

        /// <summary>
        /// Reverses all eight bytes of the double's representation when SwapBytes is set.
        /// </summary>
        internal void SwapDouble(ref double _value)
        {
            if (SwapBytes)
            {
                byte[] Bytes = BitConverter.GetBytes(_value);
                Array.Reverse(Bytes);
                _value = BitConverter.ToDouble(Bytes, 0);
            }
        }

        /// <summary>
        /// Reads a component location section at the stream's position: a 14-byte header whose
        /// record count drives the loop, then that many 10-byte records of ID, length and location.
        /// Each record whose ID matches a requested slot fills that slot, and other IDs are
        /// skipped. Slots whose ID never appears keep Location 0, which callers test to detect an
        /// absent component.
        /// </summary>
        internal void ReadComponentLocations(Borland.Vcl.TFileStream _stream, ref DRAROVEL_FileCADRG_ComponentLocationRec[] _locations, ushort _count)
        {
            ushort SectionLength = 0;
            uint TableOffset = 0;
            ushort RecordCount = 0;
            ushort RecordLength = 0;
            uint AggregateLength = 0;
            ushort ComponentId = 0;
            uint ComponentLength = 0;
            uint ComponentLocation = 0;
            int Available = _locations != null ? _locations.Length : 0;

            // Clears at most _count slots and never goes past the array end, so a short array is
            // not overrun.
            for (var Counter = 0; (Counter < _count) && (Counter <= Available - 1); ++Counter)
            {
                _locations[Counter].Location = 0;
                _locations[Counter].Length = 0;
            }

            _stream.ReadBuffer(ref SectionLength, 2);
            _stream.ReadBuffer(ref TableOffset, 4);
            _stream.ReadBuffer(ref RecordCount, 2);
            // Only the record count is swapped; it bounds the record loop below.
            SwapUInt16(ref RecordCount);
            _stream.ReadBuffer(ref RecordLength, 2);
            _stream.ReadBuffer(ref AggregateLength, 4);

            // Counts down, so a count of 0 reads no records.
            for (int Record = RecordCount; Record > 0; --Record)
            {
                _stream.ReadBuffer(ref ComponentId, 2);
                SwapUInt16(ref ComponentId);
                _stream.ReadBuffer(ref ComponentLength, 4);
                SwapUInt32(ref ComponentLength);
                _stream.ReadBuffer(ref ComponentLocation, 4);
                SwapUInt32(ref ComponentLocation);
                // The first slot with a matching ID takes the record. If the file lists an ID
                // twice, the later record overwrites that slot.
                for (var Counter = 0; (Counter < _count) && (Counter <= Available - 1); ++Counter)
                {
                    if (_locations[Counter].ID == ComponentId)
                    {
                        _locations[Counter].Location = ComponentLocation;
                        _locations[Counter].Length = ComponentLength;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Initialization of CADRG decoding engine using pathname for CADRG file.
        /// </summary>
        /// <param name="_path">CADRG file pathname</param>
        public DRAROVEL_FileCADRGDecoder(String _path)
        {
            this.Header.__Initialize__();
            // Allocates eleven slots, the size that every loop over Frames and FrameTimestamps
            // assumes.
            this.FrameTimestamps = new Borland.Delphi.TDateTime[11];
            DRAROVEL_FileCADRG_Frame[] frames__ = new DRAROVEL_FileCADRG_Frame[11];
            int i__;
            for (i__ = 0; i__ < 11; i__++)
                frames__[i__].__Initialize__();
            this.Frames = frames__;
            this.Frame = 0;
            this.IsLoaded = false;
            this.SwapBytes = false;
            // Path is a static field on GisFileCADRG, so LoadIndex reads it from there. A second
            // decoder built from a path replaces the value.
            LorlaRel.NDK.Units.GisFileCADRG.Path = _path;
            this.BasePath = Borland.Vcl.Units.SysUtils.ExtractFilePath(_path);
            // Sets the transparency key, which the loaders steer real palette entries away from.
            this.TransparentRedComponent = 1;
            this.TransparentGreenComponent = 8;
            this.TransparentBlueComponent = 22;
            int CounterT;
            Borland.Delphi.TDateTime Rtn;
            Rtn = Borland.Delphi.TDateTime.TheTime();
            // All slots start empty (ID uint.MaxValue) with the same stamp, so ActivateFrame fills
            // slots 0, 1, 2 and onward in order before it evicts any.
            for (CounterT = 0; CounterT <= 11 - 1; ++CounterT)
            {
                this.FrameTimestamps[CounterT] = Rtn;
                Frames[CounterT].FrameFileIndexID = uint.MaxValue;
            }

            MapSeriesCadrg = new DRAROVEL_FileCADRG_MapSeries();
            // LoadIndex runs last, after the byte-order flag and cache are reset; its exceptions
            // propagate out of the constructor.
            LoadIndex();
        }

        /// <summary>
        /// Initialization of CADRG decoding engine using event handler.
        /// </summary>
        /// <param name="_ef">OnReadFrame event handler</param>
        public DRAROVEL_FileCADRGDecoder(DRAROVEL_FileCADRG_ReadFrameEvent _ef)
        {
            this.Header.__Initialize__();
            this.FrameTimestamps = new Borland.Delphi.TDateTime[11];
            DRAROVEL_FileCADRG_Frame[] frames__ = new DRAROVEL_FileCADRG_Frame[11];
            int i__;
            for (i__ = 0; i__ < 11; i__++)
                frames__[i__].__Initialize__();
            this.Frames = frames__;
            this.Frame = 0;
            this.IsLoaded = false;
            this.SwapBytes = false;
            // Clears the static path, which is shared with any path-built decoder.
            LorlaRel.NDK.Units.GisFileCADRG.Path = "";
            // The handler is stored before BuildSimpleFrames, which calls it to enumerate frames.
            this.ReadFrameHandler = _ef;
            this.TransparentRedComponent = 1;
            this.TransparentGreenComponent = 8;
            this.TransparentBlueComponent = 22;
            int CounterT;
            Borland.Delphi.TDateTime Rtn;
            Rtn = Borland.Delphi.TDateTime.TheTime();
            for (CounterT = 0; CounterT <= 11 - 1; ++CounterT)
            {
                this.FrameTimestamps[CounterT] = Rtn;
                Frames[CounterT].FrameFileIndexID = uint.MaxValue;
            }

            // BuildSimpleFrames registers maps through MapSeriesCadrg, so the map series must be
            // created first.
            MapSeriesCadrg = new DRAROVEL_FileCADRG_MapSeries();
            BuildSimpleFrames();
        }

        /// <summary>
        /// Reload CADRG structure using the event handler.
        /// </summary>
        public void DoReload()
        {
            // Does nothing unless a handler is set, so decoders built from a path are not reloaded
            // here.
            if (this.ReadFrameHandler != null)
            {
                this.Frame = 0;
                this.IsLoaded = false;
                this.SwapBytes = false;
                int CounterF;
                Borland.Delphi.TDateTime Rtnn;
                Rtnn = Borland.Delphi.TDateTime.TheTime();
                // Every slot is marked empty, so previously decoded frames are reloaded against
                // the rebuilt frame list.
                for (CounterF = 0; CounterF <= 11 - 1; ++CounterF)
                {
                    this.FrameTimestamps[CounterF] = Rtnn;
                    Frames[CounterF].FrameFileIndexID = uint.MaxValue;
                }

                // Maps are cleared because BuildSimpleFrames adds them again through AddUniqueMap.
                MapSeriesCadrg.Items.Clear();
                BuildSimpleFrames();
            }
        }

        /// <summary>
        /// Release resource.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // The lists and map series are freed once; later calls do nothing because
                // Disposed_ is set.
                if (BDSimpleFramesList != null)
                    BDSimpleFramesList.Free();
                if (BDSubLayersList != null)
                    BDSubLayersList.Free();
                if (MapSeriesCadrg != null)
                    MapSeriesCadrg.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Get specified CADRG frame as RGBM bitmap.
        /// </summary>
        /// <param name="_frmFileIndex">index of the frame</param>
        /// <param name="_bitmap">array receiving the frame pixels</param>
        public void GetFrameBitmap(UInt32 _frmFileIndex, ref DRAROVEL_FileCADRG_RGBMRec[] _bitmap)
        {
            // ActivateFrame loads or selects the slot, and the loops below read only
            // Frames[Frame]. _bitmap is indexed row-major with 1536 pixels per row, up to
            // 1536*1536 entries.
            ActivateFrame(_frmFileIndex);
            byte RESULT;
            int CounterD;
            int CounterW;
            int Base;
            int Column;
            int RowOffset;
            int Position;
            ushort Code;
            // Walks the 6 by 6 subframes. Absent ones leave their 256 by 256 region of _bitmap
            // untouched.
            for (var DLoop = 0; DLoop <= 5; ++DLoop)
            {
                for (var GLoop = 0; GLoop <= 5; ++GLoop)
                {
                    if (!Frames[Frame].SubFrameMasked[DLoop, GLoop])
                    {
                        // Base is the subframe's byte offset in SubFrameData, Column its first
                        // pixel column, and RowOffset the index of its first pixel row. For DLoop
                        // 1 and GLoop 2 these are Base 49152, Column 512 and RowOffset 393216.
                        Base = (DLoop * 6 + GLoop) * 6144;
                        Column = GLoop << 8;
                        RowOffset = (DLoop << 8) * 1536;
                        for (var Row = 0; Row <= 63; ++Row)
                        {
                            for (var Col = 0; Col <= 63; ++Col)
                            {
                                // Each code row is 96 bytes holding 64 twelve-bit codes, and
                                // Col*3/2 is the byte where code Col starts. Column 2 takes its
                                // high 8 bits from byte 3 and its low 4 from the top of byte 4;
                                // column 3 takes the low nibble of byte 4 and all of byte 5.
                                Position = Row * 96 + Col * 3 / 2;
                                if (Col % 2 == 0)
                                    Code = (ushort)((Frames[Frame].SubFrameData[Base + Position] << 4) + (Frames[Frame].SubFrameData[Base + Position + 1] >> 4));
                                else
                                    Code = (ushort)(((Frames[Frame].SubFrameData[Base + Position] & 15) << 8) + Frames[Frame].SubFrameData[Base + Position + 1]);

                                // Code<<2 selects the code's four bytes in the first lookup table.
                                // Adding 16384 per pass moves to the next table, so pass p fills
                                // pixel row p of the code's 4 by 4 block.
                                CounterW = Code << 2;
                                for (var Pass = 0; Pass <= 3; ++Pass)
                                {
                                    for (var BLoop = 0; BLoop <= 3; ++BLoop)
                                    {
                                        RESULT = Frames[Frame].CompressionTable[CounterW + BLoop];
                                        // Lookup values of 217 or more write nothing, leaving that
                                        // pixel as it was in _bitmap.
                                        if (RESULT < 217)
                                        {
                                            // Flattens pixel row DLoop*256 + Row*4 + Pass and
                                            // column GLoop*256 + Col*4 + BLoop at 1536 pixels per
                                            // row.
                                            CounterD = RowOffset + (Row * 4 + Pass) * 1536 + Column + Col * 4 + BLoop;
                                            _bitmap[CounterD].Red = Frames[Frame].ColorTable[RESULT].Red;
                                            _bitmap[CounterD].Green = Frames[Frame].ColorTable[RESULT].Green;
                                            _bitmap[CounterD].Blue = Frames[Frame].ColorTable[RESULT].Blue;
                                            _bitmap[CounterD].Monochrome = Frames[Frame].ColorTable[RESULT].Monochrome;
                                        }

                                    }

                                    CounterW = CounterW + 16384;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get a single RGB row from the CADRG frame.
        /// </summary>
        /// <param name="_frmFileIndex">Index of the frame</param>
        /// <param name="_lineNumber">current line index (0 based)
        /// </param>
        /// <param name="_start">Column number in a row to start byte extraction from</param>
        /// <param name="_count">Number of bytes to be extracted</param>
        /// <param name="_buffer">output array</param>
        /// <param name="_offset">destination offset</param>
        /// <returns>Number of bytes actually read from the row</returns>
        public int GetFrameRowRGB(UInt32 _frmFileIndex, UInt32 _lineNumber, int _start, int _count, byte[] _buffer, int _offset)
        {
            int FrameCounter = 0;
            // Writes start at _offset. FrameCounter counts bytes written or skipped, three per
            // pixel.
            int CounterD = _offset;
            // StartSkip is _start's pixel offset within its subframe column; it matters only when
            // the first subframe reached is absent.
            int StartSkip = _start % 256;
            byte RESULT;
            int CounterW;
            int Base;
            int DLoop;
            int GLoop;
            int RColStart;
            int VVStart;
            int BLoop7;
            int Position;
            ushort Code;

            // Rows or start columns outside 0..1535, and a zero count, return 0 before any frame
            // is loaded.
            if (_lineNumber > 1535)
                return FrameCounter;
            if ((_start < 0) || (_start > 1535))
                return FrameCounter;
            if (_count == 0)
                return FrameCounter;

            ActivateFrame(_frmFileIndex);
            // For line L, DLoop = L/256 picks the subframe row, VVStart = (L/4)%64 the code row
            // inside it, and RColStart = (L%4)*16384 the lookup table for the pixel row inside
            // each 4 by 4 block. L=701 gives DLoop 2, VVStart 47 and RColStart 16384.
            DLoop = (int)_lineNumber >> 8;
            VVStart = ((int)_lineNumber >> 2) & 63;
            RColStart = ((int)_lineNumber & 3) << 14;
            // Starts at the subframe column holding _start: _start 300 gives column 1, with GLoop
            // starting at 256 and StartSkip 44.
            for (BLoop7 = _start / 256; BLoop7 <= 5; ++BLoop7)
            {
                Base = (DLoop * 6 + BLoop7) * 6144;
                GLoop = BLoop7 << 8;
                if (!Frames[Frame].SubFrameMasked[DLoop, BLoop7])
                {
                    for (var VTB = 0; VTB <= 64 - 1; ++VTB)
                    {
                        Position = VVStart * 96 + VTB * 3 / 2;
                        if (VTB % 2 == 0)
                            Code = (ushort)((Frames[Frame].SubFrameData[Base + Position] << 4) + (Frames[Frame].SubFrameData[Base + Position + 1] >> 4));
                        else
                            Code = (ushort)(((Frames[Frame].SubFrameData[Base + Position] & 15) << 8) + Frames[Frame].SubFrameData[Base + Position + 1]);

                        // Adds the row's table offset to the code's four-byte slot; those four
                        // bytes give pixels GLoop to GLoop+3.
                        CounterW = RColStart + (Code << 2);
                        for (var L3 = 0; L3 <= 3; ++L3)
                        {
                            RESULT = Frames[Frame].CompressionTable[CounterW];
                            CounterW = CounterW + 1;
                            // Lookup values of 217 or more are neither written nor counted.
                            if (RESULT < 217)
                            {
                                // Pixels to the left of _start are decoded but not emitted.
                                if (GLoop + L3 >= _start)
                                {
                                    // Output order is blue, green, red. Index 216, or a slot whose
                                    // load did not complete, gives the transparency key instead.
                                    if ((RESULT != 216) && (Frames[Frame].IsFrameValid))
                                    {
                                        _buffer[CounterD] = Frames[Frame].ColorTable[RESULT].Blue;
                                        CounterD = CounterD + 1;
                                        _buffer[CounterD] = Frames[Frame].ColorTable[RESULT].Green;
                                        CounterD = CounterD + 1;
                                        _buffer[CounterD] = Frames[Frame].ColorTable[RESULT].Red;
                                        CounterD = CounterD + 1;
                                    }
                                    else
                                    {
                                        _buffer[CounterD] = TransparentBlueComponent;
                                        CounterD = CounterD + 1;
                                        _buffer[CounterD] = TransparentGreenComponent;
                                        CounterD = CounterD + 1;
                                        _buffer[CounterD] = TransparentRedComponent;
                                        CounterD = CounterD + 1;
                                    }

                                    FrameCounter += 3;
                                    // Returns once at least _count bytes are produced: a _count of
                                    // 4 stops after two pixels, returning 6.
                                    if (FrameCounter >= _count)
                                        return FrameCounter;
                                }
                            }
                        }

                        // GLoop tracks the absolute pixel column of the next code's first pixel.
                        GLoop = GLoop + 4;
                    }

                    // Only the first subframe visited can start mid-way, so later ones begin at
                    // column 0.
                    StartSkip = 0;
                }
                else
                {
                    // An absent subframe advances the output by three bytes per pixel without
                    // writing, covering 256 - StartSkip pixels, i.e. 212 pixels for _start 300.
                    for (var Loop = StartSkip + 1; Loop <= 256; ++Loop)
                    {
                        CounterD += 1;
                        CounterD += 1;
                        CounterD += 1;
                        FrameCounter += 3;
                        if (FrameCounter >= _count)
                            return FrameCounter;
                    }

                    StartSkip = 0;
                }
            }

            // Reached when the row ends before _count bytes; the result is then the byte count
            // produced from _start through column 1535.
            return FrameCounter;
        }

        ///<summary>
        ///Type of the opened CADRG file.
        ///</summary>
        /// <value>
        /// type (0 - color; 1 - monochrome)
        /// </value>
        [System.ComponentModel.Browsable(false)]
        public Byte ProductType
        {
            get
            {
                // Returns the code left by the most recent index or frame load.
                return ProductTypeCode;
            }
        }

        ///<summary>
        ///Red color used by CADRG as a transparency color.
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public Byte TransparentRed
        {
            get
            {
                return TransparentRedComponent;
            }
        }

        ///<summary>
        ///Blue color used by CADRG as a transparency color.
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public Byte TransparentBlue
        {
            get
            {
                return TransparentBlueComponent;
            }
        }

        ///<summary>
        ///Green color used by CADRG as a transparency color.
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public Byte TransparentGreen
        {
            get
            {
                return TransparentGreenComponent;
            }
        }

        /// <summary>
        /// Synchronized locks the instance for the call, so getting and setting the handler do not
        /// interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public DRAROVEL_FileCADRG_ReadFrameEvent get_OnReadFrame()
        {
            return ReadFrameHandler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnReadFrame(DRAROVEL_FileCADRG_ReadFrameEvent Value)
        {
            ReadFrameHandler = Value;
        }

        ///<summary>
        ///Event called when frame is reading in GetFrameRowRGB.
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event DRAROVEL_FileCADRG_ReadFrameEvent OnReadFrame
        {
            // Adding replaces any handler already set instead of combining, so only the last
            // subscriber is called.
            add
            {
                set_OnReadFrame(value);
            }
            remove
            {
                // Removing clears the handler only when the given delegate is the one currently
                // set.
                if (get_OnReadFrame() == value)
                    set_OnReadFrame(null);
            }
        }

        /// <summary>
        /// Free the instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Standard class cast operator (returns AClass(Self))
        /// </summary>
        /// <returns>class reference type</returns>
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Returns the name of the class.
        /// </summary>
        public static String ClassName(DRAROVEL_FileCADRGDecoder.DecoderFactory Self)
        {
            // These class-reference helpers take the factory instance rather than a decoder and
            // forward it to TObjectHelper.
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        /// <summary>
        /// Checks if the name of the class matches.
        /// </summary>
        public static bool ClassNameIs(DRAROVEL_FileCADRGDecoder.DecoderFactory Self, String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <summary>
        /// Returns the parent of the class.
        /// </summary>
        public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_FileCADRGDecoder.DecoderFactory Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        /// <summary>
        /// Returns TypeInfo of the class.
        /// </summary>
        public static Type ClassInfo(DRAROVEL_FileCADRGDecoder.DecoderFactory Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        /// <summary>
        /// Checks if Self class inherits from the given Parent class.
        /// </summary>
        public static bool InheritsFrom(DRAROVEL_FileCADRGDecoder.DecoderFactory Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>
        /// Returns the class method represented by the given name or null if not found.
        /// </summary>
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_FileCADRGDecoder.DecoderFactory Self, String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        /// <summary>
        /// Returns the name of the class method represented by the given code or null if not found.
        /// </summary>
        public static String MethodName(DRAROVEL_FileCADRGDecoder.DecoderFactory Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Returns the class field address represented by the given name or null if not found.
        /// </summary>
        public object FieldAddress(String AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Global message handler of classes objects
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static DRAROVEL_FileCADRGDecoder()
        {
            // Forces GisFileCADRG's static constructor to run first, since this class reads and
            // writes its static Path.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileCADRG).TypeHandle);
        }

        /// <summary>
        /// Allocates only the header, the stamps and the eleven frame slots. Unlike the other
        /// constructors, it does not mark slots empty with uint.MaxValue and sets up no
        /// transparency key, map series or index.
        /// </summary>
        public DRAROVEL_FileCADRGDecoder()
        {
            this.Header.__Initialize__();
            this.FrameTimestamps = new Borland.Delphi.TDateTime[11];
            DRAROVEL_FileCADRG_Frame[] frames__ = new DRAROVEL_FileCADRG_Frame[11];
            int i__;
            for (i__ = 0; i__ < 11; i__++)
                frames__[i__].__Initialize__();
            this.Frames = frames__;
        }

        /// <summary>
        /// Computes a group's sublayer extent and frame counts and appends its frames to
        /// BDSimpleFramesList. Bounds start from the first frame. A frame whose upper-right
        /// latitude is above the current row counts as a new row and raises NumberOfFramesNS when
        /// it extends the top. Otherwise a frame east of the first frame's upper-right longitude
        /// raises NumberOfFramesEW when it extends the east edge. Three frames in one row with
        /// upper-right longitudes 1, 2 and 3 give EW 3 and NS 1.
        /// </summary>
        private static void AddSublayer(DRAROVEL_FileCADRGDecoder A, ref App.CadrgLayers.CadrgSource B)
        {
            var Tmp = B.Items[0] as DRAROVEL_FileCADRG_SimpleFrame;
            B.Sublayer.SWLowerLeftLatitude = Tmp.SWLowerLeftLatitude;
            B.Sublayer.SWLowerLeftLongitude = Tmp.SWLowerLeftLongitude;
            B.Sublayer.NEUpperRightLatitude = Tmp.NEUpperRightLatitude;
            DRAROVEL_FileCADRG_SimpleFrame Tmp2;
            double NL;
            double EW;
            double ValueUpRight2;
            double ValueUpRight1 = Tmp.NEUpperRightLatitude;
            B.Sublayer.NEUpperRightLongitude = Tmp.NEUpperRightLongitude;
            ValueUpRight2 = Tmp.NEUpperRightLongitude;
            B.Sublayer.NumberOfFramesNS = 1;
            B.Sublayer.NumberOfFramesEW = 1;
            if (B.Items.Count > 1)
            {
                for (int L2 = 1; L2 <= B.Items.Count - 1; ++L2)
                {
                    Tmp2 = B.Items[L2] as DRAROVEL_FileCADRG_SimpleFrame;
                    if (ValueUpRight1 < Tmp2.NEUpperRightLatitude)
                    {
                        if (B.Sublayer.NEUpperRightLatitude < Tmp2.NEUpperRightLatitude)
                        {
                            B.Sublayer.NEUpperRightLatitude = Tmp2.NEUpperRightLatitude;
                            B.Sublayer.NumberOfFramesNS++;
                        }

                        // A row change resets the longitude reference to the first frame's east
                        // edge and records the new row's latitude.
                        ValueUpRight2 = Tmp.NEUpperRightLongitude;
                        ValueUpRight1 = Tmp2.NEUpperRightLatitude;
                    }
                    else if (ValueUpRight2 < Tmp2.NEUpperRightLongitude)
                    {
                        if (B.Sublayer.NEUpperRightLongitude < Tmp2.NEUpperRightLongitude)
                        {
                            B.Sublayer.NEUpperRightLongitude = Tmp2.NEUpperRightLongitude;
                            B.Sublayer.NumberOfFramesEW++;
                        }
                    }
                }
            }

            // Resolution comes from the first frame alone, dividing its spans by 1536 pixels; a
            // latitude span of 0.5 gives about 0.000326 per pixel. NL holds the longitude span and
            // EW the latitude span.
            NL = Tmp.NEUpperRightLongitude - Tmp.SWLowerLeftLongitude;
            EW = Tmp.NEUpperRightLatitude - Tmp.SWLowerLeftLatitude;
            B.Sublayer.NSVerticalResolution = EW / 1536;
            B.Sublayer.EWHorizontalResolution = NL / 1536;
            B.Sublayer.LatitudeVerticalInterval = B.Sublayer.NSVerticalResolution;
            B.Sublayer.LongitudeHorizontalInterval = B.Sublayer.EWHorizontalResolution;
            // The start index is the list count before appending, so 10 existing frames and a
            // 4-frame group give indexes 10 to 13.
            B.Sublayer.FrameStartIndex = A.BDSimpleFramesList.Count;
            B.Sublayer.FrameStopIndex = B.Sublayer.FrameStartIndex + B.Items.Count - 1;
            B.Sublayer.MapCADRG = B.Map;
            // Frames are appended in group order, which is the order that LoadSimpleFrame's index
            // addresses.
            for (int Counter = 0; Counter <= B.Items.Count - 1; ++Counter)
                A.BDSimpleFramesList.Add(B.Items[Counter]);
        }

        /// <summary>
        /// Class-reference object for the decoder. Instance is created once by the static
        /// constructor, FInstanceTypeHandle records the decoder type, and each Create overload
        /// calls the matching decoder constructor.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DecoderFactory : Borland.Delphi.ComponentClassType
        {
            public static DRAROVEL_FileCADRGDecoder.DecoderFactory Instance;

            public DecoderFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_FileCADRGDecoder).TypeHandle;
            }

            static DecoderFactory()
            {
                Instance = new DRAROVEL_FileCADRGDecoder.DecoderFactory();
                // Runs the decoder's static constructor, which in turn runs GisFileCADRG's.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FileCADRGDecoder).TypeHandle);
            }

            public virtual Object Create(String _path)
            {
                return new DRAROVEL_FileCADRGDecoder(_path);
            }

            public virtual Object Create(DRAROVEL_FileCADRG_ReadFrameEvent _ef)
            {
                return new DRAROVEL_FileCADRGDecoder(_ef);
            }

            public virtual Object Create()
            {
                return new DRAROVEL_FileCADRGDecoder();
            }
        }
    }
    #pragma warning restore 1591
}
