namespace LorlaRel.NDK.Units {
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using System.Text;
	using System.Data;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using static Borland.Delphi.Units.System;
	using ResourceStrings = global::Strings.ResourceStrings;
	using NativeMethods = global::Interop.NativeMethods;

	public sealed partial class GisDefs
	{
        #pragma warning disable 1591

        #region Routines

        /// <summary>
        /// Resolves an alias, then makes the path absolute relative to _dir. Paths that are empty,
        /// already contain either absolute marker, or are embedded SQL paths are returned as
        /// resolved, without expansion.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static String GetPathAbsolute(
                     [ In] 	String _dir ,
         		    [ In] 	String _path		
        )
        {
			String	lPath;
			String	res ;
			int	    p ;

			lPath = GisAliasList().Resolve(_path);
			res = lPath;

			if (!IsStringEmpty(lPath))
			{
				// Pos finds the marker anywhere in the path, not only at the start, so any
				// occurrence skips expansion.
				if( ( Pos( ResourceStrings.ResolveString(1020872), lPath ) < StringFirst() ) &&	// check if already absolute path
						( Pos( ResourceStrings.ResolveString(1020882), lPath ) < StringFirst()  ) &&
						!IsEmbeddedSQLPath( lPath ) ) {

					String old = "";
					res = "";
					// The current directory is process-wide, so it is changed and restored under
					// DirectoryLock. Other code that takes the same lock never sees the temporary
					// directory.
					DirectoryLock().LockThread() ;
					try {
						// When _dir is not an existing directory, old stays empty and expansion
						// uses whatever current directory is already in place.
						if ( CheckDir( _dir ) ) {
							old = GetCurrentDirEx() ;
							SetCurrentDirEx( _dir ) ;
						}
						else {
							old = "" ;
						}

						try {
							// If this marker occurs, only the text before it is expanded. The
							// remainder from that position on is appended as is, capped at 4096
							// characters.
							p = Pos( ResourceStrings.ResolveString(1020888), lPath );
							if ( p >= StringFirst() ) {
								res =
									ExpandFileNameEx(
										CopyStringPart(lPath, StringFirst(), (p - StringFirst()) ) )
									 + CopyStringPart(lPath, p, 4096) ;
							}
							else {
								res = ExpandFileNameEx(lPath) ;
							}
						}
						finally {
							// An empty old means the directory was never changed, so there is
							// nothing to restore.
							if ( !IsStringEmpty( old ) )
								SetCurrentDirEx( old ) ;
						}
					}
					finally {
						// Released last, after the directory is restored, on both normal and
						// exception paths.
						DirectoryLock().UnlockThread() ;
					}
				}
			}

			return res ;
		}


