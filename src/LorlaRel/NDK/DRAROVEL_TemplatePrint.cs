/*
 * Lays out one printed page from a template held as INI text, drawing filled rectangles, viewer
 * contents, legend and scale controls, pictures, texts and outlines at positions the template
 * gives. A template arrives as text, a file or a stream, and all three routes end in
 * SetTemplateText, which parses it into an in-memory INI file and marks the template's own texts
 * as not yet loaded. Viewers, extents, scales, legends, scale controls and texts sit in parallel
 * arrays indexed from 1; the caller fills them, and texts are also filled lazily from the template
 * by LoadTextsFromIni. doPrintPage does the drawing: the constructor hooks it to the viewer's
 * PrintPage event, and Dispose unhooks it. It runs one pass per element kind, and each pass reads
 * numbered entries until the first missing one, turning template measures into device units
 * relative to the printer's print area.
 */
namespace LorlaRel.NDK
{
    /// <summary>
    ///   Prints a page laid out by a print template.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisTemplatePrint")]
    public class DRAROVEL_TemplatePrint : System.IDisposable
    {
        /// <summary>
        /// Values passed to the canvas SetTextAlign. 0, 2 and 6 match the Windows GDI flags
        /// TA_LEFT, TA_RIGHT and TA_CENTER. Because TA_TOP is 0, the y origin is the top of the
        /// text in every case.
        /// </summary>
        private const int TextAlignLeft = 0;
        private const int TextAlignRight = 2;
        private const int TextAlignCenter = 6;

