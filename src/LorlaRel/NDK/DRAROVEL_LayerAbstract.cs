/*
 * Defines the abstract base for map layers held in a viewer's Items list. Each piece of layer
 * state sits in a protected field and is reached through a virtual get/set pair and a public
 * property, so subclasses can override either side. Open runs a fixed start-up order inside a
 * viewer lock: absolute path, configuration name, ReadConfig, setUp, setUp2, projection from the
 * configuration, extent checks and an optional side WKT file. Z-order comes from the layer's index
 * in Items, and a legend-only order skips hidden layers. Points and extents are mapped between
 * layer and viewer coordinates through an optional transformation delegate, a reprojection via WGS
 * and the viewer rotation.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using LayerListModels;
using LorlaRel.NDK.Units;

using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Common base of all layers that can be attached to a viewer.
    /// </summary>
    public abstract class DRAROVEL_LayerAbstract : DRAROVEL_BaseObjectDisposable
    {
        /// <summary>
        /// Viewer the layer is attached to; null while detached, and most methods below then fall
        /// back to a layer-only result such as -1, an unchanged extent or the system code page.
        /// </summary>
        protected internal DRAROVEL_Viewer FViewer;
        protected internal string FPath;
        protected internal TStream FStream;
        protected internal string FCaption;
        protected internal int FTag;
        protected internal object FTagPointer;
        /// <summary>
        /// A nonzero value removes the layer from the legend ordering in the same way
        /// HideFromLegend does: ZOrderEx, collectLegendGroup and the group moves count only layers
        /// with this at 0.
        /// </summary>
        protected internal int FTagInternal;
        protected internal object FUserObject;
        protected internal string FName;
        protected internal string FComments;
        /// <summary>
        /// Extent in viewer coordinates. setExtent overwrites it with the raw extent, and
        /// RecalcProjectedExtent replaces it with the transformed, reprojected and rotated one.
        /// </summary>
        protected internal DRAROVEL_Extent FProjectedExtent;
        /// <summary>
        /// FProjectedExtentViewerEPSG through FProjectedExtentRotationPoint record the inputs of
        /// the last projected-extent calculation, so RecalcProjectedExtent can skip the
        /// reprojection when none changed; both EPSG fields are -1 after a detached or no-world
        /// recalculation.
        /// </summary>
        protected internal int FProjectedExtentViewerEPSG;
        protected internal int FProjectedExtentEPSG;
        protected internal DRAROVEL_Extent FProjectedExtentBase;
        protected internal double FProjectedExtentRotationAngle;
        protected internal DRAROVEL_Point FProjectedExtentRotationPoint;
        protected internal bool FActive;
        protected internal bool FLabelsOnTop;
        protected internal bool FHideFromLegend;
        protected internal bool FCollapsed;
        protected internal bool FUseConfig;
        protected internal bool FIncrementalPaint;
        protected internal bool FCachedPaint;
        /// <summary>
        /// Kept within 0..100 by setTransparency and starts at 100; FAddition below is clamped to
        /// the same range and starts at 0.
        /// </summary>
        protected internal int FTransparency;
        protected internal int FAddition;
        protected internal DRAROVEL_LayerDormantMode FDormantMode;
        protected internal bool FIsLocked;
        protected internal bool FIsOpened;
        protected internal bool FIsModified;
        protected internal DRAROVEL_Ini FConfigFile;
        /// <summary>
        /// Zero or negative means inherit: getCodePage then takes the viewer's code page or the
        /// system one. FOutCodePage follows the same rule in getOutCodePage.
        /// </summary>
        protected internal int FCodePage;
        protected internal int FOutCodePage;
        /// <summary>
        /// Derived from FOutCodePage through GisDefs.GisCharset, and only when setOutCodePage sees
        /// a changed value.
        /// </summary>
        protected internal byte FCharset;
        protected internal string FConfigName;
        protected internal DRAROVEL_CSCoordinateSystem FCS;
        protected internal DRAROVEL_ParamsList FParamsList;
        protected internal DRAROVEL_BusyEvent FOnBusy;
        /// <summary>
        /// Child layers. ReadConfig and WriteConfig treat each entry as a DRAROVEL_LayerAbstract
        /// and load or store it in its own subsection; doDestroy frees the list.
        /// </summary>
        protected internal TObjectList FSubLayers;
        protected internal string FSubLayersField;
        protected internal DRAROVEL_LayerAbstract FParentLayer;
        protected internal string FCategory;
        protected internal DRAROVEL_MultiUser FMultiUserMode;
        protected internal bool FIsReadOnly;
        /// <summary>
        /// Single delegate, not a list: the Transformation event's add replaces it. Called with
        /// true for the forward and false for the inverse direction on a point passed by reference.
        /// </summary>
        protected internal DRAROVEL_TransformationProc FTransformation;
        /// <summary>
        /// Starts as int.MaxValue on both axes in the constructor and is exposed read-only through
        /// MaxTileSize.
        /// </summary>
        protected internal System.Drawing.Point FMaxTileSize;
        protected internal DRAROVEL_PaintLayerEvent FOnPaintLayer;
        protected internal DRAROVEL_PaintLayerEvent FOnPaintLabel;
        protected internal DRAROVEL_PaintLayerEvent FOnPaintChart;
        protected internal DRAROVEL_TemplateProducerEvent FOnPassword;
        protected internal DRAROVEL_ReadWriteEvent FOnRead;
        protected internal DRAROVEL_ReadWriteEvent FOnWrite;
        protected internal string FFileInfo;
        protected internal DateTime FAge;
        protected internal DRAROVEL_LayerSubType FSubType;
        protected internal DRAROVEL_Extent FExtent;
        protected internal bool forceCachedMode;
        protected internal bool inDraw;
        /// <summary>
        /// Sections selected by prepareParamsCache for the current style and scale, kept in the
        /// order optimizeParamsCache leaves them; the layer creates it and frees it in doDestroy.
        /// </summary>
        protected internal TList paramsCache;

        /// <summary>
        /// Class reference of DRAROVEL_LayerAbstract; the layer classes' own class references derive
        /// from it. The class is abstract, so it makes no instance itself.
        /// </summary>
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class LayerAbstractClassInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            /// <summary>
            /// The one shared instance, created by the static constructor below.
            /// </summary>
            public static LayerAbstractClassInfo Instance;

            public LayerAbstractClassInfo()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_LayerAbstract).TypeHandle;
                // The parent link mirrors the inheritance chain, so this class-information object
                // follows the disposable base's.
                FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }

            /// <summary>
            /// Creates the shared instance first, then forces the static constructor of
            /// DRAROVEL_LayerAbstract to run, so both type initializations have happened once any
            /// code touches this class.
            /// </summary>
            static LayerAbstractClassInfo()
            {
                Instance = new LayerAbstractClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerAbstract).TypeHandle);
            }

            public override object CreateInstance()
            {
                return null;
            }
        }

        /// <summary>
        /// Each concrete layer supplies drawing of its features, editing points, labels and charts,
        /// and RevertAll; the Draw variants report a success flag and the Paint variants do not.
        /// </summary>
        public abstract void Paint();
        public abstract bool Draw();
        public abstract void DrawEditingPoints();
        public abstract void PaintLabel();
        public abstract void PaintChart();
        public abstract bool DrawLabel();
        public abstract bool DrawChart();
        public abstract void RevertAll();

        protected internal virtual string getPath()
        {
            return FPath;
        }

        protected internal virtual void setPath(string _value)
        {
            FPath = _value;
        }

        protected internal virtual TStream getStream()
        {
            return FStream;
        }

        protected internal virtual void setStream(TStream _value)
        {
            FStream = _value;
        }

        protected internal virtual string getCaption()
        {
            return FCaption;
        }

        protected internal virtual void setCaption(string _value)
        {
            FCaption = _value;
        }

        protected internal virtual int getTag()
        {
            return FTag;
        }

        protected internal virtual void setTag(int _value)
        {
            FTag = _value;
        }

        protected internal virtual object getTagPointer()
        {
            return FTagPointer;
        }

        protected internal virtual void setTagPointer(object _value)
        {
            FTagPointer = _value;
        }

        protected internal virtual int getTagInternal()
        {
            return FTagInternal;
        }

        protected internal virtual void setTagInternal(int _value)
        {
            FTagInternal = _value;
        }

        protected internal object getUserObject()
        {
            return FUserObject;
        }

        /// <summary>
        /// The layer owns UserObject: the previous object is freed through GisDefs.FreeObject
        /// before the new one is stored, and doDestroy frees the last one.
        /// </summary>
        protected internal virtual void setUserObject(object _value)
        {
            object userObject = FUserObject;
            GisDefs.FreeObject(ref userObject);
            // FreeObject works on a local passed by reference, so its result is written back to
            // the field before the new value replaces it.
            FUserObject = userObject;
            FUserObject = _value;
        }

        protected internal virtual string getName()
        {
            return FName;
        }

        /// <summary>
        /// Layer names stay unique within a viewer. Setting the current name again does nothing, so
        /// a layer never clashes with itself. Otherwise the new name is refused with EGIS_Exception
        /// (GIS_RS_ERR_LAYEREXIST) when the viewer already returns a layer for it; a detached layer
        /// accepts any name.
        /// </summary>
        protected internal void setName(string _value)
        {
            if (DelphiSystem.CompareStrings(FName, _value) != 0)
            {
                if (Viewer != null && Viewer.Get(_value) != null)
                {
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYEREXIST, _value, 0);
                }
                FName = _value;
            }
        }

        protected internal virtual string getFileInfo()
        {
            return FFileInfo;
        }

        protected internal virtual string getComments()
        {
            return FComments;
        }

        protected internal virtual void setComments(string _value)
        {
            FComments = _value;
        }

        protected internal virtual bool getIsLocked()
        {
            return FIsLocked;
        }

        protected internal virtual bool getIsOpened()
        {
            return FIsOpened;
        }

        /// <summary>
        /// True only for an active layer in a viewer that paints cached while this layer does not,
        /// and only when the layer is topmost (ZOrder 0, the last entry of Items).
        /// </summary>
        protected internal virtual bool getDirectMode()
        {
            return Active && Viewer != null && Viewer.CachedPaint && !CachedPaint && ZOrder == 0;
        }

        protected internal virtual DateTime getAge()
        {
            return FAge;
        }

        protected internal virtual DRAROVEL_LayerSubType getSubType()
        {
            return FSubType;
        }

        /// <summary>
        /// SubType is a flag set, so exportable and persistent are separate bit tests and a layer
        /// can have both, either or neither.
        /// </summary>
        protected internal bool getIsExportable()
        {
            return (SubType & DRAROVEL_LayerSubType.gisLayerSubTypeExportable) != 0;
        }

        protected internal bool getIsPersistent()
        {
            return (SubType & DRAROVEL_LayerSubType.gisLayerSubTypePersistent) != 0;
        }

        protected internal virtual DRAROVEL_Viewer getViewer()
        {
            return FViewer;
        }

        protected internal virtual void setViewer(DRAROVEL_Viewer _value)
        {
            FViewer = _value;
        }

        protected internal virtual DRAROVEL_Ini getConfigFile()
        {
            return FConfigFile;
        }

        protected internal virtual DRAROVEL_Extent getExtent()
        {
            return FExtent;
        }

        /// <summary>
        /// An extent equal to the current one, by GisIsSameExtent, changes nothing. Otherwise both
        /// the extent and the projected extent take the new value, and the viewer recalculates its
        /// overall extent unless the layer is locked; Unlock performs that recalculation later.
        /// </summary>
        protected internal virtual void setExtent(DRAROVEL_Extent _value)
        {
            if (!GisDefs.GisIsSameExtent(FExtent, _value))
            {
                FExtent = _value;
                FProjectedExtent = _value;
                if (Viewer != null && !FIsLocked)
                {
                    Viewer.RecalcExtent();
                }
            }
        }

        protected internal virtual DRAROVEL_Extent getProjectedExtent()
        {
            return FProjectedExtent;
        }

        protected internal virtual void setProjectedExtent(DRAROVEL_Extent _value)
        {
            FProjectedExtent = _value;
        }

        protected internal virtual bool getActive()
        {
            return FActive;
        }

        protected internal virtual void setActive(bool _value)
        {
            FActive = _value;
        }

        protected internal virtual bool getLabelsOnTop()
        {
            return FLabelsOnTop;
        }

        protected internal virtual void setLabelsOnTop(bool _value)
        {
            FLabelsOnTop = _value;
        }

        protected internal virtual bool getHideFromLegend()
        {
            return FHideFromLegend;
        }

        protected internal virtual void setHideFromLegend(bool _value)
        {
            FHideFromLegend = _value;
        }

        protected internal virtual bool getCollapsed()
        {
            return FCollapsed;
        }

        protected internal virtual void setCollapsed(bool _value)
        {
            FCollapsed = _value;
        }

        /// <summary>
        /// ZOrder counts from the end of Items: with 5 items, the layer at index 4 has ZOrder 0
        /// (topmost) and the one at index 0 has ZOrder 4. A detached layer reports -1.
        /// </summary>
        protected internal int getZOrder()
        {
            if (Viewer != null)
            {
                return Viewer.Items.Count - 1 - Viewer.Items.IndexOf(this);
            }
            return -1;
        }

        /// <summary>
        /// Moves the layer to Items index last - value, with last taken before removal. Example
        /// with 5 items: asking for ZOrder 0 gives target 4, and after the delete Insert(4) appends
        /// to the 4 remaining items. ZOrder -2 gives target 6 &gt; 4, so Add appends. ZOrder 10
        /// gives -6, clamped to index 0.
        /// </summary>
        protected internal virtual void setZOrder(int _value)
        {
            if (Viewer != null && _value != ZOrder)
            {
                // The hash covers only persistent layers. Comparing it before and after the move
                // tells whether their relative order changed; moves among other layers leave
                // CoordinateSystemChanged untouched.
                long hashBefore = computeLayerOrderHash(this);
                TObjectList items = Viewer.Items;
                int index = items.IndexOf(this);
                int last = items.Count - 1;
                int target = last - _value;
                object layer = items[index];
                items.Delete(index);
                if (target < 0)
                {
                    target = 0;
                }
                if (target > last)
                {
                    items.Add(layer);
                }
                else
                {
                    items.Insert(target, layer);
                }
                long hashAfter = computeLayerOrderHash(this);
                if (hashBefore != hashAfter)
                {
                    Viewer.CoordinateSystemChanged = true;
                }
            }
        }

        /// <summary>
        /// Legend position counted from the top, over only layers not hidden from the legend and
        /// with TagInternal 0. For Items [A visible, B hidden, C visible, D visible] the counts
        /// give D 0, C 3 - 2 = 1 and A 3 - 1 = 2. Hidden B keeps position 1 from A, the last
        /// visible layer before it, so it also reports 2 and shares A's legend slot.
        /// </summary>
        protected internal int getZOrderEx()
        {
            if (Viewer == null)
            {
                return -1;
            }

            int visibleCount = 0;
            int position = -1;
            bool found = false;
            int count = Viewer.Items.Count;
            for (int i = 0; i < count; i++)
            {
                DRAROVEL_LayerAbstract layer = Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (object.Equals(layer, this))
                {
                    found = true;
                }
                if (!layer.HideFromLegend && layer.TagInternal == 0)
                {
                    visibleCount++;
                    if (!found)
                    {
                        position = visibleCount;
                    }
                    if (object.Equals(layer, this))
                    {
                        position = visibleCount;
                    }
                }
            }
            return visibleCount - position;
        }

        /// <summary>
        /// Works on the whole legend group of the layer: the visible layer at the current ZOrderEx
        /// plus the hidden or internal layers directly above it in Items. collectLegendGroup fills
        /// state, and the group is then shifted one legend step at a time until ZOrderEx reaches
        /// the wanted value or a step finds no neighbour.
        /// </summary>
        protected internal virtual void setZOrderEx(int _value)
        {
            LayerListState state = default(LayerListState);
            if (Viewer != null)
            {
                state.Index = ZOrderEx;
                if (_value != state.Index)
                {
                    collectLegendGroup(this, ref state);
                    // Capacity holds the group head's ZOrder when collectLegendGroup found the
                    // head; a negative value skips the move.
                    if (state.Capacity >= 0)
                    {
                        if (state.Index < _value)
                        {
                            // Moving up is capped at state.Count, the highest legend position
                            // (visible layers minus one), so a value beyond the last entry stops
                            // there instead of looping.
                            while (ZOrderEx < Math.Min(state.Count, _value) && moveGroupUp(ref state, this))
                            {
                            }
                        }
                        else
                        {
                            // Moving down is capped at state.Name, which collectLegendGroup sets
                            // to 0, the topmost legend position.
                            while (ZOrderEx > Math.Max(state.Name, _value) && moveGroupDown(ref state, this))
                            {
                            }
                        }
                    }
                }
            }
        }

        protected internal bool getUseConfig()
        {
            return FUseConfig;
        }

        protected internal virtual void setUseConfig(bool _value)
        {
            FUseConfig = _value;
        }

        protected internal string getConfigName()
        {
            return FConfigName;
        }

        /// <summary>
        /// Replaces the configuration object only when none exists or when the trimmed name
        /// differs, ignoring case. Setting the same name again keeps the existing DRAROVEL_Ini. The old
        /// one is freed before the name is rewritten.
        /// </summary>
        protected internal virtual void setConfigName(string _value)
        {
            // CompareText with both sides trimmed makes " a.ini" and "A.INI" the same name.
            if (FConfigFile == null || SysUtils.CompareText(SysUtils.Trim(FConfigName), SysUtils.Trim(_value)) != 0)
            {
                object configFile = FConfigFile;
                GisDefs.FreeObject(ref configFile);
                FConfigFile = configFile as DRAROVEL_Ini;
                FConfigName = SysUtils.Trim(_value);
                // An empty name, an embedded SQL path or a name containing one resource-defined
                // text is replaced by another resource-defined name, but only for persistent
                // layers; other layers keep the name as it is.
                if (GisDefs.IsStringEmpty(ConfigName) || GisDefs.IsEmbeddedSQLPath(ConfigName) || DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(30636), ConfigName) >= GisDefs.StringFirst())
                {
                    if ((FSubType & DRAROVEL_LayerSubType.gisLayerSubTypePersistent) != 0)
                    {
                        FConfigName = Strings.ResourceStrings.ResolveString(30646);
                    }
                }
                // A non-empty name whose extension does not match the expected one, compared
                // case-insensitively, gets a resource-defined suffix appended, so the extension
                // check alone decides whether the name is extended.
                if (!GisDefs.IsStringEmpty(FConfigName))
                {
                    string extension = System.IO.Path.GetExtension(ConfigName);
                    if (SysUtils.CompareText(extension, Strings.ResourceStrings.ResolveString(30662)) != 0)
                    {
                        FConfigName = ConfigName + Strings.ResourceStrings.ResolveString(30674);
                    }
                }
                // A DRAROVEL_Ini is created even when the name ends up blank.
                FConfigFile = new DRAROVEL_Ini(this, ConfigName);
            }
        }

        protected internal bool getIncrementalPaint()
        {
            return FIncrementalPaint;
        }

        protected internal virtual void setIncrementalPaint(bool _value)
        {
            FIncrementalPaint = _value;
        }

        protected internal bool getCachedPaint()
        {
            return FCachedPaint;
        }

        protected internal virtual void setCachedPaint(bool _value)
        {
            FCachedPaint = _value;
        }

        protected internal int getTransparency()
        {
            return FTransparency;
        }

        protected internal virtual void setTransparency(int _value)
        {
            // Clamps into 0..100: -5 is stored as 0 and 250 as 100. setAddition below clamps the
            // same way.
            FTransparency = Math.Min(Math.Max(0, _value), 100);
        }

        protected internal int getAddition()
        {
            return FAddition;
        }

        protected internal virtual void setAddition(int _value)
        {
            FAddition = Math.Min(Math.Max(0, _value), 100);
        }

        protected internal DRAROVEL_LayerDormantMode getDormantMode()
        {
            return FDormantMode;
        }

        protected internal virtual void setDormantMode(DRAROVEL_LayerDormantMode _value)
        {
            FDormantMode = _value;
        }

        /// <summary>
        /// Resolves an inheriting code page. With FCodePage 0 and a viewer whose CodePage is 1250,
        /// the result is 1250. If the viewer also reports 0, or there is no viewer, the system code
        /// page is used. A positive FCodePage is returned as it is.
        /// </summary>
        protected internal int getCodePage()
        {
            int codePage = FCodePage;
            if (codePage <= 0)
            {
                if (Viewer != null)
                {
                    codePage = Viewer.CodePage;
                }
                else
                {
                    codePage = GisDefs.GisSystemCodePage();
                }
                if (codePage == 0)
                {
                    codePage = GisDefs.GisSystemCodePage();
                }
            }
            return codePage;
        }

        protected internal virtual void setCodePage(int _value)
        {
            FCodePage = _value;
        }

        protected internal int getOutCodePage()
        {
            int codePage = FOutCodePage;
            if (codePage <= 0)
            {
                if (Viewer != null)
                {
                    codePage = Viewer.OutCodePage;
                }
                else
                {
                    codePage = GisDefs.GisSystemCodePage();
                }
                if (codePage == 0)
                {
                    codePage = GisDefs.GisSystemCodePage();
                }
            }
            return codePage;
        }

        /// <summary>
        /// Only a changed value recomputes FCharset. The constructor's assignment of 0 finds
        /// FOutCodePage already 0, so FCharset keeps its default byte 0 until a different code page
        /// is set.
        /// </summary>
        protected internal void setOutCodePage(int _value)
        {
            if (FOutCodePage != _value)
            {
                FOutCodePage = _value;
                FCharset = (byte)GisDefs.GisCharset(FOutCodePage);
            }
        }

        protected internal virtual byte getCharset()
        {
            return FCharset;
        }

        protected internal virtual TObjectList getSubLayers()
        {
            return FSubLayers;
        }

        protected internal virtual void setSubLayers(TObjectList _value)
        {
            FSubLayers = _value;
        }

        protected internal virtual string getSubLayersField()
        {
            return FSubLayersField;
        }

        protected internal virtual void setSubLayersField(string _value)
        {
            FSubLayersField = _value;
        }

        protected internal virtual DRAROVEL_LayerAbstract getParentLayer()
        {
            return FParentLayer;
        }

        protected internal virtual void setParentLayer(DRAROVEL_LayerAbstract _value)
        {
            FParentLayer = _value;
        }

        protected internal virtual DRAROVEL_CSCoordinateSystem getCS()
        {
            return FCS;
        }

        /// <summary>
        /// Null is replaced by the unknown coordinate system, so CS read through this setter is
        /// never null; SetCSByWKT and SetCSByEPSG pass null to get that fallback.
        /// </summary>
        protected internal virtual void setCS(DRAROVEL_CSCoordinateSystem _value)
        {
            if (_value != null)
            {
                FCS = _value;
            }
            else
            {
                FCS = GisCsSystems.CSUnknownCoordinateSystem();
            }
        }

        protected internal virtual string getCategory()
        {
            return FCategory;
        }

        protected internal virtual void setCategory(string _value)
        {
            FCategory = _value;
        }

        protected internal virtual DRAROVEL_MultiUser getMultiUserMode()
        {
            return FMultiUserMode;
        }

        protected internal virtual void setMultiUserMode(DRAROVEL_MultiUser _value)
        {
            FMultiUserMode = _value;
        }

        protected internal virtual bool getIsReadOnly()
        {
            return FIsReadOnly;
        }

        /// <summary>
        /// Returns the selected section itself, not a copy, after clearing its Shape.
        /// </summary>
        protected internal virtual DRAROVEL_ParamsSection getParams()
        {
            DRAROVEL_ParamsSection section = ParamsList.SelectedObj;
            section.Shape = null;
            return section;
        }

        /// <summary>
        /// Copies the given section into the selected one with Assign, so the ParamsList keeps its
        /// own section object.
        /// </summary>
        protected internal virtual void setParams(DRAROVEL_ParamsSection _value)
        {
            ParamsList.SelectedObj.Assign(_value);
        }

        protected internal virtual DRAROVEL_ParamsList getParamsList()
        {
            return FParamsList;
        }

        protected internal bool hourglassShake()
        {
            DRAROVEL_Viewer viewer = Viewer;
            if (viewer != null)
            {
                return viewer.HourglassShake();
            }
            return false;
        }

        /// <summary>
        /// Whole-world and no-world extents pass unchanged. Reprojection is used only when both
        /// EPSG codes are nonzero and differ, or the viewer is rotated; otherwise the extent is
        /// returned as given. unprojectExtent below mirrors this with source and target swapped.
        /// </summary>
        protected internal DRAROVEL_Extent projectExtent(DRAROVEL_Extent _extent)
        {
            if (GisDefs.GisIsWholeWorld(_extent) || GisDefs.GisIsNoWorld(_extent))
            {
                return _extent;
            }
            if (Viewer != null && (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG || Viewer.RotationAngle != 0))
            {
                return Viewer.CS.ExtentFromCS(CS, _extent);
            }
            return _extent;
        }

        protected internal DRAROVEL_Extent unprojectExtent(DRAROVEL_Extent _extent)
        {
            if (GisDefs.GisIsWholeWorld(_extent) || GisDefs.GisIsNoWorld(_extent))
            {
                return _extent;
            }
            if (Viewer != null && (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG || Viewer.RotationAngle != 0))
            {
                return CS.ExtentFromCS(Viewer.CS, _extent);
            }
            return _extent;
        }

        /// <summary>
        /// Converts the viewer's clip rectangle from pixels into map units. X grows right from
        /// currentExtent.XMin. Y is flipped, so the clip bottom gives YMin. With XMin 100, viewport
        /// X 0, origin and print shift 0, ZoomScale 2 and clip.Left 40, XMin is 100 + 40 / 2 = 120.
        /// Without a viewer it returns default(DRAROVEL_Extent).
        /// </summary>
        protected internal DRAROVEL_Extent drawExtent()
        {
            DRAROVEL_Extent result = default(DRAROVEL_Extent);
            if (Viewer != null)
            {
                DRAROVEL_Viewer viewer = Viewer;
                System.Drawing.Rectangle clip = viewer.getClipRect();
                result.XMin = viewer.currentExtent.XMin + viewer.CurrentViewport.X + (clip.Left - viewer.screenOrigin.X - viewer.printShift.X) / viewer.ZoomScale;
                result.XMax = viewer.currentExtent.XMin + viewer.CurrentViewport.X + (clip.Right - viewer.screenOrigin.X - viewer.printShift.X) / viewer.ZoomScale;
                result.YMin = viewer.currentExtent.YMax - viewer.CurrentViewport.Y - (clip.Bottom - viewer.screenOrigin.Y - viewer.printShift.Y) / viewer.ZoomScale;
                result.YMax = viewer.currentExtent.YMax - viewer.CurrentViewport.Y - (clip.Top - viewer.screenOrigin.Y - viewer.printShift.Y) / viewer.ZoomScale;
            }
            return result;
        }

        /// <summary>
        /// Like drawExtent, but the clip rectangle is first widened by 512 pixels on each side
        /// unless the viewer paints fully, and by the big image's width and height when the
        /// previous device was the big-image one. It is measured from Viewer.Extent rather than
        /// currentExtent.
        /// </summary>
        protected internal DRAROVEL_Extent drawExtentEx()
        {
            DRAROVEL_Extent result = default(DRAROVEL_Extent);
            if (Viewer != null)
            {
                DRAROVEL_Viewer viewer = Viewer;
                System.Drawing.Rectangle clip = viewer.getClipRect();
                if (!Viewer.FullPaint)
                {
                    clip = System.Drawing.Rectangle.FromLTRB(clip.Left - 512, clip.Top - 512, clip.Right + 512, clip.Bottom + 512);
                }
                if (viewer.DeviceOld == DRAROVEL_Device.gisDeviceBigImage)
                {
                    clip = GisDefs.ConvertRect(clip.Left - viewer.BigImage.Width, clip.Top - viewer.BigImage.Height, clip.Right + viewer.BigImage.Width, clip.Bottom + viewer.BigImage.Height);
                }
                DRAROVEL_Extent extent = Viewer.Extent;
                result.XMin = extent.XMin + viewer.CurrentViewport.X + (clip.Left - viewer.screenOrigin.X - viewer.printShift.X) / viewer.ZoomScale;
                result.XMax = extent.XMin + viewer.CurrentViewport.X + (clip.Right - viewer.screenOrigin.X - viewer.printShift.X) / viewer.ZoomScale;
                result.YMin = extent.YMax - viewer.CurrentViewport.Y - (clip.Bottom - viewer.screenOrigin.Y - viewer.printShift.Y) / viewer.ZoomScale;
                result.YMax = extent.YMax - viewer.CurrentViewport.Y - (clip.Top - viewer.screenOrigin.Y - viewer.printShift.Y) / viewer.ZoomScale;
                // In full-paint mode the widened result is cut back to the part shared with the
                // viewer extent.
                if (Viewer.FullPaint)
                {
                    result = GisDefs.GisCommonExtent(extent, result);
                }
                // When the previous device was DC and the current one is transparent or ghost, the
                // computed extent is dropped for the viewer's full draw extent.
                if (viewer.DeviceOld == DRAROVEL_Device.gisDeviceDC)
                {
                    if (viewer.Device == DRAROVEL_Device.gisDeviceTransparent || viewer.Device == DRAROVEL_Device.gisDeviceGhost)
                    {
                        result = viewer.fullDrawExtent;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Records the open time in Age. With UseConfig, ConfigName is reassigned, and
        /// setConfigName rebuilds the DRAROVEL_Ini only if the name differs.
        /// </summary>
        protected internal virtual void setUp()
        {
            FAge = DateTime.Now;
            if (UseConfig)
            {
                ConfigName = FConfigName;
            }
        }

        /// <summary>
        /// Empty hook that Open calls right after setUp and before the configuration projection is
        /// applied.
        /// </summary>
        protected internal virtual void setUp2()
        {
        }

        /// <summary>
        /// Requires an attached viewer; it calls VerifyObject on Viewer without a null check.
        /// </summary>
        protected internal virtual void attachViewer()
        {
            Viewer.VerifyObject();
        }

        /// <summary>
        /// Leaves CS unchanged when the configuration holds neither a positive EPSG code nor a WKT
        /// text. A positive code goes to the factory. If the resulting EPSG is not positive,
        /// because no code was given or the factory returned none, the WKT text is used instead.
        /// FCS is written directly, bypassing setCS and its null fallback.
        /// </summary>
        protected internal virtual void applyConfigProjection(DRAROVEL_Ini _ini)
        {
            int epsg = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(30686), 0);
            string wkt = _ini.ReadString(Strings.ResourceStrings.ResolveString(30704), "");
            if (epsg > 0 || !GisDefs.IsStringEmpty(wkt))
            {
                if (epsg <= 0)
                {
                    FCS = GisCsSystems.CSUnknownCoordinateSystem();
                }
                else
                {
                    FCS = DRAROVEL_CSFactory.ByEPSG(epsg);
                }
                if (FCS.EPSG <= 0)
                {
                    FCS = DRAROVEL_CSFactory.ByWKT(wkt);
                }
            }
        }

        /// <summary>
        /// Each key is read with the property's current value as its default, so missing keys keep
        /// the current setting. The values go through the property setters, so Transparency and
        /// Addition are clamped and OutCodePage recomputes the charset.
        /// </summary>
        protected internal virtual void applyConfigOptions(DRAROVEL_Ini _ini)
        {
            CodePage = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(30720), CodePage);
            OutCodePage = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(30740), OutCodePage);
            Caption = _ini.ReadString(Strings.ResourceStrings.ResolveString(30766), Caption);
            Category = _ini.ReadString(Strings.ResourceStrings.ResolveString(30784), Category);
            Comments = _ini.ReadString(Strings.ResourceStrings.ResolveString(30804), Comments);
            Active = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30824), Active);
            Collapsed = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30840), Collapsed);
            LabelsOnTop = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30862), LabelsOnTop);
            HideFromLegend = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30888), HideFromLegend);
            CachedPaint = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30920), CachedPaint);
            IncrementalPaint = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(30946), IncrementalPaint);
            Transparency = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(30982), Transparency);
            Addition = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(31010), Addition);
            DormantMode = _ini.ReadDormant(Strings.ResourceStrings.ResolveString(31030), DormantMode);
        }

        /// <summary>
        /// Active is written under one of two resource-defined keys depending on its value, each
        /// with its own third argument.
        /// </summary>
        protected internal virtual void storeConfigOptions(DRAROVEL_Ini _ini)
        {
            if (Active)
            {
                _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31056), Active, false);
            }
            else
            {
                _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31072), Active, true);
            }
            _ini.WriteString(Strings.ResourceStrings.ResolveString(31088), Caption, "");
            _ini.WriteString(Strings.ResourceStrings.ResolveString(31106), Category, "");
            _ini.WriteString(Strings.ResourceStrings.ResolveString(31126), Comments, "");
            _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31146), Collapsed, false);
            _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31168), LabelsOnTop, true);
            _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31194), HideFromLegend, false);
            _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31226), CachedPaint, true);
            _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(31252), IncrementalPaint, false);
            _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31288), Transparency, 100);
            _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31316), Addition, 0);
            _ini.WriteDormant(Strings.ResourceStrings.ResolveString(31336), DormantMode, DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
            _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31362), CodePage, 0);
            _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31382), OutCodePage, 0);
            // Codes below 99999 are stored as EPSG with an empty WKT. Otherwise the EPSG key gets
            // 0 and the full WKT is written, which applyConfigProjection reads back through its
            // WKT fallback for non-positive codes.
            if (CS.EPSG < 99999)
            {
                _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31408), CS.EPSG, 0);
                _ini.WriteString(Strings.ResourceStrings.ResolveString(31426), "", "");
            }
            else
            {
                _ini.WriteInteger(Strings.ResourceStrings.ResolveString(31442), 0, 0);
                _ini.WriteString(Strings.ResourceStrings.ResolveString(31460), CS.FullWKT, "");
            }
        }

        protected internal void prepareParamsCache()
        {
            prepareParamsCache("");
        }

        /// <summary>
        /// Rebuilds the cache from scratch with sections whose Style matches, ignoring case, and
        /// that are visible at the current view; a detached layer leaves the cache untouched.
        /// ParamsList.Selected is reset to 0 at the end.
        /// </summary>
        protected internal void prepareParamsCache(string _style)
        {
            if (Viewer != null)
            {
                paramsCache.Clear();
                int count = ParamsList.Count;
                for (int i = 0; i < count; i++)
                {
                    DRAROVEL_ParamsSection section = ParamsList[i];
                    if (SysUtils.CompareText(section.Style, _style) != 0)
                    {
                        continue;
                    }
                    // MinScale 0 with MaxScale above 8.5e+307 means no scale limits, so zoom
                    // limits apply. A negative limit is compared by absolute value against Zoom, a
                    // non-negative one against ZoomEx. MinZoom -5 skips the section while Zoom <
                    // 5; MinZoom 3 skips it while ZoomEx < 3.
                    if (section.MinScale == 0 && section.MaxScale > 8.5e+307)
                    {
                        if (section.MinZoom < 0)
                        {
                            if (Viewer.Zoom < Math.Abs(section.MinZoom))
                            {
                                continue;
                            }
                        }
                        else if (Viewer.ZoomEx < section.MinZoom)
                        {
                            continue;
                        }
                        if (section.MaxZoom < 0)
                        {
                            if (Viewer.Zoom > Math.Abs(section.MaxZoom))
                            {
                                continue;
                            }
                        }
                        else if (Viewer.ZoomEx > section.MaxZoom)
                        {
                            continue;
                        }
                    }
                    else if (Viewer.ScaleAsFloat < section.MinScale || Viewer.ScaleAsFloat > section.MaxScale)
                    {
                        continue;
                    }

                    // Vector sections get their query, render expression and each chart query
                    // re-prepared before they are cached.
                    DRAROVEL_ParamsSectionVector vector = section as DRAROVEL_ParamsSectionVector;
                    if (vector != null)
                    {
                        if (vector.QueryObj != null)
                        {
                            vector.QueryObj.RePrepare();
                        }
                        if (vector.Render.ExpressionObj != null)
                        {
                            vector.Render.ExpressionObj.RePrepare();
                        }
                        if (vector.Render.ChartObj != null)
                        {
                            int chartCount = vector.Render.ChartObj.Count;
                            for (int j = 0; j < chartCount; j++)
                            {
                                if (vector.Render.ChartObj[j] != null)
                                {
                                    (vector.Render.ChartObj[j] as DRAROVEL_SqlQuery).RePrepare();
                                }
                            }
                        }
                    }
                    paramsCache.Add(section);
                }
                ParamsList.Selected = 0;
            }
        }

        protected internal void optimizeParamsCache(int _idx)
        {
            optimizeParamsCache(_idx, false);
        }

        /// <summary>
        /// A negative index does nothing. With _lru, an entry past index 0 is moved to the end of
        /// the cache. Then, if the ParamsList selection is not already that section, the list is
        /// searched and its index selected; a section absent from the list leaves Selected as it
        /// was.
        /// </summary>
        protected internal void optimizeParamsCache(int _idx, bool _lru)
        {
            if (_idx >= 0)
            {
                object cached = paramsCache[_idx];
                if (_lru && _idx > 0)
                {
                    paramsCache.Delete(_idx);
                    paramsCache.Add(cached);
                }
                if (!object.Equals(ParamsList[ParamsList.Selected], cached))
                {
                    int count = ParamsList.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (object.Equals(cached, ParamsList[i]))
                        {
                            ParamsList.Selected = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a transformation the extent is returned unchanged. Otherwise all four corners
        /// are transformed and their bounding box is returned; the ±1.7e+308 start values are
        /// replaced by the first corner. A transformation adding 5 to X turns XMin 0, XMax 10 into
        /// XMin 5, XMax 15.
        /// </summary>
        protected internal DRAROVEL_Extent transformExtent(bool _forward, DRAROVEL_Extent _extent)
        {
            if (FTransformation == null)
            {
                return _extent;
            }

            DRAROVEL_Extent result = default(DRAROVEL_Extent);
            result.XMin = 1.7e+308;
            result.YMin = 1.7e+308;
            result.XMax = -1.7e+308;
            result.YMax = -1.7e+308;

            DRAROVEL_Point3D[] corners =
            {
                GisDefs.GisPoint3D(_extent.XMin, _extent.YMin, 0d),
                GisDefs.GisPoint3D(_extent.XMin, _extent.YMax, 0d),
                GisDefs.GisPoint3D(_extent.XMax, _extent.YMax, 0d),
                GisDefs.GisPoint3D(_extent.XMax, _extent.YMin, 0d)
            };
            for (int i = 0; i < corners.Length; i++)
            {
                DRAROVEL_Point3D corner = corners[i];
                FTransformation(_forward, ref corner);
                result.XMin = Math.Min(result.XMin, corner.X);
                result.YMin = Math.Min(result.YMin, corner.Y);
                result.XMax = Math.Max(result.XMax, corner.X);
                result.YMax = Math.Max(result.YMax, corner.Y);
            }
            return result;
        }

        /// <summary>
        /// Every property below forwards to a virtual get/set method, so overriding the method in a
        /// subclass changes the property. Browsable(false) keeps these properties out of designer
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public string Path
        {
            get { return getPath(); }
            set { setPath(value); }
        }

        [Browsable(false)]
        public TStream Stream
        {
            get { return getStream(); }
            set { setStream(value); }
        }

        [Browsable(false)]
        public string Caption
        {
            get { return getCaption(); }
            set { setCaption(value); }
        }

        [Browsable(false)]
        public int Tag
        {
            get { return getTag(); }
            set { setTag(value); }
        }

        [Browsable(false)]
        public object TagPointer
        {
            get { return getTagPointer(); }
            set { setTagPointer(value); }
        }

        [Browsable(false)]
        public int TagInternal
        {
            get { return getTagInternal(); }
            set { setTagInternal(value); }
        }

        [Browsable(false)]
        public object UserObject
        {
            get { return getUserObject(); }
            set { setUserObject(value); }
        }

        /// <summary>
        /// The layer is removed from the viewer's Items first, so the viewer stops listing it. Then
        /// the objects the layer owns are freed: configuration, params list, params cache,
        /// sub-layer list and user object. The inherited cleanup runs last.
        /// </summary>
        protected internal override void doDestroy()
        {
            if (Viewer != null)
            {
                Viewer.Items.Remove(this);
            }
            object configFile = FConfigFile;
            GisDefs.FreeObject(ref configFile);
            FConfigFile = configFile as DRAROVEL_Ini;
            object paramsList = FParamsList;
            GisDefs.FreeObject(ref paramsList);
            FParamsList = paramsList as DRAROVEL_ParamsList;
            object cache = paramsCache;
            GisDefs.FreeObject(ref cache);
            paramsCache = cache as TList;
            object subLayers = FSubLayers;
            GisDefs.FreeObject(ref subLayers);
            FSubLayers = subLayers as TObjectList;
            object userObject = FUserObject;
            GisDefs.FreeObject(ref userObject);
            FUserObject = userObject;
            base.doDestroy();
        }

        /// <summary>
        /// Defaults: active, using configuration, cached painting, full transparency value 100, no
        /// addition, a no-world extent and the unknown coordinate system. Code pages 0 mean
        /// inherit. The new ParamsList gets its Layer link back to this layer.
        /// </summary>
        public DRAROVEL_LayerAbstract()
        {
            TagPointer = null;
            FIsLocked = false;
            FIsOpened = false;
            FLabelsOnTop = true;
            FHideFromLegend = false;
            FSubType = default(DRAROVEL_LayerSubType);
            FMultiUserMode = DRAROVEL_MultiUser.gisDefault;
            FActive = true;
            FUseConfig = true;
            FIncrementalPaint = false;
            FCachedPaint = true;
            FTransparency = 100;
            FAddition = 0;
            FDormantMode = DRAROVEL_LayerDormantMode.gisLayerDormantStandard;
            FExtent = GisDefs.GisNoWorld();
            FUserObject = null;
            CodePage = 0;
            OutCodePage = 0;
            FCS = GisCsSystems.CSUnknownCoordinateSystem();
            FParamsList = new DRAROVEL_ParamsList();
            FParamsList.Layer = this;
            paramsCache = new TList();
            forceCachedMode = false;
            inDraw = false;
            FIsModified = false;
            FIsReadOnly = false;
            FTransformation = null;
            FMaxTileSize = GisDefs.ConvertPoint(int.MaxValue, int.MaxValue);
        }

        /// <summary>
        /// Runs the open sequence at most once, guarded by IsOpened. The viewer is locked around
        /// the whole sequence and unlocked in finally even when a step throws.
        /// </summary>
        public void Open()
        {
            if (!IsOpened)
            {
                if (Viewer != null)
                {
                    Viewer.Lock();
                }
                try
                {
                    FIsOpened = true;
                    // Path is made absolute before it can become the default configuration name,
                    // so the configuration follows the resolved location.
                    Path = GisDefs.GetPathAbsolute("", Path);
                    if (GisDefs.IsStringEmpty(FConfigName))
                    {
                        FConfigName = Path;
                    }
                    // Reassigning ConfigName makes setConfigName build the DRAROVEL_Ini before
                    // ReadConfig needs it; setUp's later reassignment keeps it, because the name
                    // no longer differs.
                    if (UseConfig)
                    {
                        ConfigName = FConfigName;
                    }
                    ReadConfig();
                    setUp();
                    setUp2();
                    if (ConfigFile != null)
                    {
                        ConfigFile.SetLayer(this);
                        ConfigFile.SetSection(0);
                        applyConfigProjection(ConfigFile);
                    }
                    // A layer without the exportable flag is opened read-only.
                    if ((FSubType & DRAROVEL_LayerSubType.gisLayerSubTypeExportable) == 0)
                    {
                        FIsReadOnly = true;
                    }
                    // A real extent with any coordinate beyond ±1e+100, or with minimum above
                    // maximum, aborts Open with GIS_RS_ERR_LAYERBADEXTENT.
                    if (!GisDefs.GisIsNoWorld(Extent))
                    {
                        DRAROVEL_Extent extent = Extent;
                        if (Math.Abs(extent.XMin) > 1e+100 || Math.Abs(extent.XMax) > 1e+100 || Math.Abs(extent.YMin) > 1e+100 || Math.Abs(extent.YMax) > 1e+100 || extent.XMin > extent.XMax || extent.YMin > extent.YMax)
                        {
                            throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERBADEXTENT, Name, 0);
                        }
                    }
                    DRAROVEL_Extent current = Extent;
                    // Only a no-world extent can reach this inverted, since every other inverted
                    // extent threw above; RecalcExtent then gives the layer the chance to compute
                    // one.
                    if (current.XMin > current.XMax || current.YMin > current.YMax)
                    {
                        RecalcExtent();
                    }
                    // When a side file named from Path and a resource-defined suffix exists, a
                    // coordinate system is read from a file named from Path and another
                    // resource-defined suffix.
                    if (GisDefs.SafeFileExists(Path + Strings.ResourceStrings.ResolveString(31476)))
                    {
                        SetCSByWKTFile(Path + Strings.ResourceStrings.ResolveString(31488));
                    }
                    FIsModified = false;
                }
                finally
                {
                    if (Viewer != null)
                    {
                        Viewer.Unlock();
                    }
                }
            }
        }

        /// <summary>
        /// Shifts ZOrder by a relative step: +1 moves the layer one place down, away from the top
        /// (lower Items index). MoveEx does the same on the legend order.
        /// </summary>
        public void Move(int _step)
        {
            ZOrder += _step;
        }

        public void MoveEx(int _step)
        {
            ZOrderEx += _step;
        }

        /// <summary>
        /// Reads nothing without a ConfigFile. The params list is cleared, the file's code pages
        /// are set (the viewer's OutCodePage when attached), and section 0 is loaded for this layer
        /// and one subsection for each sub-layer. The viewer's project file is read afterwards, so
        /// options found there override the layer file's values.
        /// </summary>
        public virtual void ReadConfig()
        {
            if (ConfigFile != null)
            {
                ParamsList.Clear();
                if (Viewer != null)
                {
                    ConfigFile.GisCodePage = Viewer.OutCodePage;
                }
                else
                {
                    ConfigFile.GisCodePage = OutCodePage;
                }
                ConfigFile.SysCodePage = GisDefs.GisSystemCodePage();

                DRAROVEL_Ini ini = ConfigFile;
                ini.SetLayer(this);
                ini.SetSection(0);
                applyConfigOptions(ConfigFile);
                ParamsList.LoadFromIni(ConfigFile);
                if (SubLayers != null)
                {
                    int count = SubLayers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ini.SetSubLayer(SubLayers[i]);
                        ini.SetSubSection(0);
                        (SubLayers[i] as DRAROVEL_LayerAbstract).applyConfigOptions(ConfigFile);
                        (SubLayers[i] as DRAROVEL_LayerAbstract).ParamsList.LoadFromIni(ConfigFile, true);
                    }
                }

                if (Viewer != null && Viewer.ProjectFile != null)
                {
                    DRAROVEL_IniProject project = Viewer.ProjectFile;
                    project.SetLayer(this);
                    project.SetSection(0);
                    applyConfigOptions(Viewer.ProjectFile);
                    ParamsList.LoadFromIni(Viewer.ProjectFile);
                    if (SubLayers != null)
                    {
                        int count = SubLayers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            project.SetSubLayer(SubLayers[i]);
                            project.SetSubSection(0);
                            (SubLayers[i] as DRAROVEL_LayerAbstract).applyConfigOptions(Viewer.ProjectFile);
                            (SubLayers[i] as DRAROVEL_LayerAbstract).ParamsList.LoadFromIni(Viewer.ProjectFile, true);
                        }
                    }
                    // After loading from the project file, the viewer's visible extent is
                    // invalidated so the new settings are drawn.
                    Viewer.InvalidateExtent(Viewer.VisibleExtent);
                }
            }
        }

        /// <summary>
        /// Rereads the file into the DRAROVEL_Ini before ReadConfig parses it; it does nothing without
        /// a ConfigFile.
        /// </summary>
        public virtual void RereadConfig()
        {
            if (ConfigFile != null)
            {
                ConfigFile.Reread();
                ReadConfig();
            }
        }

        /// <summary>
        /// Writes to the viewer's project file when the layer's configuration file does not exist
        /// yet or UseConfig is off; otherwise it writes to the layer's own DRAROVEL_Ini under its
        /// lock. With UseConfig on and no ConfigFile, nothing is written.
        /// </summary>
        public virtual void WriteConfig()
        {
            if (ConfigFile != null && !GisDefs.SafeFileExists(ConfigFile.IniObj.FileName) || !UseConfig)
            {
                if (Viewer != null && Viewer.ProjectFile != null)
                {
                    DRAROVEL_IniProject project = Viewer.ProjectFile;
                    project.SetLayer(this);
                    // Sections are cleared before writing so entries from an earlier save do not
                    // survive; sub-sections are cleared the same way for each sub-layer.
                    project.ClearSections();
                    project.SetSection(0);
                    storeConfigOptions(Viewer.ProjectFile);
                    ParamsList.SaveToIni(Viewer.ProjectFile);
                    if (SubLayers != null)
                    {
                        int count = SubLayers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            project.SetSubLayer(SubLayers[i]);
                            project.ClearSubSections();
                            project.SetSubSection(0);
                            DRAROVEL_LayerAbstract subLayer = SubLayers[i] as DRAROVEL_LayerAbstract;
                            subLayer.storeConfigOptions(Viewer.ProjectFile);
                            subLayer.ParamsList.SaveToIni(Viewer.ProjectFile, true);
                        }
                    }
                }
            }
            else if (ConfigFile != null)
            {
                DRAROVEL_Ini ini = ConfigFile;
                ini.Lock();
                try
                {
                    ini.SetLayer(this);
                    ini.ClearSections();
                    ini.SetSection(0);
                    storeConfigOptions(ConfigFile);
                    ParamsList.SaveToIni(ConfigFile);
                    if (SubLayers != null)
                    {
                        int count = SubLayers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Only the layer's own file registers each sub-layer with AddSubLayer,
                            // using its list position, before writing it; the project-file branch
                            // above selects sub-layers without that step.
                            ini.AddSubLayer(SubLayers[i], 0, i);
                            ini.SetSubLayer(SubLayers[i]);
                            ini.ClearSubSections();
                            ini.SetSubSection(0);
                            DRAROVEL_LayerAbstract subLayer = SubLayers[i] as DRAROVEL_LayerAbstract;
                            subLayer.storeConfigOptions(ConfigFile);
                            subLayer.ParamsList.SaveToIni(ConfigFile, true);
                        }
                    }
                }
                finally
                {
                    ini.Unlock();
                }
            }
        }

        public virtual void SaveData()
        {
        }

        /// <summary>
        /// Saves the configuration only when the file has a name and reports pending changes. A
        /// failing save is caught and its pending state cleared with ClearSave, so SaveAll does not
        /// throw for it. Layer data is saved through SaveData only when the layer is marked
        /// modified.
        /// </summary>
        public virtual void SaveAll()
        {
            if (ConfigFile != null && !GisDefs.IsStringEmpty(ConfigName) && ConfigFile.MustSave)
            {
                try
                {
                    ConfigFile.Save();
                }
                catch (Exception)
                {
                    ConfigFile.ClearSave();
                }
            }
            if (FIsModified)
            {
                SaveData();
            }
        }

        /// <summary>
        /// Non-exportable layers never report unsaved work. Otherwise the result is the modified
        /// flag, joined with the configuration file's own pending state when a named configuration
        /// exists.
        /// </summary>
        public virtual bool MustSave()
        {
            if (!IsExportable)
            {
                return false;
            }
            bool result = FIsModified;
            if (ConfigFile != null && !GisDefs.IsStringEmpty(ConfigName))
            {
                result = FIsModified || ConfigFile.MustSave;
            }
            return result;
        }

        /// <summary>
        /// Empty hook; Open calls it when the layer's extent is still inverted after the checks.
        /// </summary>
        public virtual void RecalcExtent()
        {
        }

        /// <summary>
        /// Detached or no-world: the projected extent is a plain copy and the cache keys are set to
        /// -1. Otherwise the extent is transformed first. Reprojection and rotation follow only
        /// when needed and only when an input differs from the cached ones, so an unchanged setup
        /// keeps the earlier result.
        /// </summary>
        public virtual void RecalcProjectedExtent()
        {
            if (Viewer == null || GisDefs.GisIsNoWorld(Extent))
            {
                ProjectedExtent = Extent;
                FProjectedExtentViewerEPSG = -1;
                FProjectedExtentEPSG = -1;
            }
            else
            {
                DRAROVEL_Extent transformed = transformExtent(true, Extent);
                if (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG || Viewer.RotationAngle != 0)
                {
                    if (FProjectedExtentViewerEPSG != Viewer.CS.EPSG || FProjectedExtentEPSG != CS.EPSG || FProjectedExtentRotationAngle != Viewer.RotationAngle || !GisDefs.GisIsSamePoint(FProjectedExtentRotationPoint, Viewer.RotationPoint) || !GisDefs.GisIsSameExtent(FProjectedExtentBase, Extent))
                    {
                        ProjectedExtent = Viewer.RotatedExtent(Viewer.CS.ExtentFromCS(CS, transformed));
                    }
                }
                else
                {
                    ProjectedExtent = transformed;
                }
                // The cache keys are refreshed in both branches, so a later call with the same
                // inputs can skip the reprojection.
                FProjectedExtentViewerEPSG = Viewer.CS.EPSG;
                FProjectedExtentEPSG = CS.EPSG;
                FProjectedExtentBase = Extent;
                FProjectedExtentRotationAngle = Viewer.RotationAngle;
                FProjectedExtentRotationPoint = Viewer.RotationPoint;
            }
        }

        public virtual void Lock()
        {
            FIsLocked = true;
        }

        /// <summary>
        /// The viewer's extent is recalculated before the flag is cleared; that catches up on
        /// recalculations setExtent skipped while locked.
        /// </summary>
        public virtual void Unlock()
        {
            if (Viewer != null)
            {
                Viewer.RecalcExtent();
            }
            FIsLocked = false;
        }

        /// <summary>
        /// Project3D_Ref applies FTransformation itself, so it is applied here only where that
        /// is not called; Unproject_Ref likewise.
        /// </summary>
        public void Project_Ref(ref DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D point = default(DRAROVEL_Point3D);
            // Same test as Project3D_Ref's reprojection and rotation. When it fails, only the
            // transformation can apply, so it is called directly.
            if (Viewer != null && (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG || Viewer.RotationAngle != 0))
            {
                point.X = _ptg.X;
                point.Y = _ptg.Y;
                point.Z = 0d;
                point.M = 0d;
                Project3D_Ref(ref point);
                _ptg.X = point.X;
                _ptg.Y = point.Y;
            }
            else if (FTransformation != null)
            {
                point.X = _ptg.X;
                point.Y = _ptg.Y;
                point.Z = 0d;
                point.M = 0d;
                FTransformation(true, ref point);
                _ptg.X = point.X;
                _ptg.Y = point.Y;
            }
        }

        public void Unproject_Ref(ref DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D point = default(DRAROVEL_Point3D);
            if (Viewer != null && (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG || Viewer.RotationAngle != 0))
            {
                point.X = _ptg.X;
                point.Y = _ptg.Y;
                point.Z = 0d;
                point.M = 0d;
                Unproject3D_Ref(ref point);
                _ptg.X = point.X;
                _ptg.Y = point.Y;
            }
            else if (FTransformation != null)
            {
                point.X = _ptg.X;
                point.Y = _ptg.Y;
                point.Z = 0d;
                point.M = 0d;
                FTransformation(false, ref point);
                _ptg.X = point.X;
                _ptg.Y = point.Y;
            }
        }

        /// <summary>
        /// Order: forward transformation, then layer CS to viewer CS through WGS, then viewer
        /// rotation. The transformation runs even without a viewer. Exceptions from the
        /// reprojection are caught and ignored, so this call does not throw for them.
        /// </summary>
        public void Project3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            if (FTransformation != null)
            {
                FTransformation(true, ref _ptg);
            }
            if (Viewer != null)
            {
                if (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG)
                {
                    try
                    {
                        CS.ToWGS3D_Ref(ref _ptg);
                        Viewer.CS.FromWGS3D_Ref(ref _ptg);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (Viewer.RotationAngle != 0)
                {
                    Viewer.RotatePoint3D(ref _ptg);
                }
            }
        }

        /// <summary>
        /// The exact reverse of Project3D_Ref: unrotate, viewer CS back to the layer CS through
        /// WGS, then the inverse transformation. Every step, the transformation included, runs only
        /// when a viewer is attached; without one the point is returned unchanged.
        /// </summary>
        public void Unproject3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            if (Viewer != null)
            {
                if (Viewer.RotationAngle != 0)
                {
                    Viewer.UnrotatePoint3D(ref _ptg);
                }
                if (Viewer.CS.EPSG != 0 && CS.EPSG != 0 && Viewer.CS.EPSG != CS.EPSG)
                {
                    try
                    {
                        Viewer.CS.ToWGS3D_Ref(ref _ptg);
                        CS.FromWGS3D_Ref(ref _ptg);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (FTransformation != null)
                {
                    FTransformation(false, ref _ptg);
                }
            }
        }

        /// <summary>
        /// Z and M are set to 0 for the 3D call and dropped from the result; Unproject below does
        /// the same.
        /// </summary>
        public DRAROVEL_Point Project(DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D point = default(DRAROVEL_Point3D);
            point.X = _ptg.X;
            point.Y = _ptg.Y;
            point.Z = 0d;
            point.M = 0d;
            Project3D_Ref(ref point);
            DRAROVEL_Point result = default(DRAROVEL_Point);
            result.X = point.X;
            result.Y = point.Y;
            return result;
        }

        public DRAROVEL_Point3D Project3D(DRAROVEL_Point3D _ptg)
        {
            DRAROVEL_Point3D point = _ptg;
            Project3D_Ref(ref point);
            return point;
        }

        public DRAROVEL_Point Unproject(DRAROVEL_Point _ptg)
        {
            DRAROVEL_Point3D point = default(DRAROVEL_Point3D);
            point.X = _ptg.X;
            point.Y = _ptg.Y;
            point.Z = 0d;
            point.M = 0d;
            Unproject3D_Ref(ref point);
            DRAROVEL_Point result = default(DRAROVEL_Point);
            result.X = point.X;
            result.Y = point.Y;
            return result;
        }

        public DRAROVEL_Point3D Unproject3D(DRAROVEL_Point3D _ptg)
        {
            DRAROVEL_Point3D point = _ptg;
            Unproject3D_Ref(ref point);
            return point;
        }

        public virtual void Alive()
        {
        }

        public virtual void Dormant()
        {
        }

        /// <summary>
        /// The base accepts every path and clears the suggested replacement path.
        /// </summary>
        public virtual bool PreRecognize(string _path, ref string _new_path)
        {
            _new_path = "";
            return true;
        }

        /// <summary>
        /// Surrounding blanks are trimmed first; an empty text gives the unknown coordinate system
        /// through setCS's null fallback. SetCSByEPSG does the same for codes of 0 or below.
        /// </summary>
        public virtual void SetCSByWKT(string _wkt)
        {
            string wkt = SysUtils.Trim(_wkt);
            if (GisDefs.IsStringEmpty(wkt))
            {
                CS = null;
            }
            else
            {
                CS = DRAROVEL_CSFactory.ByWKT(wkt);
            }
        }

        public virtual void SetCSByEPSG(int _epsg)
        {
            if (_epsg <= 0)
            {
                CS = null;
            }
            else
            {
                CS = DRAROVEL_CSFactory.ByEPSG(_epsg);
            }
        }

        /// <summary>
        /// A missing file leaves CS unchanged rather than falling back to the unknown system.
        /// </summary>
        public virtual void SetCSByWKTFile(string _path)
        {
            if (GisDefs.SafeFileExists(_path))
            {
                CS = DRAROVEL_CSFactory.ByWKTFile(_path);
            }
        }

        [Browsable(false)]
        public string Name
        {
            get { return getName(); }
            set { setName(value); }
        }

        [Browsable(false)]
        public string FileInfo
        {
            get { return getFileInfo(); }
        }

        [Browsable(false)]
        public string Comments
        {
            get { return getComments(); }
            set { setComments(value); }
        }

        [Browsable(false)]
        public bool IsLocked
        {
            get { return getIsLocked(); }
        }

        [Browsable(false)]
        public bool IsOpened
        {
            get { return getIsOpened(); }
        }

        [Browsable(false)]
        public DateTime Age
        {
            get { return getAge(); }
        }

        [Browsable(false)]
        public DRAROVEL_LayerSubType SubType
        {
            get { return getSubType(); }
        }

        [Browsable(false)]
        public bool IsExportable
        {
            get { return getIsExportable(); }
        }

        [Browsable(false)]
        public bool IsPersistent
        {
            get { return getIsPersistent(); }
        }

        [Browsable(false)]
        public DRAROVEL_Viewer Viewer
        {
            get { return getViewer(); }
            set { setViewer(value); }
        }

        [Browsable(false)]
        public DRAROVEL_Ini ConfigFile
        {
            get { return getConfigFile(); }
        }

        [Browsable(false)]
        public DRAROVEL_Extent Extent
        {
            get { return getExtent(); }
            set { setExtent(value); }
        }

        [Browsable(false)]
        public DRAROVEL_Extent ProjectedExtent
        {
            get { return getProjectedExtent(); }
            set { setProjectedExtent(value); }
        }

        [Browsable(false)]
        public bool Active
        {
            get { return getActive(); }
            set { setActive(value); }
        }

        [Browsable(false)]
        public bool LabelsOnTop
        {
            get { return getLabelsOnTop(); }
            set { setLabelsOnTop(value); }
        }

        [Browsable(false)]
        public bool HideFromLegend
        {
            get { return getHideFromLegend(); }
            set { setHideFromLegend(value); }
        }

        [Browsable(false)]
        public bool Collapsed
        {
            get { return getCollapsed(); }
            set { setCollapsed(value); }
        }

        [Browsable(false)]
        public bool DirectMode
        {
            get { return getDirectMode(); }
        }

        [Browsable(false)]
        public int ZOrder
        {
            get { return getZOrder(); }
            set { setZOrder(value); }
        }

        [Browsable(false)]
        public int ZOrderEx
        {
            get { return getZOrderEx(); }
            set { setZOrderEx(value); }
        }

        [Browsable(false)]
        public bool UseConfig
        {
            get { return getUseConfig(); }
            set { setUseConfig(value); }
        }

        [Browsable(false)]
        public string ConfigName
        {
            get { return getConfigName(); }
            set { setConfigName(value); }
        }

        [Browsable(false)]
        public bool IncrementalPaint
        {
            get { return getIncrementalPaint(); }
            set { setIncrementalPaint(value); }
        }

        [Browsable(false)]
        public bool CachedPaint
        {
            get { return getCachedPaint(); }
            set { setCachedPaint(value); }
        }

        [Browsable(false)]
        public int Transparency
        {
            get { return getTransparency(); }
            set { setTransparency(value); }
        }

        [Browsable(false)]
        public int Addition
        {
            get { return getAddition(); }
            set { setAddition(value); }
        }

        [Browsable(false)]
        public DRAROVEL_LayerDormantMode DormantMode
        {
            get { return getDormantMode(); }
            set { setDormantMode(value); }
        }

        [Browsable(false)]
        public int CodePage
        {
            get { return getCodePage(); }
            set { setCodePage(value); }
        }

        [Browsable(false)]
        public int OutCodePage
        {
            get { return getOutCodePage(); }
            set { setOutCodePage(value); }
        }

        [Browsable(false)]
        public byte GdiCharset
        {
            get { return getCharset(); }
        }

        [Browsable(false)]
        public TObjectList SubLayers
        {
            get { return getSubLayers(); }
            set { setSubLayers(value); }
        }

        [Browsable(false)]
        public string SubLayersField
        {
            get { return getSubLayersField(); }
            set { setSubLayersField(value); }
        }

        [Browsable(false)]
        public DRAROVEL_LayerAbstract ParentLayer
        {
            get { return getParentLayer(); }
            set { setParentLayer(value); }
        }

        [Browsable(false)]
        public DRAROVEL_CSCoordinateSystem CS
        {
            get { return getCS(); }
            set { setCS(value); }
        }

        [Browsable(false)]
        public string Category
        {
            get { return getCategory(); }
            set { setCategory(value); }
        }

        [Browsable(false)]
        public DRAROVEL_MultiUser MultiUserMode
        {
            get { return getMultiUserMode(); }
            set { setMultiUserMode(value); }
        }

        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return getIsReadOnly(); }
        }

        [Browsable(false)]
        public DRAROVEL_ParamsSection Params
        {
            get { return getParams(); }
            set { setParams(value); }
        }

        [Browsable(false)]
        public DRAROVEL_ParamsList ParamsList
        {
            get { return getParamsList(); }
        }

        /// <summary>
        /// MethodImplOptions.Synchronized locks on the layer instance for the call, so these
        /// accessors and the event accessors below are serialized against each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public DRAROVEL_TransformationProc get_Transformation()
        {
            return FTransformation;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_Transformation(DRAROVEL_TransformationProc Value)
        {
            FTransformation = Value;
        }

        /// <summary>
        /// Works as a single slot: add replaces any existing delegate, and remove clears the slot
        /// only when given that same delegate.
        /// </summary>
        [Browsable(false)]
        public event DRAROVEL_TransformationProc Transformation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_Transformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FTransformation == value)
                {
                    set_Transformation(null);
                }
            }
        }

        [Browsable(false)]
        public System.Drawing.Point MaxTileSize
        {
            get { return FMaxTileSize; }
        }

        /// <summary>
        /// These events keep multicast lists with Delegate.Combine and Delegate.Remove, unlike
        /// Transformation, which holds one delegate.
        /// </summary>
        public event DRAROVEL_PaintLayerEvent PaintLayer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnPaintLayer = (DRAROVEL_PaintLayerEvent)Delegate.Combine(FOnPaintLayer, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnPaintLayer = (DRAROVEL_PaintLayerEvent)Delegate.Remove(FOnPaintLayer, value);
            }
        }

        public event DRAROVEL_PaintLayerEvent OnPaintLabel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnPaintLabel = (DRAROVEL_PaintLayerEvent)Delegate.Combine(FOnPaintLabel, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnPaintLabel = (DRAROVEL_PaintLayerEvent)Delegate.Remove(FOnPaintLabel, value);
            }
        }

        public event DRAROVEL_PaintLayerEvent OnPaintChart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnPaintChart = (DRAROVEL_PaintLayerEvent)Delegate.Combine(FOnPaintChart, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnPaintChart = (DRAROVEL_PaintLayerEvent)Delegate.Remove(FOnPaintChart, value);
            }
        }

        public event DRAROVEL_TemplateProducerEvent Password
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnPassword = (DRAROVEL_TemplateProducerEvent)Delegate.Combine(FOnPassword, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnPassword = (DRAROVEL_TemplateProducerEvent)Delegate.Remove(FOnPassword, value);
            }
        }

        public event DRAROVEL_ReadWriteEvent OnRead
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnRead = (DRAROVEL_ReadWriteEvent)Delegate.Combine(FOnRead, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnRead = (DRAROVEL_ReadWriteEvent)Delegate.Remove(FOnRead, value);
            }
        }

        public event DRAROVEL_ReadWriteEvent OnWrite
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnWrite = (DRAROVEL_ReadWriteEvent)Delegate.Combine(FOnWrite, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnWrite = (DRAROVEL_ReadWriteEvent)Delegate.Remove(FOnWrite, value);
            }
        }

        public event DRAROVEL_BusyEvent Busy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FOnBusy = (DRAROVEL_BusyEvent)Delegate.Combine(FOnBusy, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FOnBusy = (DRAROVEL_BusyEvent)Delegate.Remove(FOnBusy, value);
            }
        }

        /// <summary>
        /// Order-sensitive sum over persistent layers only, with index counting persistent layers
        /// alone. Serials 7 then 9 give 0 + 7·1 = 7 and 1 + 9·2 = 19, total 26. Swapped, they give
        /// 0 + 9 = 9 and 1 + 7·2 = 15, total 24, so the swap shows.
        /// </summary>
        private static long computeLayerOrderHash(DRAROVEL_LayerAbstract layer)
        {
            long hash = 0L;
            int index = 0;
            int count = layer.Viewer.Items.Count;
            for (int i = 0; i < count; i++)
            {
                DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (item.IsPersistent)
                {
                    hash = hash + index + item.Serial * (index + 1);
                    index++;
                }
            }
            return hash;
        }

        /// <summary>
        /// Grows the group array by one slot per call, keeping the order layers were added in: the
        /// head first, then the layers above it.
        /// </summary>
        private static void addToGroup(ref LayerListState state, DRAROVEL_LayerAbstract layer)
        {
            int length = state.Layers != null ? state.Layers.Length : 0;
            Array.Resize(ref state.Layers, length + 1);
            state.Layers[length] = layer;
        }

        /// <summary>
        /// Sets Count to the number of legend-visible layers minus one and Name to 0, the bounds
        /// setZOrderEx uses. Scanning from the top, the visible layer whose legend position equals
        /// state.Index becomes the group head and its ZOrder goes into Capacity. Then the hidden or
        /// internal layers directly above it in Items are added until the next visible one.
        /// </summary>
        private static void collectLegendGroup(DRAROVEL_LayerAbstract layer, ref LayerListState state)
        {
            state.Name = 0;
            state.Count = -1;
            for (int i = layer.Viewer.Items.Count - 1; i >= 0; i--)
            {
                DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (!item.HideFromLegend && item.TagInternal == 0)
                {
                    state.Count = state.Count + 1;
                }
            }

            int visible = -1;
            int start = -1;
            for (int i = layer.Viewer.Items.Count - 1; i >= 0; i--)
            {
                DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (!item.HideFromLegend && item.TagInternal == 0)
                {
                    visible++;
                }
                // This check also runs on hidden layers, but visible changes only on visible ones
                // and the loop breaks at the first match, so the head is always the visible layer
                // reaching that position.
                if (visible == state.Index)
                {
                    addToGroup(ref state, item);
                    state.Capacity = item.ZOrder;
                    start = i;
                    break;
                }
            }

            if (start >= 0 && state.Capacity >= 0)
            {
                int count = layer.Viewer.Items.Count;
                for (int i = start + 1; i < count; i++)
                {
                    DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                    if (!item.HideFromLegend && item.TagInternal == 0)
                    {
                        break;
                    }
                    addToGroup(ref state, item);
                }
            }
        }

        /// <summary>
        /// Scans downward from the Items index just below the group head, Count - Capacity - 2, for
        /// the next legend-visible layer. Each member moves by that layer's ZOrder minus the head's
        /// ZOrder. With 6 items and the head at ZOrder 2 (index 3), a visible layer at index 2 has
        /// ZOrder 3, giving step 1. Capacity is refreshed from the head afterwards.
        /// </summary>
        private static bool moveGroupUp(ref LayerListState state, DRAROVEL_LayerAbstract layer)
        {
            bool moved = false;
            int target = -1;
            for (int i = layer.Viewer.Items.Count - state.Capacity - 2; i >= 0; i--)
            {
                DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (!item.HideFromLegend && item.TagInternal == 0)
                {
                    target = item.ZOrder;
                    break;
                }
            }
            // No visible layer below means the group is already at the bottom of the legend; false
            // ends the loop in setZOrderEx.
            if (target >= 0)
            {
                int step = target - state.Capacity;
                int count = state.Layers != null ? state.Layers.Length : 0;
                for (int i = 0; i < count; i++)
                {
                    state.Layers[i].Move(step);
                }
                state.Capacity = state.Layers[0].ZOrder;
                moved = true;
            }
            return moved;
        }

        /// <summary>
        /// Scans upward from the index just above the group head, Count - Capacity, for the next
        /// legend-visible layer, then extends the target over the hidden or internal layers
        /// directly above it. The group thus passes that layer's whole group. The step is negative;
        /// Capacity is refreshed from the head afterwards.
        /// </summary>
        private static bool moveGroupDown(ref LayerListState state, DRAROVEL_LayerAbstract layer)
        {
            bool moved = false;
            int found = -1;
            int target = -1;
            int itemCount = layer.Viewer.Items.Count;
            for (int i = layer.Viewer.Items.Count - state.Capacity; i < itemCount; i++)
            {
                DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                if (!item.HideFromLegend && item.TagInternal == 0)
                {
                    target = item.ZOrder;
                    found = i;
                    break;
                }
            }
            if (target >= 0)
            {
                itemCount = layer.Viewer.Items.Count;
                for (int i = found + 1; i < itemCount; i++)
                {
                    DRAROVEL_LayerAbstract item = layer.Viewer.Items[i] as DRAROVEL_LayerAbstract;
                    if (item.HideFromLegend || item.TagInternal != 0)
                    {
                        target = item.ZOrder;
                    }
                    else
                    {
                        break;
                    }
                }
                // False when no visible layer lies above, which stops setZOrderEx's downward loop.
                if (target >= 0)
                {
                    int step = target - state.Capacity;
                    int count = state.Layers != null ? state.Layers.Length : 0;
                    for (int i = 0; i < count; i++)
                    {
                        state.Layers[i].Move(step);
                    }
                    state.Capacity = state.Layers[0].ZOrder;
                    moved = true;
                }
            }
            return moved;
        }
    }
}
