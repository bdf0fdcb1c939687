/*
 * Loads a project file in one of four formats into a DRAROVEL_Viewer. Import chooses a reader by
 * upper-cased file extension. Each reader closes the viewer before it reads, parses the file,
 * creates layers through GisRegistredLayers.GisCreateLayer, styles the vector ones and adds them
 * to the viewer. The text readers share ReadToken, which peels one token at a time off a string
 * passed by ref. Each reader keeps its parsing state in one struct (ExportJob, LayerExport or
 * TokenizingState) and passes it by ref from one helper to the next. Layers that cannot be added
 * are collected as text and thrown as one EGIS_Exception from a finally block when the import
 * ends.
 */
using System;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK {
    /// <summary>
    /// Holds the target viewer and the per-format readers. The public entry point is Import;
    /// IsSupported answers the same extension question without touching the file system.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisImportProject")]
    public class DRAROVEL_ImportProject {
        /// <summary>
        /// Target of every import; the readers close it, add layers to it and set its extent. The
        /// parameterless constructor leaves it null, so it must be set before any import runs.
        /// </summary>
        internal DRAROVEL_Viewer viewer;

        /// <summary>
        /// Returns a new array of the requested length holding the first min(source.Length, length)
        /// elements of source; the remaining slots keep their default value. A negative length is
        /// treated as zero and a null source gives an all-default array. For example, a source of 3
        /// items resized to 5 keeps items 0 to 2 and leaves slots 3 and 4 at their default. The
        /// readers call it with index + 1 to grow an array one slot at a time.
        /// </summary>
        private static T[] ResizeArray<T>(T[] source, int length) {
            if (length < 0)
                length = 0;
            T[] result = new T[length];
            if (length > 0 && source != null) {
                int count = source.Length;
                if (count > length)
                    count = length;
                if (count > 0)
                    System.Array.Copy(source, result, count);
            }
            return result;
        }

        /// <summary>
        /// Upper-cases text for case-insensitive marker tests. When CompareStrings reports text
        /// equal to null it returns an empty string instead, so HasText and the comparisons below
        /// never see a null line (for example, job.Title before the first ReadLine).
        /// </summary>
        private static string UpperOrEmpty(string text) {
            if (Borland.Delphi.Units.System.CompareStrings(text, null) != 0)
                return text.ToUpper();
            return "";
        }

        /// <summary>
        /// Substring test: true when Pos finds part inside text at or beyond GisDefs.StringFirst().
        /// It matches anywhere in the line, not only at its start.
        /// </summary>
        private static bool HasText(string part, string text) {
            return Borland.Delphi.Units.System.Pos(part, text) > GisDefs.StringFirst() - 1;
        }

        /// <summary>
        /// Parses an integer and turns any exception from StrToInt into 0. For example, "12" gives
        /// 12 and "abc" or an empty string gives 0. ApplyMapInfoLayers relies on this so that a
        /// malformed style value falls back to 0 instead of aborting the import.
        /// </summary>
        private static int ToIntOrZero(string text) {
            int result;
            try {
                result = Borland.Vcl.Units.SysUtils.StrToInt(text);
            }
            catch (System.Exception) {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Removes the next token from text and returns it. Delimiters met before any token
        /// character are skipped, and the first delimiter after a token character ends the token.
        /// Once a double quote is seen, spaces and parentheses count as token characters, so a
        /// quoted name with spaces comes back whole and without its quotes. Callers often call it
        /// once and discard the result to step over a keyword before reading the value that
        /// follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadToken(ref string text) {
            int position = GisDefs.StringFirst();
            int kind;
            int state;
            // state becomes 5 after a quote is seen and stays 5 for the rest of the scan; it
            // changes how spaces and parentheses are classified and adds a step when the remainder
            // is cut.
            string token = "";
            state = 0;
            // An empty text is left unchanged and gives an empty token.
            if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0) {
                while (position < GisDefs.StringLast(text)) {
                    position++;
                    char current = text[position - 1];
                    // Classifies the current character: 0 is a token character, and any positive
                    // kind is a delimiter (1 space, 2 and 3 parentheses, 4 tab, 5 quote, 6 comma,
                    // 7 NUL, 8 colon).
                    switch (current) {
                        case '\t':
                            kind = 4;
                            break;
                        case '\0':
                            kind = 7;
                            break;
                        case ' ':
                            kind = 1;
                            // Inside a quoted token a space is kept as part of the token instead
                            // of ending it.
                            if (state == 5)
                                kind = 0;
                            break;
                        case '(':
                            kind = 2;
                            if (state == 5)
                                kind = 0;
                            break;
                        case ')':
                            kind = 3;
                            if (state == 5)
                                kind = 0;
                            break;
                        case '"':
                            kind = 5;
                            state = 5;
                            break;
                        case ',':
                            kind = 6;
                            break;
                        // A colon followed by a slash or backslash is kept as a token character,
                        // so a path with a drive prefix such as C:\maps stays one token instead of
                        // splitting at the colon.
                        case ':':
                            kind = 8;
                            char next = text[position];
                            if (next == '/' || next == '\\')
                                kind = 0;
                            break;
                        default:
                            kind = 0;
                            break;
                    }

                    // Three cases: a token character is always appended; a delimiter while the
                    // token is still empty is skipped; a delimiter after at least one token
                    // character ends the scan. A closing quote takes the third case, since by then
                    // the token holds the quoted text.
                    if (kind <= 0 || Borland.Delphi.Units.System.CompareStrings(token, "") != 0) {
                        if (kind > 0 && Borland.Delphi.Units.System.CompareStrings(token, "") != 0)
                            break;
                        if (kind == 0)
                            token += Borland.Delphi.Units.System.CharToString(text[position - 1]);
                    }
                }

                // After a quoted token the position moves one further, past the closing quote, so
                // the next call does not see it as an opening quote.
                if (state == 5)
                    position++;
                // The caller's text is replaced by what follows the token (CopyStringPart from
                // position, with 8192 as the length), so repeated calls walk along the line.
                text = Borland.Delphi.Units.System.CopyStringPart(text, position, 8192);
            }

            return token;
        }

        /// <summary>
        /// Returns path with every forward slash replaced by a backslash. For example,
        /// "data/roads.shp" becomes "data\roads.shp". An empty path gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string NormalizePath(string path) {
            int index, last;
            string result;
            System.Text.StringBuilder builder = new System.Text.StringBuilder(path);
            try {
                // last is set to Length and index counts up to it, so the do-while visits each
                // index from 0 to Length - 1. The last >= index guard keeps the do-while from
                // running on an empty builder.
                last = builder.Length - 1;
                index = 0;
                if (last >= index) {
                    last++;
                    do {
                        if (builder[index] == '/')
                            builder[index] = '\\';
                        index++;
                    }
                    while (index != last);
                }

                result = builder.ToString();
            }
            finally {
                // The builder is released through GisDefs.FreeObject in the finally block, which
                // runs after the result string has already been taken.
                object holder = builder;
                GisDefs.FreeObject(ref holder);
                builder = holder as System.Text.StringBuilder;
            }

            return result;
        }

        /// <summary>
        /// Splits a packed integer colour into bytes and formats them with a resource format
        /// string. The low byte is passed last and the high part first. For example, 660510
        /// (0x0A141E) gives red 30, green 20 and blue 10, passed as (10, 20, 30). blue is value /
        /// 256 without masking, so bits above the third byte stay in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string FormatRgb(int color) {
            int value = color;
            int red = value % 256;
            value /= 256;
            int green = value % 256;
            int blue = value / 256;
            // The format string comes from resources, and the arguments are passed in the order
            // blue, green, red.
            string format = Strings.ResourceStrings.ResolveString(579192);
            string result;
            object[] args = new object[] {
                blue,
                green,
                red
            };

            result = Borland.Vcl.Units.SysUtils.Format(format, args);
            return result;
        }

        /// <summary>
        /// Builds a text colour from a packed uint for GisParams.ParamColor, with red taken from
        /// the low byte and written first. For example, 0x123456 gives red 86, green 52 and blue
        /// 18, joined by two resource separators. Its order is the reverse of FormatRgb's
        /// arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ColorToRgbString(uint color) {
            int rest;
            // Only red is masked; blue is rest / 256, so a set top byte makes blue larger than
            // 255.
            int red = (int)color & 255;
            rest = (int)(color >> 8);
            int green = rest % 256;
            int blue = rest / 256;
            return System.Convert.ToString(red) + Strings.ResourceStrings.ResolveString(579212) + System.Convert.ToString(green) + Strings.ResourceStrings.ResolveString(579218) + System.Convert.ToString(blue);
        }

        /// <summary>
        /// Reads a MapInfo-style workspace in four forward passes over one stream: tables, layer
        /// names, view settings, then layer settings. ApplyMapInfoLayers then turns the collected
        /// data into viewer layers. The stream is never rewound between passes, so each section
        /// must follow the previous one. If a section is missing, its pass reads to the end of the
        /// file and the passes after it find nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void importMapInfo_6x(string _path) {
            // job.Comment collects the error text of every layer that fails to be added, and it is
            // thrown as one exception in the outer finally.
            ExportJob job = default(ExportJob);
            job.Comment = "";
            try {
                int layerCount = 0;
                // job.Author holds the project's directory, which ApplyMapInfoLayers uses to
                // resolve the relative table file names.
                job.Author = GisDefs.GetFileDir(_path);
                if (Borland.Delphi.Units.System.CompareStrings(_path, "") != 0) {
                    viewer.Close();
                    job.Stream = new DRAROVEL_BufferedFileStream(_path, DRAROVEL_StreamMode.gisStreamRead);
                    object stream;
                    try {
                        // Each pass tests job.Title before reading a new line. This matters
                        // because a section reader returns with job.Title still holding the line
                        // that ended its section, and that line can be the next section's header.
                        while (!(job.Stream.Eof())) {
                            if (HasText(Strings.ResourceStrings.ResolveString(579224), UpperOrEmpty(job.Title))) {
                                ReadTables(this, ref job);
                                break;
                            }

                            job.Title = job.Stream.ReadLine();
                        }

                        // Layer names are searched only after the table pass has stopped, from the
                        // current stream position.
                        while (!(job.Stream.Eof())) {
                            if (HasText(Strings.ResourceStrings.ResolveString(579248), UpperOrEmpty(job.Title))) {
                                ReadLayerNames(this, ref job);
                                break;
                            }

                            job.Title = job.Stream.ReadLine();
                        }

                        // The view-settings pass fills job.Origin and job.Scale, which
                        // ApplyMapInfoLayers later uses to centre the view.
                        while (!(job.Stream.Eof())) {
                            if (HasText(Strings.ResourceStrings.ResolveString(579268), UpperOrEmpty(job.Title))) {
                                ReadViewSettings(this, ref job);
                                break;
                            }

                            job.Title = job.Stream.ReadLine();
                        }

                        // ReadLayerSettings returns the number of layer blocks it counted. That
                        // number is passed on to ApplyMapInfoLayers.
                        while (!(job.Stream.Eof())) {
                            if (HasText(Strings.ResourceStrings.ResolveString(579286), UpperOrEmpty(job.Title))) {
                                layerCount = ReadLayerSettings(this, ref job);
                                break;
                            }

                            job.Title = job.Stream.ReadLine();
                        }
                    }
                    finally {
                        // The stream is released even when a section reader throws, and job.Stream
                        // is set from what FreeObject leaves in the holder.
                        stream = job.Stream;
                        GisDefs.FreeObject(ref stream);
                        job.Stream = stream as DRAROVEL_BufferedFileStream;
                    }
                }

                // Runs even when _path is empty; in that case job.Tags is null, no layer is
                // created, and only the viewer's extent is recalculated.
                ApplyMapInfoLayers(this, ref job, layerCount);
            }
            finally {
                // Reports all failed layers together. Because this throw is in a finally block, it
                // replaces any exception that is already propagating.
                if (Borland.Delphi.Units.System.CompareStrings(job.Comment, "") != 0)
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERMISSED, job.Comment, 0);
            }

        }

        /// <summary>
        /// Reads an ArcView-style project in three phases. First it finds the name of the source
        /// block. If that name is empty, it tries a fallback line. Then it rescans the file to
        /// collect the block's key list into data.Keys. ImportArcViewThemes then reads one theme
        /// per key. The stream wraps to the start at end of file, so rescans work by resetting
        /// Position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void importArcView_3x(string _path) {
            LayerExport data = default(LayerExport);
            data.Caption = "";
            int keyIndex;
            bool finished;
            int lineCount;
            ImportNamePairs.ImportNames names = default(ImportNamePairs.ImportNames);
            try {
                bool found = false;
                // data.Label is the project's directory; ImportArcViewThemes resolves each theme's
                // file name against it.
                data.Label = GisDefs.GetFileDir(_path);
                try {
                    viewer.Close();
                    data.Stream = new DRAROVEL_BufferedFileStream(_path, DRAROVEL_StreamMode.gisStreamRead);
                    object stream;
                    try {
                        data.Index = 0;
                        // Phase one: stops at the first line that holds the start marker. Once
                        // found is true, the outer loop ends on its next check.
                        while (!(data.Stream.Eof())) {
                            if (found)
                                break;
                            ReadNextLine(ref data);
                            if (HasText(Strings.ResourceStrings.ResolveString(579304), data.Name)) {
                                // Inside the block, the second token of the first line that holds
                                // the key marker becomes the source name. The loop also ends at
                                // the block's end marker. ReadNextLine wraps at end of file, so
                                // this loop is not ended by end of file.
                                while (!(IsEndMarker(data.Name))) {
                                    ReadNextLine(ref data);
                                    if (HasText(Strings.ResourceStrings.ResolveString(579326), data.Name)) {
                                        // The first ReadToken discards the leading keyword; the
                                        // second returns the value.
                                        ReadToken(ref data.Name);
                                        names.Source = ReadToken(ref data.Name);
                                        break;
                                    }

                                }

                                found = true;
                            }

                        }

                        // Fallback when the block gave no name: rescans from the top for another
                        // marker and takes the line's text after the position of a second resource
                        // string, plus one.
                        if (Borland.Delphi.Units.System.CompareStrings(names.Source, "") == 0) {
                            data.Stream.Position = 0;
                            data.Index = 0;
                            while (!(data.Stream.Eof())) {
                                ReadNextLine(ref data);
                                if (HasText(Strings.ResourceStrings.ResolveString(579352), data.Name)) {
                                    names.Source = Borland.Delphi.Units.System.CopyStringPart(data.Name, Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(579368), data.Name) + 1, 8192);
                                    break;
                                }

                            }

                        }

                        // lineCount runs across every rescan, not only the current one, so it
                        // limits the total work of the loop below.
                        lineCount = 0;
                        finished = false;
                        // Repeats full scans until the source block has been read to its end
                        // marker. When the block never appears, only the line guard ends this
                        // loop.
                        while (Borland.Delphi.Units.System.CompareStrings(names.Source, "") != 0) {
                            data.Stream.Position = 0;
                            data.Index = 0;
                            while (!(data.Stream.Eof())) {
                                ReadNextLine(ref data);
                                lineCount++;
                                // Guard against endless rescans. For example, a 2,000-line file
                                // without the wanted block throws on the 500th pass, after
                                // 1,000,000 lines in total. data.Index gives the line reached in
                                // the current pass.
                                if (lineCount >= 1000000)
                                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, _path, data.Index);
                                if (HasText(string.Concat(Strings.ResourceStrings.ResolveString(579374), names.Source), data.Name)) {
                                    // Keys are stored from index 1. The array is grown to keyIndex
                                    // + 1 before each line is read, so slot 0 stays unused and the
                                    // newest slot stays unset. ImportArcViewThemes stops at that
                                    // empty slot.
                                    keyIndex = 1;
                                    while (!(IsEndMarker(data.Name))) {
                                        data.Keys = ResizeArray(data.Keys, keyIndex + 1);
                                        ReadNextLine(ref data);
                                        // Reaching the end marker inside the block ends all three
                                        // loops through the finished flag.
                                        if (IsEndMarker(data.Name)) {
                                            finished = true;
                                            break;
                                        }

                                        if (HasText(Strings.ResourceStrings.ResolveString(579390), data.Name)) {
                                            ReadToken(ref data.Name);
                                            data.Keys[keyIndex] = ReadToken(ref data.Name);
                                            keyIndex++;
                                        }

                                    }

                                }

                                if (finished)
                                    break;
                            }

                            if (finished)
                                break;
                        }

                        // Runs while the stream is still open; it reads the theme blocks from the
                        // same stream and adds their layers to the viewer.
                        ImportArcViewThemes(this, ref data);
                    }
                    finally {
                        stream = data.Stream;
                        GisDefs.FreeObject(ref stream);
                        data.Stream = stream as DRAROVEL_BufferedFileStream;
                    }

                    // Extent and redraw are set only after the stream is released and every theme
                    // layer has been added.
                    viewer.FullExtent();
                    viewer.Update();
                }
                finally {
                    // A file without the start marker is reported as a structure error. This check
                    // sits in a finally block, so it also runs, and replaces the exception, when
                    // an earlier step threw.
                    if (!(found))
                        throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, _path, data.Index);
                }

            }
            finally {
                // Layer add failures collected by ImportArcViewThemes in data.Caption are thrown
                // last, from the outermost finally.
                if (Borland.Delphi.Units.System.CompareStrings(data.Caption, "") != 0)
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERMISSED, data.Caption, 0);
            }

        }

        /// <summary>
        /// Reads an INI-style project. A count key gives the number of layer sections. Each section
        /// gives a path, a layer type, a caret-separated list of ten symbol fields and optional
        /// label font settings, all stored in arrays indexed from 1. After the INI file is
        /// released, layers are created from the highest index down to 1, styled from those arrays
        /// and added to the viewer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void importFromArcExplorer_2x(string _path) {
            Counters.CounterHolder cursor = default(Counters.CounterHolder);
            int layerIndex, part;
            DRAROVEL_LayerVector vector;
            string directory;
            Borland.Vcl.TIniFile ini;
            string section, value;
            string[] paths = default(string[]), layerTypes = default(string[]);
            DRAROVEL_LayerAbstract layer;
            string symbol;
            ImportStringBuffers.StringBuffer[] symbols = default(ImportStringBuffers.StringBuffer[]);
            App.Imports.StringBlock[] fonts = default(App.Imports.StringBlock[]);
            string rgb;
            Borland.Vcl.TColor color;
            string[] fontNames = default(string[]);
            string filter;
            int layerCount;
            string errors = "";
            try {
                directory = GisDefs.GetFileDir(_path);
                if (Borland.Delphi.Units.System.CompareStrings(_path, "") != 0) {
                    viewer.Close();
                    layerIndex = 1;
                    ini = new Borland.Vcl.TIniFile(_path);
                    // The count value is converted with StrToInt with no fallback, so a missing or
                    // non-numeric count throws before any layer is read.
                    value = ini.ReadString(Strings.ResourceStrings.ResolveString(579410), Strings.ResourceStrings.ResolveString(579420), "");
                    // layerCount is one more than the stored count, because sections are read with
                    // layerIndex from 1 up to layerCount - 1. For example, a stored count of 3
                    // reads layerIndex 1, 2 and 3.
                    layerCount = Borland.Vcl.Units.SysUtils.StrToInt(value) + 1;
                    object holder;
                    if (layerIndex < layerCount) {
                        do {
                            // Every per-layer array is grown to layerIndex + 1 so that index 1 is
                            // the first used slot and slot 0 stays empty.
                            paths = ResizeArray(paths, layerIndex + 1);
                            layerTypes = ResizeArray(layerTypes, layerIndex + 1);
                            // allocated is the number of symbol buffers that already exist, taken
                            // before the resize. Each new slot then gets Allocate called on it, so
                            // Items can be indexed in the parsing below.
                            int allocated = symbols != null ? Math.Min(symbols.Length, layerIndex + 1) : 0;
                            symbols = ResizeArray(symbols, layerIndex + 1);
                            while (allocated < layerIndex + 1) {
                                symbols[allocated].Allocate();
                                allocated++;
                            }

                            fonts = ResizeArray(fonts, layerIndex + 1);
                            fontNames = ResizeArray(fontNames, layerIndex + 1);
                            // Section names are numbered from zero, so layerIndex 1 reads the
                            // section whose suffix is 0.
                            section = string.Concat(Strings.ResourceStrings.ResolveString(579444), System.Convert.ToString(layerIndex - 1));
                            value = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579464), "");
                            filter = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579476), "");
                            // A filter equal to one resource string means no filter. Any other
                            // filter gets a resource suffix appended and is later put in front of
                            // the layer path.
                            if (Borland.Delphi.Units.System.CompareStrings(filter, Strings.ResourceStrings.ResolveString(579498)) == 0)
                                filter = "";
                            else
                                filter += Strings.ResourceStrings.ResolveString(579504);
                            // An empty main value ends the reading early, so a gap in the
                            // numbering drops all later sections. layerIndex is then left at the
                            // empty slot.
                            if (Borland.Delphi.Units.System.CompareStrings(value, "") == 0)
                                break;
                            // The main value is caret-separated. This loop only skips the text
                            // before the first caret.
                            cursor.Count = GisDefs.StringFirst();
                            while (cursor.Count <= GisDefs.StringLast(value)) {
                                if (value[cursor.Count - 1] == '^')
                                    break;
                                cursor.Count = cursor.Count + 1;
                            }

                            // Copies the field between the first and second caret into the path.
                            // The filter prefix is added only when the closing caret is found.
                            cursor.Count = cursor.Count + 1;
                            while (cursor.Count <= GisDefs.StringLast(value)) {
                                if (value[cursor.Count - 1] == '^') {
                                    paths[layerIndex] = string.Concat(filter, paths[layerIndex]);
                                    break;
                                }

                                paths[layerIndex] = string.Concat(paths[layerIndex], Borland.Delphi.Units.System.CharToString(value[cursor.Count - 1]));
                                cursor.Count = cursor.Count + 1;
                            }

                            // Everything after the second caret becomes the layer type name passed
                            // to GisCreateLayer.
                            cursor.Count = cursor.Count + 1;
                            while (cursor.Count <= GisDefs.StringLast(value)) {
                                layerTypes[layerIndex] = string.Concat(layerTypes[layerIndex], Borland.Delphi.Units.System.CharToString(value[cursor.Count - 1]));
                                cursor.Count = cursor.Count + 1;
                            }

                            // Splits the symbol value into exactly ten caret-separated parts,
                            // stored in Items[0] to Items[9]. Each inner pass appends the
                            // character before the cursor and stops when the cursor reaches a
                            // caret, so the caret is not included. For example, "255^0^7" fills
                            // Items[0] with "255", Items[1] with "0" and Items[2] with "7".
                            symbol = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579510), "");
                            cursor.Count = GisDefs.StringFirst() - 1;
                            part = 1;
                            do {
                                cursor.Count = cursor.Count + 1;
                                while (cursor.Count < GisDefs.StringLast(symbol)) {
                                    cursor.Count = cursor.Count + 1;
                                    symbols[layerIndex].Items[part - 1] = string.Concat(symbols[layerIndex].Items[part - 1], Borland.Delphi.Units.System.CharToString(symbol[cursor.Count - 2]));
                                    if (symbol[cursor.Count - 1] == '^')
                                        break;
                                }

                                // Ten parts are always attempted; when the value has fewer fields,
                                // the remaining parts are left as they were.
                                part++;
                            }
                            while (part != 11);

                            // Label font settings are read only when the font name key equals one
                            // of two resource strings; otherwise the fonts entry keeps its default
                            // text and no labels are styled.
                            fontNames[layerIndex] = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579526), "");
                            if (Borland.Delphi.Units.System.CompareStrings(fontNames[layerIndex], Strings.ResourceStrings.ResolveString(579544)) == 0 || Borland.Delphi.Units.System.CompareStrings(fontNames[layerIndex], Strings.ResourceStrings.ResolveString(579550)) == 0) {
                                fonts[layerIndex].FirstText = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579556), "");
                                fonts[layerIndex].SecondText = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579584), "");
                                symbol = ini.ReadString(section, Strings.ResourceStrings.ResolveString(579614), "");
                                // ReadCaretField reads the fields in order with a cursor that
                                // starts at 1 and moves past each caret. ThirdText, FourthText,
                                // FifthText, SixthText, EighthText and NinthText take the first
                                // six fields.
                                cursor.Count = 1;
                                fonts[layerIndex].ThirdText = ReadCaretField(ref cursor, symbol, 1);
                                fonts[layerIndex].FourthText = ReadCaretField(ref cursor, symbol, 1);
                                fonts[layerIndex].FifthText = ReadCaretField(ref cursor, symbol, 1);
                                fonts[layerIndex].SixthText = ReadCaretField(ref cursor, symbol, 1);
                                fonts[layerIndex].EighthText = ReadCaretField(ref cursor, symbol, 1);
                                fonts[layerIndex].NinthText = ReadCaretField(ref cursor, symbol, 1);
                                // Where SeventhText (the label colour) comes from depends on
                                // FirstText. One value takes the next field; the other skips three
                                // fields and takes the fourth.
                                if (Borland.Delphi.Units.System.CompareStrings(fonts[layerIndex].FirstText, Strings.ResourceStrings.ResolveString(579634)) == 0)
                                    fonts[layerIndex].SeventhText = ReadCaretField(ref cursor, symbol, 1);
                                if (Borland.Delphi.Units.System.CompareStrings(fonts[layerIndex].FirstText, Strings.ResourceStrings.ResolveString(579640)) == 0) {
                                    ReadCaretField(ref cursor, symbol, 1);
                                    ReadCaretField(ref cursor, symbol, 1);
                                    ReadCaretField(ref cursor, symbol, 1);
                                    fonts[layerIndex].SeventhText = ReadCaretField(ref cursor, symbol, 1);
                                }

                            }

                            layerIndex = layerIndex + 1;
                        }
                        while (layerIndex < layerCount);

                    }

                    // The INI file is released before any layer is created; all later steps use
                    // only the arrays filled above.
                    holder = ini;
                    GisDefs.FreeObject(ref holder);
                    ini = holder as Borland.Vcl.TIniFile;
                    // Starts from the last filled index and walks down to 1, so the last section
                    // is added to the viewer first. With a stored count of 0, layerCount is 1, the
                    // read loop never runs, cursor.Count is 0 and no layer is created.
                    cursor.Count = layerIndex - 1;
                    if (cursor.Count >= 1) {
                        do {
                            // The section's type name and its path, resolved against the project
                            // directory, pick and open the layer. A null result skips the section
                            // silently.
                            layer = GisRegistredLayers.GisCreateLayer(layerTypes[cursor.Count], GisDefs.GetPathAbsolute(directory, paths[cursor.Count]));
                            if (layer != null) {
                                // Pixel layers are added without any styling. A failed add frees
                                // the layer and appends the message to errors.
                                if (layer is DRAROVEL_LayerPixel) {
                                    try {
                                        viewer.Add(layer);
                                    }
                                    catch (System.Exception ex) {
                                        holder = layer;
                                        GisDefs.FreeObject(ref holder);
                                        layer = holder as DRAROVEL_LayerAbstract;
                                        errors = string.Concat(errors, Strings.ResourceStrings.ResolveString(579646), ex.Message);
                                    }
                                }
                                else {
                                    // Every other layer is treated as vector. Items[3] chooses
                                    // whether the symbol styles areas, lines or markers.
                                    vector = layer as DRAROVEL_LayerVector;
                                    // Area style: Items[0] is the fill colour, Items[5] the
                                    // outline colour, Items[4] the brush pattern cast to
                                    // DRAROVEL_BrushStyle, and Items[6] the outline width.
                                    if (Borland.Delphi.Units.System.CompareStrings(symbols[cursor.Count].Items[3], Strings.ResourceStrings.ResolveString(579652)) == 0) {
                                        // Widths and sizes from the file are stored negated, so a
                                        // value of 3 becomes -3.
                                        vector.Params.Area.OutlineWidth = -Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[6]);
                                        // Each stored colour number is turned into text by
                                        // ColorToRgbString and parsed by GisParams.ParamColor with
                                        // clRed as the fallback argument, then converted for the
                                        // layer.
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[0]));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Area.Color = GisDefs.ConvertColor(color);
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[5]));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Area.OutlineColor = GisDefs.ConvertColor(color);
                                        vector.Params.Area.Pattern = (DRAROVEL_BrushStyle)(byte)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[4]);
                                    }

                                    // Line style uses the same field positions as the area style:
                                    // Items[6] width, Items[0] colour, Items[5] outline colour and
                                    // Items[4] pen style.
                                    if (Borland.Delphi.Units.System.CompareStrings(symbols[cursor.Count].Items[3], Strings.ResourceStrings.ResolveString(579658)) == 0) {
                                        vector.Params.Line.Width = -Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[6]);
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[0]));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Line.Color = GisDefs.ConvertColor(color);
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[5]));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Line.OutlineColor = GisDefs.ConvertColor(color);
                                        vector.Params.Line.Style = (DRAROVEL_PenStyle)(byte)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[4]);
                                    }

                                    // Marker style: Items[6] size and Items[0] colour. Items[4]
                                    // maps 0 to 3 onto circle, box, triangle up and diagonal
                                    // cross; any other value leaves the layer's current style
                                    // unchanged.
                                    if (Borland.Delphi.Units.System.CompareStrings(symbols[cursor.Count].Items[3], Strings.ResourceStrings.ResolveString(579664)) == 0) {
                                        vector.Params.Marker.Size = -Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[6]);
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[0]));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Marker.Color = GisDefs.ConvertColor(color);
                                        switch (Borland.Vcl.Units.SysUtils.StrToInt(symbols[cursor.Count].Items[4])) {
                                            case 0:
                                                vector.Params.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleCircle;
                                                break;
                                            case 1:
                                                vector.Params.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleBox;
                                                break;
                                            case 2:
                                                vector.Params.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp;
                                                break;
                                            case 3:
                                                vector.Params.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross;
                                                break;
                                        }

                                        // Markers always get a thin black outline of -1, whatever
                                        // the symbol says.
                                        vector.Params.Marker.OutlineWidth = -1;
                                        vector.Params.Marker.OutlineColor = System.Drawing.Color.Black;
                                    }

                                    // Label styling uses the font fields read earlier. FourthText
                                    // is the size (negated), SeventhText the colour for both text
                                    // and background, and SecondText the label field. Background
                                    // and outline start out cleared.
                                    if (Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].FirstText, Strings.ResourceStrings.ResolveString(579670)) == 0 || Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].FirstText, Strings.ResourceStrings.ResolveString(579676)) == 0) {
                                        vector.Params.Labels.AssignNameToFont(fonts[cursor.Count].ThirdText);
                                        vector.Params.Labels.AssignSizeToFont((-Borland.Vcl.Units.SysUtils.StrToInt(fonts[cursor.Count].FourthText)));
                                        rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(fonts[cursor.Count].SeventhText));
                                        color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                        vector.Params.Labels.FontColor = GisDefs.ConvertColor(color);
                                        vector.Params.Labels.Color = GisDefs.ConvertColor(color);
                                        vector.Params.Labels.Field = fonts[cursor.Count].SecondText;
                                        vector.Params.Labels.Pattern = DRAROVEL_BrushStyle.gisBsClear;
                                        vector.Params.Labels.OutlinePattern = DRAROVEL_BrushStyle.gisBsClear;
                                        vector.Params.Labels.OutlineStyle = DRAROVEL_PenStyle.gisPsClear;
                                        // FifthText sets bold. SixthText then ORs in italic, so a
                                        // label can end up bold and italic.
                                        if (Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].FifthText, Strings.ResourceStrings.ResolveString(579682)) == 0) {
                                            vector.Params.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold);
                                        }

                                        if (Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].SixthText, Strings.ResourceStrings.ResolveString(579688)) == 0) {
                                            vector.Params.Labels.AssignStyleToFont(vector.Params.Labels.Font.Style | System.Drawing.FontStyle.Italic);
                                        }

                                        // A solid label background is turned on only when both
                                        // NinthText and FirstText match; EighthText, when present,
                                        // replaces the background colour.
                                        if (Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].NinthText, Strings.ResourceStrings.ResolveString(579694)) == 0 && Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].FirstText, Strings.ResourceStrings.ResolveString(579700)) == 0) {
                                            vector.Params.Labels.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
                                            if (Borland.Delphi.Units.System.CompareStrings(fonts[cursor.Count].EighthText, "") != 0) {
                                                rgb = ColorToRgbString((uint)Borland.Vcl.Units.SysUtils.StrToInt(fonts[cursor.Count].EighthText));
                                                color = GisParams.ParamColor(rgb, Borland.Vcl.TColor.clRed);
                                                vector.Params.Labels.Color = GisDefs.ConvertColor(color);
                                            }

                                        }

                                    }

                                    // A failed add frees the layer and records the message; the
                                    // loop then goes on with the next section.
                                    try {
                                        viewer.Add(layer);
                                    }
                                    catch (System.Exception ex) {
                                        holder = layer;
                                        GisDefs.FreeObject(ref holder);
                                        layer = holder as DRAROVEL_LayerAbstract;
                                        errors = string.Concat(errors, Strings.ResourceStrings.ResolveString(579706), ex.Message);
                                    }

                                }

                            }

                            cursor.Count = cursor.Count - 1;
                        }
                        while (cursor.Count != 0);

                    }

                    viewer.FullExtent();
                    viewer.Update();
                }
            }
            finally {
                // All collected add failures are thrown together after the viewer has been
                // updated; from this finally block the throw replaces any other exception.
                if (Borland.Delphi.Units.System.CompareStrings(errors, "") != 0)
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERMISSED, errors, 0);
            }

        }

        /// <summary>
        /// Reads a MapInfo-style text project whose sections ReadMapInfoXml turns into state.Rules
        /// (one rule per layer), a buffer string and view bounds. It then creates layers from the
        /// last rule to the first, applies caption and visibility, and sets the viewer's CS from
        /// state.Buffer and its visible extent from state.Bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void importMapInfoX(string _path) {
            Tokenizing.TokenizingState state = default(Tokenizing.TokenizingState);
            int index;
            int count;
            DRAROVEL_LayerAbstract layer;
            string directory;
            string errors = "";
            try {
                directory = GisDefs.GetFileDir(_path);
                if (Borland.Delphi.Units.System.CompareStrings(_path, "") != 0) {
                    viewer.Close();
                    object failed, lookahead, tokenizer;
                    try {
                        // Two tokenizers are kept in the state: Lookahead splits each whole line,
                        // and Tokenizer splits single parts of it. Both are released in the
                        // finally block below.
                        state.Lookahead = new DRAROVEL_Tokenizer();
                        state.Tokenizer = new DRAROVEL_Tokenizer();
                        ReadMapInfoXml(ref state, _path);
                        ImportSettings.ImportOptions[] rules = state.Rules;
                        count = rules != null ? rules.Length : 0;
                        // Rules are processed from last to first, so the first rule in the file is
                        // added to the viewer last.
                        index = count - 1;
                        if (index >= 0) {
                            do {
                                // The rule's Path is passed as the first argument and, resolved
                                // against the project directory, as the second.
                                layer = GisRegistredLayers.GisCreateLayer(state.Rules[index].Path, GisDefs.GetPathAbsolute(directory, state.Rules[index].Path));
                                if (layer != null) {
                                    try {
                                        viewer.Add(layer);
                                    }
                                    catch (System.Exception ex) {
                                        failed = layer;
                                        GisDefs.FreeObject(ref failed);
                                        layer = failed as DRAROVEL_LayerAbstract;
                                        errors = string.Concat(errors, Strings.ResourceStrings.ResolveString(579712), ex.Message);
                                    }

                                    // Caption and Active are set only when the layer survived the
                                    // add; after a failure FreeObject has already released it.
                                    if (layer != null) {
                                        // A non-empty filter takes priority over the rule's name
                                        // as the caption.
                                        if (GisDefs.IsStringEmpty(state.Rules[index].Filter))
                                            layer.Caption = state.Rules[index].Name;
                                        else
                                            layer.Caption = state.Rules[index].Filter;
                                        layer.Active = state.Rules[index].Enabled;
                                    }
                                }

                                index--;
                            }
                            while (index != -1);

                        }

                        // The viewer is locked while CS and the extent are changed, and the
                        // finally block unlocks it even if building the CS throws.
                        viewer.Lock();
                        try {
                            viewer.CS = GisCsMapInfo.GisMapinfoBuildCs(state.Buffer);
                            viewer.FullExtent();
                            // FullExtent runs first and VisibleExtent is assigned after it, so the
                            // bounds from the file decide what is shown.
                            viewer.VisibleExtent = state.Bounds;
                        }
                        finally {
                            viewer.Unlock();
                        }

                    }
                    finally {
                        // The tokenizers are freed and the rules dropped even when parsing throws.
                        lookahead = state.Lookahead;
                        GisDefs.FreeObject(ref lookahead);
                        state.Lookahead = lookahead as DRAROVEL_Tokenizer;
                        tokenizer = state.Tokenizer;
                        GisDefs.FreeObject(ref tokenizer);
                        state.Tokenizer = tokenizer as DRAROVEL_Tokenizer;
                        state.Rules = null;
                    }

                }

            }
            finally {
                // Add failures collected in errors are reported after the viewer has been set up.
                if (Borland.Delphi.Units.System.CompareStrings(errors, "") != 0)
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERMISSED, errors, 0);
            }

        }

        /// <summary>
        /// Binds the importer to a viewer. A null viewer is rejected at once with an exception
        /// whose message comes from resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ImportProject(DRAROVEL_Viewer _viewer) {
            if (_viewer == null)
                throw new EGIS_Exception(Strings.ResourceStrings.ResolveString(579718), "", 0);
            viewer = _viewer;
        }

        /// <summary>
        /// Checks that the file exists, then dispatches on the upper-cased extension to one of the
        /// four readers. An unknown extension throws with the extension as the message argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Import(string _path) {
            string extension = UpperOrEmpty(GisDefs.GetFileExt(_path));
            // The existence check comes before any dispatch, so a missing file throws before the
            // viewer is closed.
            if (!(GisDefs.SafeFileExists(_path)))
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEREAD, _path, 0);
            if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579724)) == 0)
                importMapInfo_6x(_path);
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579736)) == 0)
                importArcView_3x(_path);
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579748)) == 0)
                importFromArcExplorer_2x(_path);
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579760)) == 0)
                importMapInfoX(_path);
            else
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEEXTENSION, extension, 0);
        }

        /// <summary>
        /// Checks only the upper-cased extension against four resource strings; it neither opens
        /// nor checks the file. An empty or missing extension gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsSupported(string _path) {
            bool result;
            string extension = UpperOrEmpty(GisDefs.GetFileExt(_path));
            result = false;
            if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579772)) == 0)
                result = true;
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579784)) == 0)
                result = true;
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579796)) == 0)
                result = true;
            else if (Borland.Delphi.Units.System.CompareStrings(extension, Strings.ResourceStrings.ResolveString(579808)) == 0)
                result = true;
            return result;
        }

        /// <summary>
        /// Delegates to Borland.Delphi.TObjectHelper.Free for this instance; the methods below
        /// forward the usual object helpers in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Delphi.ComponentClassType ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class-level helpers take the ImportProjectFactory as Self and forward it to
        /// TObjectHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(DRAROVEL_ImportProject.ImportProjectFactory Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(DRAROVEL_ImportProject.ImportProjectFactory Self, string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_ImportProject.ImportProjectFactory Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(DRAROVEL_ImportProject.ImportProjectFactory Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(DRAROVEL_ImportProject.ImportProjectFactory Self, Borland.Delphi.ComponentClassType AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_ImportProject.ImportProjectFactory Self, string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(DRAROVEL_ImportProject.ImportProjectFactory Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress(string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Leaves viewer unset; the readers and ApplyMapInfoLayers call the viewer, so it has to be
        /// assigned before Import.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ImportProject() {
        }

        /// <summary>
        /// Reads one caret-ended field starting at cursor.Count (counted from 1) and leaves the
        /// cursor skip characters past the caret. For example, with text "Arial^10^" and cursor 1,
        /// it returns "Arial" and leaves the cursor on the "1". The cursor is shared by ref, so
        /// consecutive calls read consecutive fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadCaretField(ref Counters.CounterHolder cursor, string text, byte skip) {
            string result, field = default(string);
            while (cursor.Count <= GisDefs.StringLast(text)) {
                field += Borland.Delphi.Units.System.CharToString(text[cursor.Count - 1]);
                cursor.Count = cursor.Count + 1;
                if (text[cursor.Count - 1] == '^') {
                    cursor.Count = cursor.Count + skip;
                    break;
                }

            }

            result = field;
            return result;
        }

        /// <summary>
        /// Whole-line equality with a resource string, unlike HasText, which matches anywhere in
        /// the line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsEndMarker(string line) {
            return Borland.Delphi.Units.System.CompareStrings(line, Strings.ResourceStrings.ResolveString(579820)) == 0;
        }

        /// <summary>
        /// Reads the next line into data.Name and counts it in data.Index. At end of file it first
        /// rewinds to the start and resets Index, so loops that wait for a marker cycle through the
        /// file instead of ending at its end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadNextLine(ref LayerExport data) {
            if (data.Stream.Eof()) {
                data.Stream.Position = 0;
                data.Index = 0;
            }

            data.Name = data.Stream.ReadLine();
            data.Index = data.Index + 1;
        }

        /// <summary>
        /// Reads one theme per key in data.Keys, starting at index 1 and stopping at the first
        /// empty key. For each key it finds the theme block, reads name, id, label, file name,
        /// shape kind, size or width and fill and outline RGB components, then creates the layer,
        /// adds it and styles it. owner supplies ReadToken, NormalizePath and the viewer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ImportArcViewThemes(DRAROVEL_ImportProject owner, ref LayerExport data) {
            // data.Count is the index of the current key; it moves on after each processed theme
            // and also when a key's search reaches end of file.
            data.Count = 1;
            while (Borland.Delphi.Units.System.CompareStrings(data.Keys[data.Count], "") != 0) {
                ReadNextLine(ref data);
                // Reaching end of file while searching rewinds the stream and moves to the next
                // key, so a key with no matching block is given up after one pass.
                if (data.Stream.Eof()) {
                    data.Stream.Position = 0;
                    data.Count = data.Count + 1;
                }

                // A block matches when the line holds either of two resource prefixes followed by
                // the current key.
                if (HasText(string.Concat(Strings.ResourceStrings.ResolveString(579826), data.Keys[data.Count]), data.Name) || HasText(string.Concat(Strings.ResourceStrings.ResolveString(579846), data.Keys[data.Count]), data.Name)) {
                    // The block's first three lines give the theme name and id, then one line is
                    // skipped, and the next gives the label. Each value is the second token of its
                    // line.
                    ReadNextLine(ref data);
                    owner.ReadToken(ref data.Name);
                    data.Options.ThemeName = owner.ReadToken(ref data.Name);
                    ReadNextLine(ref data);
                    owner.ReadToken(ref data.Name);
                    data.Options.ThemeId = owner.ReadToken(ref data.Name);
                    ReadNextLine(ref data);
                    ReadNextLine(ref data);
                    owner.ReadToken(ref data.Name);
                    data.Options.ThemeLabel = owner.ReadToken(ref data.Name);
                    // Skips ahead to the line holding a marker followed by the theme id plus 2.
                    // For example, id 5 waits for the marker followed by "7". A non-numeric id
                    // makes StrToInt throw here.
                    while (!HasText(string.Concat(Strings.ResourceStrings.ResolveString(579866), Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(data.Options.ThemeId) + 2)), data.Name)) {
                        ReadNextLine(ref data);
                    }

                    // The line after that marker gives the theme's file name, with slashes turned
                    // into backslashes.
                    ReadNextLine(ref data);
                    owner.ReadToken(ref data.Name);
                    data.Options.FileName = owner.NormalizePath(owner.ReadToken(ref data.Name));
                    // Skips to the first line that holds any of the three shape markers; the
                    // marker found decides the shape type below.
                    while (!HasText(Strings.ResourceStrings.ResolveString(579878), data.Name) && !HasText(Strings.ResourceStrings.ResolveString(579898), data.Name) && !HasText(Strings.ResourceStrings.ResolveString(579918), data.Name)) {
                        ReadNextLine(ref data);
                    }

                    // Polygon: the style is the second token two lines on, and the fill mode is
                    // the second token four lines after that.
                    if (HasText(Strings.ResourceStrings.ResolveString(579938), data.Name)) {
                        data.Options.ShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
                        ReadNextLine(ref data);
                        ReadNextLine(ref data);
                        owner.ReadToken(ref data.Name);
                        data.Options.PolygonStyle = owner.ReadToken(ref data.Name);
                        ReadNextLine(ref data);
                        ReadNextLine(ref data);
                        ReadNextLine(ref data);
                        ReadNextLine(ref data);
                        owner.ReadToken(ref data.Name);
                        data.Options.FillMode = owner.ReadToken(ref data.Name);
                    }

                    // Arc: looks for the line-width value until an exact end line. ReadNextLine
                    // wraps at end of file, so only those two lines end the search.
                    if (HasText(Strings.ResourceStrings.ResolveString(579958), data.Name)) {
                        data.Options.ShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
                        while (Borland.Delphi.Units.System.CompareStrings(data.Name, Strings.ResourceStrings.ResolveString(579994)) != 0) {
                            ReadNextLine(ref data);
                            if (HasText(Strings.ResourceStrings.ResolveString(579978), data.Name)) {
                                owner.ReadToken(ref data.Name);
                                data.Options.LineWidth = owner.ReadToken(ref data.Name);
                                break;
                            }

                        }

                    }

                    // Point: looks for the marker size in the same way as the arc search.
                    if (HasText(Strings.ResourceStrings.ResolveString(580000), data.Name)) {
                        data.Options.ShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
                        while (Borland.Delphi.Units.System.CompareStrings(data.Name, Strings.ResourceStrings.ResolveString(580034)) != 0) {
                            ReadNextLine(ref data);
                            if (HasText(Strings.ResourceStrings.ResolveString(580020), data.Name)) {
                                owner.ReadToken(ref data.Name);
                                data.Options.MarkerSize = owner.ReadToken(ref data.Name);
                                break;
                            }

                        }

                    }

                    // Fill colour: defaults come from resources, then each component line up to
                    // the end marker overrides one channel.
                    while (!HasText(Strings.ResourceStrings.ResolveString(580040), data.Name)) {
                        ReadNextLine(ref data);
                    }

                    ReadNextLine(ref data);
                    data.Options.FillRed = Strings.ResourceStrings.ResolveString(580056);
                    data.Options.FillGreen = Strings.ResourceStrings.ResolveString(580062);
                    data.Options.FillBlue = Strings.ResourceStrings.ResolveString(580068);
                    int component;
                    object failed;
                    while (!(IsEndMarker(data.Name))) {
                        if (HasText(Strings.ResourceStrings.ResolveString(580074), data.Name)) {
                            // Each component is two characters taken at a fixed offset in the line
                            // (8, 10 or 9 past StringFirst, one offset per channel), put after a
                            // resource prefix and converted by StrToInt. The result is stored back
                            // as decimal text.
                            component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580090), Borland.Delphi.Units.System.CopyStringPart(data.Name, 8 + GisDefs.StringFirst(), 2)));
                            data.Options.FillRed = System.Convert.ToString(component);
                        }

                        if (HasText(Strings.ResourceStrings.ResolveString(580096), data.Name)) {
                            component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580116), Borland.Delphi.Units.System.CopyStringPart(data.Name, 10 + GisDefs.StringFirst(), 2)));
                            data.Options.FillGreen = System.Convert.ToString(component);
                        }

                        if (HasText(Strings.ResourceStrings.ResolveString(580122), data.Name)) {
                            component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580140), Borland.Delphi.Units.System.CopyStringPart(data.Name, 9 + GisDefs.StringFirst(), 2)));
                            data.Options.FillBlue = System.Convert.ToString(component);
                        }

                        ReadNextLine(ref data);
                    }

                    // The outline colour is read like the fill colour, after its own defaults. It
                    // is skipped when the next line is already the end marker or holds another
                    // marker.
                    while (!HasText(Strings.ResourceStrings.ResolveString(580146), data.Name)) {
                        ReadNextLine(ref data);
                    }

                    ReadNextLine(ref data);
                    data.Options.OutlineRed = Strings.ResourceStrings.ResolveString(580162);
                    data.Options.OutlineGreen = Strings.ResourceStrings.ResolveString(580168);
                    data.Options.OutlineBlue = Strings.ResourceStrings.ResolveString(580174);
                    if (!(IsEndMarker(data.Name)) && !HasText(Strings.ResourceStrings.ResolveString(580180), data.Name)) {
                        while (!(IsEndMarker(data.Name))) {
                            if (HasText(Strings.ResourceStrings.ResolveString(580206), data.Name)) {
                                component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580222), Borland.Delphi.Units.System.CopyStringPart(data.Name, 8 + GisDefs.StringFirst(), 2)));
                                data.Options.OutlineRed = System.Convert.ToString(component);
                            }

                            if (HasText(Strings.ResourceStrings.ResolveString(580228), data.Name)) {
                                component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580248), Borland.Delphi.Units.System.CopyStringPart(data.Name, 10 + GisDefs.StringFirst(), 2)));
                                data.Options.OutlineGreen = System.Convert.ToString(component);
                            }

                            if (HasText(Strings.ResourceStrings.ResolveString(580254), data.Name)) {
                                component = Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(Strings.ResourceStrings.ResolveString(580272), Borland.Delphi.Units.System.CopyStringPart(data.Name, 9 + GisDefs.StringFirst(), 2)));
                                data.Options.OutlineBlue = System.Convert.ToString(component);
                            }

                            ReadNextLine(ref data);
                        }

                    }

                    // data.Path is reused to hold the file extension; one extension value clears
                    // the theme name.
                    data.Path = GisDefs.GetFileExt(data.Options.FileName);
                    if (Borland.Delphi.Units.System.CompareStrings(data.Path, Strings.ResourceStrings.ResolveString(580278)) == 0)
                        data.Options.ThemeName = "";
                    // The layer type is left empty, so the kind of layer is chosen from the file,
                    // resolved against the project directory.
                    data.SourceLayer = GisRegistredLayers.GisCreateLayer("", GisDefs.GetPathAbsolute(data.Label, data.Options.FileName));
                    if (data.SourceLayer != null) {
                        try {
                            owner.viewer.Add(data.SourceLayer);
                            // The new layer is moved by 1000 right after it is added. A failed add
                            // frees it and appends the message to data.Caption, which
                            // importArcView_3x throws at the end.
                            data.SourceLayer.Move(1000);
                        }
                        catch (System.Exception ex) {
                            failed = data.SourceLayer;
                            GisDefs.FreeObject(ref failed);
                            data.SourceLayer = failed as DRAROVEL_LayerAbstract;
                            data.Caption = string.Concat(data.Caption, Strings.ResourceStrings.ResolveString(580290), ex.Message);
                        }

                    }

                    // Only vector layers are styled. The fill RGB text is joined with resource
                    // separators and parsed by ParamColor with clRed as the fallback argument.
                    if (data.SourceLayer != null && data.SourceLayer is DRAROVEL_LayerVector) {
                        data.TargetLayer = (DRAROVEL_LayerVector)data.SourceLayer;
                        data.Hint = string.Concat(new string[] { data.Options.FillRed, Strings.ResourceStrings.ResolveString(580296), data.Options.FillGreen, Strings.ResourceStrings.ResolveString(580302), data.Options.FillBlue });
                        data.Color = GisParams.ParamColor(data.Hint, Borland.Vcl.TColor.clRed);
                        DRAROVEL_ShapeType shapeType = data.Options.ShapeType;
                        if (shapeType == DRAROVEL_ShapeType.gisShapeTypeArc) {
                            if (Borland.Delphi.Units.System.CompareStrings(data.Options.LineWidth, "") != 0) {
                                // A width between 0 and 1 becomes -1; any other width is rounded
                                // and negated. For example, 0.5 gives -1, 2.6 gives -3, and 2.5
                                // gives -2 because Math.Round rounds halves to even.
                                if (GisDefs.DotStrToFloat(data.Options.LineWidth) > 0f && GisDefs.DotStrToFloat(data.Options.LineWidth) < 1f) {
                                    data.TargetLayer.Params.Line.Width = -1;
                                }
                                else {
                                    data.TargetLayer.Params.Line.Width = (int)(-(long)System.Math.Round(GisDefs.DotStrToFloat(data.Options.LineWidth)));
                                }
                            }

                            data.TargetLayer.Params.Line.Color = GisDefs.ConvertColor(data.Color);
                            data.TargetLayer.Params.Line.ShowLegend = true;
                        }
                        else if (shapeType == DRAROVEL_ShapeType.gisShapeTypePoint) {
                            data.TargetLayer.Params.Marker.Color = GisDefs.ConvertColor(data.Color);
                            data.TargetLayer.Params.Marker.ShowLegend = true;
                        }
                        else if (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon) {
                            // An empty fill mode clears the area pattern. One mode sets the fill
                            // colour only; another sets the colour with a diagonal cross pattern.
                            if (Borland.Delphi.Units.System.CompareStrings(data.Options.FillMode, "") == 0) {
                                data.TargetLayer.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
                            }

                            if (Borland.Delphi.Units.System.CompareStrings(data.Options.FillMode, Strings.ResourceStrings.ResolveString(580308)) == 0) {
                                data.TargetLayer.Params.Area.Color = GisDefs.ConvertColor(data.Color);
                            }

                            if (Borland.Delphi.Units.System.CompareStrings(data.Options.FillMode, Strings.ResourceStrings.ResolveString(580320)) == 0) {
                                data.TargetLayer.Params.Area.Color = GisDefs.ConvertColor(data.Color);
                                data.TargetLayer.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsDiagCross;
                            }

                            data.TargetLayer.Params.Area.ShowLegend = true;
                        }

                        // The outline colour is applied only to polygons, together with an
                        // optional outline width that uses the same 0-to-1 rule as line widths.
                        data.Hint = string.Concat(new string[] { data.Options.OutlineRed, Strings.ResourceStrings.ResolveString(580332), data.Options.OutlineGreen, Strings.ResourceStrings.ResolveString(580338), data.Options.OutlineBlue });
                        data.Color = GisParams.ParamColor(data.Hint, Borland.Vcl.TColor.clRed);
                        if (data.Options.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon) {
                            data.TargetLayer.Params.Area.OutlineColor = GisDefs.ConvertColor(data.Color);
                            if (Borland.Delphi.Units.System.CompareStrings(data.Options.OutlineWidth, "") != 0) {
                                if (GisDefs.DotStrToFloat(data.Options.OutlineWidth) > 0f && GisDefs.DotStrToFloat(data.Options.OutlineWidth) < 1f) {
                                    data.TargetLayer.Params.Area.OutlineWidth = -1;
                                }
                                else {
                                    data.TargetLayer.Params.Area.OutlineWidth = (int)(-(long)System.Math.Round(GisDefs.DotStrToFloat(data.Options.OutlineWidth)));
                                }
                            }

                        }

                        // A non-empty marker size forces circle markers, with the size rounded and
                        // negated.
                        if (Borland.Delphi.Units.System.CompareStrings(data.Options.MarkerSize, "") != 0) {
                            data.TargetLayer.Params.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleCircle;
                            data.TargetLayer.Params.Marker.Size = (int)(-(long)System.Math.Round(GisDefs.DotStrToFloat(data.Options.MarkerSize)));
                        }

                    }

                    // Clears the per-theme fields so the next key does not inherit them, then
                    // moves to the next key without rewinding the stream.
                    data.Options.ThemeName = "";
                    data.Options.FileName = "";
                    data.Count = data.Count + 1;
                }

            }

        }

        /// <summary>
        /// Reads consecutive table lines, each into one slot of job.Names (the table's file name)
        /// and job.Paths (the name the layer list refers to). It stops at the first following line
        /// without the table marker, leaving that line in job.Title for the next pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadTables(DRAROVEL_ImportProject owner, ref ExportJob job) {
            int index = 0;
            while (!(job.Stream.Eof())) {
                job.Names = ResizeArray(job.Names, index + 1);
                job.Paths = ResizeArray(job.Paths, index + 1);
                // The first two tokens are skipped and the third is the table's file name.
                owner.ReadToken(ref job.Title);
                owner.ReadToken(ref job.Title);
                job.Description = owner.ReadToken(ref job.Title);
                job.Url = GisDefs.GetFileExt(job.Description);
                // A file name without an extension gets one of two resource suffixes, depending on
                // whether a file with a third suffix exists next to the project. A name that
                // already has an extension is kept as written.
                if (Borland.Delphi.Units.System.CompareStrings(job.Url, "") == 0) {
                    if (!(GisDefs.SafeFileExists(GisDefs.GetPathAbsolute(job.Author, string.Concat(GisDefs.GetPathNoExt(job.Description), Strings.ResourceStrings.ResolveString(580344))))))
                        job.Names[index] = string.Concat(GisDefs.GetPathNoExt(job.Description), Strings.ResourceStrings.ResolveString(580356));
                    else
                        job.Names[index] = string.Concat(GisDefs.GetPathNoExt(job.Description), Strings.ResourceStrings.ResolveString(580368));
                }
                else
                    job.Names[index] = job.Description;
                // The fourth token is skipped and the fifth is the name under which
                // ApplyMapInfoLayers looks the table up.
                owner.ReadToken(ref job.Title);
                job.Paths[index] = owner.ReadToken(ref job.Title);
                job.Title = job.Stream.ReadLine();
                if (!HasText(Strings.ResourceStrings.ResolveString(580380), UpperOrEmpty(job.Title)))
                    break;
                index++;
            }

        }

        /// <summary>
        /// Collects layer names into job.Tags, token by token, across continuation lines, until a
        /// terminating token, or until a line holding either of two end markers. Tags keeps the
        /// order of the names, which ApplyMapInfoLayers walks backwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadLayerNames(DRAROVEL_ImportProject owner, ref ExportJob job) {
            int index = 0;
            while (!(job.Stream.Eof())) {
                bool done;
                // The first token is discarded and the second is the first one tested against the
                // terminator.
                string token = owner.ReadToken(ref job.Title);
                token = owner.ReadToken(ref job.Title);
                while (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.UpperCase(token), Strings.ResourceStrings.ResolveString(580442)) != 0) {
                    // Tags grows before each read, so when the loop returns on an end marker the
                    // last slot is left unset; ApplyMapInfoLayers skips such empty entries.
                    job.Tags = ResizeArray(job.Tags, index + 1);
                    token = owner.ReadToken(ref job.Title);
                    if (Borland.Delphi.Units.System.CompareStrings(token, "") != 0)
                        job.Tags[index] = token;
                    else {
                        // An empty token means the line is used up. The next line is read, and
                        // index is lowered so the index++ below reuses the same slot.
                        job.Title = job.Stream.ReadLine();
                        index--;
                        if (HasText(Strings.ResourceStrings.ResolveString(580404), UpperOrEmpty(job.Title))) {
                            done = true;
                        }
                        else {
                            done = HasText(Strings.ResourceStrings.ResolveString(580424), UpperOrEmpty(job.Title));
                        }

                        if (done)
                            return;
                    }

                    index++;
                }

            }

        }

        /// <summary>
        /// Resets origin and scale, then reads lines until one holds the end marker. The two known
        /// keywords set origin X and Y or the scale from the tokens that follow. An origin of (0,
        /// 0) is also the value ApplyMapInfoLayers treats as not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadViewSettings(DRAROVEL_ImportProject owner, ref ExportJob job) {
            job.Scale = 0d;
            job.Origin = GisDefs.GisPoint(0d, 0d);
            while (!(job.Stream.Eof())) {
                job.Title = job.Stream.ReadLine();
                // Tokens are taken from a copy, so job.Title keeps the whole line for the end test
                // and for the pass that follows.
                string line = job.Title;
                string keyword = owner.ReadToken(ref line);
                if (Borland.Delphi.Units.System.CompareStrings(keyword, Strings.ResourceStrings.ResolveString(580462)) == 0) {
                    job.Origin.X = GisDefs.DotStrToFloat(owner.ReadToken(ref line));
                    job.Origin.Y = GisDefs.DotStrToFloat(owner.ReadToken(ref line));
                }

                if (Borland.Delphi.Units.System.CompareStrings(keyword, Strings.ResourceStrings.ResolveString(580478)) == 0) {
                    job.Scale = GisDefs.DotStrToFloat(owner.ReadToken(ref line));
                }

                if (HasText(Strings.ResourceStrings.ResolveString(580490), UpperOrEmpty(job.Title))) {
                    break;
                }

            }

        }

        /// <summary>
        /// Reads numbered layer blocks into job.Items (symbol settings) and job.Entries (label
        /// settings), using the same index for both. Each block starts with a marker followed by
        /// the layer number, counted from 1. The returned index is the number of blocks accepted. A
        /// block with the skip keyword gets a slot but no values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int ReadLayerSettings(DRAROVEL_ImportProject owner, ref ExportJob job) {
            int index = 0;
            string token;
            string line;
            bool isFirstKind, isTableKind;
            while (!(job.Stream.Eof())) {
                job.Title = job.Stream.ReadLine();
                // Looks for the header of block index + 1. For example, with index 0 it waits for
                // the marker followed by "1". Lines that do not match are skipped.
                if (HasText(string.Concat(Strings.ResourceStrings.ResolveString(580508), System.Convert.ToString(index + 1)), UpperOrEmpty(job.Title))) {
                    // A header that also holds a second marker is ignored and index does not
                    // advance, so the same number is searched for again.
                    if (!HasText(Strings.ResourceStrings.ResolveString(580524), UpperOrEmpty(job.Title))) {
                        job.Items = ResizeArray(job.Items, index + 1);
                        job.Entries = ResizeArray(job.Entries, index + 1);
                        job.Title = job.Stream.ReadLine();
                        token = owner.ReadToken(ref job.Title);
                        // On the first line of the block, the second token either marks the block
                        // as empty, which counts it and moves on, or names its kind.
                        if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580542)) == 0) {
                            token = owner.ReadToken(ref job.Title);
                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580560)) == 0) {
                                index++;
                                continue;
                            }

                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580574)) == 0) {
                                isFirstKind = true;
                            }
                            else {
                                isFirstKind = Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580582)) == 0;
                            }

                            // Three kind names give a table-style item: IsFlagA and IsFlagB are
                            // cleared and Slot10 keeps the kind. A fourth kind name sets IsFlagA.
                            if (isFirstKind) {
                                isTableKind = true;
                            }
                            else {
                                isTableKind = Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580592)) == 0;
                            }

                            if (isTableKind) {
                                job.Items[index].IsFlagA = false;
                                job.Items[index].Slot10 = UpperOrEmpty(token);
                                job.Items[index].IsFlagB = false;
                            }

                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580608)) == 0) {
                                job.Items[index].IsFlagA = true;
                            }

                        }

                        // The next line is read. If its first token matches, three parts of it are
                        // parsed below; otherwise the token test further down reads from what is
                        // left of the same line.
                        job.Title = job.Stream.ReadLine();
                        token = owner.ReadToken(ref job.Title);
                        if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580626)) == 0) {
                            line = UpperOrEmpty(job.Title);
                            // Cuts everything before a keyword so the line starts at it. When the
                            // keyword is present, the keyword is skipped and the next three tokens
                            // fill FileExtension, Slot02 and Slot03.
                            Borland.Delphi.Units.System.DeleteFromString(ref line, GisDefs.StringFirst(), Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(580642), line) - 1);
                            if (HasText(Strings.ResourceStrings.ResolveString(580658), UpperOrEmpty(line))) {
                                owner.ReadToken(ref line);
                                job.Items[index].FileExtension = owner.ReadToken(ref line);
                                job.Items[index].Slot02 = owner.ReadToken(ref line);
                                job.Items[index].Slot03 = owner.ReadToken(ref line);
                            }

                            line = UpperOrEmpty(job.Title);
                            // A second keyword fills Slot05, Slot04 and Slot06, in that order. A
                            // third keyword, searched only when the second is present, fills
                            // Slot07 to Slot09.
                            Borland.Delphi.Units.System.DeleteFromString(ref line, GisDefs.StringFirst(), Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(580674), line) - 1);
                            if (HasText(Strings.ResourceStrings.ResolveString(580684), UpperOrEmpty(line))) {
                                owner.ReadToken(ref line);
                                job.Items[index].Slot05 = owner.ReadToken(ref line);
                                job.Items[index].Slot04 = owner.ReadToken(ref line);
                                job.Items[index].Slot06 = owner.ReadToken(ref line);
                                line = UpperOrEmpty(job.Title);
                                Borland.Delphi.Units.System.DeleteFromString(ref line, GisDefs.StringFirst(), Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(580694), line) - 1);
                                if (HasText(Strings.ResourceStrings.ResolveString(580708), UpperOrEmpty(line))) {
                                    owner.ReadToken(ref line);
                                    job.Items[index].Slot07 = owner.ReadToken(ref line);
                                    job.Items[index].Slot08 = owner.ReadToken(ref line);
                                    job.Items[index].Slot09 = owner.ReadToken(ref line);
                                }

                            }

                            // A fourth keyword fills Slot11 to Slot13, which ApplyMapInfoLayers
                            // uses as line width, style and colour.
                            line = UpperOrEmpty(job.Title);
                            Borland.Delphi.Units.System.DeleteFromString(ref line, GisDefs.StringFirst(), Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(580722), line) - 1);
                            if (HasText(Strings.ResourceStrings.ResolveString(580734), UpperOrEmpty(line))) {
                                owner.ReadToken(ref line);
                                job.Items[index].Slot11 = owner.ReadToken(ref line);
                                job.Items[index].Slot12 = owner.ReadToken(ref line);
                                job.Items[index].Slot13 = owner.ReadToken(ref line);
                            }

                            // This ReadLine happens only when the matching block above was parsed.
                            job.Title = job.Stream.ReadLine();
                        }

                        token = owner.ReadToken(ref job.Title);
                        // Label entry line: keyword and value tokens alternate. FileExtension and
                        // Slot02 to Slot06 are taken in order, and Slot03 and Slot08 are kept only
                        // when they differ from resource strings.
                        if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580746)) == 0) {
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].FileExtension = owner.ReadToken(ref job.Title);
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot02 = UpperOrEmpty(owner.ReadToken(ref job.Title));
                            token = owner.ReadToken(ref job.Title);
                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580760)) != 0) {
                                job.Entries[index].Slot03 = UpperOrEmpty(token);
                            }

                            job.Entries[index].Slot04 = owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot05 = owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot06 = owner.ReadToken(ref job.Title);
                            token = owner.ReadToken(ref job.Title);
                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580772)) != 0) {
                                job.Entries[index].Slot08 = token;
                            }

                        }

                        // Skips one line, then tests the next line's first token for the
                        // label-option keyword.
                        job.Title = job.Stream.ReadLine();
                        owner.ReadToken(ref job.Title);
                        job.Title = job.Stream.ReadLine();
                        token = owner.ReadToken(ref job.Title);
                        // Label options alternate with separator tokens: every second token is
                        // kept, upper-cased, in Slot10 to Slot13 and in the string field IsFlagA.
                        if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580794)) == 0) {
                            job.Entries[index].Slot10 = UpperOrEmpty(owner.ReadToken(ref job.Title));
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot11 = UpperOrEmpty(owner.ReadToken(ref job.Title));
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot12 = UpperOrEmpty(owner.ReadToken(ref job.Title));
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].Slot13 = UpperOrEmpty(owner.ReadToken(ref job.Title));
                            owner.ReadToken(ref job.Title);
                            job.Entries[index].IsFlagA = UpperOrEmpty(owner.ReadToken(ref job.Title));
                        }

                        // The last line of a block can carry one more value in IsFlagB, unless it
                        // already holds the marker that ends the settings.
                        job.Title = job.Stream.ReadLine();
                        if (!HasText(Strings.ResourceStrings.ResolveString(580814), UpperOrEmpty(job.Title))) {
                            token = owner.ReadToken(ref job.Title);
                            if (Borland.Delphi.Units.System.CompareStrings(UpperOrEmpty(token), Strings.ResourceStrings.ResolveString(580830)) == 0) {
                                job.Entries[index].IsFlagB = owner.ReadToken(ref job.Title);
                            }

                        }

                        index++;
                    }

                }

            }

            // Equals the number of block headers accepted, including the empty ones counted by the
            // continue above.
            return index;
        }

        /// <summary>
        /// Turns the collected ExportJob into viewer layers, walking job.Tags from last to first.
        /// Each tag is looked up in job.Paths to find its file in job.Names. Vector layers are
        /// named, styled from job.Items and job.Entries at the same index as the tag, and added.
        /// Pixel layers are added directly. The extent is then recalculated and the view centred on
        /// job.Origin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyMapInfoLayers(DRAROVEL_ImportProject owner, ref ExportJob job, int itemCount) {
            int layerIndex, index, value, last;
            Borland.Vcl.TColor backColor;
            DRAROVEL_LayerAbstract layer;
            DRAROVEL_LayerPixel pixelLayer;
            DRAROVEL_ParamsSectionVector parameters;
            object failed;
            string[] tags = job.Tags;
            // The last tag is processed first; empty tags left by ReadLayerNames are skipped.
            for (layerIndex = (tags != null ? tags.Length : 0) - 1; layerIndex >= 0; layerIndex--) {
                if (Borland.Delphi.Units.System.CompareStrings(job.Tags[layerIndex], "") == 0)
                    continue;
                layer = null;
                string[] paths = job.Paths;
                last = (paths != null ? paths.Length : 0) - 1;
                index = 0;
                if (last >= index) {
                    last++;
                    do {
                        // The first table whose name equals the tag wins. Its file is resolved
                        // against job.Author, the project directory, and the tag goes to
                        // GisCreateLayer as its first argument.
                        if (Borland.Delphi.Units.System.CompareStrings(job.Tags[layerIndex], job.Paths[index]) == 0) {
                            layer = GisRegistredLayers.GisCreateLayer(job.Tags[layerIndex], GisDefs.GetPathAbsolute(job.Author, job.Names[index]));
                            break;
                        }

                        index++;
                    }
                    while (index != last);
                }

                // A tag with no matching table, or a file GisCreateLayer could not open, is
                // skipped.
                if (layer == null)
                    continue;
                // Non-vector layers get no styling and are added without a try/catch around the
                // add.
                if (!(layer is DRAROVEL_LayerVector)) {
                    job.Layer = null;
                    pixelLayer = layer as DRAROVEL_LayerPixel;
                    owner.viewer.Add(pixelLayer);
                    continue;
                }

                job.Layer = layer as DRAROVEL_LayerVector;
                parameters = job.Layer.Params;
                // A tag that repeats an earlier tag gets a resource separator and its own index
                // appended. For example, tags [roads, rivers, roads] give the third layer the name
                // roads, the separator and 2.
                for (index = 0; index < layerIndex; index++) {
                    if (Borland.Delphi.Units.System.CompareStrings(job.Tags[index], job.Tags[layerIndex]) == 0) {
                        job.Tags[layerIndex] = string.Concat(job.Tags[layerIndex], Strings.ResourceStrings.ResolveString(580854), System.Convert.ToString(layerIndex));
                        break;
                    }
                }

                job.Layer.Name = job.Tags[layerIndex];
                App.Interop.Project.ExportItem[] items = job.Items;
                // Styling uses the settings block at the tag's own index and only when that index
                // is within job.Items; otherwise the layer keeps its defaults.
                if (layerIndex < (items != null ? items.Length : 0)) {
                    // Slot13 is the line colour, converted by FormatRgb, then ParamColor with
                    // clRed as the fallback argument.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot13, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot13);
                        parameters.Line.Color = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                    }

                    // Line widths below 10 are negated; larger values are divided by 10 and
                    // rounded. For example, 3 gives -3, 25 gives 2 (half to even) and 35 gives 4.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot11, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot11);
                        if (value < 10) {
                            parameters.Line.Width = -value;
                        }
                        else {
                            parameters.Line.Width = (int)(long)System.Math.Round(1d * value / 10d);
                        }

                    }

                    // Pen style ranges: 3 is dotted, 4 to 13 dashed, 14 to 19 dash-dot and 20 to
                    // 25 dash-dot-dot. Any other value keeps the layer's style.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot12, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot12);
                        if (value == 3) {
                            parameters.Line.Style = DRAROVEL_PenStyle.gisPsDot;
                        }
                        else if (value >= 4 && value <= 13) {
                            parameters.Line.Style = DRAROVEL_PenStyle.gisPsDash;
                        }
                        else if (value >= 14 && value <= 19) {
                            parameters.Line.Style = DRAROVEL_PenStyle.gisPsDashDot;
                        }
                        else if (value >= 20 && value <= 25) {
                            parameters.Line.Style = DRAROVEL_PenStyle.gisPsDashDotDot;
                        }

                    }

                    // Slot08 is the area fill colour.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot08, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot08);
                        parameters.Area.Color = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                    }

                    // Slot05 is the outline width, negated; when Slot06 equals one resource string
                    // the outline width becomes 0.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot05, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot05);
                        parameters.Area.OutlineWidth = -value;
                        if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot06, Strings.ResourceStrings.ResolveString(580860)) == 0) {
                            parameters.Area.OutlineWidth = 0;
                        }

                    }

                    // Slot06 is then also converted as the outline colour.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot06, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot06);
                        parameters.Area.OutlineColor = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                    }

                    // Slot07 values 1 to 8 select clear, solid, horizontal, vertical, both
                    // diagonals, cross and diagonal cross. Other values keep the current pattern.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot07, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot07);
                        switch (value) {
                            case 1:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
                                break;
                            case 2:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
                                break;
                            case 3:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsHorizontal;
                                break;
                            case 4:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsVertical;
                                break;
                            case 5:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsBDiagonal;
                                break;
                            case 6:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsFDiagonal;
                                break;
                            case 7:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsCross;
                                break;
                            case 8:
                                parameters.Area.Pattern = DRAROVEL_BrushStyle.gisBsDiagCross;
                                break;
                        }

                    }

                    // Slot02 is the marker colour and Slot03 the marker size, negated.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot02, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot02);
                        job.Layer.Params.Marker.Color = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                    }

                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot03, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].Slot03);
                        parameters.Marker.Size = -value;
                    }

                    // FileExtension holds a symbol number. 32 maps to circle, 34 and 44 to box, 56
                    // to cross, 50 to diagonal cross, and 36 and 37 to triangle up and down. Other
                    // numbers keep the current marker style.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].FileExtension, "") != 0) {
                        value = ToIntOrZero(job.Items[layerIndex].FileExtension);
                        switch (value) {
                            case 32:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleCircle;
                                break;
                            case 34:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleBox;
                                break;
                            case 44:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleBox;
                                break;
                            case 56:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleCross;
                                break;
                            case 50:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross;
                                break;
                            case 36:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp;
                                break;
                            case 37:
                                parameters.Marker.Style = DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown;
                                break;
                        }

                    }

                    // Labels are styled only for two item kinds and only when the label entry's
                    // Slot11 matches a resource string.
                    if (Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot10, Strings.ResourceStrings.ResolveString(580866)) == 0 || Borland.Delphi.Units.System.CompareStrings(job.Items[layerIndex].Slot10, Strings.ResourceStrings.ResolveString(580874)) == 0) {
                        if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot11, Strings.ResourceStrings.ResolveString(580890)) == 0) {
                            // Slot07 is the label colour, defaulting to 0 when empty. One value is
                            // used for the font, the outline and the background.
                            value = 0;
                            if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot07, "") != 0) {
                                value = ToIntOrZero(job.Entries[layerIndex].Slot07);
                            }

                            parameters.Labels.FontColor = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                            parameters.Labels.OutlineColor = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                            parameters.Labels.Color = GisDefs.ConvertColor(GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed));
                            // Slot06 is the font size, negated. Slot09 names the label field.
                            value = ToIntOrZero(job.Entries[layerIndex].Slot06);
                            parameters.Labels.AssignSizeToFont((-value));
                            parameters.Labels.Field = job.Entries[layerIndex].Slot09;
                            // backColor is the Slot07 colour, or black when Slot07 is empty; it is
                            // used only when Slot08 asks for a background.
                            if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot07, "") != 0) {
                                value = ToIntOrZero(job.Entries[layerIndex].Slot07);
                                backColor = GisParams.ParamColor(owner.FormatRgb(value), Borland.Vcl.TColor.clRed);
                            }
                            else {
                                backColor = Borland.Vcl.TColor.clBlack;
                            }

                            parameters.Labels.AssignNameToFont(job.Entries[layerIndex].Slot04);
                            // One Slot10 value makes labels follow the feature; any other value
                            // gives single placement.
                            if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot10, Strings.ResourceStrings.ResolveString(580898)) == 0) {
                                parameters.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentFollow;
                            }
                            else {
                                parameters.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
                            }

                            // Slot05 packs the font style into bits: 1 bold, 2 italic, 4
                            // underline. Adding 256 also turns on a solid background. For example,
                            // 3 gives bold italic with no fill, and 259 gives bold italic over a
                            // solid backColor when Slot08 is set.
                            value = ToIntOrZero(job.Entries[layerIndex].Slot05);
                            // Below 256, a non-empty Slot08 sets the background colour without
                            // forcing a solid pattern. An empty Slot08 clears the background, its
                            // outline pattern and its outline style.
                            if (value < 256) {
                                if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot08, "") != 0) {
                                    parameters.Labels.Color = GisDefs.ConvertColor(backColor);
                                    parameters.Labels.OutlineStyle = DRAROVEL_PenStyle.gisPsClear;
                                }
                                else {
                                    parameters.Labels.Pattern = DRAROVEL_BrushStyle.gisBsClear;
                                    parameters.Labels.OutlinePattern = DRAROVEL_BrushStyle.gisBsClear;
                                    parameters.Labels.OutlineStyle = DRAROVEL_PenStyle.gisPsClear;
                                }

                                // Values outside 1 to 7 leave the font style as it was.
                                switch (value) {
                                    case 1:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold);
                                        break;
                                    case 2:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Italic);
                                        break;
                                    case 3:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                                        break;
                                    case 4:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Underline);
                                        break;
                                    case 5:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                                        break;
                                    case 6:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                        break;
                                    case 7:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                        break;
                                }

                            }
                            else {
                                // From 256 up, a non-empty Slot08 also sets the pattern to solid.
                                // The style switch uses 257 to 263, the same bits plus 256.
                                if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot08, "") != 0) {
                                    parameters.Labels.Color = GisDefs.ConvertColor(backColor);
                                    parameters.Labels.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
                                    parameters.Labels.OutlineStyle = DRAROVEL_PenStyle.gisPsClear;
                                }
                                else {
                                    parameters.Labels.Pattern = DRAROVEL_BrushStyle.gisBsClear;
                                    parameters.Labels.OutlinePattern = DRAROVEL_BrushStyle.gisBsClear;
                                    parameters.Labels.OutlineStyle = DRAROVEL_PenStyle.gisPsClear;
                                }

                                switch (value) {
                                    case 257:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold);
                                        break;
                                    case 258:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Italic);
                                        break;
                                    case 259:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                                        break;
                                    case 260:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Underline);
                                        break;
                                    case 261:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                                        break;
                                    case 262:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                        break;
                                    case 263:
                                        parameters.Labels.AssignStyleToFont(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                        break;
                                }

                            }

                            // Slot02 picks the row (up, middle when empty, or down) and Slot03 the
                            // column (left, centre when empty, or right). Values that match none
                            // of these keep the current position.
                            if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot02, Strings.ResourceStrings.ResolveString(580906)) == 0) {
                                if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580920)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, "") == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpCenter;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580932)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpRight;
                                }

                            }
                            else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot02, "") == 0) {
                                if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580946)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, "") == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580958)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
                                }

                            }
                            else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot02, Strings.ResourceStrings.ResolveString(580972)) == 0) {
                                if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580986)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownLeft;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, "") == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownCenter;
                                }
                                else if (Borland.Delphi.Units.System.CompareStrings(job.Entries[layerIndex].Slot03, Strings.ResourceStrings.ResolveString(580998)) == 0) {
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownRight;
                                }

                            }

                        }

                    }

                }

                // Vector layers are added only when their Path is non-empty. A failed add frees
                // the layer and appends the message to job.Comment.
                if (Borland.Delphi.Units.System.CompareStrings(job.Layer.Path, "") != 0) {
                    try {
                        owner.viewer.Add(job.Layer);
                    }
                    catch (System.Exception ex) {
                        failed = job.Layer;
                        GisDefs.FreeObject(ref failed);
                        job.Layer = failed as DRAROVEL_LayerVector;
                        job.Comment = string.Concat(job.Comment, Strings.ResourceStrings.ResolveString(581012), ex.Message);
                    }

                }

            }

            // Recalculating and fitting the extent happens inside Lock and Unlock, and Unlock runs
            // even if these steps throw.
            owner.viewer.Lock();
            try {
                owner.viewer.RecalcExtent();
                owner.viewer.FullExtent();
                // (0, 0) is treated as not set, so an origin lying exactly at (0, 0) does not
                // recentre the view.
                if (job.Origin.X != 0 || job.Origin.Y != 0) {
                    owner.viewer.Center = job.Origin;
                }

            }
            finally {
                owner.viewer.Unlock();
            }

        }

        /// <summary>
        /// Splits text at commas with the shared tokenizer and reads the first two parts as X and Y
        /// with DotStrToFloat. For example, "10.5,20" gives (10.5, 20). With fewer than two parts
        /// the default point is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DRAROVEL_Point ParsePoint(ref Tokenizing.TokenizingState state, string text) {
            DRAROVEL_Tokenizer tokenizer = state.Tokenizer;
            DRAROVEL_Point result = default(DRAROVEL_Point);
            char[] separators = new char[1];
            separators[0] = ',';
            tokenizer.Execute(text, separators);
            if (state.Tokenizer.Result.Count > 1) {
                result = GisDefs.GisPoint(GisDefs.DotStrToFloat(state.Tokenizer.Result.get_Strings(0)), GisDefs.DotStrToFloat(state.Tokenizer.Result.get_Strings(1)));
            }

            return result;
        }

        /// <summary>
        /// Reads key=value lines of the dataset section until a line whose first token is the
        /// section end. Each known key sets one state field: two string fields, the position, the
        /// lower and upper corners of Bounds, the scale and two integer fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadDataset(ref Tokenizing.TokenizingState state) {
            while (!(state.Stream.Eof())) {
                state.Source = state.Stream.ReadLine();
                DRAROVEL_Tokenizer lookahead = state.Lookahead;
                DRAROVEL_Point corner;
                // Lines are split at backslash, space and equals sign, so part 0 is the key and
                // part 1 the value.
                char[] separators = new char[3];
                separators[0] = '\\';
                separators[1] = ' ';
                separators[2] = '=';
                lookahead.Execute(state.Source, separators, true);
                if (state.Lookahead.Result.Count > 0) {
                    string key = state.Lookahead.Result.get_Strings(0);
                    // The ending line is consumed here, so ReadMapInfoXml goes on with the line
                    // after it.
                    if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581018)) == 0) {
                        break;
                    }

                    if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581034)) == 0) {
                        state.Current = state.Lookahead.Result.get_Strings(1);
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581062)) == 0) {
                        state.Buffer = state.Lookahead.Result.get_Strings(1);
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581102)) == 0) {
                        state.Position = ParsePoint(ref state, state.Lookahead.Result.get_Strings(1));
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581134)) == 0) {
                        // The two corner keys fill Bounds separately, so Bounds is complete only
                        // when both appear.
                        corner = ParsePoint(ref state, state.Lookahead.Result.get_Strings(1));
                        state.Bounds.XMin = corner.X;
                        state.Bounds.YMin = corner.Y;
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581180)) == 0) {
                        corner = ParsePoint(ref state, state.Lookahead.Result.get_Strings(1));
                        state.Bounds.XMax = corner.X;
                        state.Bounds.YMax = corner.Y;
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581228)) == 0) {
                        state.Scale = GisDefs.DotStrToFloat(state.Lookahead.Result.get_Strings(1));
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581266)) == 0) {
                        // These values are converted by StrToInt with no fallback; a non-numeric
                        // value throws.
                        state.Line = Borland.Vcl.Units.SysUtils.StrToInt(state.Lookahead.Result.get_Strings(1));
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(key, Strings.ResourceStrings.ResolveString(581300)) == 0) {
                        state.Column = Borland.Vcl.Units.SysUtils.StrToInt(state.Lookahead.Result.get_Strings(1));
                    }

                }

            }

        }

        /// <summary>
        /// Builds state.Rules from lines whose key is a backslash path: a section prefix, a layer
        /// name and a property name. A new rule starts each time the layer name differs from the
        /// one before. Later lines with the same name set Path, Filter, Enabled or a min or max
        /// scale. For example, names A, A, B, A give three rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadProject(ref Tokenizing.TokenizingState state) {
            int count = 0;
            string layerName;
            string previousName = "";
            while (!(state.Stream.Eof())) {
                state.Source = state.Stream.ReadLine();
                DRAROVEL_Tokenizer lookahead = state.Lookahead;
                char[] separators = new char[3];
                separators[0] = '\\';
                separators[1] = ' ';
                separators[2] = '=';
                lookahead.Execute(state.Source, separators, true);
                if (state.Lookahead.Result.Count > 0) {
                    DRAROVEL_Tokenizer tokenizer = state.Tokenizer;
                    char[] pathSeparators = new char[1];
                    pathSeparators[0] = '\\';
                    // The key (part 0 of the line) is split again at backslashes, so parts 0, 1
                    // and 2 are section, layer name and property.
                    tokenizer.Execute(state.Lookahead.Result.get_Strings(0), pathSeparators);
                    if (state.Tokenizer.Result.Count > 0) {
                        // The first line whose key is not under the project prefix ends the
                        // section, and that line is consumed.
                        if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(0), Strings.ResourceStrings.ResolveString(581336)) != 0) {
                            break;
                        }

                        layerName = state.Tokenizer.Result.get_Strings(1);
                        // Because of this else-if chain, the line that starts a new layer name
                        // only creates the rule; properties are taken from the lines after it.
                        if (Borland.Delphi.Units.System.CompareStrings(layerName, previousName) != 0) {
                            count++;
                            previousName = layerName;
                            state.Rules = ResizeArray(state.Rules, count);
                            state.Rules[count - 1].Name = layerName;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(581350)) == 0) {
                            state.Rules[count - 1].Path = state.Lookahead.Result.get_Strings(1);
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(581362)) == 0) {
                            state.Rules[count - 1].Filter = state.Lookahead.Result.get_Strings(1);
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(581388)) == 0) {
                            // Enabled is true only when the value equals one of two resource
                            // strings; any other value gives false.
                            state.Rules[count - 1].Enabled = Borland.Delphi.Units.System.CompareStrings(state.Lookahead.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(581410)) == 0 || Borland.Delphi.Units.System.CompareStrings(state.Lookahead.Result.get_Strings(1), Strings.ResourceStrings.ResolveString(581422)) == 0;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(2), Strings.ResourceStrings.ResolveString(581428)) == 0 && state.Tokenizer.Result.Count > 3) {
                            if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(3), Strings.ResourceStrings.ResolveString(581440)) == 0) {
                                state.Rules[count - 1].MinScale = GisDefs.DotStrToFloat(state.Lookahead.Result.get_Strings(1));
                            }
                            else if (Borland.Delphi.Units.System.CompareStrings(state.Tokenizer.Result.get_Strings(3), Strings.ResourceStrings.ResolveString(581450)) == 0) {
                                state.Rules[count - 1].MaxScale = GisDefs.DotStrToFloat(state.Lookahead.Result.get_Strings(1));
                            }

                        }

                    }

                }

            }

        }

        /// <summary>
        /// Opens the file into state.Stream and walks its top-level lines, handing the stream to
        /// ReadDataset or ReadProject when a line's first token names their section. The section
        /// readers go on reading the same stream, so the outer loop resumes after the last line
        /// they consumed. The line that ended a ReadProject call is therefore not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadMapInfoXml(ref Tokenizing.TokenizingState state, string path) {
            state.Stream = new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamRead);
            object stream;
            try {
                while (!(state.Stream.Eof())) {
                    state.Source = state.Stream.ReadLine();
                    DRAROVEL_Tokenizer lookahead = state.Lookahead;
                    char[] separators = new char[3];
                    separators[0] = '\\';
                    separators[1] = ' ';
                    separators[2] = '=';
                    // Each line is split with the same separators the section readers use, so part
                    // 0 is compared with the section names.
                    lookahead.Execute(state.Source, separators, true);
                    if (state.Lookahead.Result.Count > 0) {
                        if (Borland.Delphi.Units.System.CompareStrings(state.Lookahead.Result.get_Strings(0), Strings.ResourceStrings.ResolveString(581460)) == 0) {
                            ReadDataset(ref state);
                        }

                        if (Borland.Delphi.Units.System.CompareStrings(state.Lookahead.Result.get_Strings(0), Strings.ResourceStrings.ResolveString(581478)) == 0) {
                            ReadProject(ref state);
                        }

                    }

                }

            }
            finally {
                // The stream is freed even when a section reader throws, and state.Stream then
                // holds whatever FreeObject leaves in the holder.
                stream = state.Stream;
                GisDefs.FreeObject(ref stream);
                state.Stream = stream as DRAROVEL_BufferedFileStream;
            }

        }

        /// <summary>
        /// Class reference for DRAROVEL_ImportProject, used as Self by the static helpers, with
        /// Create overloads that build a new importer.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class ImportProjectFactory : Borland.Delphi.ComponentClassType {
            /// <summary>
            /// Single shared instance, created by the static constructor.
            /// </summary>
            public static DRAROVEL_ImportProject.ImportProjectFactory Instance;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ImportProjectFactory() {
                // Links this class reference to DRAROVEL_ImportProject through its type handle.
                FInstanceTypeHandle = typeof(DRAROVEL_ImportProject).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ImportProjectFactory() {
                Instance = new DRAROVEL_ImportProject.ImportProjectFactory();
            }

            /// <summary>
            /// Builds an importer bound to _viewer; a null viewer throws from the importer's
            /// constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(DRAROVEL_Viewer _viewer) {
                object result = new DRAROVEL_ImportProject(_viewer);
                return result;
            }

            /// <summary>
            /// Builds an importer without a viewer, which must be assigned before any import runs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create() {
                object result = new DRAROVEL_ImportProject();
                return result;
            }
        }
    }
}
