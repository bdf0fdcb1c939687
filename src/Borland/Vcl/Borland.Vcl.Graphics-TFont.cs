using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Interop;

namespace Borland.Vcl {
	using Borland.Vcl.Units;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Font whose attributes live in a TFontData held in ResourceData and shared between fonts.
	/// Every attribute change swaps in another data object instead of editing the shared one, so
	/// other fonts sharing it are untouched. Color and PixelsPerInch are kept per font, outside the
	/// shared data.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TFont : TGraphicsObject, IDisposable {
		#region Consts

		private const int FW_NORMAL = 400;
		private const int FW_BOLD = 700;
		private const int DEFAULT_QUALITY = 0;
		private const int OUT_DEFAULT_PRECIS = 0;
		private const int OUT_TT_ONLY_PRECIS = 7;
		private const int CLIP_DEFAULT_PRECIS = 0;
		private const int DEFAULT_PITCH = 0;
		private const int FIXED_PITCH = 1;
		private const int VARIABLE_PITCH = 2;
		private const int ShiftJisCharset = 128;
		private const int Win32PlatformWindows = 1;

		#endregion

		#region Fields

        /// <summary>
        /// Kept on the font itself, so colour changes never touch shared font data or the system
        /// handle.
        /// </summary>
        internal TColor FColor;
        /// <summary>
        /// Vertical resolution used to convert between Size in points and Height in pixels.
        /// </summary>
        internal int PixelsPerInchValue;
        internal IChangeNotifier Notifier;
		protected internal bool Disposed_;

		#endregion

		#region Methods

		#region Instance

		[MethodImpl(MethodImplOptions.NoInlining)] internal TFontData CloneFontData() {
			return ((TFontData) (ResourceData)).Clone();
		} // CloneFontData