		/// <summary>
		/// For an embedded SQL path, builds text from a fixed start plus up to three parameters.
		/// Each parameter is added with its own separator only when it is non-empty. Any other path
		/// is returned as resolved.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static String GetSafeSQLPath(
                     [ In] 	String _path
        )
        {
		    String res;
		    String text = null;
            
		    String lPath = GisAliasList().Resolve(_path);

		    if (IsEmbeddedSQLPath(lPath)) {
			    res = ResourceStrings.ResolveString(1020894);

			    GetSQLParamFromPath(lPath, ResourceStrings.ResolveString(1020904), ref text);
			    if (!IsStringEmpty(text)) {
                    res = res + ResourceStrings.ResolveString(1020922) + text;
                }

			    GetSQLParamFromPath(lPath, ResourceStrings.ResolveString(1020928), ref text);
			    if (!IsStringEmpty(text)) {
                    res = res + ResourceStrings.ResolveString(1020946) + text;
                }

			    GetSQLParamFromPath(lPath, ResourceStrings.ResolveString(1020952), ref text);
			    if (!IsStringEmpty(text)) {
                    res = res + ResourceStrings.ResolveString(1020966) + text;
                }
		    }
		    else {
                res = lPath;
            }
		    return res;
		}

        /// <summary>
        /// The resolved path is parsed as name=value lines. The result is true only when one key
        /// has a value that is non-blank after trimming, so a whitespace-only value counts as
        /// absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEmbeddedSQLPath( [ In] 	String _path )
        {
			bool res;
			TStringList l;

			String lPath = GisAliasList().Resolve(_path);

			l = new TStringList();
			try {
			    l.Text = GisParams.ParamString(lPath, "");
			    res = !IsStringEmpty(SysUtils.Trim(l.get_Values(ResourceStrings.ResolveString(1020972))));
			}
			finally {
                // Freed in finally so the list is released even when parsing throws.
                Object DisposeTmpVar0 = l;
                FreeObject(ref DisposeTmpVar0);
                l = DisposeTmpVar0 as TStringList;
            }
			return res ;
		}


        /// <summary>
        /// True when either marker occurs anywhere in the path, or when the path is an embedded SQL
        /// path. The file system is not consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsServerPath( [ In] 	String _path )
        {
			bool res;
            
			String lPath = GisAliasList().Resolve(_path);

			if (
				(
					( Pos(ResourceStrings.ResolveString(1020990), lPath) >= StringFirst() )
					||
					( Pos(ResourceStrings.ResolveString(1021000), lPath) >= StringFirst() )
				) ||
				IsEmbeddedSQLPath(lPath)
			)
				res = true;
			else
				res = false;

			return res ;
		}

        /// <summary>
        /// Uses its own pair of markers. Unlike IsServerPath, it also accepts any path naming an
        /// existing file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFileOrServerPath( [ In] 	String _path )
        {
			bool res;

			String lPath = GisAliasList().Resolve(_path);

			if (
				(
					( Pos(ResourceStrings.ResolveString(1021006), lPath) >= StringFirst() )
					||
					( Pos(ResourceStrings.ResolveString(1021016), lPath) >= StringFirst() )
				) ||
				IsEmbeddedSQLPath(lPath)
			)
				res = true;
			else
				res = SafeFileExists(lPath) ;

			return res ;
		}


        /// <summary>
        /// Returns an empty string unless the file exists and its absolute directory exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetFileDir( [ In] 	String _path )
        {
			String	res = "";
			String	fdir ;

			String lPath = GisAliasList().Resolve(_path);

			if (!IsStringEmpty(lPath) && SafeFileExists(lPath)){
				// Passing an empty directory makes CheckDir fail inside GetPathAbsolute, so the
				// path is expanded against the current directory without changing it.
				fdir = SysUtils.ExtractFilePath( GetPathAbsolute( "" , lPath ) );
			}
			else {
				fdir = "";
			}

			if ( 	CheckDir(fdir) ) {
				res = fdir ;
			}

			return res ;
		}

        /// <summary>A safety routine to modify the current directory from the specified path.</summary>
		///
        /// <param name='_path'>a new directory based on this path</param>
        ///
        /// <returns>
        ///  Old current directory
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ChangeDir( [ In] 	String _path )
        {
			String lPath, res ;

			lPath = GisAliasList().Resolve(_path);

			res = "";
			// An empty directory means no lock is taken and an empty string is returned.
			String d = GetFileDir(lPath);
			if (!IsStringEmpty(d)) {
			    // The lock is deliberately left held. It is released only by RestoreDir, which
			    // must receive the value returned here. Returning without that call keeps the
			    // lock.
			    DirectoryLock().LockThread();
				res = GetCurrentDirEx();
				SetCurrentDirEx(d);
			}

			return res ;
        }

        /// <summary>A safety routine to restore the current directory from the specified path.</summary>
		///
        /// <param name='_path'>a directory</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestoreDir( [ In] 	String _path )
        {
			// An empty path skips both the restore and the unlock. This matches ChangeDir, which
			// takes the lock only when it returns a non-empty directory.
			if ( !IsStringEmpty( _path ) ) {
				SetCurrentDirEx( _path );
                DirectoryLock().UnlockThread();
			}
		}


        /// <summary>A safety routine to check if directory exists;</summary>
		///
        /// <param name='_path'>a directory</param>
		///
        /// <returns>
        /// true if directory exists, otherwise false
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDir( [ In] 	String _path )
        {
			bool	res = false;

			String lPath = GisAliasList().Resolve(_path);
			// An empty resolved path gives false without touching the file system.
			if (!IsStringEmpty(lPath) ) {
			    res = System.IO.Directory.Exists(lPath);
			}
			return res ;
        }

        /// <summary>Check if path is valid and the file can be written or created.</summary>
		///
        /// <param name='_path'>A file to be checked</param>
		///
        /// <returns>
        /// True if the file exists and can be write or can be created, otherwise False
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckFileWriteAccess( [ In] 	String _path )
        {
			// Starts as true, so an empty resolved path reports write access without any check.
			bool	res = true ;

			String lPath = GisAliasList().Resolve(_path);

			if (!IsStringEmpty(lPath) ) {
				try {

					// An existing file is opened read-write but not recreated, so its content is
					// untouched by the probe.
					if (SafeFileExists(lPath)) {
						TFileStream fs = new TFileStream (lPath, (SysUtils.fmOpenReadWrite | SysUtils.fmShareDenyNone)) ;
                        Object FileStreamParam = fs;
                        FreeObject(ref FileStreamParam);
                        fs = FileStreamParam as TFileStream;
                    }
					else {
						TFileStream fs = new TFileStream (lPath, 65535); 
                        Object FileStreamParam = fs;
                        FreeObject(ref FileStreamParam);
                        fs = FileStreamParam as TFileStream;
						// The probe file is deleted again, so the check leaves no file where none
						// existed.
						SysUtils.DeleteFile(lPath);
					}
				}
				catch (Exception E) {
                    res = false;
                }
			}

			return res ;
		}

        /// <summary>
        ///  Check if path is valid and some specified files can be written or created.
        /// </summary>
		///
        /// <param name='_path'>A file to be checked</param>
        /// <param name='_plain'>Check original file</param>
        /// <param name='_backup'>Check backup file</param>
        /// <param name='_temp'>Check temporary file</param>
		///
        /// <returns>
        /// True if the files exists and can be write or can be created, otherwise False
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckFileWriteAccessEx( [ In] 	String _path,
                      [ In] 	bool _plain , [ In] 	bool _backup , [ In] 	bool _temp
        )
        {
			// The && short-circuits. Once one check fails, later checks do not run and create no
			// probe files.
			bool	res = true ;

			if ( _plain ) {
				res = res && CheckFileWriteAccess( _path ) ;
			}
			if ( _backup ) {
				res = res && CheckFileWriteAccess( GetBackupName( _path ) ) ;
			}
			if ( _temp ) {
				res = res && CheckFileWriteAccess( GetTemporaryName( _path ) ) ;
			}

			return res ;
		}

		/// <summary>
		/// Return current directory absolute path.
		/// </summary>
		/// <returns>
		/// Current directory
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static String GetCurrentDirEx(
		) {
			String res ;

			// Process-wide value. Read it under DirectoryLock when another thread may be changing
			// it.
			res = Directory.GetCurrentDirectory();

			return res;
		}

        /// <summary>
        /// Set current directory absolute path.
        /// </summary>
        /// <param name='_path'>a new current directory</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetCurrentDirEx(
					 [ In] 	String _path
		) {
			String lPath = GisAliasList().Resolve(_path);

			SysUtils.SetCurrentDir(lPath);
		}

        /// <summary>
        /// Expands file name to fully qualified.
        /// Can use alias as a part of specified path.
        /// </summary>
        /// <param name='_path'>path to expand</param>
        /// <returns>
        /// string containing expanded path
        /// </returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static String ExpandFileNameEx(
					 [ In] 	String _path
		) {
			String res ;

			String lPath = GisAliasList().Resolve(_path);

			// GetFullPath resolves relative paths against the current directory, which is why
			// callers set it first.
			res = System.IO.Path.GetFullPath(lPath);

			return res;
		}

        /// <summary>
        /// Get global temporary name.
        /// </summary>
        /// <returns>
        /// a temporary file name with absolute path
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetTempFileName(
		) {
			String res , gtmp ;

			// The name is unique through a new GUID. No file is created here; only the name is
			// built.
			gtmp = Guid.NewGuid().ToString(ResourceStrings.ResolveString(1021022));
			res =  Path.GetTempPath() + gtmp;

			return res;
		}

		/// <summary>
		/// Deletes every entry matching _path plus a fixed suffix in the directory of _path.
		/// Individual delete failures are ignored.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void DeleteTempFiles( [ In] 	String _path ) {
			int lastRes ;
			TSearchRec sr = new TSearchRec() ;

			lastRes = SysUtils.FindFirst( _path + ResourceStrings.ResolveString(1021028), SysUtils.faReadOnly | SysUtils.faHidden | SysUtils.faSysFile | SysUtils.faVolumeID | SysUtils.faDirectory | SysUtils.faArchive, ref sr);
			if ( lastRes == 0 )  {
				do {
					// sr.Name holds only the entry name, so the directory part of _path is
					// prepended.
					NativeMethods.DeleteFile(SysUtils.ExtractFilePath(_path) + sr.Name) ;
					lastRes = SysUtils.FindNext( ref sr ) ;
				}
				while ( lastRes == 0 );
			}
			// Called even when FindFirst found nothing, so the search record is always closed.
			SysUtils.FindClose( ref sr ) ;
		}

		/// <summary>
		/// Return a current regional charset.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TFontCharset GisSystemCharset(
		) {
            return GisCharset(GisSystemCodePage());
		}

		/// <summary>
		/// Return true if actual regional settings are for metric. System.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GisIsMetricSystem(
		) {
			bool	res ;

			res = false ;

			// The region is derived from the LCID of the current thread's culture, so the answer
			// follows per-thread culture changes.
			System.Globalization.RegionInfo ri =
					new System.Globalization.RegionInfo(
						new CultureInfo(Thread.CurrentThread.CurrentCulture.Name).LCID);
			try {
 				if ( (ri.IsMetric) ) {
					res = true ;
				}
			} finally {
				Object RegionInfoParam = ri;
				FreeObject(ref RegionInfoParam);
				ri = RegionInfoParam as System.Globalization.RegionInfo;
			}

			return res ;
		}

        /// <summary>
        /// Get file age.
        /// </summary>
		///
        /// <param name='_path'>a file with absolute path</param>
        ///
        /// <returns>
        /// file age
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TDateTime GisFileAge(
						  [ In] 	String	_path
						  ) {
			TDateTime res ;

			String lPath = GisAliasList().Resolve(_path);

			SysUtils.FileAge(lPath, out res);

			return res ;
		}


        /// <summary>
        /// Get common package directory
        /// </summary>
        /// <returns>
        /// Common package directory path
        /// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GetPathCommonFiles(
		) {
			string res = "";
		    TRegistry r = new TRegistry();
            try {
				// Root key must be set before OpenKey, because the key path is relative to it.
				r.RootKey = new IntPtr(unchecked((int)0x80000002));
				r.OpenKey(ResourceStrings.ResolveString(1021038), false);
				res = r.ReadString(ResourceStrings.ResolveString(1021124)) + ResourceStrings.ResolveString(1021156) +
                      ResourceStrings.ResolveString(1021162);
			}
			finally {
				Object RegistryParam = r;
				FreeObject(ref RegistryParam);
				r = RegistryParam as TRegistry;
			}
			return res;
		}

        /// <summary>
        /// Extracts the path component, excluding file name.
        /// </summary>
        /// <param name="_path">
        /// path to process
        /// </param>
        /// <returns>
        ///  path component
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetFilePath(
                     [ In] String _path
        )
        {
            // Returns everything up to and including the last ':', '\' or '/'. For example,
            // "C:\a\b.txt" gives "C:\a\". A path with no separator gives an empty string.
            int   i;
            int   p;

            String lPath = GisAliasList().Resolve(_path);

            p = StringFirst() - 1;
            for (int StepTmp1 = StringFirst(), ToTmp2 = StringLast(lPath) + 1; StepTmp1 < ToTmp2; StepTmp1++) {
                i = StepTmp1;
                if ((lPath[i - 1] == ':') || (lPath[i - 1] == '\\') || (lPath[i - 1] == '/')) {
                    p = i;
                }
            }

            return CopyStringPart(lPath, StringFirst(), p + 1 - StringFirst());
        }

        /// <summary>
        /// Extracts name part from path. The name include also file extension.
        /// </summary>
        /// <param name="_path">
        /// path to process
        /// </param>
        /// <returns>
        ///  name of the file
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetFileName(
                     [ In] String _path
        )
        {
            // Returns the text after the last ':', '\' or '/'. For example, "C:\a\b.txt" gives
            // "b.txt". A path with no separator is returned whole.
            int   i;
            int   p;
            int   cnt;

            String lPath = GisAliasList().Resolve(_path);

            p = StringFirst() - 1;
            cnt = 0;
            for (int StepTmp1 = StringFirst(), ToTmp2 = StringLast(lPath) + 1; StepTmp1 < ToTmp2; StepTmp1++) {
                i = StepTmp1;
                cnt = cnt + 1;
                if ((lPath[i - 1] == ':') || (lPath[i - 1] == '\\') || (lPath[i - 1] == '/')) {
                    p = i;
                    cnt = 1;
                }
            }

            return CopyStringPart(lPath, p + 1, cnt);
        }

        /// <summary>
        /// Extracts extension of file name.
        /// </summary>
        /// <param name="_path">
        /// path to process
        /// </param>
        /// <returns>
        ///  extension of the file
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetFileExt(
                     [ In] String _path
        )
        {
            // Returns the text from the last '.' on, dot included. For example, "map.tar.gz" gives
            // ".gz". No dot gives an empty string.
            int   i;
            int   p;
            int   cnt;

            String lPath = GisAliasList().Resolve(_path);

            p = StringFirst() - 1;
            cnt = 0;
            for (int StepTmp1 = StringFirst(), ToTmp2 = StringLast(lPath) + 1; StepTmp1 < ToTmp2; StepTmp1++) {
                i = StepTmp1;
                cnt = cnt + 1;
                if (lPath[i - 1] == '.') {
                    p = i;
                    cnt = 1;
                }
            }
            if (p >= StringFirst()) {
                return CopyStringPart(lPath, p, cnt);
            }
            else {
                return "";
            }
        }

        /// <summary>
        /// Extracts name part without file extension.
        /// </summary>
        /// <param name="_path">
        /// path to process
        /// </param>
        /// <returns>
        ///  name of the file without extension
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetFileNameNoExt(
                     [ In] String _path
        )
        {
            char ctmp;
            int  i;
            Object StringBuilderParam;

            String lPath = GisAliasList().Resolve(_path);

            // Slashes become backslashes and the result is trimmed before the name is extracted.
            StringBuilder tmp = new StringBuilder();
            try {
                for (int StepTmp1 = 0, ToTmp2 = (lPath != null ? lPath.Length : 0) - 1; StepTmp1 <= ToTmp2; StepTmp1++) {
                    i = StepTmp1;
                    ctmp = lPath[StringFirst() + i - 1];
                    if (ctmp == '/') {
                        tmp.Append('\\');
                    }
                    else {
                        tmp.Append(ctmp);
                    }
                }
                String tmpname = GetFileName(SysUtils.Trim(tmp.ToString()));
                String ext = GetFileExt(tmpname);
                if (IsStringEmpty(ext)) {
                    return tmpname;
                }
                else {
                    // The extension is removed by length. For example, "dir/map.tar.gz" gives
                    // "map.tar".
                    return CopyStringPart(tmpname, StringFirst(), (tmpname != null ? tmpname.Length : 0) - (ext != null ? ext.Length : 0));
                }
            }
            finally {
                StringBuilderParam = tmp;
                FreeObject(ref StringBuilderParam);
                tmp = StringBuilderParam as StringBuilder;
            }
        }

		/// <summary>
		/// Extracts server name from url.
		/// </summary>
		///
        /// <param name='_path'>A path to extract from</param>
		///
		/// <returns>
		/// Text containing server name
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static String GetServerName(
					 [ In] 	String _path
		) {
			String res ;
			int p ;
			int c , cnt , state ;
			char ch ;

			String lPath = GisAliasList().Resolve(_path);

    		p = StringFirst() ;
			cnt = 0 ;
			state = 1 ;
			for ( c = StringFirst() ; c <= StringLast( lPath ) ; c++ ) {
				ch = lPath[c - 1] ;
				switch (	state ) {
					case 1 :
						if ( (ch == '/') )
							state = 2 ;
						break ;
					case 2 :
						if ( (ch == '/') )
							state = 3 ;
						break ;
					case 3 :
						// The first name character is not counted, while the terminating character
						// is counted, so cnt ends equal to the name length.
						p = c;
						state = 4 ;
						break ;
					case 4 :
						cnt = cnt + 1 ;
						if ( (ch == '?') )
							state = 5 ;
						else if ( (ch == '/') )
							state = 5 ;
						else if ( (ch == '&') )
							state = 5 ;
						break ;
				}
				if ( state == 5 )
					break ;
			}

			// Without a terminating character the last name character is still uncounted.
			if ( state == 4 )
				cnt = cnt + 1 ;
			res = CopyStringPart(lPath, p, cnt) ;

			return res;
		}

        /// <summary>
        /// Get backup name for specified path.
        /// </summary>
        /// <param name="_path">
        /// algorithm path
        /// </param>
        /// <returns>
        /// path to the backup file
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetBackupName(
                     [ In] String _path
        )
        {
            String tmp;

            String lPath = GisAliasList().Resolve(_path);

            // When the extension starts with the 1021182 text, that first character is replaced by
            // the 1021188 text and the rest of the extension is kept. Otherwise the 1021196 suffix
            // is appended to the whole path.
            tmp = GetFileExt(lPath);
            if (Pos(ResourceStrings.ResolveString(1021182), tmp) == StringFirst()) {
                return GetPathNoExt(lPath) + ResourceStrings.ResolveString(1021188) +
       CopyStringPart(tmp, StringFirst() + 1, GIS_MAX_INTEGER);
            }
            else {
                return lPath + ResourceStrings.ResolveString(1021196);
            }
        }

        /// <summary>
        /// Get temporary name for specified path.
        /// </summary>
        /// <param name="_path">
        /// algorithm path
        /// </param>
        /// <returns>
        /// path to the temporary file
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetTemporaryName(
                     [ In] String _path
        )
        {
            String lPath = GisAliasList().Resolve(_path);

            // Only a fixed suffix is appended, so the temporary file sits beside the original.
            return lPath + ResourceStrings.ResolveString(1021204);
        }