        /// <summary>
        /// Set by LoadTemplateFile only after the text is parsed, because SetTemplateText clears
        /// it. PrintImage resolves picture paths against the folder of this path.
        /// </summary>
        internal string templatePath;
        /// <summary>
        /// The last stream given to TemplateStream. It is stored after parsing for the same reason
        /// as templatePath, and it is set to null whenever a template is set as text or from a
        /// file.
        /// </summary>
        internal Borland.Vcl.TStream templateStream;
        internal string templateText;
        /// <summary>
        /// Slot 0 of this array and its sibling arrays is never read by the getters, which accept
        /// only indices from 1. The setters grow each array on demand to index + 1, so the arrays
        /// can differ in length.
        /// </summary>
        internal DRAROVEL_Viewer[] viewers;
        internal DRAROVEL_Extent[] viewerExtents;
        internal double[] viewerScales;
        internal DRAROVEL_ControlLegend[] legends;
        internal DRAROVEL_ControlScale[] scaleControls;
        /// <summary>
        /// Texts printed by the matching text entry of the template. A slot can come from the
        /// template through LoadTextsFromIni or from SetText and SplitTexts.
        /// </summary>
        internal string[] texts;
        /// <summary>
        /// The viewer given to the constructor. It is the default occupant of slot 1, the source of
        /// the PrintPage event, and the source of the default font charset in PrintText.
        /// </summary>
        internal DRAROVEL_Viewer viewer;
        /// <summary>
        /// The parsed template. It is null until a template is assigned, and while it is null
        /// doPrintPage draws nothing and LoadTextsFromIni does nothing.
        /// </summary>
        internal Borland.Vcl.TMemIniFile iniFile;
        /// <summary>
        /// False after each new template is set. LoadTextsFromIni sets it to true after one read of
        /// the template's text entries, so later accesses leave user-set texts alone.
        /// </summary>
        internal bool textsLoaded;
        /// <summary>
        /// Guards Dispose, so the event is unhooked and the INI freed only once.
        /// </summary>
        protected internal bool Disposed_;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadTemplateFile([System.Runtime.InteropServices.In]string path)
        {
            // Loads the file through a string list, so the text reaches SetTemplateText in the
            // same form as a text or stream template.
            Borland.Vcl.TStringList lines;
            lines = new Borland.Vcl.TStringList();
            try
            {
                lines.LoadFromFile(path);
                // The property setter runs SetTemplateText, which clears templatePath. The path
                // must therefore be stored after this line, or TemplatePath would read back empty.
                TemplateText = lines.Text;
            }
            finally
            {
                lines.Free();
            }
            // Recorded only if loading and parsing did not throw, because an exception leaves the
            // method through the finally block first.
            templatePath = path;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadTemplateFromStream([System.Runtime.InteropServices.In]Borland.Vcl.TStream stream)
        {
            Borland.Vcl.TStringList lines;
            lines = new Borland.Vcl.TStringList();
            try
            {
                // Reads from the stream's current position. This method neither rewinds the stream
                // nor closes it.
                lines.LoadFromStream(stream);
                TemplateText = lines.Text;
            }
            finally
            {
                lines.Free();
            }
            // Stored after parsing because SetTemplateText sets templateStream to null.
            templateStream = stream;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetTemplateText([System.Runtime.InteropServices.In]string value)
        {
            object ini;
            Borland.Vcl.TStringList lines;

            // Clearing the flag makes the next accessor reload the template's texts into the texts
            // array. Slots the new template does not define keep their earlier values.
            textsLoaded = false;

            // A text template has no file, so the path and stream from any previous template are
            // dropped. The file and stream loaders restore their own value after this method
            // returns.
            templatePath = "";

            // FreeObject takes an object by reference, so the field goes through an object local,
            // and the result is cast back so the field reflects what the helper left.
            ini = iniFile;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref ini);
            iniFile = ini as Borland.Vcl.TMemIniFile;

            templateStream = null;

            // A fresh in-memory INI file receives the lines below. Nothing is read from disk.
            iniFile = new Borland.Vcl.TMemIniFile("");

            lines = new Borland.Vcl.TStringList();
            try
            {
                lines.Text = value;
                // SetStrings parses the lines into sections and keys. Later lookups in the print
                // methods and in LoadTextsFromIni read only this parsed copy, not templateText.
                iniFile.SetStrings(lines);
            }
            finally
            {
                lines.Free();
            }
            // The raw text is kept only for the TemplateText getter.
            templateText = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Viewer GetViewer([System.Runtime.InteropServices.In]int index)
        {
            DRAROVEL_Viewer result;

            // Every getter and setter calls this first, so the template's texts are in place
            // before any read or write. A later SetText therefore overrides the template value,
            // not the other way round.
            LoadTextsFromIni();

            result = null;
            // Index 0 and any index at or past the end return null instead of throwing. For
            // example, with viewers of length 2, GetViewer(2) returns null.
            if (index >= 1 && index < (viewers != null ? viewers.Length : 0))
                result = viewers[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetViewer([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]DRAROVEL_Viewer value)
        {
            LoadTextsFromIni();

            // Grows the array just enough to hold the index. Setting index 5 on an empty array
            // gives length 6, with slots 0 to 4 left at their defaults.
            if (index >= (viewers != null ? viewers.Length : 0))
                System.Array.Resize(ref viewers, index + 1);
            viewers[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Extent GetViewerExtent([System.Runtime.InteropServices.In]int index)
        {
            DRAROVEL_Extent result;

            LoadTextsFromIni();

            // With no extent stored for the index, callers get what GisWholeWorld returns.
            // PrintViewer then hands that to the viewer's PrintRect.
            result = LorlaRel.NDK.Units.GisDefs.GisWholeWorld();
            if (index >= 1 && index < (viewerExtents != null ? viewerExtents.Length : 0))
                result = viewerExtents[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetViewerExtent([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]DRAROVEL_Extent value)
        {
            LoadTextsFromIni();

            if (index >= (viewerExtents != null ? viewerExtents.Length : 0))
                System.Array.Resize(ref viewerExtents, index + 1);
            viewerExtents[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetViewerScale([System.Runtime.InteropServices.In]int index)
        {
            double result;

            LoadTextsFromIni();

            // A scale of 0 is the value returned for a slot never set. PrintViewer passes it on as
            // the starting scale.
            result = 0;
            if (index >= 1 && index < (viewerScales != null ? viewerScales.Length : 0))
                result = viewerScales[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetViewerScale([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]double value)
        {
            LoadTextsFromIni();

            if (index >= (viewerScales != null ? viewerScales.Length : 0))
                System.Array.Resize(ref viewerScales, index + 1);
            viewerScales[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_ControlLegend GetLegend([System.Runtime.InteropServices.In]int index)
        {
            DRAROVEL_ControlLegend result;

            LoadTextsFromIni();

            // Null means no legend, and PrintLegend then only consumes the template entry without
            // drawing.
            result = null;
            if (index >= 1 && index < (legends != null ? legends.Length : 0))
                result = legends[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetLegend([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]DRAROVEL_ControlLegend value)
        {
            LoadTextsFromIni();

            if (index >= (legends != null ? legends.Length : 0))
                System.Array.Resize(ref legends, index + 1);
            legends[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_ControlScale GetScaleControl([System.Runtime.InteropServices.In]int index)
        {
            DRAROVEL_ControlScale result;

            LoadTextsFromIni();

            // Null means no scale control, and PrintScale then draws nothing for that entry.
            result = null;
            if (index >= 1 && index < (scaleControls != null ? scaleControls.Length : 0))
                result = scaleControls[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetScaleControl([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]DRAROVEL_ControlScale value)
        {
            LoadTextsFromIni();

            if (index >= (scaleControls != null ? scaleControls.Length : 0))
                System.Array.Resize(ref scaleControls, index + 1);
            scaleControls[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetText([System.Runtime.InteropServices.In]int index)
        {
            string result;

            LoadTextsFromIni();

            // An empty string makes PrintText skip drawing while still setting up the font.
            result = "";
            if (index >= 1 && index < (texts != null ? texts.Length : 0))
                result = texts[index];

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetText([System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]string value)
        {
            LoadTextsFromIni();

            if (index >= (texts != null ? texts.Length : 0))
                System.Array.Resize(ref texts, index + 1);
            // Writes may target index 0, but GetText and JoinTexts never read that slot.
            texts[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string JoinTexts()
        {
            string result;

            LoadTextsFromIni();

            // Concatenates texts from index 1 up, putting the resource separator between
            // neighbours but not before the first one. For example, texts ["", "A", "B"] give A,
            // the separator, then B.
            result = "";

            int count = texts?.Length ?? 0;
            for (int i = 1; i < count; i++)
            {
                if (i > 1)
                    result += Strings.ResourceStrings.ResolveString(646428);
                result += texts[i];
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SplitTexts([System.Runtime.InteropServices.In]string value)
        {
            DRAROVEL_Tokenizer tokenizer;

            LoadTextsFromIni();

            tokenizer = new DRAROVEL_Tokenizer();
            try
            {
                // Splits only on the '|' character. The false argument is passed through to the
                // tokenizer unchanged.
                tokenizer.Execute(value, new char[] { '|' }, false);
                int count = tokenizer.Result.Count;
                // Token i goes to text slot i + 1, keeping the 1-based convention. Slots beyond
                // the last token keep their old values, so fewer parts do not clear earlier texts.
                for (int i = 0; i < count; i++)
                    set_Text(i + 1, tokenizer.Result.get_Strings(i));
            }
            finally
            {
                tokenizer.Free();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadTextsFromIni()
        {
            App.Tokens.TokenCarrier line;
            string entry;

            // Without a template there is nothing to read, and the flag stays false, so the texts
            // load on the first access after a template is set.
            if (iniFile != null)
            {
                if (!textsLoaded)
                {
                    line = default(App.Tokens.TokenCarrier);
                    line.Tokenizer = new DRAROVEL_Tokenizer();
                    try
                    {
                        // Keys are numbered from 1 and the scan stops at the first empty or
                        // missing entry, so a gap in the numbering hides every later entry. At
                        // most 999 entries are read.
                        for (int i = 1; i < 1000; i++)
                        {
                            entry = iniFile.ReadString(Strings.ResourceStrings.ResolveString(646434), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646482), new object[] { i }), "");
                            if (Borland.Delphi.Units.System.CompareStrings(entry, "") == 0)
                                break;
                            // Each entry is a tokenized parameter list of the same shape the print
                            // methods read with GetParam. Only its 11th token is kept here as the
                            // text.
                            line.Tokenizer.ExecuteEx(entry);
                            // Grows texts to i + 1 only when needed, so larger slots set earlier
                            // by the caller survive.
                            if (i >= (texts?.Length ?? 0))
                                System.Array.Resize(ref texts, i + 1);
                            // An entry with fewer than 11 tokens stores an empty string in this
                            // slot, replacing any earlier value.
                            texts[i] = GetToken(ref line, 11);
                        }
                    }
                    finally
                    {
                        // The tokenizer is freed even if reading or parsing throws, but then the
                        // flag below stays false and the next accessor tries again.
                        line.Tokenizer.Free();
                    }

                    textsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Returns the token at a 1-based index, or an empty string when the line has fewer tokens.
        /// For example, with 3 tokens, index 3 gives token 2 of the result list and index 4 gives
        /// an empty string.
        /// </summary>
        private static string GetToken([System.Runtime.InteropServices.In]ref App.Tokens.TokenCarrier line, [System.Runtime.InteropServices.In]int index)
        {
            if (line.Tokenizer.Result.Count >= index)
                return line.Tokenizer.Result.get_Strings(index - 1);
            else
                return "";
        }

        /// <summary>
        /// Records the scale a viewer slot was printed at, reusing the record's Widths array as
        /// storage indexed like the viewer slots. The array is copied into a local for Array.Resize
        /// because a field of a ref struct parameter cannot be passed by ref directly.
        /// </summary>
        private static void SetPrintedScale([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index, [System.Runtime.InteropServices.In]double value)
        {
            if (index >= (record.Widths?.Length ?? 0))
            {
                double[] widths = record.Widths;
                System.Array.Resize(ref widths, index + 1);
                record.Widths = widths;
            }
            record.Widths[index] = value;
        }

        /// <summary>
        /// Returns 0 for slot 0, or for a viewer slot that drew nothing in this page's viewer pass.
        /// </summary>
        private static double GetPrintedScale([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index)
        {
            double result;

            result = 0;
            if (index >= 1 && index < (record.Widths != null ? record.Widths.Length : 0))
                result = record.Widths[index];

            return result;
        }

        /// <summary>
        /// Reads the 1-based parameter of the template line last tokenized into the record. Missing
        /// parameters give an empty string, which the callers treat as "use the default".
        /// </summary>
        private static string GetParam([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index)
        {
            if (record.Tokenizer.Result.Count >= index)
                return record.Tokenizer.Result.get_Strings(index - 1);
            else
                return "";
        }

        /// <summary>
        /// Turns a template measure into twips. Leading '*' characters set the relative flag. The
        /// first other character starts the number, which continues through spaces, signs, dots and
        /// digits, and the first character outside that set starts the unit, which then takes the
        /// rest. For example, "*12 ab" gives relative true, number "12" and unit "ab".
        /// </summary>
        private static double ParseTwips([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index, ref bool relative)
        {
            string param;
            IdentifierModels.IdentifierHolder unit;
            char ch;
            double value, result;
            int state;

            // Trimming first means a leading space can never start the number.
            param = Borland.Vcl.Units.SysUtils.Trim(GetParam(ref record, index));

            relative = false;

            // The states are 0 for the '*' prefix, 1 for the number and 2 for the unit. Once state
            // 2 is reached, every remaining character, spaces included, joins the unit.
            state = 0;
            string number = "";
            unit = default(IdentifierModels.IdentifierHolder);
            unit.Identifier = "";

            int length = param?.Length ?? 0;
            for (int i = 1; i <= length; i++)
            {
                ch = param[i - 1];
                switch (state)
                {
                    case 0:
                        // Any number of '*' characters only set the flag. A '*' after the number
                        // starts falls into the unit instead.
                        if (ch == '*')
                            relative = true;
                        else
                        {
                            state = 1;
                            number = Borland.Delphi.Units.System.CharToString(ch);
                        }
                        break;
                    case 1:
                        if (ch == ' ' || ch == '+' || ch == '-' || ch == '.' || (ch >= '0' && ch <= '9'))
                        {
                            number += Borland.Delphi.Units.System.CharToString(ch);
                        }
                        else
                        {
                            state = 2;
                            unit.Identifier = Borland.Delphi.Units.System.CharToString(ch);
                        }
                        break;
                    case 2:
                        unit.Identifier += Borland.Delphi.Units.System.CharToString(ch);
                        break;
                }
            }
            // Drops spaces that sat between the number and the unit, as in "12 ab", where the
            // number collects "12 " before the unit begins.
            number = Borland.Vcl.Units.SysUtils.Trim(number);

            try
            {
                // Text that does not parse, including an empty parameter, yields 0, so a missing
                // coordinate lands on the base edge rather than failing the page.
                value = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(number);
            }
            catch (System.Exception)
            {
                value = 0;
            }

            // A leading minus nudges the value just below zero, so that even "-0" counts as
            // negative. The callers then measure from the far edge: "-0" places the coordinate on
            // the right or bottom edge instead of the left or top.
            if ((number?.Length ?? 0) > 0 && number[0] == '-')
            {
                value -= 0.0000001;
            }

            // The unit names come from resource strings and are matched ignoring case. Each branch
            // multiplies by 1440 twips per inch over its unit's size in inches; for example, 2.54
            // in the first branch gives 1440 twips.
            if (UnitIs(ref unit, Strings.ResourceStrings.ResolveString(646498)))
            {
                result = value * 1440 / 2.54;
            }
            else if (UnitIs(ref unit, Strings.ResourceStrings.ResolveString(646506)))
            {
                result = value * 1440 / 2.54 / 10;
            }
            else if (UnitIs(ref unit, Strings.ResourceStrings.ResolveString(646514)))
            {
                result = value * 1440;
            }
            else if (UnitIs(ref unit, Strings.ResourceStrings.ResolveString(646522)))
            {
                result = value * 1440 / 72;
            }
            else
            {
                // A missing or unrecognised unit counts the value in printer dots. For example,
                // 300 at DpiX 600 gives 300 * 1440 / 600 = 720 twips.
                result = value * 1440 / record.Printer.DpiX;
            }

            return result;
        }

        private static bool UnitIs([System.Runtime.InteropServices.In]ref IdentifierModels.IdentifierHolder unit, [System.Runtime.InteropServices.In]string name)
        {
            // CompareText compares without regard to case, so "AB" and "ab" match the same unit
            // name.
            return Borland.Vcl.Units.SysUtils.CompareText(name, unit.Identifier) == 0;
        }

        /// <summary>
        /// Returns an x position relative to the left of the print area, given the 1-based
        /// parameter index. Absolute measures count from the page edge and relative ones from the
        /// print area; negative measures count back from the right. With Left 100, Right 4900,
        /// PageWidth 5000 and offset 300, the results are 200 for absolute positive, 4600 for
        /// absolute negative, 300 for relative positive and 4500 for relative negative.
        /// </summary>
        private static int ToPageX([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index)
        {
            double twips;
            int offset, result;
            bool relative = false;

            twips = ParseTwips(ref record, index, ref relative);

            // The sign only chooses the edge, so the magnitude is rounded to whole twips before
            // the printer converts it to device units.
            offset = record.Printer.TwipsToX((int)System.Math.Round(System.Math.Abs(twips)));

            if (relative)
            {
                if (twips >= 0)
                    result = offset;
                else
                    result = record.Bounds.Right - record.Bounds.Left - offset;
            }
            else
            {
                if (twips >= 0)
                {
                    // Subtracting the print area's left turns a page-edge offset into a canvas
                    // coordinate, so points inside the unprintable margin come out negative.
                    result = offset - record.Bounds.Left;
                }
                else
                {
                    result = record.Printer.PageWidth - record.Bounds.Left - offset;
                }
            }

            return result;
        }

        /// <summary>
        /// Does the same as ToPageX on the vertical axis, using Top, Bottom and PageHeight. With
        /// Top 150, Bottom 6850, PageHeight 7000 and offset 300, an absolute positive measure gives
        /// 150 and an absolute negative one gives 7000 - 150 - 300 = 6550.
        /// </summary>
        private static int ToPageY([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index)
        {
            double twips;
            int offset, result;
            bool relative = false;

            twips = ParseTwips(ref record, index, ref relative);

            offset = record.Printer.TwipsToY((int)System.Math.Round(System.Math.Abs(twips)));

            if (relative)
            {
                if (twips >= 0)
                    result = offset;
                else
                    result = record.Bounds.Bottom - record.Bounds.Top - offset;
            }
            else
            {
                if (twips >= 0)
                {
                    result = offset - record.Bounds.Top;
                }
                else
                {
                    result = record.Printer.PageHeight - record.Bounds.Top - offset;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts a measure to a pen width in device pixels, never below 1. For example, 30 twips
        /// at DpiX 600 gives 18000, then Math.Round(12.5) gives 12 under banker's rounding, while 2
        /// twips gives 1200, which is 1440 or less, so the width becomes 1.
        /// </summary>
        private static int ToPenWidth([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]int index)
        {
            int width;
            bool relative = false;

            // The relative flag is ignored here. A negative measure ends up at or below 1440 after
            // the multiply and so also gives width 1.
            width = (int)System.Math.Round(ParseTwips(ref record, index, ref relative));

            width *= record.Printer.DpiX;

            if (width > 1440)
                width = (int)System.Math.Round(width / 1440d);
            else
                width = 1;

            return width;
        }

        /// <summary>
        /// Parameters 1 to 4 of the current line are left, top, right and bottom, and each goes
        /// through the edge rules of ToPageX and ToPageY.
        /// </summary>
        private static System.Drawing.Rectangle ReadRect([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record)
        {
            Borland.Vcl.TRect rect = default(Borland.Vcl.TRect);

            rect.Left = ToPageX(ref record, 1);
            rect.Top = ToPageY(ref record, 2);
            rect.Right = ToPageX(ref record, 3);
            rect.Bottom = ToPageY(ref record, 4);

            // A right or bottom edge that lands before its left or top edge collapses to zero size
            // instead of producing an inverted rectangle.
            rect.Right = System.Math.Max(rect.Left, rect.Right);
            rect.Bottom = System.Math.Max(rect.Top, rect.Bottom);

            return LorlaRel.NDK.Units.GisDefs.ConvertRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        /// <summary>
        /// Each PrintXxx method returns false only when the numbered entry is missing, which ends
        /// that pass in doPrintPage. An entry that exists returns true even if nothing could be
        /// drawn for it.
        /// </summary>
        private static bool PrintFill([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            Borland.Vcl.TColor color;
            System.Drawing.Rectangle rect;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646530), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646578), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                // Tokenizes the entry into the record, so ReadRect and GetParam below read this
                // line's parameters.
                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                // Parameter 5 gives the fill colour, defaulting to silver when missing.
                color = LorlaRel.NDK.Units.GisParams.ParamColor(GetParam(ref record, 5), Borland.Vcl.TColor.clSilver);

                record.Gdi.Brush.Reset();
                record.Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
                record.Gdi.Brush.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(color);
                record.Gdi.Pen.Reset();
                // The pen is reset to width 0 before FillRect, so only the brush paints the area.
                record.Gdi.Pen.Width = 0;
                record.Gdi.FillRect(rect);
            }

            return result;
        }

        /// <summary>
        /// Draws viewer slot index into the rectangle, using the stored extent and scale, and
        /// records the scale actually printed so later legend and scale passes can use it.
        /// </summary>
        private static bool PrintViewer([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;
            double scale;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646592), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646640), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                // A template entry with no viewer in that slot is consumed but draws nothing, and
                // its printed scale stays unrecorded, which reads back as 0.
                if (template[index] != null)
                {
                    scale = template.get_GIS_ViewerScale(index);
                    // The scale goes in by reference, and whatever value PrintRect leaves in it is
                    // the one recorded below.
                    template[index].PrintRect(record.Gdi, rect, template.get_GIS_ViewerExtent(index), ref scale);

                    // This store is why doPrintPage must run the viewer pass before the legend and
                    // scale passes.
                    SetPrintedScale(ref record, index, scale);
                }
            }

            return result;
        }

        private static bool PrintLegend([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646654), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646702), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                if (template.get_GIS_Legend(index) != null)
                    template.get_GIS_Legend(index).PrintRect(record.Gdi, rect, GetPrintedScale(ref record, record.Count));
            }

            return result;
        }

        private static bool PrintScale([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646722), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646770), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                // A scale control is tied to a viewer object rather than a slot number, so this
                // searches the slots from 1 for that viewer and uses the scale recorded for the
                // first match.
                if (template.get_GIS_Scale(index) != null)
                {
                    int count = template.viewers?.Length ?? 0;
                    // If no slot holds the control's viewer, nothing is drawn, though the entry
                    // still counts as present.
                    for (int i = 1; i < count; i++)
                    {
                        if (object.Equals(template[i], template.get_GIS_Scale(index).GIS_Viewer))
                        {
                            template.get_GIS_Scale(index).PrintRect(record.Gdi, rect, GetPrintedScale(ref record, i));
                            break;
                        }
                    }
                }
            }

            return result;
        }

        private static bool PrintImage([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;
            string path;
            Borland.Vcl.TPicture picture;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646788), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646836), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                path = GetParam(ref record, 5);
                // Parameter 5 is resolved against the folder of the template path, so a relative
                // picture path in a template file is read from that file's folder.
                path = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute(LorlaRel.NDK.Units.GisDefs.GetFilePath(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", template.TemplatePath)), path);

                picture = new Borland.Vcl.TPicture();
                try
                {
                    // Any failure to load or draw the picture is caught, and a solid gray box of
                    // the same rectangle marks the spot, so one bad picture does not stop the
                    // page.
                    try
                    {
                        picture.LoadFromFile(path);
                        record.Gdi.StretchDrawSimple(rect, picture.Graphic);
                    }
                    catch (System.Exception)
                    {
                        record.Gdi.Brush.Reset();
                        record.Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
                        record.Gdi.Brush.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clGray);
                        record.Gdi.Pen.Reset();
                        record.Gdi.Pen.Width = 0;
                        record.Gdi.FillRect(rect);
                    }
                }
                finally
                {
                    // The picture object is freed whether drawing succeeded or the fallback ran.
                    picture.Free();
                }
            }

            return result;
        }

        private static bool PrintText([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;
            Borland.Vcl.TColor color;
            string fontName;
            int fontSize;
            System.Drawing.FontStyle fontStyle;
            Borland.Vcl.TFontCharset charset;
            DRAROVEL_LabelAlignment alignment;
            Borland.Vcl.TPoint origin;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646858), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646906), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                // Parameters 5 to 10 give alignment, colour, font name, size, style and charset.
                // Each missing one falls back to left, black, the resource font name, 14, regular
                // and the charset of the constructor's viewer.
                alignment = LorlaRel.NDK.Units.GisParams.ParamAlignment(GetParam(ref record, 5), DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify);
                color = LorlaRel.NDK.Units.GisParams.ParamColor(GetParam(ref record, 6), Borland.Vcl.TColor.clBlack);
                fontName = LorlaRel.NDK.Units.GisParams.ParamString(GetParam(ref record, 7), Strings.ResourceStrings.ResolveString(646922));
                fontSize = LorlaRel.NDK.Units.GisParams.ParamInteger(GetParam(ref record, 8), 14);
                fontStyle = LorlaRel.NDK.Units.GisParams.ParamFontStyle(GetParam(ref record, 9), System.Drawing.FontStyle.Regular);
                charset = LorlaRel.NDK.Units.GisParams.ParamFontCharset(GetParam(ref record, 10), (Borland.Vcl.TFontCharset)template.viewer.GdiCharset);

                record.Gdi.Brush.Reset();
                // A clear brush leaves the area behind the text unpainted.
                record.Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
                record.Gdi.Font.Reset();
                record.Gdi.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(color);
                record.Gdi.Font.Name = fontName;
                record.Gdi.Font.Size = fontSize;
                // The VCL style set is rebuilt from the System.Drawing flags one flag at a time.
                // Clearing it first drops any style left from the previous element.
                record.Gdi.Font.Style = 0;
                if ((fontStyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold)
                    record.Gdi.Font.Style = record.Gdi.Font.Style | Borland.Vcl.TFontStyles.fsBold;
                if ((fontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
                    record.Gdi.Font.Style = record.Gdi.Font.Style | Borland.Vcl.TFontStyles.fsItalic;
                if ((fontStyle & System.Drawing.FontStyle.Underline) ==
                    System.Drawing.FontStyle.Underline)
                    record.Gdi.Font.Style = record.Gdi.Font.Style | Borland.Vcl.TFontStyles.fsUnderline;
                if ((fontStyle & System.Drawing.FontStyle.Strikeout) ==
                    System.Drawing.FontStyle.Strikeout)
                    record.Gdi.Font.Style = record.Gdi.Font.Style | Borland.Vcl.TFontStyles.fsStrikeOut;
                record.Gdi.Font.GdiCharset = (byte)charset;

                // The text hangs from the top of the rectangle. For centred text with Left 100 and
                // Right 500, the origin x is 300 and the GDI alignment centres the text on it.
                origin.Y = rect.Top;
                switch (alignment)
                {
                    case DRAROVEL_LabelAlignment.gisLabelAlignmentCenter:
                        origin.X = rect.Left + (rect.Right - rect.Left) / 2;
                        record.Gdi.SetTextAlign(TextAlignCenter);
                        break;
                    case DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify:
                        origin.X = rect.Right;
                        record.Gdi.SetTextAlign(TextAlignRight);
                        break;
                    default:
                        origin.X = rect.Left;
                        record.Gdi.SetTextAlign(TextAlignLeft);
                        break;
                }

                // The text shown comes from the texts array at the same number as the template
                // entry, not from the entry itself. An empty text still consumes the entry.
                if (Borland.Delphi.Units.System.CompareStrings(template.get_Text(index), "") != 0)
                {
                    // TextRect clips the drawing to the rectangle, so text longer than the box is
                    // cut off.
                    record.Gdi.TextRect(rect, origin.X, origin.Y, template.get_Text(
                      index));
                }
            }

            return result;
        }

        /// <summary>
        /// Outlines the rectangle with a pen whose colour comes from parameter 5 (default black)
        /// and whose width comes from parameter 6 through ToPenWidth.
        /// </summary>
        private static bool PrintFrame([System.Runtime.InteropServices.In]ref PrinterData.PrinterRecord record, [System.Runtime.InteropServices.In]DRAROVEL_TemplatePrint template, [System.Runtime.InteropServices.In]int index)
        {
            string line;
            bool result;
            System.Drawing.Rectangle rect;
            Borland.Vcl.TColor color, width;

            line = template.iniFile.ReadString(Strings.ResourceStrings.ResolveString(646936), Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(646984), new object[] { index }), "");

            if (Borland.Delphi.Units.System.CompareStrings(line, "") == 0)
            {
                result = false;
            }
            else
            {
                result = true;

                record.Tokenizer.ExecuteEx(line);

                rect = ReadRect(ref record);

                color = LorlaRel.NDK.Units.GisParams.ParamColor(GetParam(ref record, 5), Borland.Vcl.TColor.clBlack);

                width = (Borland.Vcl.TColor)ToPenWidth(ref record, 6);

                record.Gdi.Brush.Reset();
                // A clear brush leaves the inside of the frame untouched.
                record.Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
                record.Gdi.Pen.Reset();
                record.Gdi.Pen.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(color);
                record.Gdi.Pen.Width = (int)width;
                record.Gdi.Rectangle(rect);
            }

            return result;
        }

        /// <summary>
        /// Event handler for the viewer's PrintPage event. It draws every template element onto the
        /// supplied canvas using the supplied printer's measurements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void doPrintPage([System.Runtime.InteropServices.In]object _sender, [System.Runtime.InteropServices.In]DRAROVEL_PrintPageEventArgs _e)
        {
            // One record is shared by all passes. It carries the tokenizer, printer, canvas, print
            // area, the current entry number in Count, and the printed scales that the viewer pass
            // stores in Widths.
            PrinterData.PrinterRecord record = default(PrinterData.PrinterRecord);

            // With no template assigned yet there are no entries to lay out.
            if (iniFile == null)
                return;

            // A single tokenizer is reused for every entry and freed in the finally block, even if
            // a pass throws.
            record.Tokenizer = new DRAROVEL_Tokenizer();
            try
            {
                record.Printer = _e.Printer;
                record.Gdi = _e.Canvas;

                // Every coordinate from ToPageX and ToPageY is relative to this print area.
                record.Bounds = record.Printer.PrintArea;

                // The passes run in a fixed order, so later kinds paint over earlier ones. Fills
                // are drawn first and frames last, on top of everything. Each pass stops at its
                // first missing entry number or after 999 entries.
                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintFill(ref record, this, record.Count))
                        break;
                }

                // Must run before the legend and scale passes, because it records the printed
                // scales they read.
                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintViewer(ref record, this, record.Count))
                        break;
                }

                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintLegend(ref record, this, record.Count))
                        break;
                }

                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintScale(ref record, this, record.Count))
                        break;
                }

                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintImage(ref record, this, record.Count))
                        break;
                }

                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintText(ref record, this, record.Count))
                        break;
                }

                for (record.Count = 1; record.Count < 1000; record.Count++)
                {
                    if (!PrintFrame(ref record, this, record.Count))
                        break;
                }
            }
            finally
            {
                record.Tokenizer.Free();
            }
        }

        /// <summary>
        ///   Create an GIS_TemplatePrint.
        /// </summary>
        /// <param name="_viewer">
        ///   data model ( set default viewer's size and extent )
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_TemplatePrint([System.Runtime.InteropServices.In]DRAROVEL_Viewer _viewer)
        {
            // The viewer is stored before Reset so that Reset can place it in slot 1 with its
            // current visible extent.
            viewer = _viewer;
            Reset();
            // Subscribing here means each page the viewer prints is laid out by this template
            // until Dispose unsubscribes.
            if (viewer != null)
                viewer.PrintPage += doPrintPage;
        }

        /// <summary>
        ///   Destroy an object along with internal allocations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Later calls do nothing, so Dispose can be called more than once.
            if (!Disposed_)
            {
                // Unhooks the page handler, so the viewer stops laying out pages with a disposed
                // template.
                if (viewer != null)
                    viewer.PrintPage -= doPrintPage;
                object ini;
                ini = iniFile;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref ini);
                iniFile = ini as Borland.Vcl.TMemIniFile;
                Disposed_ = true;
            }
        }

        /// <summary>
        ///   Reset state ( including viewer list )
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Clears every per-slot array, texts included.
            viewers = null;
            viewerExtents = null;
            viewerScales = null;
            legends = null;
            scaleControls = null;
            texts = null;

            if (viewer != null)
            {
                // Slot 1 is seeded with the constructor's viewer and its visible extent at the
                // time of the reset, so a template referring to viewer 1 works without setup.
                this[1] = viewer;
                set_GIS_ViewerExtent( 1,   viewer.VisibleExtent );
            }
        }

        /// <summary>
        ///   Path to the template being used.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TemplatePath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Empty after a template set as text. It keeps its value when one loads from a
                // stream only if a file had set it earlier, because SetTemplateText clears it.
                return templatePath;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Assigning a path loads and parses that file immediately.
                LoadTemplateFile(value);
            }
        }

        /// <summary>
        ///   Stream containing template.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStream TemplateStream
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return templateStream;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Assigning a stream reads it straight away, from its current position.
                LoadTemplateFromStream(value);
            }
        }

        /// <summary>
        ///   Text of the template.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TemplateText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return templateText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Assigning text replaces the parsed template and frees the previous INI file.
                SetTemplateText(value);
            }
        }

        /// <summary>
        ///   List of viewers.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("GIS_Viewer")]
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_Viewer this[[System.Runtime.InteropServices.In]int _idx]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Named GIS_Viewer for other languages. The print methods use it as
                // template[index].
                return GetViewer(_idx);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Assigning past the end grows the viewer array.
                SetViewer(_idx, value);
            }
        }

        /// <summary>
        ///   List of viewers extents.
        /// </summary>
        /// <param name="_idx">Viewer index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public DRAROVEL_Extent get_GIS_ViewerExtent([System.Runtime.InteropServices.In]int _idx)
        {
            // Index 0 or an index outside the array gives the GisWholeWorld extent.
            return GetViewerExtent(_idx);
        }

        /// <summary>
        ///   List of viewers extents.
        /// </summary>
        /// <param name="_idx">
        ///   Viewer index.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void set_GIS_ViewerExtent([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]DRAROVEL_Extent _ext)
        {
            SetViewerExtent(_idx, _ext);
        }

        /// <summary>
        ///   List of viewers scale.
        /// </summary>
        /// <param name="_idx">Viewer index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public double get_GIS_ViewerScale([System.Runtime.InteropServices.In]int _idx)
        {
            // Returns the scale set by the caller, not the one recorded while printing. Unset
            // slots give 0.
            return GetViewerScale(_idx);
        }

        /// <summary>
        ///   List of viewers scale.
        /// </summary>
        /// <param name="_idx">
        ///   Viewer index.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void set_GIS_ViewerScale([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]double _val)
        {
            SetViewerScale(_idx, _val);
        }

        /// <summary>
        ///   List of viewer's legends.
        /// </summary>
        /// <param name="_idx">Viewer index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public DRAROVEL_ControlLegend get_GIS_Legend([System.Runtime.InteropServices.In]int _idx)
        {
            return GetLegend(_idx);
        }

        /// <summary>
        ///   List of viewer's legends.
        /// </summary>
        /// <param name="_idx">
        ///   Viewer index.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void set_GIS_Legend([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]DRAROVEL_ControlLegend _obj)
        {
            SetLegend(_idx, _obj);
        }

        /// <summary>
        ///   List of viewer's scales.
        /// </summary>
        /// <param name="_idx">Viewer index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public DRAROVEL_ControlScale get_GIS_Scale([System.Runtime.InteropServices.In]int _idx)
        {
            return GetScaleControl(_idx);
        }

        /// <summary>
        ///   List of viewer's scales.
        /// </summary>
        /// <param name="_idx">
        ///   Viewer index.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void set_GIS_Scale([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]DRAROVEL_ControlScale _obj)
        {
            SetScaleControl(_idx, _obj);
        }

        /// <summary>
        ///   Texts supplied by user.
        /// </summary>
        /// <param name="_idx">
        ///   item index ( &gt;=1 )
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string get_Text([System.Runtime.InteropServices.In]int _idx)
        {
            // Returns an empty string for index 0 or outside the array, after the template's texts
            // have been loaded.
            return GetText(_idx);
        }

        /// <summary>
        ///   Texts supplied by user.
        /// </summary>
        /// <param name="_idx">
        ///   item index ( &gt;=1 )
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Text([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]string _txt)
        {
            SetText(_idx, _txt);
        }

        /// <summary>
        ///   Texts supplied by user.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Texts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Texts from index 1 up, joined with the resource separator.
                return JoinTexts();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Splits on '|' and writes the parts into slots 1, 2 and so on, leaving later
                // slots unchanged.
                SplitTexts(value);
            }
        }

        /// <summary>
        /// Delphi-style helpers that forward to TObjectHelper for this instance or for the class
        /// reference passed as Self.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level helpers take the class reference as Self, such as
        /// TemplatePrintClass.Instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static string ClassName(TemplatePrintClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static bool ClassNameIs(TemplatePrintClass Self, [System.Runtime.InteropServices.In]string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TemplatePrintClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static System.Type ClassInfo(TemplatePrintClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static bool InheritsFrom(TemplatePrintClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static System.Reflection.MemberInfo MethodAddress(TemplatePrintClass Self, [System.Runtime.InteropServices.In]string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute( 4)]
        public static string MethodName(TemplatePrintClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Looks up a field of this instance by name through TObjectHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In]string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Forwards a message to this object's handlers through TObjectHelper, passing it by
        /// reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// LorlaRel_TemplatePrint class type
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TemplatePrintClass : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// The single class-reference object, created once by the static constructor.
            /// </summary>
            public static TemplatePrintClass Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TemplatePrintClass()
            {
                // Ties this class reference to DRAROVEL_TemplatePrint, so the TObjectHelper calls
                // above report on that type.
                FInstanceTypeHandle =  typeof(DRAROVEL_TemplatePrint).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TemplatePrintClass()
            {
                // Runs before first use of the class, so Instance is never null when read through
                // this type.
                Instance = new TemplatePrintClass();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In]DRAROVEL_Viewer _viewer)
            {
                // Builds a new template printer that hooks the given viewer's PrintPage event,
                // exactly as the public constructor does.
                return new DRAROVEL_TemplatePrint(_viewer);
            }
        }
    }
}
