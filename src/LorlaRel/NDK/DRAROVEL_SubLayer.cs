namespace LorlaRel.NDK {
    #region Class DRAROVEL_SubLayer ()

#if ADVANCED
    /// <summary>
    ///   Class representing a sublayer. Adapter for the DRAROVEL_LayerAbstract.
    /// </summary>
#endif
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisSubLayer")]
    public class DRAROVEL_SubLayer : DRAROVEL_LayerAbstract {
        #region Propeties

        #region Path

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getPath(
        )
        {
            string _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Path;
            else
               _result = base.getPath();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setPath(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Path = _value ;
            else
               base.setPath( _value ) ;
        }

        #endregion Path

        #region Stream

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal Borland.Vcl.TStream getStream(
        )
        {
            Borland.Vcl.TStream _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Stream;
            else
               _result = base.getStream();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setStream(
                      [System.Runtime.InteropServices.In] Borland.Vcl.TStream _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Stream = _value ;
            else
               base.setStream( _value ) ;
        }

        #endregion Stream
        
        #region Caption

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getCaption(
        )
        {
            string _result ;
            _result = base.getCaption() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCaption(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            base.setCaption( _value );
        }

        #endregion Caption
        
        #region Tag
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal int getTag(
        )
        {
            int _result ;
            _result = base.getTag() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setTag(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            base.setTag( _value );
        }
        #endregion Tag
        
        #region TagPointer
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal object getTagPointer(
        )
        {
            object _result ;
            _result = base.getTagPointer() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setTagPointer(
                      [System.Runtime.InteropServices.In] object _value
        )
        {
            base.setTagPointer( _value );
        }
        #endregion TagPointer

        #region TagInternal
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal int getTagInternal(
        )
        {
            int _result ;
            _result = base.getTagInternal() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setTagInternal(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            base.setTagInternal( _value );
        }
        #endregion TagInternal

        #region Name
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getName(
        )
        {
            string _result ;
            _result = base.getName() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal new void setName(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            base.setName( _value );
        }
        #endregion Name

        #region FileInfo
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getFileInfo(
        )
        {
            string _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.FileInfo ;
            else
               _result = base.getFileInfo() ;
            return _result;
        }
        #endregion FileInfo
        
        #region Comments
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getComments(
        )
        {
            string _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Comments ;
            else
               _result = base.getComments() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setComments(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Comments = _value ;
            else
               base.setComments( _value ) ;
        }
        #endregion Comments
        
        #region IsLocked
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getIsLocked(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.IsLocked ;
            else
               _result = base.getIsLocked() ;
            return _result;
        }
        #endregion IsLocked
        
        #region IsOpened
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getIsOpened(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.IsOpened ;
            else
               _result = base.getIsOpened() ;
            return _result;
        }
        #endregion IsOpened
        
        #region DirectMode

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getDirectMode(
        )
        {
            bool _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.DirectMode;
            else
               _result = base.getDirectMode();
            return _result;
        }
        #endregion DirectMode

        #region Age
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal System.DateTime getAge(
        )
        {
            System.DateTime _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Age ;
            else
               _result = base.getAge() ;
            return _result;
        }
        #endregion Age
        
        #region SubType
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_LayerSubType getSubType(
        )
        {
            DRAROVEL_LayerSubType _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.SubType ;
            else
               _result = base.getSubType() ;
            return _result;
        }
        #endregion SubType

        #region Viewer

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_Viewer getViewer(
        )
        {
            DRAROVEL_Viewer _result ;
            _result = base.getViewer();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setViewer(
                      [System.Runtime.InteropServices.In] DRAROVEL_Viewer _value
        )
        {
            if ( ParentLayer != null )
               ParentLayer.Viewer = _value;
            base.setViewer( _value );
        }

        #endregion Viewer

        #region ConfigFile
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_Ini getConfigFile(
        )
        {
            DRAROVEL_Ini _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.ConfigFile;
            else
               _result = base.getConfigFile();
            return _result;
        }
        #endregion ConfigFile

        #region Extent

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_Extent getExtent(
        )
        {
            DRAROVEL_Extent _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Extent ;
            else
               _result = base.getExtent() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setExtent(
                      [System.Runtime.InteropServices.In] DRAROVEL_Extent _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Extent = _value ;
            else
               base.setExtent( _value ) ;
        }
        #endregion Extent

        #region ProjectedExtent

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_Extent getProjectedExtent(
        )
        {
            DRAROVEL_Extent _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.ProjectedExtent ;
            else
               _result = base.getProjectedExtent() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setProjectedExtent(
                      [System.Runtime.InteropServices.In] DRAROVEL_Extent _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.ProjectedExtent = _value ;
            else
               base.setProjectedExtent( _value ) ;
        }
        #endregion ProjectedExtent

        #region Active
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getActive(
        )
        {
            bool _result ;
            _result = base.getActive() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setActive(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            base.setActive( _value );
        }
        #endregion Active
        
        #region LabelsOnTop

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getLabelsOnTop(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.LabelsOnTop ;
            else
               _result = base.getLabelsOnTop() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setLabelsOnTop(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.LabelsOnTop = _value ;
            else
               base.setLabelsOnTop( _value ) ;
        }
        #endregion LabelsOnTop

        #region HideFromLegend

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getHideFromLegend(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.HideFromLegend ;
            else
               _result = base.getHideFromLegend() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setHideFromLegend(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.HideFromLegend = _value ;
            else
               base.setHideFromLegend( _value ) ;
        }
        #endregion HideFromLegend
        
        #region Collapsed
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getCollapsed(
        )
        {
            bool _result ;
            _result = base.getCollapsed() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCollapsed(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            base.setCollapsed( _value );
        }
        #endregion Collapsed
        
        #region ZOrder

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getZOrder(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.ZOrder ;
            else
               _result = base.getZOrder() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setZOrder(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.ZOrder = _value ;
            else
               base.setZOrder( _value ) ;
        }
        #endregion ZOrder

        #region ZOrderEx

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getZOrderEx(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.ZOrderEx ;
            else
               _result = base.getZOrderEx() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setZOrderEx(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.ZOrderEx = _value ;
            else
               base.setZOrderEx( _value ) ;
        }
        #endregion ZOrderEx
        
        #region UseConfig

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool getUseConfig(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.UseConfig ;
            else
               _result = base.getUseConfig() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setUseConfig(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.UseConfig = _value ;
            else
               base.setUseConfig( _value ) ;
        }
        #endregion UseConfig
        
        #region ConfigName

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string getConfigName(
        )
        {
            string _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.ConfigName;
            else
               _result = base.getConfigName();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setConfigName(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.ConfigName = _value ;
            else
               base.setConfigName( _value ) ;
        }
        #endregion ConfigName
        
        #region IncrementalPaint

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool getIncrementalPaint(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.IncrementalPaint ;
            else
               _result = base.getIncrementalPaint() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setIncrementalPaint(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.IncrementalPaint = _value ;
            else
               base.setIncrementalPaint( _value ) ;
        }
        #endregion IncrementalPaint

        #region CachedPaint

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool getCachedPaint(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.CachedPaint ;
            else
               _result = base.getCachedPaint() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCachedPaint(
                      [System.Runtime.InteropServices.In] bool _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.CachedPaint = _value ;
            else
               base.setCachedPaint( _value ) ;
        }
        #endregion CachedPaint
        
        #region Transparency

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getTransparency(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Transparency ;
            else
               _result = base.getTransparency() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setTransparency(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Transparency = _value ;
            else
               base.setTransparency( _value ) ;
        }
        #endregion Transparency

        #region Addition

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getAddition(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Addition ;
            else
               _result = base.getAddition() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setAddition(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Addition = _value ;
            else
               base.setAddition( _value ) ;
        }
        #endregion Addition

        #region DormantMode

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_LayerDormantMode getDormantMode(
        )
        {
            DRAROVEL_LayerDormantMode _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.DormantMode ;
            else
               _result = base.getDormantMode() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setDormantMode(
                      [System.Runtime.InteropServices.In] DRAROVEL_LayerDormantMode _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.DormantMode = _value ;
            else
               base.setDormantMode( _value ) ;
        }
        #endregion DormantMode
        
        #region CodePage

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getCodePage(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.CodePage ;
            else
               _result = base.getCodePage() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCodePage(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.CodePage = _value ;
            else
               base.setCodePage( _value ) ;
        }
        #endregion CodePage
        
        #region OutCodePage

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getOutCodePage(
        )
        {
            int _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.OutCodePage ;
            else
               _result = base.getOutCodePage() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setOutCodePage(
                      [System.Runtime.InteropServices.In] int _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.OutCodePage = _value ;
            else
               base.setOutCodePage( _value ) ;
        }
        #endregion OutCodePage

        #region Charset

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal byte getCharset(
        )
        {
            byte _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.GdiCharset ;
            else
               _result = base.getCharset() ;
            return _result;
        }
        #endregion Charset
        
        #region SubLayers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal Borland.Vcl.TObjectList getSubLayers(
        )
        {
            Borland.Vcl.TObjectList _result ;
            _result = base.getSubLayers();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setSubLayers(
                      [System.Runtime.InteropServices.In] Borland.Vcl.TObjectList _value
        )
        {
            base.setSubLayers( _value );
        }
        #endregion SubLayers
        
        #region SubLayersField

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getSubLayersField(
        )
        {
            string _result ;
            _result = base.getSubLayersField() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setSubLayersField(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            base.setSubLayersField( _value ) ;
        }
        #endregion SubLayersField

        #region ParentLayer

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_LayerAbstract getParentLayer(
        )
        {
            DRAROVEL_LayerAbstract _result ;
            _result = base.getParentLayer();
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setParentLayer(
                      [System.Runtime.InteropServices.In] DRAROVEL_LayerAbstract _value
        )
        {
            base.setParentLayer( _value );
        }
        #endregion ParentLayer
        
        #region CS

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_CSCoordinateSystem getCS(
        )
        {
            DRAROVEL_CSCoordinateSystem _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.CS ;
            else
               _result = base.getCS() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCS(
                      [System.Runtime.InteropServices.In] DRAROVEL_CSCoordinateSystem _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.CS = _value ;
            else
               base.setCS( _value ) ;
        }
        #endregion CS
        
        #region Category

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string getCategory(
        )
        {
            string _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Category ;
            else
               _result = base.getCategory() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setCategory(
                      [System.Runtime.InteropServices.In] string _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.Category = _value ;
            else
               base.setCategory( _value ) ;
        }
        #endregion Category

        #region MultiUserMode

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal DRAROVEL_MultiUser getMultiUserMode(
        )
        {
            DRAROVEL_MultiUser _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.MultiUserMode ;
            else
               _result = base.getMultiUserMode() ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setMultiUserMode(
                      [System.Runtime.InteropServices.In] DRAROVEL_MultiUser _value
        )
        {
            if ( ParentLayer != null ) 
               ParentLayer.MultiUserMode = _value ;
            else
               base.setMultiUserMode( _value ) ;
        }
        #endregion MultiUserMode
        
        #region IsReadOnly

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal bool getIsReadOnly(
        )
        {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.IsReadOnly ;
            else
               _result = base.getIsReadOnly() ;
            return _result;
        }
        #endregion IsReadOnly
        
        #region Params

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal LorlaRel.NDK.DRAROVEL_ParamsSection getParams(
        ) {
            DRAROVEL_ParamsSection _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Params ;
            else
               _result = base.getParams() ;
            return _result ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void setParams(
                      [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_ParamsSection _value
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Params = _value ;
            else
               base.setParams( _value );
        }

        #endregion Params

        #region ParamsList

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal LorlaRel.NDK.DRAROVEL_ParamsList getParamsList(
        ) {
            DRAROVEL_ParamsList _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.ParamsList ;
            else
               _result = base.getParamsList() ;
            return _result ;
        }

        #endregion ParamsList

        #endregion Propeties

        #region Public Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Open(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Open() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Move(
                 [System.Runtime.InteropServices.In] int _step
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Move( _step ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MoveEx(
                 [System.Runtime.InteropServices.In] int _step
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.MoveEx( _step ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void ReadConfig(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.ReadConfig() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void RereadConfig ()
        {
            if ( ParentLayer != null )
               ParentLayer.RereadConfig();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void WriteConfig(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.WriteConfig() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void Paint(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Paint() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool Draw(
        ) {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.Draw() ;
            else
               _result = false ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void DrawEditingPoints(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.DrawEditingPoints() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void PaintLabel(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.PaintLabel() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void PaintChart(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.PaintChart() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool DrawLabel(
        ) {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.DrawLabel() ;
            else
               _result = false ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool DrawChart(
        ) {
            bool _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.DrawChart();
            else
               _result = false ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void RevertAll(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.RevertAll() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void SaveData(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.SaveData() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void SaveAll(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.SaveAll() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool MustSave(
        ) {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.MustSave() ;
            else
               _result = false ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void RecalcExtent(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.RecalcExtent() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void RecalcProjectedExtent(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.RecalcProjectedExtent() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void Lock(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Lock() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void Unlock(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Unlock() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Project_Ref(
                 ref LorlaRel.NDK.DRAROVEL_Point _ptg
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Project_Ref( ref _ptg ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Unproject_Ref(
                 ref LorlaRel.NDK.DRAROVEL_Point _ptg
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Unproject_Ref( ref _ptg ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Project3D_Ref(
                 ref DRAROVEL_Point3D _ptg
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Project3D_Ref( ref _ptg ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Unproject3D_Ref(
                 ref DRAROVEL_Point3D _ptg
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Unproject3D_Ref( ref _ptg ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Point Project(
                  [System.Runtime.InteropServices.In] DRAROVEL_Point _ptg
        )
        {
            DRAROVEL_Point _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Project(_ptg);
            else
               _result = LorlaRel.NDK.Units.GisDefs.GisPoint(0, 0);
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D Project3D(
                  [System.Runtime.InteropServices.In] DRAROVEL_Point3D _ptg
        )
        {
            DRAROVEL_Point3D _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Project3D(_ptg);
            else
               _result = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0, 0, 0, 0);
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Point Unproject(
                  [System.Runtime.InteropServices.In] DRAROVEL_Point _ptg
        )
        {
            DRAROVEL_Point _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Unproject(_ptg);
            else
               _result = LorlaRel.NDK.Units.GisDefs.GisPoint(0, 0);
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D Unproject3D(
                  [System.Runtime.InteropServices.In] DRAROVEL_Point3D _ptg
        )
        {
            DRAROVEL_Point3D _result ;
            if ( ParentLayer != null )
               _result = ParentLayer.Unproject3D(_ptg);
            else
               _result = LorlaRel.NDK.Units.GisDefs.GisPoint3D(0, 0, 0, 0);
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void Alive(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Alive() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void Dormant(
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.Dormant() ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool PreRecognize(
                 [System.Runtime.InteropServices.In] string   _path,
                 ref string   _new_path
        ) {
            bool _result ;
            if ( ParentLayer != null ) 
               _result = ParentLayer.PreRecognize( _path, ref _new_path ) ;
            else
               _result = false ;
            return _result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void SetCSByWKT(
                 [System.Runtime.InteropServices.In] string _wkt
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.SetCSByWKT( _wkt ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void SetCSByEPSG(
                 [System.Runtime.InteropServices.In] int _epsg
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.SetCSByEPSG( _epsg ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void SetCSByWKTFile(
                 [System.Runtime.InteropServices.In] string _path
        ) {
            if ( ParentLayer != null ) 
               ParentLayer.SetCSByWKTFile( _path ) ;
        }

        #endregion Public Methods

        #region Static Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_SubLayer(
        )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisSubLayer ).TypeHandle) ;
        }

        #endregion  Static Methods

        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SubLayer(
        ) : base()
        {
        }

        #endregion Constructors

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SubLayerDescriptor : DRAROVEL_LayerAbstract.LayerAbstractClassInfo {

            public static DRAROVEL_SubLayer.SubLayerDescriptor Instance433;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SubLayerDescriptor(
            )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_SubLayer).TypeHandle;
                FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SubLayerDescriptor(
            )
            {
                Instance433 = new DRAROVEL_SubLayer.SubLayerDescriptor();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_SubLayer).TypeHandle) ;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                object _result = new LorlaRel.NDK.DRAROVEL_SubLayer();
                return _result;
            }
        }
    }

    #endregion DRAROVEL_SubLayer
}
