/*
 * Holds the drawing parameters for a line feature: pen style, width, color, an optional symbol
 * with its gap and rotation, and outline settings, some with a companion field-binding object.
 * Every setter calls prepareParams first. When these parameters sit in a section bound to a shape,
 * the change therefore lands on a per-section copy, and it is written only when the value differs,
 * followed by Touch. Assign takes the same route before assignInternal copies fields. The INI
 * methods round-trip every value, and Dispose frees the four field-binding objects the constructor
 * creates.
 */
namespace LorlaRel.NDK {
	using System;
	using LorlaRel.NDK.Units;
	using Borland.Delphi;
	using Borland.Vcl;

	/// <summary>
	/// Color, bitmap, pattern, outline color, outline bitmap, outline pattern, smart size and
	/// legend values come from the base type; this class sets their defaults in the constructor and
	/// reads and writes them in the INI methods.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
	public class DRAROVEL_ParamsLine : DRAROVEL_ParamsFeature {

		/// <summary>
		/// Backing fields are read directly by the property getters, while outside writes go
		/// through the set* methods so that the per-section copy rule in prepareParams is kept.
		/// </summary>
		internal DRAROVEL_PenStyle  penStyle;
        internal DRAROVEL_SymbolAbstract symbolRef;
        internal Int32          widthValue;
        /// <summary>
        /// The field-binding objects are created in the constructor with this instance passed in.
        /// They are freed in Dispose, so they are filled in place by Assign rather than replaced.
        /// </summary>
        internal DRAROVEL_ParamsField widthFields;
        internal Int32          symbolGapValue;
        internal Double         symbolRotateValue;
        internal DRAROVEL_ParamsField symbolRotateFields;
        internal String         outlineStyleText;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setStyle([System.Runtime.InteropServices.In] DRAROVEL_PenStyle _value)
		{
			// The change goes to target, which may be a section copy rather than this. After such
			// a redirect, reading this.Style can still show the old value.
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			// Comparing first keeps a no-op write from calling Touch. For example, setting style
			// to gisPsSolid on a fresh instance changes nothing, but prepareParams has already run
			// and may have created the section copy.
			if (target.penStyle != _value) {
				target.penStyle = _value;
				target.Touch();
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setSymbol([System.Runtime.InteropServices.In] DRAROVEL_SymbolAbstract _value)
		{
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			// Object.Equals treats two nulls as equal, so clearing a symbol that is already null
			// does not touch the parameters.
			if (!System.Object.Equals(target.symbolRef, _value)) {
				target.symbolRef = _value;
				target.Touch();
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setWidth([System.Runtime.InteropServices.In] Int32 _value)
		{
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			// On a new instance widthValue is 1, so Width = 1 is skipped, while Width = 2 stores
			// the value and calls Touch once.
			if (target.widthValue != _value) {
				target.widthValue = _value;
				target.Touch();
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setSymbolGap([System.Runtime.InteropServices.In] Int32 _value)
		{
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			if (target.symbolGapValue != _value) {
				target.symbolGapValue = _value;
				target.Touch();
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setSymbolRotate([System.Runtime.InteropServices.In] Double _value)
		{
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			// With double inequality a NaN never equals itself, so writing NaN always stores it
			// and calls Touch.
			if (target.symbolRotateValue != _value) {
				target.symbolRotateValue = _value;
				target.Touch();
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  void setOutlineStyleEx([System.Runtime.InteropServices.In] String _value)
		{
			var target = (this.prepareParams() as DRAROVEL_ParamsLine);
			// Only a nonzero CompareStrings result counts as a change; equal text leaves the field
			// and the touch state alone.
			if (Borland.Delphi.Units.System.CompareStrings(target.outlineStyleText, _value) != 0) {
				target.outlineStyleText = _value;
				target.Touch();
			};
		}

		/// <summary>
		///   Copy the Line properties from the parent object, if needed.
		/// </summary>
		/// <returns>
		///   Cloned Line parameters.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override DRAROVEL_ParamsVector prepareParams()
		{
			DRAROVEL_ParamsSectionVector section;
			DRAROVEL_ParamsVector result;
			// A copy is made only when Parent is a section tied to a shape. Otherwise this
			// instance itself is returned and edited. When the section has no lineParams yet, a
			// new copy parented to that section is returned. It is stored in
			// section.lineParams here.
			if (this.Parent != null && (this.Parent as DRAROVEL_ParamsSectionVector).shape != null) {
				// The section object is obtained through ResolveCodePage rather than by casting
				// Parent again.
				section = this.ResolveCodePage();
				// Once lineParams is set, later calls return that same object, so a run of setters
				// all edit one copy.
				if (section.lineParams == null) {
					var copy = (this.CreateCopy() as DRAROVEL_ParamsLine);
					// Parenting the copy to the section means that calling prepareParams on the
					// copy passes the same test and returns section.lineParams, which is the copy
					// itself, so no second copy is made.
					copy.Parent = section;
					section.lineParams = copy;
					result = copy;
				} else result = section.lineParams;
			} else result = this;
			return result;
		}

		/// <summary>
		///   Assigns properties from other instance.
		///   For internal use only.
		/// </summary>
		/// <param name="_source">
		///   object to be assigned from
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void assignInternal(System.MarshalByRefObject _source)
		{
			System.MarshalByRefObject source;
			// A null source is replaced by a fresh default instance, so assigning null resets the
			// line values to the constructor defaults; the finally block frees that temporary.
			if (_source == null) source = new DRAROVEL_ParamsLine()
			; else source = _source;
			try {
				// A source of another parameter type skips the line-specific fields, but the base
				// class still receives it below.
				if (source is DRAROVEL_ParamsLine) {
					// Fields are written directly here, bypassing the setters, so no prepareParams
					// redirect and no Touch happen; the redirect is done by Assign before this is
					// called.
					this.penStyle = (source as DRAROVEL_ParamsLine).Style;
					this.widthValue = (source as DRAROVEL_ParamsLine).Width;
					// WidthEx and SymbolRotateEx are copied into this instance's own field
					// objects, so each instance keeps the objects it will free in Dispose.
					this.widthFields.Assign(((source as DRAROVEL_ParamsLine).WidthEx));
					this.symbolRef = (source as DRAROVEL_ParamsLine).Symbol;
					this.symbolGapValue = (source as DRAROVEL_ParamsLine).SymbolGap;
					this.symbolRotateValue = (source as DRAROVEL_ParamsLine).SymbolRotate;
					this.symbolRotateFields.Assign(((source as DRAROVEL_ParamsLine).SymbolRotateEx));
					this.outlineStyleText = (source as DRAROVEL_ParamsLine).OutlineStyleEx;
				};
				base.assignInternal(source);
			} finally {
				// Only the temporary made for a null source is freed; a caller's object never
				// passes through FreeObject here.
				if (!System.Object.Equals(source, _source)) {
					System.Object Lcl_source = source;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_source);
					source = Lcl_source as System.MarshalByRefObject;
				};
			};
		}

		/// <summary>
		///   Create an instance without parent or event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_ParamsLine()
		{
			// The remaining assignments give each setting its default: solid pen, width 1, black
			// color, solid pattern, no symbol, zero gap and rotation, and matching outline values.
			this.SmartSizeValue = -1;
			this.penStyle = DRAROVEL_PenStyle.gisPsSolid;
			this.widthValue = 1;
			// Black goes through GisSafeColor and then ConvertColor before it is stored; the
			// outline color below takes the same path.
			this.ColorValue = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			this.ColorExParams = new DRAROVEL_ParamsField(this);
			this.widthFields = new DRAROVEL_ParamsField(this);
			this.BitmapStore = null;
			this.PatternStyle = DRAROVEL_BrushStyle.gisBsSolid;
			this.symbolRef = null;
			this.symbolGapValue = 0;
			this.symbolRotateValue = 0;
			this.symbolRotateFields = new DRAROVEL_ParamsField(this);
			this.OutlineStyleValue = DRAROVEL_PenStyle.gisPsSolid;
			this.outlineStyleText = "";
			this.OutlineWidthValue = 0;
			this.OutlineColorValue = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			this.OutlineColorParams = new DRAROVEL_ParamsField(this);
			this.OutlineBitmapStore = null;
			this.OutlinePatternStyle = DRAROVEL_BrushStyle.gisBsSolid;
			return;
		}

		/// <summary>
		///   Destroy the instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ guard makes a second Dispose call do nothing, so the field objects are
			// never freed twice.
			if (!this.Disposed_) {
				// Each owned field object is passed by reference to FreeObject, and whatever it
				// leaves in the reference is stored back into the field.
				System.Object Lcl_ColorExParams = this.ColorExParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_ColorExParams);
				this.ColorExParams = Lcl_ColorExParams as DRAROVEL_ParamsField;
				System.Object Lcl_widthFields = this.widthFields;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_widthFields);
				this.widthFields = Lcl_widthFields as DRAROVEL_ParamsField;
				System.Object Lcl_symbolRotateFields = this.symbolRotateFields;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_symbolRotateFields);
				this.symbolRotateFields = Lcl_symbolRotateFields as DRAROVEL_ParamsField;
				System.Object Lcl_OutlineColorParams = this.OutlineColorParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_OutlineColorParams);
				this.OutlineColorParams = Lcl_OutlineColorParams as DRAROVEL_ParamsField;
				// The base is disposed only after this class has released its own objects, and
				// Disposed_ is set last.
				base.Dispose();
				this.Disposed_ = true;
			};
		}

		/// <summary>
		///   Assign properties from other instance.
		/// </summary>
		/// <param name="_source">
		///   object to be assigned from
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Assign(System.MarshalByRefObject _source)
		{
			// Assigning to a line bound to a shape section therefore fills the section copy, not
			// the shared instance.
			var target = this.prepareParams();
			target.assignInternal(_source);
		}

		/// <summary>
		///   Load values from the format INI file.
		/// </summary>
		/// <param name="_ini"> 
		///   ini file
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void LoadFromIni([System.Runtime.InteropServices.In] DRAROVEL_Ini _ini)
		{
			// Each read passes the current value as the fallback argument and assigns through the
			// public property, so loaded values follow the setter path with its copy and Touch
			// rules.
			this.Style = _ini.ReadPen(@"Style", this.Style);
			this.Width = _ini.ReadInteger(@"Width", this.Width);
			// The field-binding objects read their own keys, with themselves passed as the
			// fallback.
			this.WidthEx.ReadFromIni(_ini, @"WidthEx", this.WidthEx);
			this.Color = _ini.ReadColor(@"Color", this.Color);
			this.ColorEx.ReadFromIni(_ini, @"ColorEx", this.ColorEx);
			// The bitmap returned here is freed right after AssignBitmap, so whatever AssignBitmap
			// keeps has to outlive that object; the outline bitmap follows the same pattern.
			var bitmap = _ini.ReadBitmap(@"Bitmap", this.RestoreBitmap());
			this.AssignBitmap(bitmap);
			System.Object Lcl_bitmap = bitmap;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_bitmap);
			bitmap = Lcl_bitmap as DRAROVEL_Bitmap;
			this.Pattern = _ini.ReadPattern(@"Pattern", this.Pattern);
			this.Symbol = _ini.ReadSymbol(@"Symbol", this.Symbol);
			this.SymbolGap = _ini.ReadInteger(@"SymbolGap", this.SymbolGap);
			this.SymbolRotate = _ini.ReadFloat(@"SymbolRotate", this.SymbolRotate);
			this.SymbolRotateEx.ReadFromIni(_ini, @"SymbolRotateEx", this.SymbolRotateEx);
			this.OutlineStyle = _ini.ReadPen(@"OutlineStyle", this.OutlineStyle);
			this.OutlineWidth = _ini.ReadInteger(@"OutlineWidth", this.OutlineWidth);
			this.OutlineColor = _ini.ReadColor(@"OutlineColor", this.OutlineColor);
			this.OutlineColorEx.ReadFromIni(_ini, @"OutlineColorEx", this.OutlineColorEx);
			var outlineBitmap = _ini.ReadBitmap(@"OutlineBitmap", this.RestoreOutlineBitmap
			());
			this.AssignOutlineBitmap(outlineBitmap);
			System.Object Lcl_outlineBitmap = outlineBitmap;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_outlineBitmap);
			outlineBitmap = Lcl_outlineBitmap as DRAROVEL_Bitmap;
			this.OutlinePattern = _ini.ReadPattern(@"OutlinePattern", this.OutlinePattern);
			// SmartSize, SmartSizeField and ShowLegend are base-type properties and are loaded
			// last.
			this.SmartSize = _ini.ReadInteger(@"SmartSize", this.SmartSize);
			this.SmartSizeField = _ini.ReadString(@"SmartSizeField", this.SmartSizeField);
			this.ShowLegend = _ini.ReadBoolean(@"ShowLegend", this.ShowLegend);
		}

		/// <summary>
		///   Save values to the format INI file.
		/// </summary>
		/// <param name="_ini"> 
		///   ini file
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SaveToIni([System.Runtime.InteropServices.In] DRAROVEL_Ini _ini)
		{
			DRAROVEL_ParamsLine defaults;
			// When this is the root section's own Line, a fresh default instance is the comparison
			// base; otherwise the root section's Line is. Each Write call receives the matching
			// defaults value alongside the current one.
			if (System.Object.Equals((this.GetRoot() as DRAROVEL_ParamsSectionVector).Line, this))
			defaults = new DRAROVEL_ParamsLine()
			; else defaults = (this.GetRoot() as DRAROVEL_ParamsSectionVector).Line;
			try {
				_ini.WritePen(@"Style", this.Style, defaults.Style);
				_ini.WriteInteger(@"Width", this.Width, defaults.Width);
				this.WidthEx.WriteToIni(_ini, @"WidthEx", defaults.WidthEx);
				_ini.WriteColor(@"Color", this.Color, defaults.Color);
				this.ColorEx.WriteToIni(_ini, @"ColorEx", defaults.ColorEx);
				// Both bitmaps are obtained through RestoreBitmap so that the current and default
				// images are passed in the same form.
				_ini.WriteBitmap(@"Bitmap", this.RestoreBitmap(), defaults.RestoreBitmap());
				_ini.WritePattern(@"Pattern", this.Pattern, defaults.Pattern);
				_ini.WriteSymbol(@"Symbol", this.Symbol, defaults.Symbol);
				_ini.WriteInteger(@"SymbolGap", this.SymbolGap, defaults.SymbolGap);
				_ini.WriteFloat(@"SymbolRotate", this.SymbolRotate, defaults.SymbolRotate);
				this.SymbolRotateEx.WriteToIni(_ini, @"SymbolRotateEx", defaults.SymbolRotateEx);
				_ini.WritePen(@"OutlineStyle", this.OutlineStyle, defaults.OutlineStyle);
				_ini.WriteInteger(@"OutlineWidth", this.OutlineWidth, defaults.OutlineWidth);
				_ini.WriteColor(@"OutlineColor", this.OutlineColor, defaults.OutlineColor);
				this.OutlineColorEx.WriteToIni(_ini, @"OutlineColorEx", defaults.OutlineColorEx);
				_ini.WriteBitmap(@"OutlineBitmap", this.RestoreOutlineBitmap(), defaults.RestoreOutlineBitmap());
				_ini.WritePattern(@"OutlinePattern", this.OutlinePattern, defaults.OutlinePattern);
				_ini.WriteInteger(@"SmartSize", this.SmartSize, defaults.SmartSize);
				_ini.WriteString(@"SmartSizeField", this.SmartSizeField, defaults.SmartSizeField);
				_ini.WriteBoolean(@"ShowLegend", this.ShowLegend, defaults.ShowLegend);
			} finally {
				// The test is repeated so that only the default instance created above is freed;
				// the root's Line is never freed here.
				if (System.Object.Equals((this.GetRoot() as DRAROVEL_ParamsSectionVector).Line, this)) {
					System.Object Lcl_defaults = defaults;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref Lcl_defaults);
					defaults = Lcl_defaults as DRAROVEL_ParamsLine;
				};
			};
		}

		/// <summary>
		///   Define line style.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_PenStyle Style {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.penStyle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// Setting goes through setStyle and may redirect to the section copy, while the getter above
	// always reads this instance.
	setStyle ( value ) ;
}
		}

