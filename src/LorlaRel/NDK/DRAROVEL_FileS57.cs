/*
 * Wraps an S57 vector file and turns what is found in it into calls on handlers the caller
 * assigns. The constructor copies fixed tables from GisFileS57's stateObject into two hash lists:
 * attribute codes map to labels, and object codes map to label and source. ParseS57 passes the
 * file name and this instance to an S57Reader, then runs Prepare and Parse. The protected internal
 * helpers look up codes in these lists and fire handlers for layer names, attributes, fill and
 * outline colours, and pen and brush styles. Each handler lives in a single field, so each event
 * keeps only its latest subscriber, and doDestroy frees both lists before the base teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK.Units;
using RuntimeTypes;
using S57AttributeEntries;
using S57Import;

namespace LorlaRel.NDK {
	/// <summary>
	///   Object representing S57 vector file.
	/// </summary>
	/// <remarks>
	///   For internal use only!
	/// </remarks>
	[TUnitName("LorlaRel.NDK.GisFileS57")]
	public class DRAROVEL_FileS57 : DRAROVEL_BaseObjectDisposable
	{
        /// <summary>
        /// This factory creates a DRAROVEL_FileS57 from a file path. Its parent factory is the base
        /// disposable factory.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class
                    S57FileFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo {
            /// <summary>
            /// Shared factory instance, created once by the static constructor below and never
            /// replaced by this class.
            /// </summary>
            public static new S57FileFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public  S57FileFactory(){
                // Records the produced type and links this factory to the base disposable factory
                // singleton as its parent in the factory chain.
                FInstanceTypeHandle =typeof(DRAROVEL_FileS57).TypeHandle;
                FClassParent=DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static S57FileFactory(){
                // Instance is assigned before the owning class's static constructor is forced to
                // run, so Instance is already usable when that constructor runs.
                Instance=new S57FileFactory();
                // Forcing DRAROVEL_FileS57's class constructor also runs GisFileS57's class
                // constructor, before this factory builds any instance that reads its tables.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FileS57).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create([In] string _file){
                return new DRAROVEL_FileS57(_file);
            }
        }
/// <exclude/>
		internal bool useS57Draw;
/// <exclude/>
		internal DRAROVEL_HashList attrHashList;
/// <exclude/>
		internal DRAROVEL_HashList objectHashList;
/// <exclude/>
		internal T_ExecNewShape newShapeHandler;
/// <exclude/>
		internal T_ExecEndShape endShapeHandler;
/// <exclude/>
		internal T_ExecAddPart addPartHandler;
/// <exclude/>
		internal T_ExecAddCoord addCoordHandler;
/// <exclude/>
		internal T_ExecAddAttr addAttrHandler;
/// <exclude/>
		internal T_ExecSetColor setColorHandler;
/// <exclude/>
		internal T_ExecSetColor setOutlineColorHandler;
/// <exclude/>
		internal T_ExecSetStyle setStyleHandler;
/// <exclude/>
		internal T_ExecSetBrush setBrushHandler;
/// <exclude/>
		internal DRAROVEL_BusyEvent busyHandler;
/// <exclude/>
		internal T_ExecSetLayer setLayerHandler;
/// <exclude/>
		internal string layerName;
/// <exclude/>
		internal string fileName;
/// <exclude/>
		internal bool layerMatches;

		/// <summary>
		///   Create hash lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void createHashLists(
		)
		{
			// Copies exactly 197 extended entries into attrHashList and 181 entries into
			// objectHashList, indexing from 0. Both source arrays must hold at least that many
			// elements, or the loops throw an index exception.
			int _i;
			DelphiObjectAlt _ap;

			for ( _i = 0 ; _i < 197 ; _i ++ )
			{
				_ap = new DelphiObjectAlt( );
				_ap.Payload.Code	=
				   LorlaRel.NDK.Units.GisFileS57.stateObject.ExtendedEntries [ _i ].Code;
				_ap.Payload.Label	=
				   LorlaRel.NDK.Units.GisFileS57.stateObject.ExtendedEntries [ _i ].Label;
				// Keyed by the integer Code so findAttrName can look up an attribute number
				// directly. The whole wrapper is stored, and findAttrName later casts it back to
				// DelphiObjectAlt.
				attrHashList.Add( _ap.Payload.Code, _ap );
			}

			// Object entries also carry Source. addAttrPrim reports it and uses it as the layer
			// name, and testLayer compares it against LayerName.
			for ( _i = 0 ; _i < 181 ; _i ++ )
			{
				DelphiObject _oa;

				_oa = new DelphiObject( );
				_oa.Payload.Code	=
				   LorlaRel.NDK.Units.GisFileS57.stateObject.Entries [ _i ].Code;
				_oa.Payload.Label	=
				   LorlaRel.NDK.Units.GisFileS57.stateObject.Entries [ _i ].Label;
				_oa.Payload.Source	=
				   LorlaRel.NDK.Units.GisFileS57.stateObject.Entries [ _i ].Source;
				// Only DelphiObject instances go into this list, which is what lets findObjClass's
				// callers cast the result with 'as' and use it without a null check.
				objectHashList.Add( _oa.Payload.Code, _oa );
			}
		}

		/// <summary>
		///   Find class name for an object.
		/// </summary>
		/// <param name="_objl">
		///   S57 object label
		/// </param>
		/// <param name="_objIdx">
		///   found object
		/// </param>
		/// <returns>
		///   True if found.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool findObjClass(
			[In] int          _objl,
			 out object       _objIdx
		)
		{
			// Thin wrapper over objectHashList.Find. On success _objIdx is the stored
			// DelphiObject, and callers cast it themselves. On a miss the out value is whatever
			// Find wrote and must not be used.
			bool Result;

			Result	= false;

			if ( objectHashList.Find( _objl, out _objIdx ) )
			{
				Result	= true ;
			}

			return Result;
		}
  
		/// <summary>
		///   Find attribute name for am attribute.
		/// </summary>
		/// <param name="_attrIdx">
		///   S57 attribute label
		/// </param>
		/// <param name="_attrName">
		///   found object
		/// </param>
		/// <returns>
		///   True if found.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool findAttrName(
			[In] int          _attrIdx,
			 out string       _attrName
		)
		{
			// Returns the label stored for an attribute code. On a miss, _attrName stays null and
			// the result is false. The cast cannot yield null for a found key, because
			// createHashLists stores only DelphiObjectAlt instances in attrHashList.
			bool            Result;
			object          objIdx;
			DelphiObjectAlt ap;

			Result	= false;
			_attrName	= null;

			if ( attrHashList.Find( _attrIdx, out objIdx ) )
			{
				ap	= objIdx as DelphiObjectAlt;
				_attrName	= ap.Payload.Label;
				Result		= true;
			}

			return Result;
		}

		/// <summary>
		///   Add attributes.
		/// </summary>
		/// <param name="_objl">
		///   S57 feature object
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void addAttrPrim(
			[In] int	_objl
		)
		{
			// Does nothing unless OnAddAttr is assigned. It first reports the raw object code as
			// text. For a known code it then reports the source and label and announces the layer
			// as (source, label). For an unknown code, such as 999, it calls OnSetLayer("999",
			// "999").
			object		objIdx;
			DelphiObject     objA;

			if ( get_OnAddAttr() != null )
			{
				// Attribute names are looked up from resource strings by numeric id, so this class
				// holds no literal names.
				get_OnAddAttr()( Strings.ResourceStrings.ResolveString(372162), Convert.ToString( _objl ) );

				if ( findObjClass( _objl, out objIdx ) )
				{
					objA	= objIdx as DelphiObject;
					get_OnAddAttr()( Strings.ResourceStrings.ResolveString(372174), objA.Payload.Source    );
					get_OnAddAttr()( Strings.ResourceStrings.ResolveString(372188), objA.Payload.Label );

					// OnSetLayer is invoked without a null check on both branches, so any caller
					// that assigns OnAddAttr must also assign OnSetLayer.
					get_OnSetLayer()( objA.Payload.Source, objA.Payload.Label );
                }
				else
				{
					get_OnSetLayer()(Convert.ToString(_objl), Convert.ToString(_objl));
				}
			}
		}

		/// <summary>
		///   Add feature color.
		/// </summary>
		/// <param name="_objl">
		///   S57 feature object
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void addFeaColors(
			[In] int	_objl
		)
		{
			// Picks a fill colour and an outline colour from the object code, starting from fixed
			// defaults that the switch may override. Style and brush handlers fire only for some
			// codes, and only if assigned. Nothing at all happens unless OnSetColor is assigned.
			int		clr;
			int		clrO;

			if ( get_OnSetColor() != null )
			{
				// Defaults used by any code the switch does not override. For example, code 13
				// changes only the fill and keeps this outline colour.
				clrO	= (int) GisDefs.RGBToColor( 165, 166, 148 );
				clr		= (int) GisDefs.RGBToColor( 167, 224, 233 );

				// Each case may change clr, clrO or both. Codes not listed fall to default and
				// keep both starting colours.
				switch ( _objl )
				{
					case 11	:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsDiagCross );
							break;
					case 12	:
							clr		= (int) GisDefs.RGBToColor( 0, 0, 0 );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsClear );
							break;
					case 13	:
					case 59	:
					case 65	:
					case 73	:
							clr		= (int) GisDefs.RGBToColor( 182, 157, 64 );
							break;
					case 71	:
							clr		= (int) GisDefs.RGBToColor( 239, 215, 132 );
							break;
					case 72 :
					case 126:
							clr		= (int) GisDefs.RGBToColor( 173, 125, 41 );
							break;
					case 85	:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()(DRAROVEL_PenStyle.gisPsDash );
							break;
					case 46	:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsClear );
							break;
					case 51	:
							clr		= (int) GisDefs.RGBToColor( 198, 227, 239 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							break;
					case 116:
							clr		= (int) GisDefs.RGBToColor( 147, 116, 39 );
							break;
					case 119:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsClear );
							break;
					case 109:
					case 122:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							break;
					case 128:
							clr		= (int) GisDefs.RGBToColor( 128, 128, 128 );
							break;
					case 129:
							clr		= (int) GisDefs.RGBToColor( 255, 255, 255 );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsCross );
							break;
					case 155:
							clr		= (int) GisDefs.RGBToColor( 204, 197, 123 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsDiagCross );
							break;
					// Code 302 is the only case that sets fill and outline to the same grey and
					// also clears both pen and brush, so the shape draws with neither border nor
					// fill pattern.
					case 302:
							clr		= (int) GisDefs.RGBToColor( 192, 192, 192 );
							clrO	= (int) GisDefs.RGBToColor( 192, 192, 192 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsClear );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsClear );
							break;
					// This group leaves the default fill colour and changes only the outline,
					// drawn dashed with a clear brush. For example, code 22 gives fill
					// (167,224,233) and outline (198,77,187).
					case 22 :
					case 27	:
					case 48	:
					case 83	:
					case 112:
							clrO	= (int) GisDefs.RGBToColor( 198, 77, 187 );
							if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsDash );
							if ( get_OnSetBrush() != null ) get_OnSetBrush()( DRAROVEL_BrushStyle.gisBsClear );
							break;
					// Codes 74 to 82 and 84 are listed explicitly but behave exactly like the
					// default branch, keeping both starting colours.
					case 74:
					case 75:
					case 76:
					case 77:
					case 78:
					case 79:
					case 80:
					case 81:
					case 82:
					case 84:
							break;
					default:
							break;
				}

				// Fill is sent before outline, each converted from TColor by ConvertColor.
				// OnSetOutlineColor is called without a null check, so it must be assigned
				// whenever OnSetColor is.
				get_OnSetColor()( GisDefs.ConvertColor( (TColor) clr ) );
				get_OnSetOutlineColor()( GisDefs.ConvertColor( (TColor) clrO ));
			}
		}

		/// <summary>
		///   Add feature attribute color.
		/// </summary>
		/// <param name="_objl">
		///   S57 feature object
		/// </param>
		/// <param name="_atId">
		///   S57 attribute label
		/// </param>
		/// <param name="_atVl">
		///   S57 attribume value
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void addSndColors(
			[In] int          _objl,
			[In] int          _atId,
			[In] string       _atVl
		)
		{
			// Acts only for object codes 4 and 42; for any other code no handler fires. For those
			// codes the pen is set solid first, then the fill is chosen from the numeric value of
			// attribute 87 or 88. The value text is parsed with DotStrToFloat and converted to an
			// integer before banding. For example, "12" gives 12, which selects (231,243,222).
			int     clr;

			clr   = (int) GisDefs.RGBToColor( 167, 224, 233 );
			if (_objl == 4 || _objl == 42)
			{
				if ( get_OnSetStyle() != null ) get_OnSetStyle()( DRAROVEL_PenStyle.gisPsSolid );

				switch (_atId )
				{
					// Attribute 87 bands: -5 to 0 and 6 to 10 share (198,227,239), and 1 to 5
					// gives (165,211,239). 11 to 20 gives (231,243,222), and any other value, such
					// as -7 or 25, gives (255,255,230). An empty value keeps the starting colour.
					case 87 :
						if ( !String.IsNullOrEmpty( _atVl ) )
						{
							switch (System.Convert.ToInt32(GisDefs.DotStrToFloat(_atVl)))
							{
								case -5:
								case -4:
								case -3:
								case -2:
								case -1:
								case 0:
									clr = (int) GisDefs.RGBToColor( 198, 227, 239 );
									break;
								case 1:
								case 2:
								case 3:
								case 4:
								case 5:
									clr = (int) GisDefs.RGBToColor( 165, 211, 239 );
									break;
								case 6:
								case 7:
								case 8:
								case 9:
								case 10:
									clr = (int) GisDefs.RGBToColor( 198, 227, 239 );
									break;
								case 11:
								case 12:
								case 13:
								case 14:
								case 15:
								case 16:
								case 17:
								case 18:
								case 19:
								case 20:
									clr = (int) GisDefs.RGBToColor( 231, 243, 222 );
									break;
							   default:
									clr = (int) GisDefs.RGBToColor( 255, 255, 230 );
									break;
							}
						}
						break;
					// Same bands as attribute 87, plus an extra 21 to 30 band giving
					// (182,235,219). So a value of 25 is banded differently here than under 87.
					case 88 :
						if ( !String.IsNullOrEmpty( _atVl ) )
						{
							switch (System.Convert.ToInt32(GisDefs.DotStrToFloat(_atVl)))
							{
								case -5:
								case -4:
								case -3:
								case -2:
								case -1:
								case 0:
									clr = (int) GisDefs.RGBToColor( 198, 227, 239 );
									break;
								case 1:
								case 2:
								case 3:
								case 4:
								case 5:
									clr = (int) GisDefs.RGBToColor( 165, 211, 239 );
									break;
								case 6:
								case 7:
								case 8:
								case 9:
								case 10:
									clr = (int) GisDefs.RGBToColor( 198, 227, 239 );
									break;
								case 11:
								case 12:
								case 13:
								case 14:
								case 15:
								case 16:
								case 17:
								case 18:
								case 19:
								case 20:
									clr = (int) GisDefs.RGBToColor( 231, 243, 222 );
									break;
								case 21:
								case 22:
								case 23:
								case 24:
								case 25:
								case 26:
								case 27:
								case 28:
								case 29:
								case 30:
									clr = (int) GisDefs.RGBToColor( 182, 235, 219 );
									break;
							   default:
									clr = (int) GisDefs.RGBToColor( 255, 255, 230 );
									break;
							}
						}
						break;
					default:
						break;
				}

				// Sent even when no band matched, such as another attribute code or an empty
				// value, in which case the starting colour (167,224,233) goes out. OnSetColor is
				// not null-checked here, unlike in addFeaColors.
				get_OnSetColor()( GisDefs.ConvertColor( (TColor) clr ) );
			}
		}

		/// <summary>
		///   Initiate simple indexed layer properties.
		/// </summary>
		/// <param name="_objl">
		///   S57 feature object
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void testLayer(
			[In] int	_objl
		)
		{
			// Updates layerMatches only when the code is known and LayerName is non-empty.
			// Otherwise the flag keeps its earlier value, which may come from a previous object.
			// Both sides are upper-cased and trimmed, and a null Source counts as empty. For
			// example, Source " abc" against LayerName "ABC" gives true.
			object  objIdx;
			DelphiObject    obj;

			if ( findObjClass( _objl, out objIdx ) &&
				 !String.IsNullOrEmpty( LayerName ) )
			{
				obj		= objIdx as DelphiObject;
				layerMatches	=
					(  ( obj.Payload.Source ?? "" ).ToUpper().Trim() ==
					   ( LayerName              ).ToUpper().Trim()) ;
			}
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy   (
		)
		{
			// Entries are emptied and their stored objects freed before the lists themselves are
			// freed. Each list is copied into an object local because FreeObject takes a ref
			// object, and the result is cast back so the field holds whatever FreeObject leaves.
			attrHashList.ClearAndFree( );
			objectHashList.ClearAndFree( );

            object attrListObj = attrHashList;
            GisDefs.FreeObject( ref attrListObj);
            attrHashList = attrListObj as DRAROVEL_HashList;
            object objectListObj = objectHashList;
            GisDefs.FreeObject( ref objectListObj);
            objectHashList = objectListObj as DRAROVEL_HashList;

			// Base teardown runs last, after this class's own lists are released.
			base.doDestroy();
		}

		/// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_BaseObjectDisposable"/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_FileS57(
			[In] string        _file
		)
		{
			// Both lists must exist before createHashLists fills them, so these assignments must
			// come first.
			attrHashList	= new DRAROVEL_HashList();
			objectHashList		    = new DRAROVEL_HashList();

			// Only the path is kept here. ParseS57 hands it to S57Reader later.
			fileName		    = _file;

			createHashLists( ) ;
		}

		/// <summary>
		///   Parse S57 file;
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ParseS57(
		)
		{
            // The reader gets the stored file name and this instance. Prepare must run before
            // Parse.
            S57Reader reader = 
                       new   S57Reader  (
                             fileName,
                             this
                          );
            try
            {
                reader. Prepare ();
                reader. Parse ();
            } finally {
                object readerObj = reader;
                GisDefs.FreeObject ( ref readerObj );
                reader = readerObj as S57Reader;
            }
		}

		//#Region *Property UseS57Draw*
		/// <inheritdoc/>
		[Browsable(false)]
		public bool UseS57Draw {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result;

				// Plain stored flag with no validation; setting it has no other effect inside this
				// class.
				Result	= useS57Draw;

				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				useS57Draw = value;
			}
		}
		//#Region *Property LayerName*
		/// <inheritdoc/>
		[Browsable(false)]
		public string LayerName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				string Result;

				// Read by testLayer, which upper-cases and trims it before comparing, so the
				// setter stores the value as given.
				Result	= layerName;

				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				layerName = value;
			}
		}
		//#Region *if assigned( OnBusy )*

		// Getter for OnBusy property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public DRAROVEL_BusyEvent get_OnBusy(
		)
		{
			// Synchronized makes every handler getter and setter lock on this instance, so reads
			// and writes of each handler field are serialised.
			DRAROVEL_BusyEvent Result;

			Result	= busyHandler;

			return Result;
		}
		// Setter for OnBusy property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnBusy(
			DRAROVEL_BusyEvent Value
		)
		{
			busyHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event DRAROVEL_BusyEvent OnBusy {
			// add replaces any existing handler instead of combining, and remove clears the field
			// whatever delegate is passed. With two subscribers, only the last one is kept, and
			// removing either clears the event. Every event below follows this pattern.
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnBusy(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnBusy(null);
			}
		}
		//#Region *if assigned( OnNewShape )*

		// Getter for OnNewShape property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecNewShape get_OnNewShape(
		)
		{
			T_ExecNewShape Result;

			Result	= newShapeHandler;

			return Result;
		}
		// Setter for OnNewShape property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnNewShape(
			T_ExecNewShape Value
		)
		{
			newShapeHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecNewShape OnNewShape {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnNewShape(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnNewShape(null);
			}
		}
		//#Region *if assigned( OnEndShape )*

		// Getter for OnEndShape property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecEndShape get_OnEndShape(
		)
		{
			T_ExecEndShape Result;

			Result	= endShapeHandler;

			return Result;
		}
		// Setter for OnEndShape property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnEndShape(
			T_ExecEndShape Value
		)
		{
			endShapeHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecEndShape OnEndShape {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnEndShape(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnEndShape(null);
			}
		}
		//#Region *if assigned( OnAddPart )*

		// Getter for OnAddPart property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecAddPart get_OnAddPart(
		)
		{
			T_ExecAddPart Result;

			Result	= addPartHandler;

			return Result;
		}
		// Setter for OnAddPart property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnAddPart(
			T_ExecAddPart Value
		)
		{
			addPartHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecAddPart OnAddPart {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnAddPart(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnAddPart(null);
			}
		}
		//#Region *if assigned( OnAddCoord )*

		// Getter for OnAddCoord property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecAddCoord get_OnAddCoord(
		)
		{
			T_ExecAddCoord Result;

			Result	= addCoordHandler;

			return Result;
		}
		// Setter for OnAddCoord property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnAddCoord(
			T_ExecAddCoord Value
		)
		{
			addCoordHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecAddCoord OnAddCoord {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnAddCoord(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnAddCoord(null);
			}
		}
		//#Region *if assigned( OnAddAttr )*

		// Getter for OnAddAttr property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecAddAttr get_OnAddAttr(
		)
		{
			T_ExecAddAttr Result;

			Result	= addAttrHandler;

			return Result;
		}
		// Setter for OnAddAttr property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnAddAttr(
			T_ExecAddAttr Value
		)
		{
			// The handler stored here gates addAttrPrim. While it is null, that method reports
			// nothing and sets no layer.
			addAttrHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecAddAttr OnAddAttr {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnAddAttr(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnAddAttr(null);
			}
		}
		//#Region *if assigned( OnSetColor )*

		// Getter for OnSetColor property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecSetColor get_OnSetColor(
		)
		{
			T_ExecSetColor Result;

			Result	= setColorHandler;

			return Result;
		}
		// Setter for OnSetColor property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetColor(
			T_ExecSetColor Value
		)
		{
			// The handler stored here gates addFeaColors but not addSndColors, which calls it
			// unconditionally for object codes 4 and 42.
			setColorHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecSetColor OnSetColor {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnSetColor(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnSetColor(null);
			}
		}
		//#Region *if assigned( OnSetOutlineColor )*

		// Getter for OnSetOutlineColor property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecSetColor get_OnSetOutlineColor(
		)
		{
			T_ExecSetColor Result;

			Result	= setOutlineColorHandler;

			return Result;
		}
		// Setter for OnSetOutlineColor property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetOutlineColor(
			T_ExecSetColor Value
		)
		{
			// Invoked by addFeaColors without its own null check whenever OnSetColor is assigned.
			setOutlineColorHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecSetColor OnSetOutlineColor {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnSetOutlineColor(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnSetOutlineColor(null);
			}
		}
		//#Region *if assigned( OnSetStyle )*

		// Getter for OnSetStyle property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecSetStyle get_OnSetStyle(
		)
		{
			T_ExecSetStyle Result;

			Result	= setStyleHandler;

			return Result;
		}
		// Setter for OnSetStyle property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetStyle(
			T_ExecSetStyle Value
		)
		{
			// Optional for the colour helpers: addFeaColors and addSndColors check it for null
			// before calling.
			setStyleHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecSetStyle OnSetStyle {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnSetStyle(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnSetStyle(null);
			}
		}
		//#Region *if assigned( OnSetBrush )*

		// Getter for OnSetBrush property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecSetBrush get_OnSetBrush(
		)
		{
			T_ExecSetBrush Result;

			Result	= setBrushHandler;

			return Result;
		}
		// Setter for OnSetBrush property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetBrush(
			T_ExecSetBrush Value
		)
		{
			setBrushHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecSetBrush OnSetBrush {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnSetBrush(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnSetBrush(null);
			}
		}
		//#Region *if assigned( OnSetLayer )*

		// Getter for OnSetLayer property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public T_ExecSetLayer get_OnSetLayer(
		)
		{
			T_ExecSetLayer Result;

			Result	= setLayerHandler;

			return Result;
		}
		// Setter for OnSetLayer property.
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetLayer(
			T_ExecSetLayer Value
		)
		{
			// Invoked by addAttrPrim without a null check once OnAddAttr is assigned, so it must
			// be set alongside that event.
			setLayerHandler	= Value;
		}

		/// <inheritdoc/>
		[Browsable(false)]
		public event T_ExecSetLayer OnSetLayer {
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add     {
				set_OnSetLayer(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove  {
				set_OnSetLayer(null);
			}
		}
		//#End Region

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_FileS57(
        )
        {
            // Runs GisFileS57's class constructor before any instance is built, ahead of
            // createHashLists reading its stateObject tables.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
        }
    }
}
