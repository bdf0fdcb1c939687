/*
 * Holds the marker part of vector symbology (style, symbol, rotation, size and their
 * attribute-field variants) on top of the inherited feature parameters such as colour, bitmaps,
 * patterns and outline. Every change goes through prepareParams, which picks the object that
 * really receives the write: this instance, or a copy kept in the owning section's markerParams
 * when that section has a shape. The copy is created on the first write and reused by later ones.
 * assignInternal, LoadFromIni and SaveToIni move the whole property set between markers and an ini
 * store. The nested MarkerFactory publishes a shared instance that creates default markers.
 */
using System;
using System.Runtime.CompilerServices;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	///	  Object contains all marker vector graphics symbology properties.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisParams")]
	public  class DRAROVEL_ParamsMarker : DRAROVEL_ParamsFeature 
	{
		#region Storage

		/// <summary>
		/// Getters read these fields from this instance, while setters write to whatever
		/// prepareParams returns, which may be another instance.
		/// </summary>
		internal DRAROVEL_MarkerStyle markerStyle;
		internal DRAROVEL_SymbolAbstract markerSymbol;
		internal Double symbolRotation;
		internal DRAROVEL_ParamsField symbolRotateParams;
		internal Int32 markerSize;
		internal DRAROVEL_ParamsField sizeParams;
		#endregion //Storage
		#region Private
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setStyle([In] DRAROVEL_MarkerStyle _value) 
		{
			// Touch runs only when the stored value differs, so setting Style to its current value
			// does nothing.
			var lparams = prepareParams() as DRAROVEL_ParamsMarker;
			if ( lparams.markerStyle != _value )
			{
				lparams.markerStyle = _value;
				lparams.Touch();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setSymbol([In] DRAROVEL_SymbolAbstract _value) 
		{
			var lparams = prepareParams() as DRAROVEL_ParamsMarker;
			// object.Equals treats two nulls as equal and a null against a non-null as different,
			// so clearing an already empty symbol does not call Touch.
			if ( !object.Equals( lparams.markerSymbol, _value ) )
			{
				lparams.markerSymbol = _value;
				lparams.Touch();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setSymbolRotate([In] Double _value) 
		{
			var lparams = prepareParams() as DRAROVEL_ParamsMarker;
			// The comparison is exact, so a tiny change such as 0.0 to 0.0000001 still counts as a
			// change and calls Touch.
			if ( lparams.symbolRotation != _value )
			{
				lparams.symbolRotation = _value;
				lparams.Touch();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setSize([In] Int32 _value) 
		{
			var lparams = prepareParams() as DRAROVEL_ParamsMarker;
			if ( lparams.markerSize != _value )
			{
				lparams.markerSize = _value;
				lparams.Touch();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		override internal DRAROVEL_ParamsVector prepareParams() 
		{
			DRAROVEL_ParamsSectionVector lroot;
			DRAROVEL_ParamsVector lparams;
			// Redirection happens only when the parent exists and, taken as a
			// DRAROVEL_ParamsSectionVector, has a shape.
			if(( ( (this.Parent) != ( null ) ) ) && ( (( this.Parent as DRAROVEL_ParamsSectionVector ).shape) != ( null ) ))
			{
				lroot = ResolveCodePage() ;
				if( (lroot.markerParams) == ( null ) )
				{
					// On the first write under such a section, a copy of this marker is made,
					// reparented to the section and stored in markerParams, so every later write
					// reuses that same copy.
					lparams = this.CreateCopy() as DRAROVEL_ParamsMarker;
					lparams.Parent = lroot;
					lroot.markerParams = lparams as DRAROVEL_ParamsMarker;
				}
				else
				{
					lparams = lroot.markerParams;
				}
			}
			else
			{
				// Without a parent or a shape, writes land on this object itself.
				lparams = this;
			}
			return lparams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		override internal void assignInternal(System.MarshalByRefObject _source) 
		{
			// A null source is replaced by a freshly constructed marker, so assigning null resets
			// every value to the constructor defaults.
			System.MarshalByRefObject locSource = default( System.MarshalByRefObject ) ;
			if(_source == null)
				locSource = new DRAROVEL_ParamsMarker() ;
			else
				locSource = _source;
			try
			{
				if( ((System.Object)( locSource )) is DRAROVEL_ParamsMarker )
				{
					// Values are read through the source's public properties, and a source that is
					// not a marker skips this block but still reaches the base copy.
					markerStyle = (DRAROVEL_MarkerStyle)((( locSource as DRAROVEL_ParamsMarker ).Style));
					markerSize = (Int32)((( locSource as DRAROVEL_ParamsMarker ).Size));
					// The field definitions are copied into the ParamsField objects this marker
					// already owns instead of replacing the references, so each marker keeps its
					// own SizeEx and SymbolRotateEx instances.
					sizeParams.Assign( ( locSource as DRAROVEL_ParamsMarker ).SizeEx ) ;
					markerSymbol = (DRAROVEL_SymbolAbstract)((( locSource as DRAROVEL_ParamsMarker ).Symbol));
					symbolRotation = (Double)((( locSource as DRAROVEL_ParamsMarker ).SymbolRotate));
					symbolRotateParams.Assign( ( locSource as DRAROVEL_ParamsMarker ).SymbolRotateEx ) ;
				}
				// The base class copies the inherited state after the marker values.
				base.assignInternal( locSource as System.MarshalByRefObject) ;
			}
			finally
			{
				// Only the temporary default marker made above is freed; a source passed in by the
				// caller is left alone.
				if(!Object.Equals( (locSource) , (_source) ))
				{
					object tmpObject = locSource;
	GisDefs.FreeObject( ref tmpObject ) ;
					locSource = tmpObject as System.MarshalByRefObject;
				}
			}
		}
		#endregion //Private
		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ParamsMarker() 
			: base()
		{
			// Defaults give a solid red box of size 100 with a solid black outline of width 0, no
			// symbol, rotation 0 and SmartSize -1; each ParamsField gets this marker as its owner.
			SmartSizeValue = -1;
			markerStyle = DRAROVEL_MarkerStyle.gisMarkerStyleBox;
			markerSize = 100;
			sizeParams = new DRAROVEL_ParamsField(this) ;
			ColorValue = GisDefs.ConvertColor( GisDefs.GisSafeColor(TColor.clRed ) ); ;
			ColorExParams = new DRAROVEL_ParamsField(this) ;
			BitmapStore = null ;
            PatternStyle = DRAROVEL_BrushStyle.gisBsSolid;
			markerSymbol = null ;
			symbolRotation = 0.00D;
			symbolRotateParams = new DRAROVEL_ParamsField(this) ;
			OutlineStyleValue = DRAROVEL_PenStyle.gisPsSolid;
			OutlineWidthValue = 0;
			OutlineColorValue = GisDefs.ConvertColor( GisDefs.GisSafeColor(TColor.clBlack ) ); ;
			OutlineColorParams = new DRAROVEL_ParamsField(this) ;
			OutlineBitmapStore = null ;
			OutlinePatternStyle = DRAROVEL_BrushStyle.gisBsSolid;
		}
		#endregion //Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		override public void Dispose() 
		{
			// The Disposed_ flag makes a second Dispose a no-op, and the two ParamsField objects
			// this class created are freed before base.Dispose runs.
			if( ! Disposed_ )
			{
				object tmpObject = sizeParams;
	GisDefs.FreeObject( ref tmpObject ) ;
				sizeParams = tmpObject as DRAROVEL_ParamsField;

				object tmpObject1 = symbolRotateParams;
	GisDefs.FreeObject( ref tmpObject1 ) ;
				symbolRotateParams = tmpObject1 as DRAROVEL_ParamsField;

				base.Dispose();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		override public void Assign(System.MarshalByRefObject  _source) 
		{
			// Assign resolves its target the same way the setters do, so a copy from another
			// marker also follows the redirection to the section's markerParams.
			DRAROVEL_ParamsMarker lparams = prepareParams() as DRAROVEL_ParamsMarker;

			lparams.assignInternal(_source);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        override public void LoadFromIni([In] DRAROVEL_Ini _ini) 
		{
			// Each read passes the property's current value as the default, and the result goes
			// through the property setter, so loading is subject to the same redirection as any
			// other write.
			Style = _ini.ReadMarker                ( global::Strings.ResourceStrings.ResolveString( 42464 ), Style) ;
			Size = _ini.ReadInteger              ( global::Strings.ResourceStrings.ResolveString( 42492 ), Size) ;
			SizeEx.ReadFromIni                  ( _ini, global::Strings.ResourceStrings.ResolveString( 42518 ), SizeEx ) ;
			Color = _ini.ReadColor               ( global::Strings.ResourceStrings.ResolveString( 42548 ), Color) ;
			ColorEx.ReadFromIni               ( _ini, global::Strings.ResourceStrings.ResolveString( 42576 ), ColorEx ) ;
			var loc_Bitmap = default( DRAROVEL_Bitmap ) ;
			// The bitmap returned by ReadBitmap is handed to AssignBitmap and then freed here, so
			// this method owns the loaded object after the assignment.
			loc_Bitmap = _ini.ReadBitmap         ( global::Strings.ResourceStrings.ResolveString( 42608 ), RestoreBitmap() ) ;
			AssignBitmap( loc_Bitmap );
			object tmpObject = loc_Bitmap;
	GisDefs.FreeObject( ref tmpObject ) ;
			loc_Bitmap = tmpObject as DRAROVEL_Bitmap;
			Pattern = _ini.ReadPattern           ( global::Strings.ResourceStrings.ResolveString( 42638 ), Pattern) ;
			Symbol = _ini.ReadSymbol             ( global::Strings.ResourceStrings.ResolveString( 42670 ), Symbol) ;
			SymbolRotate = _ini.ReadFloat        ( global::Strings.ResourceStrings.ResolveString( 42700 ), SymbolRotate) ;
			SymbolRotateEx.ReadFromIni            ( _ini, global::Strings.ResourceStrings.ResolveString( 42742 ), SymbolRotateEx ) ;
			OutlineWidth = _ini.ReadInteger      ( global::Strings.ResourceStrings.ResolveString( 42788 ), OutlineWidth) ;
			OutlineColor = _ini.ReadColor        ( global::Strings.ResourceStrings.ResolveString( 42830 ), OutlineColor) ;
			OutlineColorEx.ReadFromIni        ( _ini, global::Strings.ResourceStrings.ResolveString( 42872 ), OutlineColorEx ) ;
			// The outline bitmap follows the same read, assign and free sequence, reusing
			// loc_Bitmap.
			loc_Bitmap = _ini.ReadBitmap         ( global::Strings.ResourceStrings.ResolveString( 42918 ), RestoreOutlineBitmap() ) ;
			AssignOutlineBitmap( loc_Bitmap );
			object tmpObject1 = loc_Bitmap;
	GisDefs.FreeObject( ref tmpObject1 ) ;
			loc_Bitmap = tmpObject1 as DRAROVEL_Bitmap;
			OutlinePattern = _ini.ReadPattern    ( global::Strings.ResourceStrings.ResolveString( 42962 ), OutlinePattern) ;
			SmartSize = _ini.ReadInteger         ( global::Strings.ResourceStrings.ResolveString( 43008 ), SmartSize) ;
			SmartSizeField = _ini.ReadString     ( global::Strings.ResourceStrings.ResolveString( 43044 ), SmartSizeField) ;
			ShowLegend = _ini.ReadBoolean        ( global::Strings.ResourceStrings.ResolveString( 43096 ), ShowLegend) ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        override public void SaveToIni([In] DRAROVEL_Ini _ini) 
		{
			DRAROVEL_ParamsMarker locDefaults ;
			// When this object is the section's own Marker, it is compared against a fresh default
			// marker; otherwise the section's Marker serves as the defaults, so a redirected copy
			// is written relative to its section.
			if(Object.Equals( ( (GetRoot() as DRAROVEL_ParamsSectionVector).Marker) , (this) ))
				locDefaults = new DRAROVEL_ParamsMarker() ;
			else
				locDefaults = (GetRoot() as DRAROVEL_ParamsSectionVector).Marker;
			try
			{
				// Each Write call receives the current value and the matching default value,
				// including bitmaps restored from both objects.
				_ini.WriteMarker               ( global::Strings.ResourceStrings.ResolveString( 43134 ), Style, locDefaults.Style ) ;
				_ini.WriteInteger            ( global::Strings.ResourceStrings.ResolveString( 43162 ), Size, locDefaults.Size ) ;
				SizeEx.WriteToIni             ( _ini, global::Strings.ResourceStrings.ResolveString( 43188 ), locDefaults.SizeEx ) ;
				_ini.WriteColor              ( global::Strings.ResourceStrings.ResolveString( 43218 ), Color, locDefaults.Color ) ;
				ColorEx.WriteToIni            ( _ini, global::Strings.ResourceStrings.ResolveString( 43246 ), locDefaults.ColorEx ) ;
				_ini.WriteBitmap               ( global::Strings.ResourceStrings.ResolveString( 43278 ), RestoreBitmap(), locDefaults.RestoreBitmap() ) ;
				_ini.WritePattern            ( global::Strings.ResourceStrings.ResolveString( 43308 ), Pattern, locDefaults.Pattern ) ;
				_ini.WriteSymbol             ( global::Strings.ResourceStrings.ResolveString( 43340 ), Symbol, locDefaults.Symbol ) ;
				_ini.WriteFloat              ( global::Strings.ResourceStrings.ResolveString( 43370 ), SymbolRotate, locDefaults.SymbolRotate ) ;
				SymbolRotateEx.WriteToIni     ( _ini, global::Strings.ResourceStrings.ResolveString( 43412 ), locDefaults.SymbolRotateEx ) ;
				_ini.WriteInteger            ( global::Strings.ResourceStrings.ResolveString( 43458 ), OutlineWidth, locDefaults.OutlineWidth ) ;
				_ini.WriteColor              ( global::Strings.ResourceStrings.ResolveString( 43500 ), OutlineColor, locDefaults.OutlineColor ) ;
				OutlineColorEx.WriteToIni     ( _ini, global::Strings.ResourceStrings.ResolveString( 43542 ), locDefaults.OutlineColorEx ) ;
				_ini.WriteBitmap               ( global::Strings.ResourceStrings.ResolveString( 43588 ), RestoreOutlineBitmap(), locDefaults.RestoreOutlineBitmap() ) ;
				_ini.WritePattern            ( global::Strings.ResourceStrings.ResolveString( 43632 ), OutlinePattern, locDefaults.OutlinePattern ) ;
				_ini.WriteInteger            ( global::Strings.ResourceStrings.ResolveString( 43678 ), SmartSize, locDefaults.SmartSize ) ;
				_ini.WriteString             ( global::Strings.ResourceStrings.ResolveString( 43714 ), SmartSizeField, locDefaults.SmartSizeField ) ;
				_ini.WriteBoolean            ( global::Strings.ResourceStrings.ResolveString( 43766 ), ShowLegend, locDefaults.ShowLegend ) ;
			}
			finally
			{
				// The same test is repeated so that only a default marker created in this method
				// is freed, never the section's Marker.
				if(Object.Equals( ( (GetRoot() as DRAROVEL_ParamsSectionVector).Marker) , (this) ))
				{
					object tmpObject = locDefaults;
	GisDefs.FreeObject( ref tmpObject ) ;
					locDefaults = tmpObject as DRAROVEL_ParamsMarker;
				}
			}
		}
		#region Properties

		/// <summary>
		///	  Style of marker.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_MarkerStyle Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return markerStyle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set 
			{
				setStyle( value ) ;
			}
		}

		/// <summary>
		///	  Symbol definition for symbol marker style (gisMarkerSymbol).
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_SymbolAbstract Symbol
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return markerSymbol;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set 
			{
				setSymbol( value ) ;
			}
		}

		/// <summary>
		///  Marker symbol angle of rotate.
		/// </summary>
		[Browsable(false)]
		public Double SymbolRotate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return symbolRotation;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set 
			{
				setSymbolRotate( value ) ;
			}
		}

		/// <summary>
		///	  Definition for SymbolRotate in terms of attribute fields.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsField SymbolRotateEx
		{
			// The ParamsField returned here is created in the constructor and freed in Dispose;
			// callers change it in place rather than replacing it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return symbolRotateParams;
			}
		}

		/// <summary>
		///    Size of marker.
		/// </summary>
		[Browsable(false)]
		public Int32 Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return markerSize;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set 
			{
				setSize( value ) ;
			}
		}

		/// <summary>
		///	  Definition for Size in terms of attribute fields.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsField SizeEx
		{
			// Like SymbolRotateEx, this ParamsField is owned by the marker and updated in place by
			// assignInternal and LoadFromIni.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return sizeParams;
			}
		}
		#endregion //Properties

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_ParamsMarker()
		{
			// Runs the class constructor of the GisParams unit first, so its static state is ready
			// before any marker is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MarkerFactory : DRAROVEL_ParamsFeature.FeatureClassInfo 
		{
			/// <summary>
			/// Shared factory instance, created once by the static constructor below.
			/// </summary>
			public static DRAROVEL_ParamsMarker.MarkerFactory Instance426;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MarkerFactory()
				: base()
			{
				// Records the produced type and links this factory to the shared feature factory
				// as its parent.
				FInstanceTypeHandle = typeof(DRAROVEL_ParamsMarker).TypeHandle;
				FClassParent = DRAROVEL_ParamsFeature.FeatureClassInfo.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MarkerFactory()
			{
				Instance426 = new DRAROVEL_ParamsMarker.MarkerFactory();
				// Ensures the marker's own static constructor, and through it the GisParams unit,
				// has run once the factory exists.
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ParamsMarker).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance()
			{
				// Each call returns a new marker that carries the constructor defaults.
				Object retValue = new DRAROVEL_ParamsMarker();
				return retValue;
			}

		}

	}
}