		/// <summary>
		///   Custom line symbol.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_SymbolAbstract Symbol {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.symbolRef;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// The symbol setter compares with Object.Equals before storing, so assigning the current
	// symbol is a no-op.
	setSymbol ( value ) ;
}
		}

		/// <summary>
		///   Line width.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Int32 Width {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.widthValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// Width changes go through setWidth, which touches the parameters only when the value actually
	// differs.
	setWidth ( value ) ;
}
		}

		/// <summary>
		///   Additional Line width parameters.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_ParamsField WidthEx {
			// There is no setter; binding details are changed by editing the returned object,
			// which stays owned by this instance.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.widthFields;
			}
		}

		/// <summary>
		///   Custom symbol spacing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Int32 SymbolGap {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.symbolGapValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// SymbolGap is written through setSymbolGap, which applies the same copy-then-compare rule.
	setSymbolGap ( value ) ;
}
		}

		/// <summary>
		///   Custom symbol rotation.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Double SymbolRotate {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.symbolRotateValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// SymbolRotate is written through setSymbolRotate, which compares the old and new double
	// before touching.
	setSymbolRotate ( value ) ;
}
		}

		/// <summary>
		///   Additional Custom symbol rotation parameters.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_ParamsField SymbolRotateEx {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// There is no setter; SymbolRotateEx is filled in place by assignInternal and
				// LoadFromIni.
				return this.symbolRotateFields;
			}
		}

		/// <summary>
		///   Additional Outline pattern type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public String OutlineStyleEx {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.outlineStyleText;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