/// <summary>
/// A safety routine to call System.IO.File.Exists.
/// </summary>
///
/// <param name='_path'>a file path</param>
///
/// <returns>
/// true if this operation succeeds otherwise false
/// </returns>
[MethodImpl(MethodImplOptions.NoInlining)]
public static bool SafeFileExists(
                     [ In] 	String _path
)
{
    try {
        // Any exception is mapped to false, so callers never see a failure from this check.
        return System.IO.File.Exists(_path);
    }
    catch (Exception e) {
        return false;
    }
}

        /// <summary>
        /// Load library from the same directory as a library itself.
        /// </summary>
        /// <param name='_fileName'>File name</param>
        /// <returns>
        ///  Handle to library
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        public static IntPtr LoadLibraryWithinHinstance(
                     [ In] 	String _fileName
        )
        {
            IntPtr result;
            Object StringBuilderParam;
            // The same 260 is passed as the buffer size below, so the call cannot write past the
            // buffer.
            StringBuilder buf = new StringBuilder(260);

            NativeMethods.GetModuleFileName(WinUtils.HInstance(), buf, 260);
            String path = GetFilePath(buf.ToString());

            // Tries the library beside this module first. Only if that fails is the bare name
            // loaded, leaving the lookup to the Windows search order.
            result = NativeMethods.LoadLibrary(path + _fileName);
            if (result == IntPtr.Zero) {
                result = NativeMethods.LoadLibrary(_fileName);
            }
            StringBuilderParam = buf;
            FreeObject(ref StringBuilderParam);
            buf = StringBuilderParam as StringBuilder;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AnsiString ConvertStr2StrCP(
                     [ In] AnsiString _source ,
                     [ In] int _sourceCP ,
                     [ In] int _destCP
        )
        {
            return _source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertAnsiString(
                     [ In] String _str
        )
        {
            // Encoding.ASCII replaces any character above 127 with '?'.
            return Encoding.ASCII.GetBytes(_str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertAnsiString(
                     [ In] byte[] _bytes ,
                     [ In] int _count
        )
        {
            int count;
            int i;
            int last;

            count = 0;
            // Decodes bytes up to the first zero, _count or the array end, whichever comes first.
            // For example, {0x41, 0x42, 0, 0x43} with a count of 4 gives "AB".
            last = System.Math.Min((_bytes != null ? _bytes.Length : 0) - 1, _count - 1);
            for (i = 0; i <= last; i++) {
                if (_bytes[i] == 0) {
                    break;
                }
                count = count + 1;
            }
            return Encoding.ASCII.GetString(_bytes, 0, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertAnsiString(
                     [ In] byte[] _bytes
        )
        {
            int count;
            int i;
            int last;

            count = 0;
            // Same as the overload above, without a count limit: decoding stops at the first zero
            // or the array end.
            last = (_bytes != null ? _bytes.Length : 0) - 1;
            for (i = 0; i <= last; i++) {
                if (_bytes[i] == 0) {
                    break;
                }
                count = count + 1;
            }
            return Encoding.ASCII.GetString(_bytes, 0, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertAnsiString(
                     [ In] byte[] _bytes ,
                     [ In] int _count ,
                     [ In] int _codepage ,
                     [ In] int _outcodepage
        )
        {
            int count;
            int i;
            int last;
            Object EncodingParam;

            count = 0;
            last = System.Math.Min((_bytes != null ? _bytes.Length : 0) - 1, _count - 1);
            for (i = 0; i <= last; i++) {
                if (_bytes[i] == 0) {
                    break;
                }
                count = count + 1;
            }
            // GetEncoding throws for a code page that is not available.
            Encoding tmp = Encoding.GetEncoding(_codepage);
            try {
                return tmp.GetString(_bytes, 0, count);
            }
            finally {
                EncodingParam= tmp;
                FreeObject(ref EncodingParam);
                tmp = EncodingParam as Encoding;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertAnsiString(
                     [ In] byte[] _bytes ,
                     [ In] int _codepage ,
                     [ In] int _outcodepage
        )
        {
            int count;
            int i;
            int last;

            count = 0;
            last = (_bytes != null ? _bytes.Length : 0) - 1;
            for (i = 0; i <= last; i++) {
                if (_bytes[i] == 0) {
                    break;
                }
                count = count + 1;
            }
            Encoding tmp = Encoding.GetEncoding(_codepage);
            try {
                return tmp.GetString(_bytes, 0, count);
            }
            finally {
                Object EncodingParam = tmp;
                FreeObject(ref EncodingParam);
                tmp = EncodingParam as Encoding;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertAnsiString(
                     [ In] byte[] _bytes ,
                     [ In] int _offset ,
                     [ In] int _count ,
                     [ In] int _codepage ,
                     [ In] int _outcodepage
        )
        {
            int count;
            int i;
            int last;
            Object EncodingParam;

            count = 0;
            // last is an absolute index, so the scan covers _offset through _offset + _count - 1.
            // For example, offset 2 and count 3 scan indices 2 to 4.
            last = System.Math.Min((_bytes != null ? _bytes.Length : 0) - 1, _offset + _count - 1);
            for (i = _offset; i <= last; i++) {
                if (_bytes[i] == 0) {
                    break;
                }
                count = count + 1;
            }
            Encoding tmp = Encoding.GetEncoding(_codepage);
            try {
                return tmp.GetString(_bytes, _offset, count);
            }
            finally {
                EncodingParam= tmp;
                FreeObject(ref EncodingParam);
                tmp = EncodingParam as Encoding;
            }
        }

		/// <summary>
		/// Convert System.Drawing.Color to TColor.
		/// </summary>
		///
		/// <param name="_color">color to convert</param>
		///
		/// <returns>
		/// color with a proper format
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TColor ConvertColor(
                     [ In] Color _color
        )
        {
            // ToWin32 keeps only the RGB components; alpha is dropped.
            return (TColor)ColorTranslator.ToWin32(_color);
        }

		/// <summary>
		/// Convert TColor to System.Drawing.Color.
		/// </summary>
		///
		/// <param name="_color">color to convert</param>
		///
		/// <returns>
		/// color with a proper format
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color ConvertColor(
                     [ In] TColor _color
        )
        {
            // ColorToRGB runs first so that system-color TColor values become concrete RGB before
            // FromWin32 reads them.
            TColor tmp = (TColor)Borland.Vcl.Units.Graphics.ColorToRGB(_color);
            return ColorTranslator.FromWin32((int)tmp);
        }

		/// <summary>
		/// Convert _x and _y to System.Drawing.Point.
		/// </summary>
		///
		/// <param name="_x"><b>X</b> position to convert</param>
		/// <param name="_y"><b>Y</b> position to convert</param>
		///
		/// <returns>
		/// point with a proper format
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static Point ConvertPoint(
					[ In] 	int _x ,
					[ In] 	int _y
		) {
			Point res ;

			res = new Point(_x, _y);

			return res;
		}

		/// <summary>
		/// Convert _x and _y to TPoint.
		/// </summary>
		///
		/// <param name="_x"><b>X</b> position to convert</param>
		/// <param name="_y"><b>Y</b> position to convert</param>
		///
		/// <returns>
		/// point with a proper format
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static TPoint ConvertPointEx(
					[ In] 	int _x ,
					[ In] 	int _y
		) {
			TPoint res ;

			res = TPoint.Create(_x, _y);

			return res;
		}

		/// <summary>
		/// Convert _left, _top, _right and _bottom to System.Drawing.Rectangle.
		/// </summary>
		///
		/// <param name="_left"><b>Left</b> point of the rectangle to convert</param>
		/// <param name="_top"><b>Top</b> point of the rectangle to convert</param>
		/// <param name="_right"><b>Right</b> point of the rectangle to convert</param>
		/// <param name="_bottom"><b>Bottom</b> point of the rectangle to convert</param>
		///
		/// <returns>
		/// rectangle with a proper format
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static Rectangle ConvertRect(
					[ In] 	int _left ,
					[ In] 	int _top ,
					[ In] 	int _right ,
					[ In] 	int _bottom
		) {
			Rectangle res ;

			// Right and bottom become width and height. For example, (10, 20, 30, 50) gives width
			// 20 and height 30.
			res = new Rectangle(_left, _top, _right-_left, _bottom-_top);

			return res ;
		}

		/// <summary>
		/// Convert _left, _top, _right and _bottom to TRect.
		/// </summary>
		///
		/// <param name="_left"><b>Left</b> point of the rectangle to convert</param>
		/// <param name="_top"><b>Top</b> point of the rectangle to convert</param>
		/// <param name="_right"><b>Right</b> point of the rectangle to convert</param>
		/// <param name="_bottom"><b>Bottom</b> point of the rectangle to convert</param>
		///
		/// <returns>
		/// rectangle with a proper format
		/// </returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static TRect ConvertRectEx(
					[ In] 	int _left ,
					[ In] 	int _top ,
					[ In] 	int _right ,
					[ In] 	int _bottom
		) {
			TRect res ;

			res = TRect.Create(_left, _top, _right, _bottom);

			return res ;
		}

        /// <summary>
        /// Convert Object to TOleVarData.
        /// </summary>
        /// <param name='_variant'>object to convert</param>
        /// <returns>
        ///  object with a proper format
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TOleVarData ConvertVar(
                     [ In] [Variant] Object _variant
        )
        {
            TOleVarData result = new TOleVarData();
            IntPtr buf;

            // Currency is not marshalled. Its VT_CY type and OA currency value are written
            // directly into the result.
            if (!(_variant is Currency)) {
                // The unmanaged buffer is exactly one TOleVarData in size and is freed in finally
                // on every path.
                buf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOleVarData)));
                try {
                    if (!(_variant is TDateTime)) {
                        Marshal.GetNativeVariantForObject(_variant, buf);
                    }
                    else {
                        // TDateTime is turned into DateTime first so the marshaller produces a
                        // date variant.
                        Marshal.GetNativeVariantForObject((DateTime)(TDateTime)_variant, buf);
                    }
                    result = (TOleVarData)Marshal.PtrToStructure(buf, typeof(TOleVarData));
                }
                finally {
                    Marshal.FreeHGlobal(buf);
                }
            }
            else {
                result.VariantType = (short)VarEnum.VT_CY;
                result.cyVal = ((Currency)_variant).ToOACurrency();
            }
            return result;
        }

        /// <summary>
        /// Convert TOleVarData to Object.
        /// </summary>
        /// <param name='_data'>data to convert</param>
        /// <returns>
        ///  object with a proper format
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static Object ConvertVar(
                     [ In] TOleVarData _data
        )
        {
            IntPtr buf;

            buf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOleVarData)));
            try {
                // false because the buffer is fresh memory with no old structure to release.
                Marshal.StructureToPtr(_data, buf, false);
                return Marshal.GetObjectForNativeVariant(buf);
            }
            finally {
                Marshal.FreeHGlobal(buf);
            }
        }

		#endregion

        #pragma warning restore 1591
    }
}
