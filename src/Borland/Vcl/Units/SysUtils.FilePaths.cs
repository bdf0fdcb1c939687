namespace Borland.Vcl.Units {
  using System;
  using System.IO;
  using System.Text;
  using System.Security.Cryptography;
  using System.Security.Permissions;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Threading;
  using System.Globalization;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Vcl;

    public sealed partial class SysUtils
    {
        /// <summary>
        /// Path.ChangeExtension with "" would leave a trailing period, so an empty or null
        /// extension is passed as null, which removes the extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChangeFileExt([In] string FileName, [In] string Extension)
        {
            String RESULT;
            if (((Extension != null) ? Extension.Length : 0) != 0)
                RESULT = System.IO.Path.ChangeExtension(FileName, Extension);
            else
                RESULT = System.IO.Path.ChangeExtension(FileName, null);
            return RESULT;
        } /* ChangeFileExt */

        /// <summary>
        /// Example: "C:\a\f.txt" and "D:\b" give "D:\b\f.txt".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChangeFilePath([In] string FileName, [In] string Path)
        {
            String RESULT;
            RESULT = SysUtils.IncludeTrailingPathDelimiter(Path) + SysUtils.ExtractFileName(FileName);
            return RESULT;
        } /* ChangeFilePath */

        /// <summary>
        /// LastDelimiter gives the 1-based position of the last path or drive delimiter, and the
        /// copy keeps that delimiter: "C:\dir\a.txt" gives position 7 and "C:\dir\".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractFilePath([In] string FileName)
        {
            String RESULT;
            int P = SysUtils.LastDelimiter(System.Convert.ToString(SysUtils.PathDelim) + System.Convert.ToString(SysUtils.DriveDelim), FileName);

            RESULT = Borland.Delphi.Units.System.CopyStringPart(FileName, 1, P);
            return RESULT;
        } /* ExtractFilePath */

        /// <summary>
        /// Unlike ExtractFilePath, the result has no trailing delimiter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractFileDir([In] string FileName)
        {
            String RESULT;
            RESULT = System.IO.Path.GetDirectoryName(FileName);
            return RESULT;
        } /* ExtractFileDir */

        /// <summary>
        /// GetPathRoot gives "C:\" for a local path, and the trailing delimiter is dropped to yield
        /// "C:". A relative path has an empty root and gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractFileDrive([In] string FileName)
        {
            String RESULT;
            int I;
            RESULT = System.IO.Path.GetPathRoot(FileName);
            I = ((RESULT != null) ? RESULT.Length : 0);
            if ((I > 0) && ((((RESULT != null) && (I - 1 < RESULT.Length)) ? RESULT[I - 1] : '\0') == SysUtils.PathDelim))
            {
                int index = I - 1;
                if (RESULT == null)
                    RESULT = String.Empty;
                if (index > RESULT.Length)
                    RESULT = RESULT.PadRight(index);
                else
                    RESULT = RESULT.Substring(0, index);
            };
            return RESULT;
        } /* ExtractFileDrive */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractFileName([In] string FileName)
        {
            String RESULT;
            RESULT = System.IO.Path.GetFileName(FileName);
            return RESULT;
        } /* ExtractFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractFileExt([In] string FileName)
        {
            String RESULT;
            RESULT = System.IO.Path.GetExtension(FileName);
            return RESULT;
        } /* ExtractFileExt */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExpandFileName([In] string FileName)
        {
            String RESULT;
            RESULT = System.IO.Path.GetFullPath(FileName);
            return RESULT;
        } /* ExpandFileName */

        /// <summary>
        /// Returns FileName expanded, with its case matched to the entries on disk. MatchFound is
        /// mkExactMatch when the path exists as given, mkSingleMatch when one case-insensitive
        /// candidate was found, mkAmbiguous when more than one was, and mkNone when nothing
        /// matched. With mkNone the expanded name is returned as typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExpandFileNameCase([In] string FileName, out TFilenameCaseMatch MatchFound)
        {
            String RESULT;
            int I, L, Count, n;
            String Path, Name, Ps;
            String[] F;
            RESULT = System.IO.Path.GetFullPath(FileName);
            Path = SysUtils.ExtractFilePath(RESULT);
            Name = System.IO.Path.GetFileName(RESULT);
            MatchFound = TFilenameCaseMatch.mkNone;
            if ((System.IO.File.Exists(RESULT) || System.IO.Directory.Exists(RESULT)))
            {
                MatchFound = TFilenameCaseMatch.mkExactMatch;
                return RESULT;
            }
            // Below the drive root, the parent directory is resolved first by recursion so the
            // listing below runs in the real folder. A parent with no match ends the search, and a
            // parent's mkSingleMatch or mkAmbiguous carries into this level.
            if (!SysUtils.SameFileName(Path, SysUtils.IncludeTrailingPathDelimiter(SysUtils.ExtractFileDrive(Path))))
            {
                Path = SysUtils.ExcludeTrailingPathDelimiter(Path);
                Path = SysUtils.ExpandFileNameCase(Path, out MatchFound);
                if (MatchFound == TFilenameCaseMatch.mkNone)
                    return RESULT;
                Path = SysUtils.IncludeTrailingPathDelimiter(Path);
            };
            n = 0;
            // The listing is narrowed to entries starting with Name's first character. Name must
            // not be empty here, or Name[0] throws.
            Ps = System.Convert.ToString(Name[0]) + System.Convert.ToString("*");
            F = System.IO.Directory.GetFileSystemEntries(Path, Ps);
            L = -1;
            Count = ((F != null) ? F.Length : 0) - 1;
            for (I = 0; I <= Count; I++)
            {
                // A case-sensitive hit returns at once, and only upgrades MatchFound when the
                // parent level did not already report a single or ambiguous match.
                if (String.Compare(Name, System.IO.Path.GetFileName(F[I]), false) == 0)
                {
                    TFilenameCaseMatch mm = MatchFound;
                    if ((mm != TFilenameCaseMatch.mkSingleMatch) && (mm != TFilenameCaseMatch.mkAmbiguous))
                        MatchFound = TFilenameCaseMatch.mkExactMatch;
                    RESULT = Path + Name;
                    return RESULT;
                };
                if (String.Compare(Name, System.IO.Path.GetFileName(F[I]), true) == 0)
                {
                    n++;
                    if (L < 0)
                        L = I;
                };
            } /* for */;
            // Of several case-insensitive hits the first is kept and the result is marked
            // ambiguous.
            if (n > 0)
            {
                RESULT = Path + System.IO.Path.GetFileName(F[L]);
                if (n > 1)
                {
                    MatchFound = TFilenameCaseMatch.mkAmbiguous;
                    return RESULT;
                }
                else
                    MatchFound = TFilenameCaseMatch.mkSingleMatch;
            };
            // The second listing repeats with the first character in the opposite case. A first
            // character with no case, such as a digit, ends the search here.
            if (char.IsUpper(Ps[0]))
                Borland.Delphi.Units.System.SetCharAt(ref Ps, 0, char.ToLower(Ps[0]));
            else if (char.IsLower(Ps[0]))
                Borland.Delphi.Units.System.SetCharAt(ref Ps, 0, char.ToUpper(Ps[0]));
            else
                return RESULT;
            int FirstCount = n;
            F = System.IO.Directory.GetFileSystemEntries(Path, Ps);
            Count = ((F != null) ? F.Length : 0) - 1;
            for (I = 0; I <= Count; I++)
                if (String.Compare(Name, System.IO.Path.GetFileName(F[I]), true) == 0)
                {
                    n++;
                    if (L < 0)
                        L = I;
                };
            // n still holds the first pass's count, so one hit in each pass already counts as
            // ambiguous.
            if (n > 0)
            {
                // A single match from the first pass keeps its path; only otherwise is the first
                // hit of this pass used.
                if (FirstCount == 0)
                    RESULT = Path + System.IO.Path.GetFileName(F[L]);
                if (n > 1)
                    MatchFound = TFilenameCaseMatch.mkAmbiguous;
                else
                    MatchFound = TFilenameCaseMatch.mkSingleMatch;
            };
            return RESULT;
        } /* ExpandFileNameCase */

        /// <summary>
        /// Asks the network provider for the UNC form of a mapped-drive path, using a 1024-byte
        /// buffer and info level 1. On any nonzero result the name comes back unchanged. The buffer
        /// is freed in the finally block on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetUniversalName([In] string FileName)
        {
            String RESULT;
            IntPtr buffer;
            uint size = 1024u;
            RESULT = FileName;
            buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                if (Interop.NativeMethods.WNetGetUniversalName(FileName, 1u, buffer, ref size) != 0u)
                {
                    Borland.Delphi.Units.System.ExceptionObject = null;
                    return RESULT;
                }
                RESULT = ((_UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(buffer, typeof(_UNIVERSAL_NAME_INFO))).lpUniversalName;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            };
            return RESULT;
        } /* GetUniversalName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExpandUNCFileName([In] string FileName)
        {
            String RESULT;
            RESULT = System.IO.Path.GetFullPath(FileName);
            // Only names of the form letter, colon, then at least one more character are sent for
            // UNC lookup; 65 to 90 are the codes of 'A' to 'Z'.
            if ((((((RESULT != null) ? RESULT.Length : 0) >= 3) && (((RESULT != null) && (1 < RESULT.Length)) ? RESULT[1] : '\0') == ':') && ((Borland.Delphi.Units.System.UpCase(((RESULT != null) && (0 < RESULT.Length)) ? RESULT[0] : '\0') >= 65u) && (Borland.Delphi.Units.System.UpCase(((RESULT != null) && (0 < RESULT.Length)) ? RESULT[0] : '\0') <= 90u))))
                RESULT = GetUniversalName(RESULT);
            return RESULT;
        } /* ExpandUNCFileName */

        /// <summary>
        /// Example: "C:\a\b\f.txt" gives "\a\b\", the directory part with the drive's characters
        /// deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetPathWithoutDrive([In] string FileName)
        {
            String RESULT;
            RESULT = SysUtils.ExtractFilePath(FileName);
            String drive = SysUtils.ExtractFileDrive(FileName);
            Borland.Delphi.Units.System.DeleteFromString(ref RESULT, 1, ((drive != null) ? drive.Length : 0));
            return RESULT;
        } /* GetPathWithoutDrive */

        /// <summary>
        /// Builds a path from BaseName's directory to DestName. Both must be on the same drive,
        /// compared case-insensitively; otherwise DestName comes back unchanged. Example: base
        /// "C:\a\b\f.txt" and dest "C:\a\c\g.txt" give "..\c\g.txt".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractRelativePath([In] string BaseName, [In] string DestName)
        {
            String RESULT;
            if (SysUtils.SameFileName(SysUtils.ExtractFileDrive(BaseName), SysUtils.ExtractFileDrive(DestName)))
            {
                String B, D;
                int C, J, I, FirstDestDir;
                B = GetPathWithoutDrive(BaseName);
                D = GetPathWithoutDrive(DestName);
                C = ((B != null) ? B.Length : 0);
                FirstDestDir = ((D != null) ? D.Length : 0);
                I = 0;
                while (I < C - 1)
                {
                    J = StrUtils.PosEx(Borland.Delphi.Units.System.CharToString(SysUtils.PathDelim), B, I + 2) - 1;
                    // J must stay inside D, so the compare never reads past D's end.
                    if ((J > I) && (J < FirstDestDir))
                    {
                        if (String.Compare(B, I, D, I, J - I + 1, true) == 0)
                            I = J;
                        else
                            break;
                    }
                    else
                        break;
                };
                int SameCount = I;
                RESULT = "";
                // Every directory of B left after the shared part adds one "..\"; in the example
                // above, one.
                while (I < C - 1)
                {
                    J = StrUtils.PosEx(Borland.Delphi.Units.System.CharToString(SysUtils.PathDelim), B, I + 2) - 1;
                    if (J > I)
                    {
                        RESULT = RESULT + ".." + Borland.Delphi.Units.System.CharToString(SysUtils.PathDelim);
                        I = J;
                    }
                    else
                        break;
                };
                // CopyStringPart is 1-based, so SameCount + 2 starts just after the shared
                // delimiter: D = "\a\c\" with SameCount 2 yields "c\".
                if (SameCount < FirstDestDir - 1)
                    RESULT += Borland.Delphi.Units.System.CopyStringPart(D, SameCount + 2, int.MaxValue);
                RESULT += System.IO.Path.GetFileName(DestName);
            }
            else
            {
                RESULT = DestName;
            };
            return RESULT;
        } /* ExtractRelativePath */

        /// <summary>
        /// The 260-character buffer matches the Win32 MAX_PATH limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExtractShortPathName([In] string FileName)
        {
            String RESULT;
            StringBuilder buffer = new StringBuilder(260);
            Interop.NativeMethods.GetShortPathName(FileName, buffer, (uint)buffer.Capacity);
            RESULT = buffer.ToString();
            return RESULT;
        } /* ExtractShortPathName */

        /// <summary>
        /// Looks for Name first as given, then in each entry of the PathSep-separated DirList in
        /// order. Returns the first path that exists, or "" when none does. Empty entries, such as
        /// from ";;", are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FileSearch([In] string Name, [In] string DirList)
        {
            String RESULT;
            int I;
            int Start;
            int Len;
            char LastChar;
            RESULT = Name;
            I = 1;
            Len = ((DirList != null) ? DirList.Length : 0);
            while (true)
            {
                if (File.Exists(RESULT))
                    return RESULT;
                while ((I <= Len) && (((DirList != null) && (I - 1 < DirList.Length)) ? DirList[I - 1] : '\0') == SysUtils.PathSep)
                    I++;
                if (I > Len)
                    break;
                Start = I;
                while ((I <= Len) && (((DirList != null) && (I - 1 < DirList.Length)) ? DirList[I - 1] : '\0') != SysUtils.PathSep)
                    I++;
                RESULT = ((DirList != null) ? DirList.Substring(Start - 1, I - Start) : null);
                LastChar = RESULT[(((RESULT != null) ? RESULT.Length : 0)) - 1];
                // A delimiter is added unless the entry already ends in one or in the drive
                // separator, so "C:\bin" gives "C:\bin\x" and "D:" gives "D:x".
                if ((LastChar != SysUtils.DriveDelim) && (LastChar != SysUtils.PathDelim))
                    RESULT += System.Convert.ToString(SysUtils.PathDelim);
                RESULT += System.Convert.ToString(Name);
            };
            RESULT = "";
            return RESULT;
        } /* FileSearch */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DirectoryExists([In] string Directory)
        {
            bool RESULT;
            RESULT = System.IO.Directory.Exists(Directory);
            return RESULT;
        } /* DirectoryExists */

        /// <summary>
        /// CreateDirectory creates every missing level and throws on failure rather than returning
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ForceDirectories(String Dir)
        {
            bool RESULT;
            DirectoryInfo di = System.IO.Directory.CreateDirectory(Dir);
            RESULT = ((di != null) && di.Exists);
            return RESULT;
        } /* ForceDirectories */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCurrentDir()
        {
            String RESULT;
            RESULT = System.IO.Directory.GetCurrentDirectory();
            return RESULT;
        } /* GetCurrentDir */

        /// <summary>
        /// A missing directory gives false instead of an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetCurrentDir([In] string Dir)
        {
            bool RESULT;
            RESULT = System.IO.Directory.Exists(Dir);
            if (RESULT)
                System.IO.Directory.SetCurrentDirectory(Dir);
            return RESULT;
        } /* SetCurrentDir */

        /// <summary>
        /// Creates only the last level. Returns false when the parent does not exist, including for
        /// a root path, whose Parent is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateDir([In] string Dir)
        {
            bool RESULT;
            DirectoryInfo di = new DirectoryInfo(Dir);
            di = di.Parent;
            RESULT = ((di != null) && di.Exists);
            if (RESULT)
            {
                di = System.IO.Directory.CreateDirectory(Dir);
                RESULT = ((di != null) && di.Exists);
            };
            return RESULT;
        } /* CreateDir */

        /// <summary>
        /// False when Dir does not exist. Without Recursive, deleting a non-empty directory throws.
        /// The result is true only when Dir is gone afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RemoveDir([In] string Dir, [DefaultParameterValue(false)] bool Recursive)
        {
            bool RESULT;
            RESULT = System.IO.Directory.Exists(Dir);
            if (RESULT)
            {
                System.IO.Directory.Delete(Dir, Recursive);
                RESULT = !System.IO.Directory.Exists(Dir);
            };
            return RESULT;
        } /* RemoveDir */

        /// <summary>
        /// Index is 1-based. An index outside 1..Length, or a null S, gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPathDelimiter([In] string S, int Index)
        {
            bool RESULT;
            RESULT = ((Index > 0) && (Index <= ((S != null) ? S.Length : 0)) && (((S != null) && (Index - 1 < S.Length)) ? S[Index - 1] : '\0') == SysUtils.PathDelim);
            return RESULT;
        } /* IsPathDelimiter */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDelimiter([In] string Delimiters, [In] string S, int Index)
        {
            bool RESULT;
            RESULT = false;
            if ((Index <= 0) || (Index > ((S != null) ? S.Length : 0)))
            {
            }
            else
            {
                RESULT = Borland.Delphi.Units.System.Pos(System.Convert.ToString(((S != null) && (Index - 1 < S.Length)) ? S[Index - 1] : '\0'), Delimiters) >= 1;
            };
            return RESULT;
        } /* IsDelimiter */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IncludeTrailingBackslash([In] string S)
        {
            String RESULT;
            RESULT = SysUtils.IncludeTrailingPathDelimiter(S);
            return RESULT;
        } /* IncludeTrailingBackslash */

        /// <summary>
        /// A null or empty S becomes just the delimiter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IncludeTrailingPathDelimiter([In] string S)
        {
            String RESULT;
            RESULT = S;
            if (!SysUtils.IsPathDelimiter(RESULT, ((RESULT != null) ? RESULT.Length : 0)))
                RESULT += System.Convert.ToString(SysUtils.PathDelim);
            return RESULT;
        } /* IncludeTrailingPathDelimiter */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExcludeTrailingBackslash([In] string S)
        {
            String RESULT;
            RESULT = SysUtils.ExcludeTrailingPathDelimiter(S);
            return RESULT;
        } /* ExcludeTrailingBackslash */

        /// <summary>
        /// Removes a single trailing delimiter, so "C:\" becomes "C:".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExcludeTrailingPathDelimiter([In] string S)
        {
            String RESULT;
            RESULT = S;
            if (SysUtils.IsPathDelimiter(RESULT, ((RESULT != null) ? RESULT.Length : 0)))
            {
                int index = (((RESULT != null) ? RESULT.Length : 0)) - 1;
                if (RESULT == null)
                    RESULT = String.Empty;
                if (index > RESULT.Length)
                    RESULT = RESULT.PadRight(index);
                else
                    RESULT = RESULT.Substring(0, index);
            };
            return RESULT;
        } /* ExcludeTrailingPathDelimiter */

        /// <summary>
        /// The result is 1-based. It is 0 when S is null, empty or holds none of the delimiters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LastDelimiter([In] string Delimiters, [In] string S)
        {
            int RESULT;
            if (!String.IsNullOrEmpty(S))
                RESULT = S.LastIndexOfAny(StrUtils.CharArrayOf(Delimiters)) + 1;
            else
                RESULT = 0;
            return RESULT;
        } /* LastDelimiter */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AnsiCompareFileName([In] AnsiString S1, [In] AnsiString S2)
        {
            int RESULT;
            AnsiString F1 = SysUtils.AnsiLowerCaseFileName(S1);
            AnsiString F2 = SysUtils.AnsiLowerCaseFileName(S2);
            RESULT = SysUtils.WideCompareStr(Borland.Delphi.Units.System.BytesToString(F1.Data), Borland.Delphi.Units.System.BytesToString(F2.Data)); return RESULT;
        } /* AnsiCompareFileName */

        /// <summary>
        /// Both names are lower-cased first, with null mapped to "", so the compare ignores case
        /// and null equals "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AnsiCompareFileName([In] string S1, [In] string S2)
        {
            int RESULT;
            String F1 = SysUtils.AnsiLowerCaseFileName(S1);
            String F2 = SysUtils.AnsiLowerCaseFileName(S2);
            RESULT = String.Compare(F1, F2, false);
            return RESULT;
        } /* AnsiCompareFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SameFileName([In] string S1, [In] string S2)
        {
            bool RESULT;
            RESULT = SysUtils.AnsiCompareFileName(S1, S2) == 0;
            return RESULT;
        } /* SameFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AnsiString AnsiLowerCaseFileName([In] AnsiString S)
        {
            AnsiString RESULT;
            RESULT.Data = Borland.Delphi.Units.System.StringToBytes(SysUtils.WideLowerCase(Borland.Delphi.Units.System.BytesToString(S.Data)));
            return RESULT;
        } /* AnsiLowerCaseFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AnsiLowerCaseFileName([In] string S)
        {
            String RESULT;
            if (!String.IsNullOrEmpty(S))
                RESULT = S.ToLower();
            else
                RESULT = "";
            return RESULT;
        } /* AnsiLowerCaseFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AnsiString AnsiUpperCaseFileName([In] AnsiString S)
        {
            AnsiString RESULT;
            RESULT.Data = Borland.Delphi.Units.System.StringToBytes(SysUtils.WideUpperCase(Borland.Delphi.Units.System.BytesToString(S.Data)));
            return RESULT;
        } /* AnsiUpperCaseFileName */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AnsiUpperCaseFileName([In] string S)
        {
            String RESULT;
            if (!String.IsNullOrEmpty(S))
                RESULT = S.ToUpper();
            else
                RESULT = "";
            return RESULT;
        } /* AnsiUpperCaseFileName */

        /// <summary>
        /// Rewrites a Delphi-style number format for .NET ToString. Quoted text is skipped whole. A
        /// comma is kept only once, before any '.', and only between two digit placeholders ('0' or
        /// '#'); every other comma is removed. Example: "#,##0,000" becomes "#,##0000".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeNumberFormat([In] string Format)
        {
            String RESULT;
            bool decimalFound, gotDecimalPoint, scientific, ignoreQuotes;
            int decIndex, cpIndex;
            RESULT = Format;
            scientific = false;
            gotDecimalPoint = false;
            decimalFound = false;
            ignoreQuotes = true;
            decIndex = 0;
            cpIndex = 0;
            int index1 = 1;
            while (index1 <= ((Format != null) ? Format.Length : 0))
            {
                char ch = (((Format != null) && (index1 - 1 < Format.Length)) ? Format[index1 - 1] : '\0');
                switch (ch)
                {
                    case '.':
                        ignoreQuotes = false;
                        break;
                    case '"':
                    case '\'':
                        do
                        {
                            index1++;
                        } while (!(index1 > ((Format != null) ? Format.Length : 0) || (((Format != null) && (index1 - 1 < Format.Length)) ? Format[index1 - 1] : '\0') == ch))
                            ;
                        break;
                    case 'E':
                    case 'e':
                        scientific = true;
                        break;
                    case ',':
                        cpIndex = index1;
                        decimalFound = true;
                        if (!ignoreQuotes || gotDecimalPoint || (index1 == 1)
                            || ((Format[index1 - 2] != '0') && (Format[index1 - 2] != '#'))
                            || (index1 == Format.Length)
                            || ((Format[index1] != '0') && (Format[index1] != '#')))
                        {
                            // decIndex counts the commas already removed, so index1 - decIndex
                            // maps the position in Format onto the shortened RESULT.
                            Borland.Delphi.Units.System.DeleteFromString(ref RESULT, index1 - decIndex, 1);
                            decIndex++;
                        }
                        else
                            gotDecimalPoint = true;
                        break;
                    case '%':
                        Borland.Delphi.Units.System.InsertString(Strings.ResourceStrings.ResolveString(656704), ref RESULT, index1);
                        index1++;
                        break;
                }
                index1++;
            };
            // If commas appeared but none was kept and there is no exponent, a resource string is
            // prepended when RESULT starts with a digit placeholder, and otherwise inserted at the
            // last comma's position in Format.
            if (decimalFound && !gotDecimalPoint && !scientific)
                if ((((RESULT != null) && (0 < RESULT.Length)) ? RESULT[0] : '\0') == '0' || (((RESULT != null) && (0 < RESULT.Length)) ? RESULT[0] : '\0') == '#')
                    RESULT = Strings.ResourceStrings.ResolveString(656710) + RESULT;
                else
                    Borland.Delphi.Units.System.InsertString(Strings.ResourceStrings.ResolveString(656718), ref RESULT, cpIndex);
            return RESULT;
        } /* NormalizeNumberFormat */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatFloat([In] string Format, [Extended] double Value)
        {
            String RESULT;
            // The culture's NumberFormatInfo is cloned so the settings applied below change only
            // this copy, never the thread culture's shared instance.
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            ApplyGlobalFormatSettings(nfi, false);
            RESULT = SysUtils.FormatFloat(Format, Value, nfi);
            return RESULT;
        } /* FormatFloat */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatFloat([In] string Format, [Extended] double Value, [In] TFormatSettings FormatSettings)
        {
            String RESULT;
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            SysUtils.ApplyFormatSettings(nfi, false, FormatSettings);
            RESULT = SysUtils.FormatFloat(Format, Value, nfi);
            return RESULT;
        } /* FormatFloat */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatFloat([In] string Format, [Extended] double Value, IFormatProvider Provider)
        {
            String RESULT;
            RESULT = Value.ToString(SysUtils.NormalizeNumberFormat(Format), Provider);
            return RESULT;
        } /* FormatFloat */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatCurr([In] string Format, Currency Value)
        {
            String RESULT;
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            ApplyGlobalFormatSettings(nfi, false);
            RESULT = SysUtils.FormatCurr(Format, Value, nfi);
            return RESULT;
        } /* FormatCurr */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatCurr([In] string Format, Currency Value, [In] TFormatSettings FormatSettings)
        {
            String RESULT;
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            SysUtils.ApplyFormatSettings(nfi, false, FormatSettings);
            RESULT = SysUtils.FormatCurr(Format, Value, nfi);
            return RESULT;
        } /* FormatCurr */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatCurr([In] string Format, Currency Value, IFormatProvider Provider)
        {
            String RESULT;
            RESULT = Value.ToString(SysUtils.NormalizeNumberFormat(Format), Provider);
            return RESULT;
        } /* FormatCurr */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Abort()
        {
            throw new EAbort(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), "SOperationAborted"));
        } /* Abort */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Beep()
        {
            Interop.NativeMethods.MessageBeep(0u);
        } /* Beep */

        /// <summary>
        /// Platform values 1 and 2 are Win32Windows and Win32NT, and only then is the service pack
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitOsVersion()
        {
            Win32Platform = (int)Environment.OSVersion.Platform;
            Version v = Environment.OSVersion.Version;
            Win32MajorVersion = v.Major;
            Win32MinorVersion = v.Minor;
            Win32BuildNumber = v.Build;
            if ((Win32Platform == 1) || (Win32Platform == 2))
                Win32CSDVersion = Environment.OSVersion.ServicePack;
        } /* InitOsVersion */

        /// <summary>
        /// Example: on version 6.1, (6, 2) is false and (5, 9) is true. Relies on InitOsVersion
        /// having filled the version fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOSVersion(int AMajor, [DefaultParameterValue(0)] int AMinor)
        {
            bool RESULT;
            RESULT = (Win32MajorVersion > AMajor) || ((Win32MajorVersion == AMajor) && (Win32MinorVersion >= AMinor));
            return RESULT;
        } /* CheckOSVersion */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckWin32Version(int AMajor, [DefaultParameterValue(0)] int AMinor)
        {
            bool RESULT;
            RESULT = (Win32MajorVersion > AMajor) || ((Win32MajorVersion == AMajor) && (Win32MinorVersion >= AMinor));
            return RESULT;
        } /* CheckWin32Version */

        /// <summary>
        /// Returns dwFileVersionMS, with the major version in the high 16 bits and the minor in the
        /// low 16: version 5.1 gives 0x00050001. UInt32.MaxValue means the file has no version
        /// resource or a query failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public static uint GetFileVersion([In] string AFileName)
        {
            uint RESULT;
            uint Handle;
            uint dwLen = Interop.NativeMethods.GetFileVersionInfoSize(AFileName, out Handle);
            byte[] buf = default(byte[]);

            RESULT = UInt32.MaxValue;
            if (dwLen != 0)
            {
                tagVS_FIXEDFILEINFO FixedPtr;
                uint Len;
                IntPtr Lp;
                buf = new byte[((int)dwLen < 0) ? 0 : (int)dwLen];
                // The whole version block is read, then queried at "\", the root, which holds the
                // fixed file info.
                if (Interop.NativeMethods.GetFileVersionInfo(AFileName, Handle, dwLen, buf) != 0)
                    if ((Interop.NativeMethods.VerQueryValue(buf, @"\", out Lp, out Len) != 0))
                    {
                        FixedPtr = (tagVS_FIXEDFILEINFO)Marshal.PtrToStructure(Lp, typeof(tagVS_FIXEDFILEINFO));
                        RESULT = FixedPtr.dwFileVersionMS;
                    };
            };
            return RESULT;
        } /* GetFileVersion */

        /// <summary>
        /// Throws when the calling thread's apartment differs from Model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckThreadingModel(ApartmentState Model)
        {
            if (Thread.CurrentThread.ApartmentState != Model)
            {
                throw new Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), "SThreadModelErrValue"), new object[] {Model}));
            };
        } /* CheckThreadingModel */

        /// <summary>
        /// The path helpers in this class read these three fields, so this must run before any of
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitPathDelimiters()
        {
            SysUtils.PathDelim = System.IO.Path.DirectorySeparatorChar;
            SysUtils.DriveDelim = System.IO.Path.VolumeSeparatorChar;
            SysUtils.PathSep = System.IO.Path.PathSeparator;
        } /* InitPathDelimiters */

        /// <summary>
        /// Returns the incremented value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InterlockedIncrement(ref int Addend)
        {
            int RESULT;
            RESULT = Interlocked.Increment(ref Addend);
            return RESULT;
        } /* InterlockedIncrement */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InterlockedDecrement(ref int Addend)
        {
            int RESULT;
            RESULT = Interlocked.Decrement(ref Addend);
            return RESULT;
        } /* InterlockedDecrement */

        /// <summary>
        /// Returns Target's previous value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InterlockedExchange(ref int Target, int Value)
        {
            int RESULT;
            RESULT = Interlocked.Exchange(ref Target, Value);
            return RESULT;
        } /* InterlockedExchange */

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetEnvironmentVariable([In] string Name)
        {
            String RESULT;
            RESULT = Environment.GetEnvironmentVariable(Name);
            return RESULT;
        } /* GetEnvironmentVariable */

        /// <summary>
        /// rootPathName is a drive letter, turned into "X:\". In the Win32 parameter order
        /// userBytes receives the bytes free to the caller and totalBytes the disk's total size.
        /// The total free count is not requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LongBool GetDiskSpace(char rootPathName, ref long totalBytes, ref long userBytes)
        {
            LongBool RESULT;
            RESULT = Interop.NativeMethods.GetDiskFreeSpaceEx(Borland.Delphi.Units.System.CharToString(rootPathName) + ":\\", out userBytes, out totalBytes, IntPtr.Zero);
            return RESULT;
        } /* GetDiskSpace */

    } /* SysUtils */

} /* Borland.Vcl.Units.SysUtils */