set
{
	// OutlineStyleEx is written through setOutlineStyleEx, which uses CompareStrings for the
	// change test.
	setOutlineStyleEx ( value ) ;
}
		}
		/// <summary>
		///   Internal object type.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LineClassInfo : DRAROVEL_ParamsFeature.FeatureClassInfo {

			/// <summary>
			/// This is created when LineClassInfo is first initialised. The static constructor
			/// below runs DRAROVEL_ParamsLine's type initializer first.
			/// </summary>
			public static LineClassInfo Descriptor = new LorlaRel.NDK.DRAROVEL_ParamsLine.LineClassInfo();

			/// <summary>
			///   Create an instance for the object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LineClassInfo()
			{
				// Records the line parameter type as the instance type and links the feature class
				// info as its parent.
				this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_ParamsLine).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_ParamsFeature.FeatureClassInfo.SharedInstance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LineClassInfo()
			{
				// Running the line type's static constructor first also runs the GisParams unit
				// initializer, which that constructor forces below.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_ParamsLine).TypeHandle);
			}

			/// <summary>
			///   Create instance for given class type.
			/// </summary>
			/// <returns>
			///   Created instance.
			/// </returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance()
			{
				// The created instance has no parent, so its setters edit it directly until it is
				// placed in a section bound to a shape.
				return new LorlaRel.NDK.DRAROVEL_ParamsLine();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_ParamsLine()
		{
			// Forces the GisParams unit's type initializer to run before any line parameters are
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		}

	}
}
