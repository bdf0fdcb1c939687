namespace Borland.Vcl {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <remarks>
    ///   <para>Declares the TThemeServices class, which encapsulates operations and variables global to theming.
    /// </para>
    /// </remarks>
    [global::Borland.Delphi.TUnitName("Borland.Vcl.Themes")]
    public class TThemeServices : IDisposable {
        
        /// <summary>
        /// This is set once in the constructor from the version check and never changes afterwards.
        /// </summary>
        internal bool themesSupported;
        
        /// <summary>
        /// This is set once in the constructor, and ThemesAvailable reports only this flag.
        /// </summary>
        internal bool themeLibraryLoaded;
        
        /// <summary>
        /// This is recomputed by every UpdateThemes. It gates whether GetElementHandle may open new
        /// handles.
        /// </summary>
        internal bool themesInitialized;
        
        /// <summary>
        /// A slot value of IntPtr.Zero means no open handle. Any non-zero slot is closed by
        /// UnloadThemeData.
        /// </summary>
        internal IntPtr[] themeHandles;
        
        /// <summary>
        /// Holds a single delegate: adding a handler through OnThemeChange replaces the previous
        /// one.
        /// </summary>
        internal TNotifyEvent themeChangeHandler;
        
        protected internal bool Disposed_;
        
        /// <summary>
        ///   <para>Gets the handle corresponding to the given element, queries the system if need be.
        /// </para>
        /// </summary>
        /// <param name="element">
        ///   <para>Element for which we want the handle
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle()]
        internal IntPtr GetElementHandle(TThemedElement element) {
            // Handles are opened lazily, on first use of each element. They are opened only while
            // themes are initialized, so a call made after UpdateThemes finds themes unsupported
            // never opens a new handle.
            if ((this.themesInitialized
                        && (this.themeHandles[((int)(element))] == IntPtr.Zero)))
            {
                // Whatever OpenThemeDataChecked returns is stored, even IntPtr.Zero. Because zero
                // is also the "not yet opened" marker, an element whose open fails is tried again
                // on every later access.
                this.themeHandles[((int)(element))] = Gdi.MarginsLoader.OpenThemeDataChecked(IntPtr.Zero, Borland.Vcl.Units.Themes.GetThemeClassName(element));
            }
            // When themes are not initialized this returns the stored slot as it is. After
            // UnloadThemeData that slot is IntPtr.Zero, so callers must be ready for a zero
            // handle.
            return themeHandles[((int)(element))];
        }

        /// <summary>
        ///   <para>Query the system for themes operability.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CalculateThemesEnabled() {
            int result;
            // Theming counts as enabled only when all three flags are true: library loaded,
            // version supported, and theme support found by the last UpdateThemes. ThemesAvailable
            // checks only the first of these.
            if (((!this.themeLibraryLoaded || !this.themesInitialized) 
                        || !this.themesSupported)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return ((result != 0));
        }

        /// <summary>
        ///   <para>Redraws all visual controls when OnThemeChange occurs.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoOnThemeChange() {
            // The handler may be null when nobody has subscribed or the subscriber was removed, so
            // invocation is skipped.
            if ((this.themeChangeHandler != null)) {
                // The service itself is passed as the sender.
                this.themeChangeHandler(this);
            }
        }
        
        /// <summary>
        ///   <para>Releases theme handles so that reloading of the theme engine is possible.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UnloadThemeData() {
            // Walks every slot and closes only the non-zero ones, so calling this again does
            // nothing for slots already cleared.
            for (int index = 0; index < this.themeHandles.Length; index++) {
                if ((this.themeHandles[index] != IntPtr.Zero)) {
                    Gdi.MarginsLoader.CloseThemeDataChecked(this.themeHandles[index]);
                    // The slot is reset to zero so GetElementHandle reopens it on next use instead
                    // of returning a closed handle.
                    this.themeHandles[index] = IntPtr.Zero;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, UnmanagedCode=true)]
        public TThemeServices() {
            // The runtime initializer runs before any field is set, and also in both static
            // constructors and the metaclass constructor.
            Bootstrap.RuntimeInitializer.Initialize();
            // There is one slot per element, indexed by (int)TThemedElement. Every element value
            // used must be below 24, or GetElementHandle throws IndexOutOfRangeException.
            themeHandles = new IntPtr[24];
            themeLibraryLoaded = Gdi.MarginsLoader.EnsureThemeLibraryLoaded();
            // Themes count as supported only when the file version reported for the library named
            // by this resource string is at or above the threshold. This flag and
            // themeLibraryLoaded are set only here, so UpdateThemes never changes them.
            themesSupported = SysUtils.GetFileVersion(Strings.ResourceStrings.ResolveString(26630))
                        >= 393216;
            // themesInitialized is still false here, so UpdateThemes skips UnloadThemeData and
            // only reads IsThemeSupported. The array is allocated first because every later handle
            // lookup indexes into it.
            UpdateThemes();
        }

        /// <summary>
        ///   <para>Releases all resources applicable to this class.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            // Disposed_ keeps a second Dispose from touching the handles again.
            if (!this.Disposed_) {
                this.UnloadThemeData();
                GC.SuppressFinalize(this);
                // The flag is set only after UnloadThemeData returns. If closing a handle throws,
                // the instance stays undisposed and a later Dispose retries the slots that are
                // still non-zero.
                this.Disposed_ = true;
            }
        }

        /// <summary>
        ///   <para>Updates handles and invokes DoOnThemeChange for immediate reflection in all visual controls and actual handles.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyThemeChange() {
            // Handles are refreshed before the notification, so a handler that repaints already
            // sees the new theme rather than the stale cached handles.
            this.UpdateThemes();
            this.DoOnThemeChange();
        }

        /// <summary>
        ///   <para>Converts a color to RGB.
        /// </para>
        /// </summary>
        /// <param name="Color">
        ///   <para>Color to convert
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ColorToRGB(TColor Color) {
            // This reinterprets the TColor bits as uint and does no lookup, so a value with bit 31
            // set comes back unchanged. Example: 0x80000005 returns 0x80000005. Only the overload
            // that takes TThemedElementDetails resolves such values.
            return ((uint)((int)Color));
        }

        /// <summary>
        ///   <para>Returns content rectangle for themed element.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TRect ContentRect([THandle] IntPtr DC, TThemedElementDetails Details, TRect BoundingRect) {
            TRect result;
            // The content rectangle comes back only through the out parameter of the theme call.
            Gdi.MarginsLoader.GetThemeBackgroundContentRectChecked(this[Details.Element], DC, Details.Part, Details.State, BoundingRect, out result);
            return result;
        }

        /// <summary>
        ///   <para>Draws themed element border.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawEdge([THandle] IntPtr DC, TThemedElementDetails Details, [In()] TRect R, uint Edge, uint Flags) {
            // The last argument of the edge call is passed as IntPtr.Zero.
            Gdi.MarginsLoader.DrawThemeEdgeWithHandleChecked(this[Details.Element], DC, Details.Part, Details.State, R, Edge, Flags, System.IntPtr.Zero);
        }

        /// <summary>
        ///   <para>Draws themed element.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawElement([global::Borland.Vcl.THandle()] IntPtr DC, TThemedElementDetails Details, [In()] TRect R) {
            // The clip argument is passed as IntPtr.Zero; the overloads below take a clip
            // rectangle or region instead.
            Gdi.MarginsLoader.DrawThemeBackgroundClippedChecked(this[Details.Element], DC, Details.Part, Details.State, R, System.IntPtr.Zero);
        }

        /// <summary>
        ///   <para>Draws themed element icon.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawIcon([global::Borland.Vcl.THandle()] IntPtr DC, TThemedElementDetails Details, [In()] TRect R, [global::Borland.Vcl.THandle()] IntPtr himl, int Index) {
            Gdi.MarginsLoader.DrawThemeIconChecked(this[Details.Element], DC, Details.Part, Details.State, R, himl, Index);
        }

        /// <summary>
        ///   <para>Draws themed element text.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawText([global::Borland.Vcl.THandle()] IntPtr DC, TThemedElementDetails Details, [In()] string S, TRect R, uint Flags, uint Flags2) {
            // A null string is passed with length 0 instead of dereferencing S.Length.
            Gdi.MarginsLoader.DrawThemeTextChecked(this[Details.Element], DC, Details.Part, Details.State, S, ((S) is null) ? 0 : S.Length, Flags, Flags2, R);
        }

        /// <summary>
        ///   <para>Converts a color to RGB
        /// </para>
        /// </summary>
        /// <param name="Color">
        ///   <para>color
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>theme element details
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ColorToRGB(TColor Color, IntPtr Details) {
            return ((uint)((int)Color));
        }

        /// <summary>
        ///   <para>Converts a color to RGB
        /// </para>
        /// </summary>
        /// <param name="Color">
        ///   <para>color
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>theme element details
        /// </para>
        /// </param>
        /// <remarks>
        ///   <para>If Color has the high-order bit set, the remaining bits are interpreted as a system color index that is resolved through the theme of the given element.</para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ColorToRGB(TColor Color, TThemedElementDetails Details) {
            uint result;
            // A color with bit 31 clear is returned with its bits unchanged.
            if (((Color & (TColor)int.MinValue) == 0)) {
                result = ((uint)((int)Color));
            }
            else {
                // With bit 31 set, the lower 31 bits are the system-color index and are resolved
                // through the theme of Details.Element. Example: a TColor of 0x80000005 looks up
                // index 0x80000005 & 0x7FFFFFFF = 5.
                result = Gdi.MarginsLoader.GetThemeSysColorChecked(this[Details.Element], ((int)Color & int.MaxValue));
            }
            return result;
        }
        
        /// <summary>
        ///   <para>Draws themed element border and returns it content rectangle.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawEdge([THandle] IntPtr DC, TThemedElementDetails Details, [In()] TRect R, uint Edge, uint Flags, ref TRect ContentRect) {
            Gdi.MarginsLoader.DrawThemeEdgeChecked(this[Details.Element], DC, Details.Part, Details.State, R, Edge, Flags, out ContentRect);
        }

        /// <summary>
        ///   <para>Draws themed element using specified clipping rectangle.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawElement([global::Borland.Vcl.THandle()] IntPtr DC, TThemedElementDetails Details, [In()] TRect R, TRect ClipRect) {
            // The clip rectangle is passed to the theme call by value.
            Gdi.MarginsLoader.DrawThemeBackgroundChecked(this[Details.Element], DC, Details.Part, Details.State, R, ClipRect);
        }

        /// <summary>
        ///   <para>Draws themed element using specified clipping region.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawElement([global::Borland.Vcl.THandle()] IntPtr DC, TThemedElementDetails Details, [In()] TRect R, IntPtr ClipRect) {
            // Here the clip is passed as a raw handle rather than a rectangle.
            Gdi.MarginsLoader.DrawThemeBackgroundClippedChecked(this[Details.Element], DC, Details.Part, Details.State, R, ClipRect);
        }

        /// <summary>
        ///   <para>Draws a themed parent background.
        /// </para>
        /// </summary>
        /// <param name="Window">
        ///   <para>handle of window whose parent background should be drawn
        /// </para>
        /// </param>
        /// <param name="Target">
        ///   <para>device context where parent context will be drawn
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>element for which to draw the background
        /// </para>
        /// </param>
        /// <param name="OnlyIfTransparent">
        ///   <para>indicates whether to draw the background only if the element is transparent
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawParentBackground([THandle] IntPtr Window, [THandle] IntPtr Target, IntPtr Details, bool OnlyIfTransparent) {
            Gdi.MarginsLoader.DrawThemeParentBackgroundWithHandleChecked(Window, Target, System.IntPtr.Zero);
        }

        /// <summary>
        ///   <para>Draws a themed parent background.
        /// </para>
        /// </summary>
        /// <param name="Window">
        ///   <para>handle of window whose parent background should be drawn
        /// </para>
        /// </param>
        /// <param name="Target">
        ///   <para>device context where parent context will be drawn
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>element for which to draw the background
        /// </para>
        /// </param>
        /// <param name="OnlyIfTransparent">
        ///   <para>indicates whether to draw the background only if the element is transparent
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawParentBackground([THandle] IntPtr Window, [THandle] IntPtr Target, TThemedElementDetails Details, bool OnlyIfTransparent) {
            bool drawBackground;
            // With OnlyIfTransparent, the parent background is drawn only when the theme reports
            // the element's background as partly transparent. Without it, the parent background is
            // always drawn.
            if ((OnlyIfTransparent == true)) {
                // A non-zero result from the transparency query counts as transparent.
                drawBackground = ((uint) Gdi.MarginsLoader.IsThemeBackgroundPartiallyTransparentChecked(this[Details.Element], Details.Part, Details.State)
                            != 0);
            }
            else {
                drawBackground = true;
            }
            if (drawBackground) {
                Gdi.MarginsLoader.DrawThemeParentBackgroundWithHandleChecked(Window, Target, System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        ///   <para>Draws a themed parent background, and restricts drawing to a subrectangle of the target
        /// </para>
        /// </summary>
        /// <param name="Window">
        ///   <para>handle of window whose parent background should be drawn
        /// </para>
        /// </param>
        /// <param name="Target">
        ///   <para>device context where parent context will be drawn
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>element for which to draw the backgrund
        /// </para>
        /// </param>
        /// <param name="OnlyIfTransparent">
        ///   <para>indicates whether to draw the backgrund only if the element is transparent
        /// </para>
        /// </param>
        /// <param name="Bounds">
        ///   <para>bounds subrectangle on background / output
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawParentBackground([THandle] IntPtr Window, [THandle] IntPtr Target, IntPtr Details, bool OnlyIfTransparent, TRect Bounds) {
            Gdi.MarginsLoader.DrawThemeParentBackgroundChecked(Window, Target, Bounds);
        }
        
        /// <summary>
        ///   <para>Draws a themed parent background, and restricts drawing to a subrectangle of the target
        /// </para>
        /// </summary>
        /// <param name="Window">
        ///   <para>handle of window whose parent background should be drawn
        /// </para>
        /// </param>
        /// <param name="Target">
        ///   <para>device context where parent context will be drawn
        /// </para>
        /// </param>
        /// <param name="Details">
        ///   <para>element for which to draw the backgrund
        /// </para>
        /// </param>
        /// <param name="OnlyIfTransparent">
        ///   <para>indicates whether to draw the backgrund only if the element is transparent
        /// </para>
        /// </param>
        /// <param name="Bounds">
        ///   <para>bounds subrectangle on background / output
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawParentBackground([THandle] IntPtr Window, [THandle] IntPtr Target, TThemedElementDetails Details, bool OnlyIfTransparent, TRect Bounds) {
            bool drawBackground;
            // Same decision as the overload without Bounds; the drawing is then limited to Bounds.
            if ((OnlyIfTransparent == true)) {
                drawBackground = ((uint) Gdi.MarginsLoader.IsThemeBackgroundPartiallyTransparentChecked(this[Details.Element], Details.Part, Details.State)
                            != 0);
            }
            else {
                drawBackground = true;
            }
            if (drawBackground) {
                // Bounds limits the parent background to that subrectangle of the target.
                Gdi.MarginsLoader.DrawThemeParentBackgroundChecked(Window, Target, Bounds);
            }
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedButton Detail) {
            // A TThemedButton value is mapped to element, part and state by numeric range. Each
            // part's states are consecutive enum values, partBase is the first value of the range,
            // and State counts from 1 within it. The ranges depend on the enum's ordering:
            // inserting a member shifts every later value and misassigns parts.
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teButton;
            // Values 2..6 become part 1 with states 1..5. Example: value 4 gives State 4 - 2 + 1 =
            // 3.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 6))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 7) && ((byte) Detail <= 14))) {
                result.Part = 2;
                partBase = 7;
            }
            else if ((((byte) Detail >= 15) && ((byte) Detail <= 26))) {
                result.Part = 3;
                partBase = 15;
            }
            else if ((((byte) Detail >= 27) && ((byte) Detail <= 28))) {
                result.Part = 4;
                partBase = 27;
            }
            else if ((Detail == TThemedButton.tbUserButton)) {
                result.Part = 5;
                partBase = 29;
            }
            else {
                // Values outside every range, including 0 and 1, get Part 0 and partBase 0, so
                // State is Detail + 1. Example: value 0 yields State 1 and value 1 yields State 2.
                result.Part = 0;
                partBase = 0;
            }
            // The subtraction is done in int and then narrowed to sbyte. For the ranged values the
            // result lies in 1..12.
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedClock Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teClock;
            // Only the time-normal member gets part 1. With partBase 2 its State is 1 when its
            // numeric value is 2; every other value falls to Part 0.
            if ((Detail == TThemedClock.tcTimeNormal)) {
                result.Part = 1;
                partBase = 2;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedComboBox Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teComboBox;
            // Values 2..5 become part 1 with states 1..4. Example: value 3 gives State 2.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 5))) {
                result.Part = 1;
                partBase = 2;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedEdit Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teEdit;
            // Values 2..8 become part 1 with states 1..7.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 8))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((Detail == TThemedEdit.teEditCaret)) {
                result.Part = 2;
                partBase = 9;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedExplorerBar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teExplorerBar;
            // Each case group sets its part and partBase, and State is Detail - partBase + 1. A
            // group starts at State 1 only if partBase equals the numeric value of its first
            // member, so any base changed here must track the enum.
            switch (Detail) {
                case TThemedExplorerBar.tebHeaderBackgroundNormal:
                    

                case TThemedExplorerBar.tebHeaderBackgroundHot:
                    

                case TThemedExplorerBar.tebHeaderBackgroundPressed:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedExplorerBar.tebHeaderCloseNormal:
                    

                case TThemedExplorerBar.tebHeaderCloseHot:
                    

                case TThemedExplorerBar.tebHeaderClosePressed:
                    result.Part = 2;
                    partBase = 5;
                    break;

                case TThemedExplorerBar.tebHeaderPinNormal:
                    

                case TThemedExplorerBar.tebHeaderPinHot:
                    

                case TThemedExplorerBar.tebHeaderPinPressed:
                    

                case TThemedExplorerBar.tebHeaderPinSelectedNormal:
                    

                case TThemedExplorerBar.tebHeaderPinSelectedHot:
                    

                case TThemedExplorerBar.tebHeaderPinSelectedPressed:
                    result.Part = 3;
                    partBase = 8;
                    break;

                case TThemedExplorerBar.tebIEBarMenuNormal:
                    

                case TThemedExplorerBar.tebIEBarMenuHot:
                    

                case TThemedExplorerBar.tebIEBarMenuPressed:
                    result.Part = 4;
                    partBase = 14;
                    break;

                case TThemedExplorerBar.tebNormalGroupBackground:
                    result.Part = 5;
                    partBase = 17;
                    break;

                case TThemedExplorerBar.tebNormalGroupCollapseNormal:
                    

                case TThemedExplorerBar.tebNormalGroupCollapseHot:
                    

                case TThemedExplorerBar.tebNormalGroupCollapsePressed:
                    result.Part = 6;
                    partBase = 18;
                    break;

                case TThemedExplorerBar.tebNormalGroupExpandNormal:
                    

                case TThemedExplorerBar.tebNormalGroupExpandHot:
                    

                case TThemedExplorerBar.tebNormalGroupExpandPressed:
                    result.Part = 7;
                    partBase = 21;
                    break;

                case TThemedExplorerBar.tebNormalGroupHead:
                    result.Part = 8;
                    partBase = 24;
                    break;

                case TThemedExplorerBar.tebSpecialGroupBackground:
                    result.Part = 9;
                    partBase = 25;
                    break;

                case TThemedExplorerBar.tebSpecialGroupCollapseSpecial:
                    

                case TThemedExplorerBar.tebSpecialGroupCollapseHot:
                    

                case TThemedExplorerBar.tebSpecialGroupCollapsePressed:
                    result.Part = 10;
                    partBase = 26;
                    break;

                case TThemedExplorerBar.tebSpecialGroupExpandSpecial:
                    

                case TThemedExplorerBar.tebSpecialGroupExpandHot:
                    

                case TThemedExplorerBar.tebSpecialGroupExpandPressed:
                    result.Part = 11;
                    partBase = 29;
                    break;

                case TThemedExplorerBar.tebSpecialGroupHead:
                    result.Part = 12;
                    partBase = 32;
                    break;

                // Unlisted members get Part 0 and State Detail + 1.
                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedHeader Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teHeader;
            // Parts 1..3 each take three consecutive values (2..4, 5..7, 8..10), and part 4 takes
            // two (11..12). Example: value 6 gives part 2, State 2.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 4))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 5) && ((byte) Detail <= 7))) {
                result.Part = 2;
                partBase = 5;
            }
            else if ((((byte) Detail >= 8) && ((byte) Detail <= 10))) {
                result.Part = 3;
                partBase = 8;
            }
            else if ((((byte) Detail >= 11) && ((byte) Detail <= 12))) {
                result.Part = 4;
                partBase = 11;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedListview Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teListView;
            // The five list-item states share base 2. Each following part is a single value, with
            // its base one above the previous: 7, 8, 9, 10.
            switch (Detail) {
                case TThemedListview.tlListItemNormal:
                    

                case TThemedListview.tlListItemHot:
                    

                case TThemedListview.tlListItemSelected:
                    

                case TThemedListview.tlListItemDisabled:
                    

                case TThemedListview.tlListItemSelectedNotFocus:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedListview.tlListGroup:
                    result.Part = 2;
                    partBase = 7;
                    break;

                case TThemedListview.tlListDetail:
                    result.Part = 3;
                    partBase = 8;
                    break;

                case TThemedListview.tlListSortDetail:
                    result.Part = 4;
                    partBase = 9;
                    break;

                case TThemedListview.tlEmptyText:
                    result.Part = 5;
                    partBase = 10;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedMenu Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teMenu;
            // The menu-item states share base 2. Each following part has a single state, with
            // bases 5 to 9 rising by one.
            switch (Detail) {
                case TThemedMenu.tmMenuItemNormal:
                    

                case TThemedMenu.tmMenuItemSelected:
                    

                case TThemedMenu.tmMenuItemDemoted:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedMenu.tmMenuDropDown:
                    result.Part = 2;
                    partBase = 5;
                    break;

                case TThemedMenu.tmMenuBarItem:
                    result.Part = 3;
                    partBase = 6;
                    break;

                case TThemedMenu.tmMenuBarDropDown:
                    result.Part = 4;
                    partBase = 7;
                    break;

                case TThemedMenu.tmChevron:
                    result.Part = 5;
                    partBase = 8;
                    break;

                case TThemedMenu.tmSeparator:
                    result.Part = 6;
                    partBase = 9;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedPage Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.tePage;
            // There are four parts of four states each, at 2..5, 6..9, 10..13 and 14..17. Example:
            // value 11 gives part 3, State 2.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 5))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 6) && ((byte) Detail <= 9))) {
                result.Part = 2;
                partBase = 6;
            }
            else if ((((byte) Detail >= 10) && ((byte) Detail <= 13))) {
                result.Part = 3;
                partBase = 10;
            }
            else if ((((byte) Detail >= 14) && ((byte) Detail <= 17))) {
                result.Part = 4;
                partBase = 14;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedProgress Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teProgress;
            // Each progress part has one state, with bases 2..5, so each maps to State 1 when its
            // value equals its base.
            switch (Detail) {
                case TThemedProgress.tpBar:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedProgress.tpBarVert:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedProgress.tpChunk:
                    result.Part = 3;
                    partBase = 4;
                    break;

                case TThemedProgress.tpChunkVert:
                    result.Part = 4;
                    partBase = 5;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedRebar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teRebar;
            // Each group's base is the previous base plus the previous group's size. The band's
            // six states start at 4, so the chevron starts at 4 + 6 = 10, and the vertical chevron
            // at 10 + 4 = 14.
            switch (Detail) {
                case TThemedRebar.trGripper:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedRebar.trGripperVert:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedRebar.trBandNormal:
                    

                case TThemedRebar.trBandHot:
                    

                case TThemedRebar.trBandPressed:
                    

                case TThemedRebar.trBandDisabled:
                    

                case TThemedRebar.trBandChecked:
                    

                case TThemedRebar.trBandHotChecked:
                    result.Part = 3;
                    partBase = 4;
                    break;

                case TThemedRebar.trChevronNormal:
                    

                case TThemedRebar.trChevronHot:
                    

                case TThemedRebar.trChevronPressed:
                    

                case TThemedRebar.trChevronDisabled:
                    result.Part = 4;
                    partBase = 10;
                    break;

                case TThemedRebar.trChevronVertNormal:
                    

                case TThemedRebar.trChevronVertHot:
                    

                case TThemedRebar.trChevronVertPressed:
                    

                case TThemedRebar.trChevronVertDisabled:
                    result.Part = 5;
                    partBase = 14;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedScrollBar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teScrollBar;
            // The sixteen arrow-button states, values 2..17, go by range to part 1. Example: value
            // 17 gives State 16.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 17))) {
                result.Part = 1;
                partBase = 2;
            }
            else {
                // The remaining four-state groups have bases that rise by 4, from 18 to 46. The
                // two size-box values share base 50, giving States 1 and 2.
                switch (Detail) {
                    case TThemedScrollBar.tsThumbBtnHorzNormal:
                        

                    case TThemedScrollBar.tsThumbBtnHorzHot:
                        

                    case TThemedScrollBar.tsThumbBtnHorzPressed:
                        

                    case TThemedScrollBar.tsThumbBtnHorzDisabled:
                        result.Part = 2;
                        partBase = 18;
                        break;

                    case TThemedScrollBar.tsThumbBtnVertNormal:
                        

                    case TThemedScrollBar.tsThumbBtnVertHot:
                        

                    case TThemedScrollBar.tsThumbBtnVertPressed:
                        

                    case TThemedScrollBar.tsThumbBtnVertDisabled:
                        result.Part = 3;
                        partBase = 22;
                        break;

                    case TThemedScrollBar.tsLowerTrackHorzNormal:
                        

                    case TThemedScrollBar.tsLowerTrackHorzHot:
                        

                    case TThemedScrollBar.tsLowerTrackHorzPressed:
                        

                    case TThemedScrollBar.tsLowerTrackHorzDisabled:
                        result.Part = 4;
                        partBase = 26;
                        break;

                    case TThemedScrollBar.tsUpperTrackHorzNormal:
                        

                    case TThemedScrollBar.tsUpperTrackHorzHot:
                        

                    case TThemedScrollBar.tsUpperTrackHorzPressed:
                        

                    case TThemedScrollBar.tsUpperTrackHorzDisabled:
                        result.Part = 5;
                        partBase = 30;
                        break;

                    case TThemedScrollBar.tsLowerTrackVertNormal:
                        

                    case TThemedScrollBar.tsLowerTrackVertHot:
                        

                    case TThemedScrollBar.tsLowerTrackVertPressed:
                        

                    case TThemedScrollBar.tsLowerTrackVertDisabled:
                        result.Part = 6;
                        partBase = 34;
                        break;

                    case TThemedScrollBar.tsUpperTrackVertNormal:
                        

                    case TThemedScrollBar.tsUpperTrackVertHot:
                        

                    case TThemedScrollBar.tsUpperTrackVertPressed:
                        

                    case TThemedScrollBar.tsUpperTrackVertDisabled:
                        result.Part = 7;
                        partBase = 38;
                        break;

                    case TThemedScrollBar.tsGripperHorzNormal:
                        

                    case TThemedScrollBar.tsGripperHorzHot:
                        

                    case TThemedScrollBar.tsGripperHorzPressed:
                        

                    case TThemedScrollBar.tsGripperHorzDisabled:
                        result.Part = 8;
                        partBase = 42;
                        break;

                    case TThemedScrollBar.tsGripperVertNormal:
                        

                    case TThemedScrollBar.tsGripperVertHot:
                        

                    case TThemedScrollBar.tsGripperVertPressed:
                        

                    case TThemedScrollBar.tsGripperVertDisabled:
                        result.Part = 9;
                        partBase = 46;
                        break;

                    case TThemedScrollBar.tsSizeBoxRightAlign:
                        

                    case TThemedScrollBar.tsSizeBoxLeftAlign:
                        result.Part = 10;
                        partBase = 50;
                        break;

                    // Values outside the range and the listed cases get Part 0, so State is Detail
                    // + 1.
                    default:
                        result.Part = 0;
                        partBase = 0;
                        break;

                }
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedSpin Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teSpin;
            // There are four parts of four states each, at 2..5, 6..9, 10..13 and 14..17, the same
            // layout as the page mapping.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 5))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 6) && ((byte) Detail <= 9))) {
                result.Part = 2;
                partBase = 6;
            }
            else if ((((byte) Detail >= 10) && ((byte) Detail <= 13))) {
                result.Part = 3;
                partBase = 10;
            }
            else if ((((byte) Detail >= 14) && ((byte) Detail <= 17))) {
                result.Part = 4;
                partBase = 14;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedStartPanel Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teStartPanel;
            // Single-state parts advance the base by one. The three-state arrow and log-off button
            // groups advance it by three: 4 then 7, and 12 then 15.
            switch (Detail) {
                case TThemedStartPanel.tspUserPane:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedStartPanel.tspMorePrograms:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedStartPanel.tspMoreProgramsArrowNormal:
                    

                case TThemedStartPanel.tspMoreProgramsArrowHot:
                    

                case TThemedStartPanel.tspMoreProgramsArrowPressed:
                    result.Part = 3;
                    partBase = 4;
                    break;

                case TThemedStartPanel.tspProgList:
                    result.Part = 4;
                    partBase = 7;
                    break;

                case TThemedStartPanel.tspProgListSeparator:
                    result.Part = 5;
                    partBase = 8;
                    break;

                case TThemedStartPanel.tspPlacesList:
                    result.Part = 6;
                    partBase = 9;
                    break;

                case TThemedStartPanel.tspPlacesListSeparator:
                    result.Part = 7;
                    partBase = 10;
                    break;

                case TThemedStartPanel.tspLogOff:
                    result.Part = 8;
                    partBase = 11;
                    break;

                case TThemedStartPanel.tspLogOffButtonsNormal:
                    

                case TThemedStartPanel.tspLogOffButtonsHot:
                    

                case TThemedStartPanel.tspLogOffButtonsPressed:
                    result.Part = 9;
                    partBase = 12;
                    break;

                case TThemedStartPanel.tspUserPicture:
                    result.Part = 10;
                    partBase = 15;
                    break;

                case TThemedStartPanel.tspPreview:
                    result.Part = 11;
                    partBase = 16;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedStatus Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teStatus;
            // There are three single-state parts with bases 2, 3 and 4.
            switch (Detail) {
                case TThemedStatus.tsPane:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedStatus.tsGripperPane:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedStatus.tsGripper:
                    result.Part = 3;
                    partBase = 4;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTab Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTab;
            // Four five-state parts are matched by range: 2..6, 7..11, 12..16 and 17..21. Example:
            // value 13 gives part 3, State 2.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 6))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 7) && ((byte) Detail <= 11))) {
                result.Part = 2;
                partBase = 7;
            }
            else if ((((byte) Detail >= 12) && ((byte) Detail <= 16))) {
                result.Part = 3;
                partBase = 12;
            }
            else if ((((byte) Detail >= 17) && ((byte) Detail <= 21))) {
                result.Part = 4;
                partBase = 17;
            }
            else {
                // The top-tab-item groups continue in steps of five (22, 27, 32, 37), followed by
                // the single-state pane at 42 and body at 43.
                switch (Detail) {
                    case TThemedTab.ttTopTabItemNormal:
                        

                    case TThemedTab.ttTopTabItemHot:
                        

                    case TThemedTab.ttTopTabItemSelected:
                        

                    case TThemedTab.ttTopTabItemDisabled:
                        

                    case TThemedTab.ttTopTabItemFocused:
                        result.Part = 5;
                        partBase = 22;
                        break;

                    case TThemedTab.ttTopTabItemLeftEdgeNormal:
                        

                    case TThemedTab.ttTopTabItemLeftEdgeHot:
                        

                    case TThemedTab.ttTopTabItemLeftEdgeSelected:
                        

                    case TThemedTab.ttTopTabItemLeftEdgeDisabled:
                        

                    case TThemedTab.ttTopTabItemLeftEdgeFocused:
                        result.Part = 6;
                        partBase = 27;
                        break;

                    case TThemedTab.ttTopTabItemRightEdgeNormal:
                        

                    case TThemedTab.ttTopTabItemRightEdgeHot:
                        

                    case TThemedTab.ttTopTabItemRightEdgeSelected:
                        

                    case TThemedTab.ttTopTabItemRightEdgeDisabled:
                        

                    case TThemedTab.ttTopTabItemRightEdgeFocused:
                        result.Part = 7;
                        partBase = 32;
                        break;

                    case TThemedTab.ttTopTabItemBothEdgeNormal:
                        

                    case TThemedTab.ttTopTabItemBothEdgeHot:
                        

                    case TThemedTab.ttTopTabItemBothEdgeSelected:
                        

                    case TThemedTab.ttTopTabItemBothEdgeDisabled:
                        

                    case TThemedTab.ttTopTabItemBothEdgeFocused:
                        result.Part = 8;
                        partBase = 37;
                        break;

                    case TThemedTab.ttPane:
                        result.Part = 9;
                        partBase = 42;
                        break;

                    case TThemedTab.ttBody:
                        result.Part = 10;
                        partBase = 43;
                        break;

                    default:
                        result.Part = 0;
                        partBase = 0;
                        break;

                }
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTaskBand Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTaskBand;
            // There are three single-state parts with bases 2, 3 and 4.
            switch (Detail) {
                case TThemedTaskBand.ttbGroupCount:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedTaskBand.ttbFlashButton:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedTaskBand.ttpFlashButtonGroupMenu:
                    result.Part = 3;
                    partBase = 4;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTaskBar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTaskBar;
            // Only the time-normal member maps to part 1, with base 2.
            if ((Detail == TThemedTaskBar.ttbTimeNormal)) {
                result.Part = 1;
                partBase = 2;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedToolBar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teToolBar;
            // There are six parts of six states each, from 2..7 to 32..37. Example: value 20 gives
            // part 4, State 1, and value 25 gives State 6.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 7))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 8) && ((byte) Detail <= 13))) {
                result.Part = 2;
                partBase = 8;
            }
            else if ((((byte) Detail >= 14) && ((byte) Detail <= 19))) {
                result.Part = 3;
                partBase = 14;
            }
            else if ((((byte) Detail >= 20) && ((byte) Detail <= 25))) {
                result.Part = 4;
                partBase = 20;
            }
            else if ((((byte) Detail >= 26) && ((byte) Detail <= 31))) {
                result.Part = 5;
                partBase = 26;
            }
            else if ((((byte) Detail >= 32) && ((byte) Detail <= 37))) {
                result.Part = 6;
                partBase = 32;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedToolTip Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teToolTip;
            // The two-state groups advance the base by 2 (2, 4, 6, 8). The close button's three
            // states start at 10.
            switch (Detail) {
                case TThemedToolTip.tttStandardNormal:
                    

                case TThemedToolTip.tttStandardLink:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedToolTip.tttStandardTitleNormal:
                    

                case TThemedToolTip.tttStandardTitleLink:
                    result.Part = 2;
                    partBase = 4;
                    break;

                case TThemedToolTip.tttBaloonNormal:
                    

                case TThemedToolTip.tttBaloonLink:
                    result.Part = 3;
                    partBase = 6;
                    break;

                case TThemedToolTip.tttBaloonTitleNormal:
                    

                case TThemedToolTip.tttBaloonTitleLink:
                    result.Part = 4;
                    partBase = 8;
                    break;

                case TThemedToolTip.tttCloseNormal:
                    

                case TThemedToolTip.tttCloseHot:
                    

                case TThemedToolTip.tttClosePressed:
                    result.Part = 5;
                    partBase = 10;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTrackBar Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTrackBar;
            // The two track parts are single values at 2 and 3. The six thumb variants each have
            // five states, with bases 4, 9, 14, 19, 24 and 29. The two tic parts follow at 34 and
            // 35.
            switch (Detail) {
                case TThemedTrackBar.ttbTrack:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedTrackBar.ttbTrackVert:
                    result.Part = 2;
                    partBase = 3;
                    break;

                case TThemedTrackBar.ttbThumbNormal:
                    

                case TThemedTrackBar.ttbThumbHot:
                    

                case TThemedTrackBar.ttbThumbPressed:
                    

                case TThemedTrackBar.ttbThumbFocused:
                    

                case TThemedTrackBar.ttbThumbDisabled:
                    result.Part = 3;
                    partBase = 4;
                    break;

                case TThemedTrackBar.ttbThumbBottomNormal:
                    

                case TThemedTrackBar.ttbThumbBottomHot:
                    

                case TThemedTrackBar.ttbThumbBottomPressed:
                    

                case TThemedTrackBar.ttbThumbBottomFocused:
                    

                case TThemedTrackBar.ttbThumbBottomDisabled:
                    result.Part = 4;
                    partBase = 9;
                    break;

                case TThemedTrackBar.ttbThumbTopNormal:
                    

                case TThemedTrackBar.ttbThumbTopHot:
                    

                case TThemedTrackBar.ttbThumbTopPressed:
                    

                case TThemedTrackBar.ttbThumbTopFocused:
                    

                case TThemedTrackBar.ttbThumbTopDisabled:
                    result.Part = 5;
                    partBase = 14;
                    break;

                case TThemedTrackBar.ttbThumbVertNormal:
                    

                case TThemedTrackBar.ttbThumbVertHot:
                    

                case TThemedTrackBar.ttbThumbVertPressed:
                    

                case TThemedTrackBar.ttbThumbVertFocused:
                    

                case TThemedTrackBar.ttbThumbVertDisabled:
                    result.Part = 6;
                    partBase = 19;
                    break;

                case TThemedTrackBar.ttbThumbLeftNormal:
                    

                case TThemedTrackBar.ttbThumbLeftHot:
                    

                case TThemedTrackBar.ttbThumbLeftPressed:
                    

                case TThemedTrackBar.ttbThumbLeftFocused:
                    

                case TThemedTrackBar.ttbThumbLeftDisabled:
                    result.Part = 7;
                    partBase = 24;
                    break;

                case TThemedTrackBar.ttbThumbRightNormal:
                    

                case TThemedTrackBar.ttbThumbRightHot:
                    

                case TThemedTrackBar.ttbThumbRightPressed:
                    

                case TThemedTrackBar.ttbThumbRightFocused:
                    

                case TThemedTrackBar.ttbThumbRightDisabled:
                    result.Part = 8;
                    partBase = 29;
                    break;

                case TThemedTrackBar.ttbThumbTics:
                    result.Part = 9;
                    partBase = 34;
                    break;

                case TThemedTrackBar.ttbThumbTicsVert:
                    result.Part = 10;
                    partBase = 35;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTrayNotify Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTrayNotify;
            // There are two single-state parts with bases 2 and 3.
            switch (Detail) {
                case TThemedTrayNotify.ttnBackground:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedTrayNotify.ttnAnimBackground:
                    result.Part = 2;
                    partBase = 3;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedTreeview Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teTreeview;
            // Values 2..6 become part 1 and values 7..8 become part 2. The branch member is part 3
            // with base 9.
            if ((((byte) Detail >= 2) && ((byte) Detail <= 6))) {
                result.Part = 1;
                partBase = 2;
            }
            else if ((((byte) Detail >= 7) && ((byte) Detail <= 8))) {
                result.Part = 2;
                partBase = 7;
            }
            else if ((Detail == TThemedTreeview.ttBranch)) {
                result.Part = 3;
                partBase = 9;
            }
            else {
                result.Part = 0;
                partBase = 0;
            }
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Returns themed element details for a given element.
        /// </para>
        /// </summary>
        /// <param name="Detail">
        ///   <para>themed element
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TThemedElementDetails GetElementDetails(TThemedWindow Detail) {
            int partBase;
            Borland.Vcl.TThemedElementDetails result;
            result.Element = TThemedElement.teWindow;
            // The three-state caption groups use bases 2 to 17 in steps of 3. The two-state frame
            // groups use 20 to 30 in steps of 2. The four-state button groups use 32 to 92 in
            // steps of 4, and the single sizing templates use 96 to 104.
            switch (Detail) {
                case TThemedWindow.twCaptionActive:
                    

                case TThemedWindow.twCaptionInactive:
                    

                case TThemedWindow.twCaptionDisabled:
                    result.Part = 1;
                    partBase = 2;
                    break;

                case TThemedWindow.twSmallCaptionActive:
                    

                case TThemedWindow.twSmallCaptionInactive:
                    

                case TThemedWindow.twSmallCaptionDisabled:
                    result.Part = 2;
                    partBase = 5;
                    break;

                case TThemedWindow.twMinCaptionActive:
                    

                case TThemedWindow.twMinCaptionInactive:
                    

                case TThemedWindow.twMinCaptionDisabled:
                    result.Part = 3;
                    partBase = 8;
                    break;

                case TThemedWindow.twSmallMinCaptionActive:
                    

                case TThemedWindow.twSmallMinCaptionInactive:
                    

                case TThemedWindow.twSmallMinCaptionDisabled:
                    result.Part = 4;
                    partBase = 11;
                    break;

                case TThemedWindow.twMaxCaptionActive:
                    

                case TThemedWindow.twMaxCaptionInactive:
                    

                case TThemedWindow.twMaxCaptionDisabled:
                    result.Part = 5;
                    partBase = 14;
                    break;

                case TThemedWindow.twSmallMaxCaptionActive:
                    

                case TThemedWindow.twSmallMaxCaptionInactive:
                    

                case TThemedWindow.twSmallMaxCaptionDisabled:
                    result.Part = 6;
                    partBase = 17;
                    break;

                case TThemedWindow.twFrameLeftActive:
                    

                case TThemedWindow.twFrameLeftInactive:
                    result.Part = 7;
                    partBase = 20;
                    break;

                case TThemedWindow.twFrameRightActive:
                    

                case TThemedWindow.twFrameRightInactive:
                    result.Part = 8;
                    partBase = 22;
                    break;

                case TThemedWindow.twFrameBottomActive:
                    

                case TThemedWindow.twFrameBottomInactive:
                    result.Part = 9;
                    partBase = 24;
                    break;

                case TThemedWindow.twSmallFrameLeftActive:
                    

                case TThemedWindow.twSmallFrameLeftInactive:
                    result.Part = 10;
                    partBase = 26;
                    break;

                case TThemedWindow.twSmallFrameRightActive:
                    

                case TThemedWindow.twSmallFrameRightInactive:
                    result.Part = 11;
                    partBase = 28;
                    break;

                case TThemedWindow.twSmallFrameBottomActive:
                    

                case TThemedWindow.twSmallFrameBottomInactive:
                    result.Part = 12;
                    partBase = 30;
                    break;

                case TThemedWindow.twSysButtonNormal:
                    

                case TThemedWindow.twSysButtonHot:
                    

                case TThemedWindow.twSysButtonPushed:
                    

                case TThemedWindow.twSysButtonDisabled:
                    result.Part = 13;
                    partBase = 32;
                    break;

                case TThemedWindow.twMDISysButtonNormal:
                    

                case TThemedWindow.twMDISysButtonHot:
                    

                case TThemedWindow.twMDISysButtonPushed:
                    

                case TThemedWindow.twMDISysButtonDisabled:
                    result.Part = 14;
                    partBase = 36;
                    break;

                case TThemedWindow.twMinButtonNormal:
                    

                case TThemedWindow.twMinButtonHot:
                    

                case TThemedWindow.twMinButtonPushed:
                    

                case TThemedWindow.twMinButtonDisabled:
                    result.Part = 15;
                    partBase = 40;
                    break;

                case TThemedWindow.twMDIMinButtonNormal:
                    

                case TThemedWindow.twMDIMinButtonHot:
                    

                case TThemedWindow.twMDIMinButtonPushed:
                    

                case TThemedWindow.twMDIMinButtonDisabled:
                    result.Part = 16;
                    partBase = 44;
                    break;

                case TThemedWindow.twMaxButtonNormal:
                    

                case TThemedWindow.twMaxButtonHot:
                    

                case TThemedWindow.twMaxButtonPushed:
                    

                case TThemedWindow.twMaxButtonDisabled:
                    result.Part = 17;
                    partBase = 48;
                    break;

                case TThemedWindow.twCloseButtonNormal:
                    

                case TThemedWindow.twCloseButtonHot:
                    

                case TThemedWindow.twCloseButtonPushed:
                    

                case TThemedWindow.twCloseButtonDisabled:
                    result.Part = 18;
                    partBase = 52;
                    break;

                case TThemedWindow.twSmallCloseButtonNormal:
                    

                case TThemedWindow.twSmallCloseButtonHot:
                    

                case TThemedWindow.twSmallCloseButtonPushed:
                    

                case TThemedWindow.twSmallCloseButtonDisabled:
                    result.Part = 19;
                    partBase = 56;
                    break;

                case TThemedWindow.twMDICloseButtonNormal:
                    

                case TThemedWindow.twMDICloseButtonHot:
                    

                case TThemedWindow.twMDICloseButtonPushed:
                    

                case TThemedWindow.twMDICloseButtonDisabled:
                    result.Part = 20;
                    partBase = 60;
                    break;

                case TThemedWindow.twRestoreButtonNormal:
                    

                case TThemedWindow.twRestoreButtonHot:
                    

                case TThemedWindow.twRestoreButtonPushed:
                    

                case TThemedWindow.twRestoreButtonDisabled:
                    result.Part = 21;
                    partBase = 64;
                    break;

                case TThemedWindow.twMDIRestoreButtonNormal:
                    

                case TThemedWindow.twMDIRestoreButtonHot:
                    

                case TThemedWindow.twMDIRestoreButtonPushed:
                    

                case TThemedWindow.twMDIRestoreButtonDisabled:
                    result.Part = 22;
                    partBase = 68;
                    break;

                case TThemedWindow.twHelpButtonNormal:
                    

                case TThemedWindow.twHelpButtonHot:
                    

                case TThemedWindow.twHelpButtonPushed:
                    

                case TThemedWindow.twHelpButtonDisabled:
                    result.Part = 23;
                    partBase = 72;
                    break;

                case TThemedWindow.twMDIHelpButtonNormal:
                    

                case TThemedWindow.twMDIHelpButtonHot:
                    

                case TThemedWindow.twMDIHelpButtonPushed:
                    

                case TThemedWindow.twMDIHelpButtonDisabled:
                    result.Part = 24;
                    partBase = 76;
                    break;

                case TThemedWindow.twHorzScrollNormal:
                    

                case TThemedWindow.twHorzScrollHot:
                    

                case TThemedWindow.twHorzScrollPushed:
                    

                case TThemedWindow.twHorzScrollDisabled:
                    result.Part = 25;
                    partBase = 80;
                    break;

                case TThemedWindow.twHorzThumbNormal:
                    

                case TThemedWindow.twHorzThumbHot:
                    

                case TThemedWindow.twHorzThumbPushed:
                    

                case TThemedWindow.twHorzThumbDisabled:
                    result.Part = 26;
                    partBase = 84;
                    break;

                case TThemedWindow.twVertScrollNormal:
                    

                case TThemedWindow.twVertScrollHot:
                    

                case TThemedWindow.twVertScrollPushed:
                    

                case TThemedWindow.twVertScrollDisabled:
                    result.Part = 27;
                    partBase = 88;
                    break;

                case TThemedWindow.twVertThumbNormal:
                    

                case TThemedWindow.twVertThumbHot:
                    

                case TThemedWindow.twVertThumbPushed:
                    

                case TThemedWindow.twVertThumbDisabled:
                    result.Part = 28;
                    partBase = 92;
                    break;

                case TThemedWindow.twDialog:
                    result.Part = 29;
                    partBase = 96;
                    break;

                case TThemedWindow.twCaptionSizingTemplate:
                    result.Part = 30;
                    partBase = 97;
                    break;

                case TThemedWindow.twSmallCaptionSizingTemplate:
                    result.Part = 31;
                    partBase = 98;
                    break;

                case TThemedWindow.twFrameLeftSizingTemplate:
                    result.Part = 32;
                    partBase = 99;
                    break;

                case TThemedWindow.twSmallFrameLeftSizingTemplate:
                    result.Part = 33;
                    partBase = 100;
                    break;

                case TThemedWindow.twFrameRightSizingTemplate:
                    result.Part = 34;
                    partBase = 101;
                    break;

                case TThemedWindow.twSmallFrameRightSizingTemplate:
                    result.Part = 35;
                    partBase = 102;
                    break;

                case TThemedWindow.twFrameBottomSizingTemplate:
                    result.Part = 36;
                    partBase = 103;
                    break;

                case TThemedWindow.twSmallFrameBottomSizingTemplate:
                    result.Part = 37;
                    partBase = 104;
                    break;

                default:
                    result.Part = 0;
                    partBase = 0;
                    break;
            }
            // The largest base here, 104, still fits in sbyte, so narrowing the mapped members
            // does not wrap.
            result.State = ((sbyte)(((sbyte) Detail) - partBase + 1));
            return result;
        }

        /// <summary>
        ///   <para>Reports if the current API has transparent parts.
        /// </para>
        /// </summary>
        /// <param name="Details">
        ///   <para>themed element to check for transparency
        /// </para>
        /// </param>
        /// <remarks>
        ///   <para>The result will be false if theming is unavailable.</para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasTransparentParts(TThemedElementDetails Details) {
            // A non-zero result from the theme call means the element's background has transparent
            // parts.
            return ((uint)(Gdi.MarginsLoader.IsThemeBackgroundPartiallyTransparentChecked(this[Details.Element], Details.Part, Details.State))
                        != 0);
        }
        
        /// <summary>
        ///   <para>Paints nonclient edit control border.
        /// </para>
        /// </summary>
        /// <param name="Control">
        ///   <para>control on which to paint the border
        /// </para>
        /// </param>
        /// <param name="EraseLRCorner">
        ///   <para>specified whether to erase systemimages at the corner
        /// </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PaintBorder(TWinControl Control, bool EraseLRCorner) {
            // Paints a themed edit frame into the non-client area, and only for windows whose
            // extended style has the tested bit. Other windows are left untouched. The frame is
            // always drawn with the normal edit-text state, whatever state the control is in.
            int Style = (int)Interop.NativeMethods.GetWindowLong(Control.Handle, -20);
            if ((Style 
                        & 512) != 0) {
                int LW;
                int LH;
                TRect R;
                Borland.Vcl.TRect Rsource;
                Interop.NativeMethods.GetWindowRect(Control.Handle, out Rsource);
                // Window DC coordinates start at the window's top-left corner, so the screen
                // rectangle is moved to the origin. Example: a window rect of (100,50,300,130)
                // becomes (0,0,200,80).
                Borland.Vcl.Units.Types.OffsetRect(ref Rsource, -Rsource.Left, -Rsource.Top);
                // The DC covers the whole window, including the non-client area, so the frame can
                // be painted outside the client rectangle.
                IntPtr DC = Interop.NativeMethods.GetWindowDC(Control.Handle);
                try {
                    R = Rsource;
                    // The corner box is filled only when the caller asks for it and both tested
                    // window-style bits are set.
                    if (EraseLRCorner) {
                        // Style is reused here to hold the value read at a different window-long
                        // index than the first read.
                        Style = (int)Interop.NativeMethods.GetWindowLong(Control.Handle, -16);
                        if (((Style 
                                        & 1048576) != 0) 
                                        && ((Style 
                                        & 2097152) != 0)) {
                            LW = Interop.NativeMethods.GetSystemMetrics(2);
                            LH = Interop.NativeMethods.GetSystemMetrics(3);
                            Interop.NativeMethods.InflateRect(ref R, -2, -2);
                            // This keeps an LW by LH box in the bottom-right corner of the inset
                            // rectangle. Example: (0,0,200,80) is inset to (2,2,198,78); with LW =
                            // LH = 17 the box becomes (181,61,198,78).
                            R = Borland.Vcl.Units.Types.Rect(R.Right - LW, R.Bottom - LH, R.Right, R.Bottom);
                            // The brush from GetSysColorBrush is owned by the system, so it is not
                            // deleted here.
                            Interop.NativeMethods.FillRect(DC, ref R, Interop.NativeMethods.GetSysColorBrush(15));
                        }
                    }
                    // The inner rectangle, inset by 2 on every side, is excluded from clipping.
                    // The themed background then reaches only the 2-pixel frame and leaves the
                    // client area as it is. This must come before DrawElement, and after the
                    // corner fill: the corner lies inside the excluded area and would otherwise be
                    // clipped away.
                    Interop.NativeMethods.ExcludeClipRect(DC, Rsource.Left + 2, Rsource.Top + 2, Rsource.Right - 2, Rsource.Bottom - 2);
                    // The edit details are computed each call with the normal text state and are
                    // not cached.
                    Borland.Vcl.TThemedElementDetails Details = this.GetElementDetails(Borland.Vcl.TThemedEdit.teEditTextNormal);
                    this.DrawElement(DC, Details, Rsource);
                }
                finally { 
                    // Pairs with GetWindowDC above. The finally block releases the DC even when
                    // drawing throws.
                    Interop.NativeMethods.ReleaseDC(Control.Handle, DC);
                }
            }
        }
        
        /// <summary>
        ///   <para>Updates the current theming state in respect to changes in the Windows theming application environment.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateThemes() {
            // Non-zero handles can exist only while themesInitialized is true, because
            // GetElementHandle opens them only then. So an unload is needed only when the flag was
            // already set.
            if ((this.themesInitialized == true)) {
                this.UnloadThemeData();
            }
            // Handles were just cleared, so each element is reopened lazily on its next access. If
            // this returns false, every lookup yields IntPtr.Zero until a later UpdateThemes finds
            // themes supported again.
            themesInitialized = Gdi.MarginsLoader.IsThemeSupported();
        }
        
        /// <summary>
        ///   <para>Returns the theme handle corresponding to the requested element.
        /// </para>
        /// </summary>
        /// <param name="Element">
        ///   <para>Type of element for which to retreive the theme handle
        /// </para>
        /// </param>
        /// <remarks>
        ///   <para>May return nil if the needed theme is not available on the current system.</para>
        /// </remarks>
        [IndexerName("Theme")]
        [Browsable(false)]
        public IntPtr this[Borland.Vcl.TThemedElement Element] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle()]
            get {
                // The indexer goes through the lazy lookup, so reading it can open a theme handle
                // as a side effect.
                return this.GetElementHandle(Element);
            }
        }
        
        /// <summary>
        ///   <para>Reports if the OS supports themes.
        /// </para>
        /// </summary>
        [Browsable(false)]
        public bool ThemesAvailable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // This reports only whether the theme library was loaded in the constructor. It
                // does not mean themes are currently enabled; ThemesEnabled checks that.
                return this.themeLibraryLoaded;
            }
        }
        
        /// <summary>
        ///   <para>Reports if themes are currently enabled for the application or not.
        /// </para>
        /// </summary>
        [Browsable(false)]
        public bool ThemesEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // This is recomputed on every read from the three flags and is not cached.
                return this.CalculateThemesEnabled();
            }
        }
        
        /// <summary>
        /// Synchronized on an instance method locks this object. The accessor and the event's
        /// add/remove take the same monitor, and the nested calls re-enter it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnThemeChange() {
            return this.themeChangeHandler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnThemeChange(Borland.Vcl.TNotifyEvent Value) {
            themeChangeHandler = Value;
        }
        
        /// <summary>
        ///   <para>Called when a theme changed occurs to notify all controls that require advanced redrawing.
        /// </para>
        /// </summary>
        /// <remarks>
        ///   <para>All visual controls provided by VCL, as well as those inheriting from TCustomControl or TWinControl,   obey theming directions. In order for theming to reflect on your controls, make sure to call   Repaint (or even Invalidate) when StartTimeChanged, SysColorChanged or DisplayChanged registers   Windows messages.</para>
        /// </remarks>
        [Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnThemeChange {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                // Adding a handler replaces the current one rather than combining delegates. Only
                // one subscriber is held at a time, and adding a second silently drops the first.
                this.set_OnThemeChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                // Removal clears the handler only when the given delegate equals the current one.
                // Removing a handler that was already replaced leaves the newer handler in place.
                if (this.get_OnThemeChange() == value) {
                    this.set_OnThemeChange(null);
                }
            }
        }
        
        /// <summary>
        ///   <para>Frees an instance gracefully.
        /// </para>
        /// </summary>
        /// <remarks>
        ///   <para>Simply call this if you want to free a specific instance of a class.</para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            // This delegates to TObjectHelper, like the class-reference helpers below.
            TObjectHelper.Free(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static string ClassName(TThemeServices.ThemeServicesMetaclass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static bool ClassNameIs(TThemeServices.ThemeServicesMetaclass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TThemeServices.ThemeServicesMetaclass Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static System.Type ClassInfo(TThemeServices.ThemeServicesMetaclass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static bool InheritsFrom(TThemeServices.ThemeServicesMetaclass Self, Borland.Delphi.ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static System.Reflection.MemberInfo MethodAddress(TThemeServices.ThemeServicesMetaclass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(0x00000004)]
        public static string MethodName(TThemeServices.ThemeServicesMetaclass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forcing the Themes unit's class constructor here means its static state is set up before
        /// GetElementHandle calls GetThemeClassName. RunClassConstructor runs a given class
        /// constructor at most once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TThemeServices() {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
        }
        
        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class ThemeServicesMetaclass : Borland.Delphi.ComponentClassType {
            
            public static TThemeServices.ThemeServicesMetaclass DefaultInstance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ThemeServicesMetaclass() : 
                    base() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The metaclass records TThemeServices as the type it describes.
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TThemeServices).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ThemeServicesMetaclass() {
                Bootstrap.RuntimeInitializer.Initialize();
                // DefaultInstance is created once, when the metaclass type is first touched.
                DefaultInstance = new Borland.Vcl.TThemeServices.ThemeServicesMetaclass();
                // The TThemeServices static constructor is forced to run before the metaclass is
                // used to create instances.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TThemeServices).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Each call builds a new service with its own handle cache, so separate instances
                // neither share nor close each other's handles.
                object result = new Borland.Vcl.TThemeServices();
                return result;
            }
        }
    }
}