		/// <summary>
		/// Monitor locks are re-entrant, so calling this while Assign already holds the owner lock
		/// does not block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal void ReplaceFontData([In] TFontData Value) {
			Lock();
			try {
				Graphics.PendingHandleList.SetResource(this, Value);
			} finally {
				Unlock();
			}
		} // ReplaceFontData

        /// <summary>
        /// Notifier is told after the OnChange handler has run, so both see the same change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Changed() {
            base.Changed();
            if (Notifier != null)
                Notifier.Changed();
        } // Changed
		/// <summary>
		/// Returns the system font handle, creating it on first use. The unlocked check skips the
		/// list lock once a handle exists. The second check inside the lock stops two threads from
		/// both creating a handle for the same data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] [return: THandle] protected internal IntPtr GetHandle() {
			IntPtr Result;
			TFontData _FontData;
            tagLOGFONT LogFont = new tagLOGFONT();

			_FontData = (TFontData) (ResourceData);
			if (THandleHelper.op_Equality(_FontData.Handle, IntPtr.Zero)) {
				Graphics.PendingHandleList.Lock();
				try {
					if (THandleHelper.op_Equality(_FontData.Handle, IntPtr.Zero)) {
                        // As GDI reads LOGFONT, a negative height is a character height and a
                        // positive one is a cell height.
                        LogFont.lfHeight = _FontData.Height;
                        LogFont.lfWidth = 0;
                        // Escapement and orientation are both in tenths of a degree, so the
                        // baseline and the glyphs rotate together.
                        LogFont.lfEscapement = _FontData.Orientation;
                        LogFont.lfOrientation = _FontData.Orientation;
                        // Only these two weights are ever produced.
                        if ((_FontData.Style & TFontStyles.fsBold) != 0)
                            LogFont.lfWeight = FW_BOLD;
                        else
                            LogFont.lfWeight = FW_NORMAL;
                        LogFont.lfItalic = (((_FontData.Style & TFontStyles.fsItalic) != 0) ? (byte) 1 : (byte) 0);
                        LogFont.lfUnderline = (((_FontData.Style & TFontStyles.fsUnderline) != 0) ? (byte) 1 : (byte) 0);
                        LogFont.lfStrikeOut = (((_FontData.Style & TFontStyles.fsStrikeOut) != 0) ? (byte) 1 : (byte) 0);
                        LogFont.lfCharSet = (byte) _FontData.Charset;
                        String _FaceName = _FontData.Name;
                        // The face name "Default", in any letter case, stands for the default
                        // font's face.
                        if (SysUtils.CompareText(_FaceName, "Default") == 0)
                            LogFont.lfFaceName = Graphics.DefFontData.Name;
                        else
                            LogFont.lfFaceName = _FontData.Name;
                        // This applies on the Windows platform id with a Shift-JIS default
                        // charset. Data accepted by FontDataEquals then gets the Shift-JIS
                        // charset, whatever Charset holds.
                        if ((SysUtils.Win32Platform == Win32PlatformWindows) && (Graphics.GetDefFontCharSet() == (TFontCharset) ShiftJisCharset) && Graphics.FontDataEquals((TFontData) (ResourceData)))
                            LogFont.lfCharSet = ShiftJisCharset;
                        LogFont.lfQuality = DEFAULT_QUALITY;
                        // Rotated text asks for TrueType-only output, so GDI picks a face that can
                        // rotate.
                        if (LogFont.lfOrientation != 0)
                            LogFont.lfOutPrecision = OUT_TT_ONLY_PRECIS;
                        else
                            LogFont.lfOutPrecision = OUT_DEFAULT_PRECIS;
                        LogFont.lfClipPrecision = CLIP_DEFAULT_PRECIS;
                        // Only the pitch bits are set; the family bits stay zero.
                        switch (_FontData.Pitch) {
                            case TFontPitch.fpVariable:
                                LogFont.lfPitchAndFamily = VARIABLE_PITCH;
                                break;
                            case TFontPitch.fpFixed:
                                LogFont.lfPitchAndFamily = FIXED_PITCH;
                                break;
                            default:
                                LogFont.lfPitchAndFamily = DEFAULT_PITCH;
                                break;
                        }
                        // Stored on the shared data, so every font sharing it reuses this handle.
                        _FontData.FontHandle = (NativeMethods.CreateFontIndirect(ref LogFont));
                    }
				} finally {
					Graphics.PendingHandleList.Unlock();
				}
			}
			Result = _FontData.Handle;
			return Result;
		} // GetHandle

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal int GetHeight() {
			int Result;

			Result = ((TFontData) (ResourceData)).Height;
			return Result;
		} // GetHeight

		[MethodImpl(MethodImplOptions.NoInlining)] [return: TFontName] protected internal String GetName() {
			String Result;

			Result = ((TFontData) (ResourceData)).Name;
			return Result;
		} // GetName

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal int GetOrientation() {
			int Result;

			Result = ((TFontData) (ResourceData)).Orientation;
			return Result;
		} // GetOrientation

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal TFontPitch GetPitch() {
			TFontPitch Result;

			Result = ((TFontData) (ResourceData)).Pitch;
			return Result;
		} // GetPitch

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal int GetSize() {
			int Result;

			// Size comes out positive for the usual negative Height. At 96 pixels per inch, Height
			// -13 gives MulDiv(-13, 72, 96), which rounds -9.75 to -10, so Size is 10.
			Result = -NativeMethods.MulDiv(Height, 72, PixelsPerInchValue);
			return Result;
		} // GetSize

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal TFontStyles GetStyle() {
			TFontStyles Result;

			Result = ((TFontData) (ResourceData)).Style;
			return Result;
		} // GetStyle

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal TFontCharset GetCharset() {
			TFontCharset Result;

			Result = ((TFontData) (ResourceData)).Charset;
			return Result;
		} // GetCharset

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetColor([In] TColor Value) {
			if (FColor != Value) {
				FColor = Value;
				Changed();
			}
		} // SetColor

		/// <summary>
		/// Reading Handle here creates a handle when none exists yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetHandle([In] [THandle] IntPtr Value) {
			if (Handle != Value)
				ReplaceFontData(Graphics.NewFontData(Value));
		} // SetHandle

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetHeight([In] int Value) {
			TFontData _NewData;

			// Every attribute setter follows this pattern: clone the current data, change one
			// field, hand the clone to the list. If RefCount is still zero afterwards, the list
			// kept no reference to the clone, so it is freed here.
			if (Value != Height) {
				_NewData = CloneFontData();
				_NewData.Height = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetHeight

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetOrientation([In] int Value) {
			TFontData _NewData;

			if (Value != Orientation) {
				_NewData = CloneFontData();
				_NewData.Orientation = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetOrientation

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetName([In] [TFontName] String Value) {
			TFontData _NewData;

			if (Borland.Delphi.Units.System.CompareStrings(Value, "") != 0) {
				_NewData = CloneFontData();
				_NewData.Name = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetName

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetPitch([In] TFontPitch Value) {
			TFontData _NewData;

			if (Value != Pitch) {
				_NewData = CloneFontData();
				_NewData.Pitch = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetPitch

		/// <summary>
		/// Only Height is stored, rounded. At 96 pixels per inch, Size 10 gives Height -MulDiv(10,
		/// 96, 72) = -13, and reading Size back yields 10 again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetSize([In] int Value) {
			Height = -NativeMethods.MulDiv(Value, PixelsPerInchValue, 72);
		} // SetSize

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetStyle([In] TFontStyles Value) {
			TFontData _NewData;

			if (Value != Style) {
				_NewData = CloneFontData();
				_NewData.Style = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetStyle

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetCharset([In] TFontCharset Value) {
			TFontData _NewData;

			if (Value != Charset) {
				_NewData = CloneFontData();
				_NewData.Charset = Value;
				ReplaceFontData(_NewData);
				if (_NewData.RefCount == 0)
					_NewData.Free();
			}
		} // SetCharset

		[MethodImpl(MethodImplOptions.NoInlining)] public TFont() : base() {
			// New fonts share the default font data rather than owning a copy.
			this.ResourceData = Graphics.PendingHandleList.Acquire(Graphics.DefFontData);
			this.FColor = (TColor) unchecked(-16777208);
			// Read once here; later changes to Graphics.LogPixelsY are not picked up by this font.
			this.PixelsPerInchValue = Graphics.LogPixelsY;
		} // Create

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            if (Disposed_ == false)
                Disposed_ = true;
        }

		/// <summary>
		/// Both this font and the source are locked while the source's data is shared in. The data
		/// is shared, not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override void Assign([In] MarshalByRefObject Source) {
			TFont _Source;
			if (Source is TFont) {
				Lock();
				try {
					_Source = ((TFont) (Source));
					_Source.Lock();
					try {
						ReplaceFontData((TFontData) (_Source.ResourceData));
						this.Color = _Source.Color;
						// Height is in the source's pixels. When resolutions differ, setting Size
						// recomputes Height for this font's resolution so the point size is kept.
						// This must come after ReplaceFontData, which would otherwise overwrite
						// the new Height.
						if (PixelsPerInch != _Source.PixelsPerInch)
							this.Size = _Source.Size;
					} finally {
						_Source.Unlock();
					}
				} finally {
					Unlock();
				}
			} else
				base.Assign(Source);
		} // Assign

		#endregion

		#endregion

		#region Properties

		#region Instance

		[Browsable(false)] public IChangeNotifier FontAdapter {
			[MethodImpl(MethodImplOptions.NoInlining)] get {
                return Notifier;
			} // get_FontAdapter
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
                Notifier = value;
			} // set_FontAdapter
		} // FontAdapter

		[THandle] [Browsable(false)] public IntPtr Handle {
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get {
				IntPtr Result;

				Result = GetHandle();
				return Result;
			} // get_Handle
			
			[MethodImpl(MethodImplOptions.NoInlining)] [param: THandle] set {
				SetHandle(value);
			} // set_Handle
		} // Handle

		[Browsable(false)] public int PixelsPerInch {
			[MethodImpl(MethodImplOptions.NoInlining)] get {
                return PixelsPerInchValue;
			} // get_PixelsPerInch
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
                PixelsPerInchValue = value;
			} // set_PixelsPerInch
		} // PixelsPerInch

		[Browsable(true)] public TFontCharset Charset {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				TFontCharset Result;

				Result = GetCharset();
				return Result;
			} // get_Charset
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetCharset(value);
			} // set_Charset
		} // Charset

		[Browsable(true)] public TColor Color {
			[MethodImpl(MethodImplOptions.NoInlining)] get {
                return FColor;
			} // get_Color
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetColor(value);
			} // set_Color
		} // Color

		[Browsable(true)] public int Height {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result;

				Result = GetHeight();
				return Result;
			} // get_Height
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetHeight(value);
			} // set_Height
		} // Height

		[Browsable(true)] [TFontName] public String Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TFontName]
			get {
				String Result;

				Result = GetName();
				return Result;
			} // get_Name
			
			[MethodImpl(MethodImplOptions.NoInlining)] [param: TFontName] set {
				SetName(value);
			} // set_Name
		} // Name

		[DefaultValue(typeof(int), "0")] [Browsable(true)] public int Orientation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result;

				Result = GetOrientation();
				return Result;
			} // get_Orientation
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetOrientation(value);
			} // set_Orientation
		} // Orientation

		[DefaultValue((short) 0)] [Browsable(true)] public TFontPitch Pitch {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				TFontPitch Result;

				Result = GetPitch();
				return Result;
			} // get_Pitch
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetPitch(value);
			} // set_Pitch
		} // Pitch

		[Browsable(true)] public int Size {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result;

				Result = GetSize();
				return Result;
			} // get_Size
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetSize(value);
			} // set_Size
		} // Size

		/// <summary>
		/// Size is derived from Height and PixelsPerInch, so it is reported as never stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public bool stored_Size() {
			bool Result;

			Result = false;
			return Result;
		} // stored_Size

		[Browsable(true)] public TFontStyles Style {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				TFontStyles Result;

				Result = GetStyle();
				return Result;
			} // get_Style
			
			[MethodImpl(MethodImplOptions.NoInlining)] set {
				SetStyle(value);
			} // set_Style
		} // Style

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Runs the Graphics class constructor first, so DefFontData and PendingHandleList exist
		/// before any font is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] static TFont() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
		} // TFont

		#endregion

		#region Types

		/// <summary>
		/// Class reference for TFont, whose parent is the TGraphicsObject class reference.
		/// </summary>
		[ComVisible(false) ] [CLSCompliant(false)]
		public class FontClassRef : TGraphicsObject.GraphicsObjectClassRef {
			public static FontClassRef SharedInstance12;

			[MethodImpl(MethodImplOptions.NoInlining)] public FontClassRef() : base() {
				this.FInstanceTypeHandle = typeof(TFont).TypeHandle;
				this.FClassParent = TGraphicsObject.GraphicsObjectClassRef.SharedInstance;
			} // Create

			[MethodImpl(MethodImplOptions.NoInlining)] static FontClassRef() {
				SharedInstance12 = new TFont.FontClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFont).TypeHandle);
			} // FontClassRef

			[MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance() {
				Object Result;

				Result = new TFont();
				return Result;
			} // CreateInstance
		} // FontClassRef

		#endregion

	} // TFont
} // Borland.Vcl
