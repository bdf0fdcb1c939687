namespace LorlaRel.NDK
{
    /// <summary>
    ///   Wrapper around ini file to provide per layer setup.
    /// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisIni")]
    public class DRAROVEL_Ini : System.IDisposable
    {
        /// <summary>
        ///   Internal ini object.
        /// </summary>
		internal DRAROVEL_IniFile IniFile;

        /// <summary>
        ///   Name of the active section.
        /// </summary>
		internal string currentSection;

        /// <summary>
        ///   MustSave flag.
        /// </summary>
		internal bool mustSave;

        /// <summary>
        ///   UseRelativePath flag.
        /// </summary>
		internal bool useRelativePath;

        /// <summary>
        ///   System CodePage.
        /// </summary>
		internal int sysCodePage;

        /// <summary>
        ///   WriteFull flag.
        /// </summary>
		internal bool writeFull;

        /// <summary>
        ///   Gis Code Page.
        /// </summary>
		internal int gisCodePage;

        /// <summary>
        ///   Absolute path to the ini file.
        /// </summary>
		internal string filePath;

        /// <summary>
        ///   Content of the ini file stored by Lock().
        /// </summary>
		internal string lockedContent;

        /// <summary>
        ///   Number of sections of the active layer or group.
        /// </summary>
		internal int sectionCount;

        /// <summary>
        ///   Number of sections of the active sublayer.
        /// </summary>
		internal int subSectionCount;

        /// <summary>
        ///   Index of the active section.
        /// </summary>
		internal int sectionIndex;

        /// <summary>
        ///   Number of the active layer or group.
        /// </summary>
		internal int layerNo;

        /// <summary>
        ///   Number of the active sublayer.
        /// </summary>
		internal int subLayerNo;

        /// <summary>
        ///   Encoding of the system code page.
        /// </summary>
		internal System.Text.Encoding sysEncoding;

        /// <summary>
        ///   Encoding of the GIS code page.
        /// </summary>
		internal System.Text.Encoding gisEncoding;

        /// <summary>
        ///   For internal use.
        /// </summary>
		protected internal bool Disposed_;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplySysCodePage([System.Runtime.InteropServices.In] int _codePage)
		{
			// A repeated assignment of the current page does nothing. The field starts at 0, so
			// the first non-zero page set by the constructor always takes effect.
			if (_codePage != SysCodePage)
			{
				try
				{
					// GetEncoding runs before any field changes. For an unknown code page it
					// throws first, so sysCodePage and sysEncoding both keep their previous
					// values.
					System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(_codePage);
					sysCodePage = _codePage;
					if (sysEncoding != null)
					{
						object old = sysEncoding;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref old);
						sysEncoding = old as System.Text.Encoding;
					}
					sysEncoding = encoding;
				}
				catch (System.Exception ex)
                {
					// The exception is stored in the runtime's current-exception slot and cleared
					// at once. An unsupported code page is thus swallowed, and the setter reports
					// no error.
					Borland.Delphi.Units.System.ExceptionObject = ex;
					Borland.Delphi.Units.System.ExceptionObject = null;
                }
			}
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyGisCodePage([System.Runtime.InteropServices.In] int _codePage)
		{
			// Same rules as ApplySysCodePage for the GIS side: an unsupported page is ignored, and
			// the old page and encoding stay in force.
			if (_codePage != GisCodePage)
			{
				try
				{
					System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(_codePage);
					gisCodePage = _codePage;
					if (gisEncoding != null)
					{
						object old = gisEncoding;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref old);
						gisEncoding = old as System.Text.Encoding;
					}
					gisEncoding = encoding;
				}
				catch (System.Exception ex)
                {
					Borland.Delphi.Units.System.ExceptionObject = ex;
					Borland.Delphi.Units.System.ExceptionObject = null;
                }
			}
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindLayerNo([System.Runtime.InteropServices.In] object _layer)
        {
            // A null layer yields 0, which getSectionName turns into the bare prefix section.
            int result = 0;
            if (_layer != null)
            {
                // int.MaxValue marks a layer that is not listed. It is above the 999999 limit in
                // getSectionName, so the active section becomes an empty name. Reads then fall
                // back to their defaults and WriteRawValue writes nothing.
                result = int.MaxValue;
                // _layer must be a DRAROVEL_LayerAbstract; for any other object the as-cast gives null
                // before Name is read.
                string layerName = (_layer as LorlaRel.NDK.DRAROVEL_LayerAbstract).Name;
                DRAROVEL_IniFile ini = IniFile;
                // Entries are numbered from 1 and must be contiguous. The scan stops at the first
                // number that has neither name key, so a layer listed after a gap is never found.
                // The bound keeps numbers within the 999999 that getSectionName accepts.
                for (int index = 1; index < 1000000; index++)
                {
                    string name = ini.ReadString(string.Concat(Strings.ResourceStrings.ResolveString(35324), System.Convert.ToString(index)), Strings.ResourceStrings.ResolveString(35356), "");
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        // When the name key is empty, the file name without extension from the
                        // second key stands in for it, so a layer stored only by path is matched
                        // by its file's base name.
                        name = LorlaRel.NDK.Units.GisDefs.GetFileNameNoExt(ini.ReadString(string.Concat(Strings.ResourceStrings.ResolveString(35368), System.Convert.ToString(index)), Strings.ResourceStrings.ResolveString(35400), ""));
                    }
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        break;
                    }
                    // The first matching entry wins when names repeat.
                    if (Borland.Delphi.Units.System.CompareStrings(name, layerName) == 0)
                    {
                        result = index;
                        break;
                    }
                }
            }
            return result;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindGroupNo([System.Runtime.InteropServices.In] object _layer)
        {
            int result = 0;
            if (_layer != null)
            {
                // Same rules as FindLayerNo, but over group entries. An unlisted group gives
                // int.MaxValue and therefore an empty name from getGroupSectionName.
                result = int.MaxValue;
                string layerName = (_layer as LorlaRel.NDK.DRAROVEL_LayerAbstract).Name;
                DRAROVEL_IniFile ini = IniFile;
                for (int index = 1; index < 1000000; index++)
                {
                    string name = ini.ReadString(string.Concat(Strings.ResourceStrings.ResolveString(35412), System.Convert.ToString(index)), Strings.ResourceStrings.ResolveString(35444), "");
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        name = LorlaRel.NDK.Units.GisDefs.GetFileNameNoExt(ini.ReadString(string.Concat(Strings.ResourceStrings.ResolveString(35456), System.Convert.ToString(index)), Strings.ResourceStrings.ResolveString(35488), ""));
                    }
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        break;
                    }
                    if (Borland.Delphi.Units.System.CompareStrings(name, layerName) == 0)
                    {
                        result = index;
                        break;
                    }
                }
            }
            return result;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindSubLayerNo([System.Runtime.InteropServices.In] object _layer)
        {
            // Sublayers are numbered from 0 and there is no not-found marker. An unmatched or null
            // layer yields 0, the same number as the first sublayer.
            int result = 0;
            if (_layer != null)
            {
                string layerName = (_layer as LorlaRel.NDK.DRAROVEL_LayerAbstract).Name;
                DRAROVEL_IniFile ini = IniFile;
                for (int index = 0; index < 1000000; index++)
                {
                    // The search is scoped to layerNo, so SetLayer must already have selected the
                    // parent layer.
                    string name = ini.ReadString(getSubSectionName(layerNo, index, 0), Strings.ResourceStrings.ResolveString(35500), "");
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        string layerText = System.Convert.ToString(layerNo);
                        name = LorlaRel.NDK.Units.GisDefs.GetFileNameNoExt(ini.ReadString(string.Concat(Strings.ResourceStrings.ResolveString(35512), layerText, Strings.ResourceStrings.ResolveString(35544), System.Convert.ToString(index)), Strings.ResourceStrings.ResolveString(35550), ""));
                    }
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(name))
                    {
                        break;
                    }
                    if (Borland.Delphi.Units.System.CompareStrings(name, layerName) == 0)
                    {
                        result = index;
                        break;
                    }
                }
            }
            return result;
        }

		/// <summary>
        ///   Create section name.
        /// </summary>
        /// <param name="_layer_no">
        ///   layer number starting at 1
        /// </param>
        /// <param name="_section">
        ///   section, starting at 0
        /// </param>
        /// <returns>
        ///   section name
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual string getSectionName([System.Runtime.InteropServices.In] int _layer_no, [System.Runtime.InteropServices.In] int _section)
		{
			string result;
			// Numbers above 999999 yield an empty name, which ReadRawValue and WriteRawValue treat
			// as no active section. This is how the int.MaxValue from FindLayerNo disables access.
			if (_layer_no > 999999)
            {
                result = "";
            }
            else
            {
                result = Strings.ResourceStrings.ResolveString(35562);
                // Layer 0 gets the bare prefix with no number. For example, layer 3, section 0
                // gives prefix + "3", and layer 3, section 2 gives prefix + "3" + separator + "2".
                if (_layer_no > 0)
                {
                    result += System.Convert.ToString(_layer_no);
                }
                // Section 0 carries no suffix, so a layer's first section has the same name
                // whether or not more sections exist.
                if (_section > 0)
                {
                    result = result + Strings.ResourceStrings.ResolveString(35594) + System.Convert.ToString(_section);
                }
            }
            return result;
        }

        /// <summary>
        ///   Create group section name.
        /// </summary>
        /// <param name="_group_no">
        ///   group number starting at 1
        /// </param>
        /// <param name="_section">
        ///   section, starting at 0
        /// </param>
        /// <returns>
        ///   section name
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual string getGroupSectionName([System.Runtime.InteropServices.In] int _group_no, [System.Runtime.InteropServices.In] int _section)
		{
			string result;
			// Same rules as getSectionName, using the group prefix: numbers above 999999 give an
			// empty name, and group 0 gets the bare prefix.
			if (_group_no > 999999)
            {
                result = "";
            }
            else
            {
                result = Strings.ResourceStrings.ResolveString(35600);
                if (_group_no > 0)
                {
                    result += System.Convert.ToString(_group_no);
                }
                if (_section > 0)
                {
                    result = result + Strings.ResourceStrings.ResolveString(35632) + System.Convert.ToString(_section);
                }
            }
            return result;
        }

        /// <summary>
        ///   Get sub layer section name.
        /// </summary>
        /// <param name="_layer_no">
        ///   layer number starting at 1
        /// </param>
        /// <param name="_sLayer_no">
        ///   sublayer number
        /// </param>
        /// <param name="_section">
        ///   section, starting at 0
        /// </param>
        /// <returns>
        ///   section name
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual string getSubSectionName([System.Runtime.InteropServices.In] int _layer_no, [System.Runtime.InteropServices.In] int _sLayer_no, [System.Runtime.InteropServices.In] int _section)
		{
			string result;
			if (_layer_no > 999999)
            {
                result = "";
            }
            else
            {
                result = Strings.ResourceStrings.ResolveString(35638);
                // The sublayer number is always appended, even when it is 0, unlike the section
                // suffix. Layer 0 uses a different separator before the sublayer number than
                // numbered layers. For example, layer 2, sublayer 0, section 1 gives prefix + "2"
                // + separator + "0" + section separator + "1".
                if (_layer_no > 0)
                {
                    result = result + System.Convert.ToString(_layer_no) + Strings.ResourceStrings.ResolveString(35670) + System.Convert.ToString(_sLayer_no);
                }
                else
                {
                    result = result + Strings.ResourceStrings.ResolveString(35676) + System.Convert.ToString(_sLayer_no);
                }
                if (_section > 0)
                {
                    result = result + Strings.ResourceStrings.ResolveString(35682) + System.Convert.ToString(_section);
                }
            }
            return result;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string MakeRelativePath([System.Runtime.InteropServices.In] string _path)
		{
			string result;
			// Paths are made relative to the directory holding the ini file, so the project folder
			// can be moved as a whole. With useRelativePath false, the path is stored exactly as
			// given.
			if (useRelativePath)
			{
				result = LorlaRel.NDK.Units.GisDefs.GetPathRelative(LorlaRel.NDK.Units.GisDefs.GetFilePath(filePath), _path);
			}
			else
			{
				result = _path;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string MakeAbsolutePath([System.Runtime.InteropServices.In] string _path)
        {
            string result;
            try
            {
                // A value equal to this fixed marker is returned as it is, without any path
                // resolution.
                if (Borland.Delphi.Units.System.CompareStrings(_path, Strings.ResourceStrings.ResolveString(35688)) == 0)
                {
                    result = _path;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                else
                {
                    result = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute(LorlaRel.NDK.Units.GisDefs.GetFilePath(filePath), _path);
                    string checkPath;
                    // Only the part before this delimiter is tested for existence. A value
                    // carrying extra text after the delimiter still resolves when its file part
                    // exists.
                    int pos = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(35698), result);
                    if (pos >= LorlaRel.NDK.Units.GisDefs.StringFirst())
                    {
                        checkPath = Borland.Delphi.Units.System.CopyStringPart(result, LorlaRel.NDK.Units.GisDefs.StringFirst(), pos - LorlaRel.NDK.Units.GisDefs.StringFirst());
                    }
                    else
                    {
                        checkPath = result;
                    }
                    // When neither a file nor a directory exists at the resolved location, the
                    // stored value is returned untouched. Names that are not paths therefore
                    // survive the read unchanged.
                    if (!LorlaRel.NDK.Units.GisDefs.SafeFileExists(checkPath) && !System.IO.Directory.Exists(checkPath))
                    {
                        result = _path;
                    }
                }
            }
            catch (System.Exception ex)
            {
				Borland.Delphi.Units.System.ExceptionObject = ex;
                // Any failure while resolving also falls back to the stored value instead of
                // raising.
                result = _path;
				Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

		/// <summary>
        ///   Quickly refresh section counter of the active layer (based on
        ///   existence of sections). Called by SetLayer().
        /// </summary>
        /// <param name="_search">
        ///   if False, only a single section is assumed
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CountSections([System.Runtime.InteropServices.In] bool _search)
        {
            // The count is reset first, so it reads 0 when there is no ini object.
            sectionCount = 0;
            if (IniFile != null)
            {
                // Without a search, exactly one section is assumed, whether or not it exists in
                // the file.
                if (!_search)
                {
                    sectionCount++;
                }
                else
                {
                    // Sections are counted from 0 until the first missing one, so a gap hides
                    // every later section.
                    for (int section = 0; section < 1000000; section++)
                    {
                        string name = getSectionName(layerNo, section);
                        if (IniFile.TestSection(name))
                        {
                            sectionCount++;
                        }
                        else
                        {
                            break;
                        }
                        // For a project ini, layer 0 counts as at most one section, even if
                        // numbered follow-up sections exist.
                        if (this is LorlaRel.NDK.DRAROVEL_IniProject && layerNo == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

		/// <summary>
        ///   Quickly refresh section counter of the active group (based on
        ///   existence of sections). Called by SetGroup().
        /// </summary>
        /// <param name="_search">
        ///   if False, only a single section is assumed
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CountGroups([System.Runtime.InteropServices.In] bool _search)
        {
            sectionCount = 0;
            if (IniFile != null)
            {
                if (!_search)
                {
                    sectionCount++;
                }
                else
                {
                    for (int section = 0; section < 1000000; section++)
                    {
                        // layerNo holds the group number here, as set by SetGroup.
                        string name = getGroupSectionName(layerNo, section);
                        if (IniFile.TestSection(name))
                        {
                            sectionCount++;
                        }
                        else
                        {
                            break;
                        }
                        if (this is LorlaRel.NDK.DRAROVEL_IniProject && layerNo == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }
	
		/// <summary>
        ///   Quickly refresh sublayer section counter (based on existence
        ///   of sections). Called by SetSubLayer().
        /// </summary>
        /// <param name="_search">
        ///   if False, only a single section is assumed
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CountSubSections([System.Runtime.InteropServices.In] bool _search)
        {
            subSectionCount = 0;
            if (IniFile != null)
            {
                if (!_search)
                {
                    subSectionCount++;
                }
                else
                {
                    Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
                    try
                    {
                        for (int section = 0; section < 1000000; section++)
                        {
                            string name = getSubSectionName(layerNo, subLayerNo, section);
                            // Unlike CountSections, a section counts only if at least one key is
                            // read from it. An existing but empty section ends the run.
                            IniFile.ReadSection(name, keys);
                            if (keys.Count > 0)
                            {
                                subSectionCount++;
                            }
                            else
                            {
                                break;
                            }
                            if (this is LorlaRel.NDK.DRAROVEL_IniProject && layerNo == 0)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The key list is released in the finally block, so it is freed even when
                        // ReadSection throws.
                        object obj = keys;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                        keys = obj as Borland.Vcl.TStringList;
                    }
                }
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string ReadRawValue([System.Runtime.InteropServices.In] string _name)
		{
			string result;
			// With no active section the file is not touched and a fixed fallback is returned. The
			// readers ask ValueExists first and give their own defaults instead.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(Section))
			{
				result = IniFile.ReadString(Section, _name, Strings.ResourceStrings.ResolveString(35704));
			}
			else
			{
				result = Strings.ResourceStrings.ResolveString(35714);
			}
			return result;
		}

		// Whether the active section holds the key; where it does not, the readers give their
		// default, not ReadRawValue's fallback.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ValueExists([System.Runtime.InteropServices.In] string _name)
		{
			return !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(Section) && IniFile.ValueExists(Section, _name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteRawValue([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] string _default)
		{
			// An empty active section makes every write a no-op and leaves mustSave unchanged.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(Section))
			{
				// With writeFull, every value is written, defaults included, so the file lists all
				// settings explicitly.
				if (writeFull)
				{
					IniFile.WriteString(Section, _name, LorlaRel.NDK.Units.GisParams.ConstructParamString(_value));
				}
				else if (Borland.Delphi.Units.System.CompareStrings(_value, _default) != 0)
				{
					IniFile.WriteString(Section, _name, LorlaRel.NDK.Units.GisParams.ConstructParamString(_value));
				}
				else
				{
					// A value equal to its default is removed instead of written. Readers then get
					// the default back from the missing key, which keeps the file small.
					IniFile.DeleteKey(Section, _name);
				}
				// mustSave is set even when the key was already absent and nothing changed. Lock
				// and Unlock can detect such no-op edits by comparing the content.
				mustSave = true;
			}
		}

        /// <summary>
        ///   Create ini file wrapper for the internal DRAROVEL_IniFile object.
        /// </summary>
        /// <param name="_layer">
        ///   default layer
        /// </param>
        /// <param name="_path">
        ///   path to ini file
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_Ini([System.Runtime.InteropServices.In] object _layer, [System.Runtime.InteropServices.In] string _path)
		{
			useRelativePath = true;
			writeFull = false;
			// The path is made absolute against an empty base. The same absolute path is kept in
			// filePath as the base for relative paths.
			IniFile = new LorlaRel.NDK.DRAROVEL_IniFile(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _path));
			filePath = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _path);
			sectionCount = 0;
			currentSection = "";
			// Both code pages start equal, so ReadString and WriteString convert nothing until one
			// of them is changed.
			SysCodePage = LorlaRel.NDK.Units.GisDefs.GisSystemCodePage();
			GisCodePage = LorlaRel.NDK.Units.GisDefs.GisSystemCodePage();
			// SetLayer runs last because it needs IniFile to look the layer up and count its
			// sections.
			SetLayer(_layer);
		}

        /// <summary>
        ///   Release the internal ini object.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
        {
            // Disposed_ ensures repeated calls free the ini object only once.
            if (!Disposed_)
            {
                object obj = IniFile;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                IniFile = obj as LorlaRel.NDK.DRAROVEL_IniFile;
                Disposed_ = true;
            }
        }
	
		/// <summary>
        ///   Reload the ini file from disk.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Reread()
        {
            if (IniFile != null)
            {
                // The file name is taken before the old object is freed, because it cannot be read
                // afterwards.
                string fileName = IniFile.FileName;
                object obj = IniFile;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                IniFile = obj as LorlaRel.NDK.DRAROVEL_IniFile;
                // The active section, the counters and mustSave keep their old values. Call
                // SetLayer again if the file layout may have changed.
                IniFile = new LorlaRel.NDK.DRAROVEL_IniFile(fileName);
            }
        }

        /// <summary>
        ///   Manually trigger Ini file flush operation.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Save()
        {
            if (mustSave)
            {
                string fileName = IniFile.FileName;
                // With an empty file name nothing is written and mustSave stays true.
                if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(fileName))
                {
                    // The old backup is deleted first because CopyFile is called with its
                    // fail-if-exists flag set to true. A leftover backup would make the copy fail
                    // and leave a stale backup from an earlier save.
                    Interop.NativeMethods.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(fileName));
                    if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName))
                    {
                        // The copy is taken before UpdateFile overwrites the file, so the backup
                        // holds the content as it was on disk before this save. When no file
                        // exists yet, there is nothing to copy and only the old backup is removed.
                        Interop.NativeMethods.CopyFile(fileName, LorlaRel.NDK.Units.GisDefs.GetBackupName(fileName), true);
                    }
                    IniFile.UpdateFile();
                    // The flag is cleared only after UpdateFile returns. If writing throws, the
                    // pending changes stay marked for a later Save.
                    mustSave = false;
                }
            }
        }
	
		/// <summary>
        ///   Manually lock layer ini file against saving if not modified
        ///   Call this function before start and use Unlock() function to
        ///   test if any modification has been made and discard such
        ///   modification if needed.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Lock()
        {
            // A snapshot is taken only when nothing is pending. With unsaved changes the snapshot
            // is empty, so the matching Unlock cannot clear mustSave and those earlier changes
            // still get saved.
            if (!MustSave)
            {
                Borland.Vcl.TStringList content = new Borland.Vcl.TStringList();
                try
                {
                    IniObj.GetStrings(content);
                    // The whole file text is stored, not just the active section, so Unlock sees
                    // changes anywhere in the file.
                    lockedContent = content.Text;
                }
                finally
                {
                    object obj = content;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                    content = obj as Borland.Vcl.TStringList;
                }
            }
            else
            {
                lockedContent = "";
            }
        }

        /// <summary>
        ///   Manually unlock layer ini file against saving if not modified
        ///   Call this function to discard any modification made if needed.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Unlock()
        {
            // An empty snapshot means Lock found pending changes, Lock was not called, or the file
            // text was empty. In all these cases mustSave is left as it is.
            if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(lockedContent))
            {
                Borland.Vcl.TStringList content = new Borland.Vcl.TStringList();
                try
                {
                    IniObj.GetStrings(content);
                    // Identical text means every write since Lock was undone or had no effect, so
                    // no save is needed. Only the flag changes; the in-memory content is not
                    // rolled back.
                    if (Borland.Delphi.Units.System.CompareStrings(lockedContent, content.Text) == 0)
                    {
                        mustSave = false;
                    }
                }
                finally
                {
                    object obj = content;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                    content = obj as Borland.Vcl.TStringList;
                }
            }
            // The snapshot is always dropped, so each Lock pairs with exactly one Unlock.
            lockedContent = "";
        }

		/// <summary>
        ///   Prepare ini file for layer section.
        ///   It automatically refresh count within layer and make default section active.
        /// </summary>
        /// <param name="_layer">
        ///   layer
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetLayer([System.Runtime.InteropServices.In] object _layer)
        {
            // The class name of this instance is compared with that of DRAROVEL_Ini itself. A plain
            // DRAROVEL_Ini ignores _layer and always works on layer 0, the bare prefix section.
            // Subclasses look the layer up by name.
            if (Borland.Delphi.Units.System.CompareStrings(ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Ini.IniClassReference), ClassName(DRAROVEL_Ini.IniClassReference.Prototype)) == 0)
            {
                layerNo = FindLayerNo(null);
                CountSections(true);
            }
            else
            {
                layerNo = FindLayerNo(_layer);
                // In a subclass, a null layer gives layer 0 with one assumed section, without
                // checking the file.
                CountSections(_layer != null);
            }
            // After every layer change, the first section becomes active.
            SetSection(0);
        }
	
		/// <summary>
        ///   Prepare ini file for sublayer section.
        ///   It automatically refresh count within layer and make default section active.
        /// </summary>
        /// <param name="_layer">
        ///   layer
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSubLayer([System.Runtime.InteropServices.In] object _layer)
        {
            if (Borland.Delphi.Units.System.CompareStrings(ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Ini.IniClassReference), ClassName(DRAROVEL_Ini.IniClassReference.Prototype)) == 0)
            {
                // The sublayer is looked up under the current layerNo, so call SetLayer for the
                // parent first.
                subLayerNo = FindSubLayerNo(_layer);
                CountSubSections(_layer != null);
            }
            else
            {
                subLayerNo = FindSubLayerNo(_layer);
                CountSubSections(_layer != null);
            }
            // SetSubSection shares sectionIndex with SetSection and SetGroupSection.
            SetSubSection(0);
        }
	
		/// <summary>
        ///   Add section for sublayer.
        /// </summary>
        /// <param name="_layer">
        ///   sublayer
        /// </param>
        /// <param name="_layerNo">
        ///   parent layer number
        /// </param>
        /// <param name="_subLayer">
        ///   add layer with given index (starting at 0)
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddSubLayer([System.Runtime.InteropServices.In] object _layer, [System.Runtime.InteropServices.In] int _layerNo, [System.Runtime.InteropServices.In] int _subLayer)
        {
            // These writes go straight to the ini object, not through WriteRawValue. The active
            // section is not used and mustSave is not set, so Save skips this change unless
            // another write marks the file.
            string section = getSubSectionName(_layerNo, _subLayer, 0);
            string name = LorlaRel.NDK.Units.GisParams.ConstructParamString((_layer as LorlaRel.NDK.DRAROVEL_LayerAbstract).Name);
            IniObj.WriteString(section, Strings.ResourceStrings.ResolveString(35724), name);
        }
	
		/// <summary>
        ///   Prepare ini file for group section.
        ///   It automatically refresh count within group and make default section active.
        /// </summary>
        /// <param name="_layer">
        ///   layer
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetGroup([System.Runtime.InteropServices.In] object _layer)
        {
            if (Borland.Delphi.Units.System.CompareStrings(ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Ini.IniClassReference), ClassName(DRAROVEL_Ini.IniClassReference.Prototype)) == 0)
            {
                // The group number is kept in layerNo. After SetGroup, layer-based methods such as
                // SetSection and ClearSections treat the group number as a layer number.
                layerNo = FindGroupNo(null);
                CountGroups(true);
            }
            else
            {
                layerNo = FindGroupNo(_layer);
                CountGroups(_layer != null);
            }
            SetGroupSection(0);
        }

        /// <summary>
        ///   Activate particular section.
        /// </summary>
        /// <param name="_index">
        ///   index of section (starting from 0)
        /// </param>
        /// <returns>
        ///   True if index within range, False otherwise
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SetSection([System.Runtime.InteropServices.In] int _index)
        {
            bool result = false;
            sectionIndex = _index;
            // The section is switched even when _index is out of range, and writes then create
            // that section. The result only reports whether the section existed at the last count;
            // sectionCount is not updated.
            currentSection = getSectionName(layerNo, _index);
            if (_index < sectionCount)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        ///   Activate particular sub layer section.
        /// </summary>
        /// <param name="_index">
        ///   index of section (starting from 0)
        /// </param>
        /// <returns>
        ///   True if index within range, False otherwise
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SetSubSection([System.Runtime.InteropServices.In] int _index)
        {
            bool result = false;
            sectionIndex = _index;
            // The name uses layerNo and subLayerNo from the last SetLayer and SetSubLayer, and the
            // index is checked against subSectionCount.
            currentSection = getSubSectionName(layerNo, subLayerNo, _index);
            if (_index < subSectionCount)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        ///   Activate particular group section.
        /// </summary>
        /// <param name="_index">
        ///   index of section (starting from 0)
        /// </param>
        /// <returns>
        ///   True if index within range, False otherwise
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SetGroupSection([System.Runtime.InteropServices.In] int _index)
        {
            bool result = false;
            sectionIndex = _index;
            currentSection = getGroupSectionName(layerNo, _index);
            // The index is checked against sectionCount, which CountGroups fills for groups.
            if (_index < sectionCount)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        ///   Clear all layer sections in ini file.
        /// </summary>
        /// <remarks>
        ///   <note type="note">
        ///     This function does not clear layer sections in linked ini files.
        ///   </note>
        /// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearSections()
        {
            Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
            try
            {
                // Erasing starts at section 1, so the layer's first section is kept and only
                // follow-up sections go. It stops at the first section with no keys.
                for (int section = 1; section < 1000000; section++)
                {
                    string name = getSectionName(layerNo, section);
                    IniFile.ReadSection(name, keys);
                    if (keys.Count == 0)
                    {
                        break;
                    }
                    IniFile.EraseSection(name);
                    // sectionCount is not recalculated here; call SetLayer afterwards to refresh
                    // it.
                    mustSave = true;
                }
            }
            finally
            {
                object obj = keys;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                keys = obj as Borland.Vcl.TStringList;
            }
        }

        /// <summary>
        ///   Clear all sublayer sections in ini file.
        /// </summary>
        /// <remarks>
        ///   <note type="note">
        ///     This function does not clear sublayer sections in linked ini files.
        ///   </note>
        /// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearSubSections()
        {
            Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
            try
            {
                // Erasing starts at section 1, so the sublayer's first section with its name key
                // is kept. It stops at the first section with no keys; subSectionCount is not
                // refreshed.
                for (int section = 1; section < 1000000; section++)
                {
                    string name = getSubSectionName(layerNo, subLayerNo, section);
                    IniFile.ReadSection(name, keys);
                    if (keys.Count == 0)
                    {
                        break;
                    }
                    IniFile.EraseSection(name);
                    mustSave = true;
                }
            }
            finally
            {
                object obj = keys;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                keys = obj as Borland.Vcl.TStringList;
            }
        }

        /// <summary>
        ///   Clear all group sections in ini file.
        /// </summary>
        /// <remarks>
        ///   <note type="note">
        ///     This function does not clear group sections in linked ini files.
        ///   </note>
        /// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearGroups()
        {
            Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
            try
            {
                // Erasing starts at section 1, so the group's first section is kept. It stops at
                // the first section with no keys; sectionCount is not refreshed.
                for (int section = 1; section < 1000000; section++)
                {
                    string name = getGroupSectionName(layerNo, section);
                    IniFile.ReadSection(name, keys);
                    if (keys.Count == 0)
                    {
                        break;
                    }
                    IniFile.EraseSection(name);
                    mustSave = true;
                }
            }
            finally
            {
                object obj = keys;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                keys = obj as Borland.Vcl.TStringList;
            }
        }
	
		/// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_LabelAlignment ReadAlignment([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelAlignment _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamAlignment(ReadRawValue(_name), _default);
        }
	
		/// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteAlignment([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelAlignment _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelAlignment _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamAlignment(_value), LorlaRel.NDK.Units.GisParams.ConstructParamAlignment(_default));
        }
	
		/// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_Bitmap ReadBitmap([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Bitmap _default)
        {
            if (!ValueExists(_name))
                return _default;
            // The stored path may be relative to the ini folder, so it is made absolute before
            // ParamBitmap parses it.
            return LorlaRel.NDK.Units.GisParams.ParamBitmap(MakeAbsolutePath(ReadRawValue(_name)), _default);
        }

		/// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteBitmap([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Bitmap _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Bitmap _default)
        {
            // A null bitmap is written as an empty string against an empty default, which removes
            // the key unless writeFull is set.
            if (_value != null)
            {
                if (_default != null)
                {
                    // Value and default paths both pass through MakeRelativePath, so the equality
                    // test in WriteRawValue compares them in the same form.
                    WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_value.Path)), LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_default.Path)));
                }
                else
                {
                    // With no default, the path is compared against an empty string, so any bitmap
                    // is written.
                    WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_value.Path)), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
                }
            }
            else
            {
                WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(""), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
            }
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReadBoolean([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] bool _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamBoolean(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteBoolean([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] bool _value, [System.Runtime.InteropServices.In] bool _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamBoolean(_value), LorlaRel.NDK.Units.GisParams.ConstructParamBoolean(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Color ReadColor([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] System.Drawing.Color _default)
        {
            if (!ValueExists(_name))
                return _default;
            // ConvertColor is applied to the default before parsing and to the result after it, so
            // ParamColor works on the converted form.
            return LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisParams.ParamColor(ReadRawValue(_name), LorlaRel.NDK.Units.GisDefs.ConvertColor(_default)));
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteColor([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] System.Drawing.Color _value, [System.Runtime.InteropServices.In] System.Drawing.Color _default)
        {
            // Value and default go through the same conversion, so WriteRawValue compares like
            // with like.
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamColor(LorlaRel.NDK.Units.GisDefs.ConvertColor(_value)), LorlaRel.NDK.Units.GisParams.ConstructParamColor(LorlaRel.NDK.Units.GisDefs.ConvertColor(_default)));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_LayerDormantMode ReadDormant([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LayerDormantMode _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamDormant(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteDormant([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LayerDormantMode _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LayerDormantMode _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamDormant(_value), LorlaRel.NDK.Units.GisParams.ConstructParamDormant(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.FontStyle ReadFontStyle([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] System.Drawing.FontStyle _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamFontStyle(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteFontStyle([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] System.Drawing.FontStyle _value, [System.Runtime.InteropServices.In] System.Drawing.FontStyle _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamFontStyle(_value), LorlaRel.NDK.Units.GisParams.ConstructParamFontStyle(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Vcl.TFontCharset ReadFontCharset([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] Borland.Vcl.TFontCharset _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamFontCharset(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteFontCharset([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] Borland.Vcl.TFontCharset _value, [System.Runtime.InteropServices.In] Borland.Vcl.TFontCharset _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamFontCharset(_value), LorlaRel.NDK.Units.GisParams.ConstructParamFontCharset(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ReadInteger([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamInteger(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteInteger([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _value, [System.Runtime.InteropServices.In] int _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamInteger(_value), LorlaRel.NDK.Units.GisParams.ConstructParamInteger(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_MarkerStyle ReadMarker([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_MarkerStyle _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamMarker(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteMarker([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_MarkerStyle _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_MarkerStyle _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamMarker(_value), LorlaRel.NDK.Units.GisParams.ConstructParamMarker(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_BrushStyle ReadPattern([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_BrushStyle _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamPattern(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WritePattern([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_BrushStyle _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_BrushStyle _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamPattern(_value), LorlaRel.NDK.Units.GisParams.ConstructParamPattern(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_SymbolAbstract ReadSymbol([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SymbolAbstract _default)
        {
            if (!ValueExists(_name))
                return _default;
            // The stored name may be a path relative to the ini folder, so it is made absolute
            // before ParamSymbol resolves it.
            return LorlaRel.NDK.Units.GisParams.ParamSymbol(MakeAbsolutePath(ReadRawValue(_name)), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteSymbol([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SymbolAbstract _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SymbolAbstract _default)
        {
            if (_value != null)
            {
                // Only file-based symbols have their name made relative; other symbols keep their
                // name as it is.
                if (_value.IsFileBased)
                {
                    if (_default != null)
                    {
                        WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_value.Name)), LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_default.Name)));
                    }
                    else
                    {
                        WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(MakeRelativePath(_value.Name)), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
                    }
                }
                else
                {
                    // For symbols that are not file based, the default is ignored and the value is
                    // compared with an empty string, so any named symbol is written.
                    WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(_value.Name), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
                }
            }
            else
            {
                // A null symbol removes the key unless writeFull is set.
                WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamString(""), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
            }
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_PenStyle ReadPen([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_PenStyle _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamPen(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WritePen([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_PenStyle _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_PenStyle _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamPen(_value), LorlaRel.NDK.Units.GisParams.ConstructParamPen(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_ChartStyle ReadChart([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_ChartStyle _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamChart(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteChart([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_ChartStyle _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_ChartStyle _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamChart(_value), LorlaRel.NDK.Units.GisParams.ConstructParamChart(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.DRAROVEL_LabelPositions ReadPosition([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelPositions _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamPosition(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WritePosition([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelPositions _value, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LabelPositions _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamPosition(_value), LorlaRel.NDK.Units.GisParams.ConstructParamPosition(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double ReadFloat([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _default)
        {
            if (!ValueExists(_name))
                return _default;
            return LorlaRel.NDK.Units.GisParams.ParamFloat(ReadRawValue(_name), _default);
        }

        /// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteFloat([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] double _value, [System.Runtime.InteropServices.In] double _default)
        {
            WriteRawValue(_name, LorlaRel.NDK.Units.GisParams.ConstructParamFloat(_value), LorlaRel.NDK.Units.GisParams.ConstructParamFloat(_default));
        }

        /// <summary>
        ///   Get Param attribute from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
        /// <returns>
        ///   value for the parameter
        /// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ReadString([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _default)
		{
			string result;
			if (!ValueExists(_name))
				return _default;
			string value = ReadRawValue(_name);
			// Conversion is skipped for empty values, for a value equal to a fixed marker, and
			// when both code pages are equal. The encodings are used only on this path.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(value) && Borland.Delphi.Units.System.CompareStrings(value, Strings.ResourceStrings.ResolveString(35736)) != 0 && SysCodePage != GisCodePage)
			{
				// Text read under the system code page is turned back into bytes with that page
				// and decoded with the GIS page. The byte values are kept; only their character
				// meaning changes.
				byte[] bytes = sysEncoding.GetBytes(value);
				value = gisEncoding.GetString(bytes, 0, bytes != null ? bytes.Length : 0);
			}
			result = LorlaRel.NDK.Units.GisParams.ParamString(value, _default);
			return result;
		}
	
		/// <summary>
        ///   Write Param attribute to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_value">
        ///   value of parameter
        /// </param>
        /// <param name="_default">
        ///   default value; not to write if same as value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteString([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] string _default)
		{
			string value = _value;
			// ReadString applies the inverse step: text meant for the GIS code page is re-encoded
			// into bytes and read as the system page before storage.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(value) && SysCodePage != GisCodePage)
			{
				byte[] bytes = gisEncoding.GetBytes(value);
				value = sysEncoding.GetString(bytes, 0, bytes != null ? bytes.Length : 0);
			}
			WriteRawValue(_name, value, _default);
		}

        /// <summary>
        ///   Get zone list from a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_list">
        ///   list to be filled with zone definitions
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReadZone([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] Borland.Vcl.TStringList _list)
        {
            string firstFormat = Strings.ResourceStrings.ResolveString(35746);
            object[] firstArgs = new object[2];
            firstArgs[0] = _name;
            firstArgs[1] = 1;
            // The first zone key is probed first. When it is missing there is no zone list,
            // and _list is left untouched with whatever the caller put in it.
            if (ValueExists(Borland.Vcl.Units.SysUtils.Format(firstFormat, firstArgs)))
            {
                // Otherwise, existing entries are replaced by those read from the file.
                _list.Clear();
                // Zones are numbered from 1 and read until the first key that is not there, so a
                // gap ends the list.
                for (int zoneNo = 1; zoneNo < 1000000; zoneNo++)
                {
                    string keyFormat = Strings.ResourceStrings.ResolveString(35768);
                    object[] args = new object[2];
                    args[0] = _name;
                    args[1] = zoneNo;
                    string key = Borland.Vcl.Units.SysUtils.Format(keyFormat, args);
                    if (!ValueExists(key))
                    {
                        break;
                    }
                    _list.Add(ReadRawValue(key));
                }
            }
        }

		/// <summary>
        ///   Write zone list to a section.
        /// </summary>
        /// <param name="_name">
        ///   name of parameter
        /// </param>
        /// <param name="_list">
        ///   zone definitions to be written
        /// </param>
        /// <param name="_default">
        ///   default value
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteZone([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] Borland.Vcl.TStringList _list, [System.Runtime.InteropServices.In] Borland.Vcl.TStringList _default)
        {
            Borland.Vcl.TStringList keys = new Borland.Vcl.TStringList();
            try
            {
                // All keys of the active section are listed first, so old zone keys can be removed
                // before the new list is written. Otherwise a shorter list would leave old zones
                // behind for ReadZone to read back.
                IniFile.ReadSection(Section, keys);
                for (int keyNo = 0; keyNo < keys.Count; keyNo++)
                {
                    string keyName = keys[keyNo];
                    string key;
                    if (Borland.Delphi.Units.System.CompareStrings(keyName, null) != 0)
                    {
                        // Key names are upper-cased and compared with upper-cased prefixes, so the
                        // match ignores letter case.
                        key = keyName.ToUpper();
                    }
                    else
                    {
                        key = "";
                    }
                    // Prefixes for zone numbers 1 to 9 are tested, and a key that starts with any
                    // of them is deleted.
                    for (int zoneNo = 1; zoneNo < 10; zoneNo++)
                    {
                        string keyFormat = Strings.ResourceStrings.ResolveString(35790);
                        object[] args = new object[2];
                        args[0] = _name;
                        args[1] = zoneNo;
                        string prefix = Borland.Vcl.Units.SysUtils.Format(keyFormat, args);
                        string upperPrefix;
                        if (Borland.Delphi.Units.System.CompareStrings(prefix, null) != 0)
                        {
                            upperPrefix = prefix.ToUpper();
                        }
                        else
                        {
                            upperPrefix = "";
                        }
                        // Pos returning StringFirst means the prefix sits at the very start of the
                        // key.
                        if (Borland.Delphi.Units.System.Pos(upperPrefix, key) == LorlaRel.NDK.Units.GisDefs.StringFirst())
                        {
                            // Deleting keys here does not set mustSave. Only the writes below do,
                            // so an empty list that only removes keys leaves the flag unchanged.
                            IniFile.DeleteKey(Section, key);
                        }
                    }
                }
            }
            finally
            {
                object obj = keys;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
                keys = obj as Borland.Vcl.TStringList;
            }
            // Entries are numbered from 1 in list order. The first empty entry ends the list and
            // later entries are not written, matching ReadZone stopping at the first missing zone.
            for (int zoneNo = 1; zoneNo <= _list.Count; zoneNo++)
            {
                if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_list.get_Strings(zoneNo - 1)))
                {
                    break;
                }
                string keyFormat = Strings.ResourceStrings.ResolveString(35802);
                object[] args = new object[2];
                args[0] = _name;
                args[1] = zoneNo;
                // Each entry goes through WriteRawValue, so it needs an active section and sets
                // mustSave.
                WriteRawValue(Borland.Vcl.Units.SysUtils.Format(keyFormat, args), LorlaRel.NDK.Units.GisParams.ConstructParamString(_list.get_Strings(zoneNo - 1)), LorlaRel.NDK.Units.GisParams.ConstructParamString(""));
            }
        }
	
		/// <summary>
        ///   Reset the MustSave flag.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearSave()
		{
			// Pending changes are dropped from the save decision without touching the in-memory
			// content.
			mustSave = false;
		}

        /// <summary>
        ///   Indicate if write operation have been made (in which case
        ///   calling Save is required).
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool MustSave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return mustSave;
			}
		}
	
        /// <summary>
        ///   Active section.
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Section
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return currentSection;
			}
	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting the name directly bypasses the counters and sectionIndex. An empty name
				// disables reads and writes.
				currentSection = value;
			}
		}
	
        /// <summary>
        ///   Internal INI object.
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_IniFile IniObj
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return IniFile;
			}
		}
	
        /// <summary>
        ///   Use relative file paths inside INI file. For new project this should remain
        ///   true to allow relocating of whole project in different location. When
        ///   working with older project this could be temporarily set to False
        ///   to ensure backward compatibility.
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool UseRelativePath
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return useRelativePath;
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Only how paths are written depends on this flag. MakeAbsolutePath resolves
				// stored paths whatever its value.
				useRelativePath = value;
			}
		}
	
		/// <summary>
        ///   If True, values are written even if equal to the default.
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool WriteFull
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return writeFull;
			}
	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Takes effect on later writes only; keys already removed as defaults are not
				// restored.
				writeFull = value;
			}
		}
	
        /// <summary>
        ///   System Code Page
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public int SysCodePage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return sysCodePage;
			}
	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Routed through ApplySysCodePage, so an unsupported page is ignored without error
				// and the getter keeps returning the old value.
				ApplySysCodePage(value);
			}
		}
	
        /// <summary>
        ///   GIS Code Page
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public int GisCodePage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return gisCodePage;
			}
	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Routed through ApplyGisCodePage, so an unsupported page is ignored without error
				// and the getter keeps returning the old value.
				ApplyGisCodePage(value);
			}
		}
		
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
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName( DRAROVEL_Ini.IniClassReference Self ) {
			// SetLayer, SetSubLayer and SetGroup use this to compare exact class names, so a
			// subclass never matches DRAROVEL_Ini even though it inherits from it.
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs( DRAROVEL_Ini.IniClassReference Self, [System.Runtime.InteropServices.In] string Name ) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent( DRAROVEL_Ini.IniClassReference Self ) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo( DRAROVEL_Ini.IniClassReference Self ) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom( DRAROVEL_Ini.IniClassReference Self, Borland.Delphi.ComponentClassType AClass ) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress( DRAROVEL_Ini.IniClassReference Self, [System.Runtime.InteropServices.In] string AName ) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName( DRAROVEL_Ini.IniClassReference Self, System.Reflection.MemberInfo ACode ) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress( [System.Runtime.InteropServices.In] string AName )
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch( ref object Message )
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_Ini() {
			// The class constructor of the GisIni unit is forced to run first, so that unit is
			// initialized before any DRAROVEL_Ini is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisIni) .TypeHandle);
		}
		
        /// <summary>
        ///   Metaclass for DRAROVEL_Ini.
        /// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class IniClassReference : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Prototype stands for DRAROVEL_Ini itself. Its class name is the reference that tells a
			/// plain DRAROVEL_Ini from subclasses.
			/// </summary>
			public static DRAROVEL_Ini.IniClassReference Prototype;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IniClassReference()
			{
				// Binds this metaclass to DRAROVEL_Ini, so instances made through it are plain
				// DRAROVEL_Ini objects.
				FInstanceTypeHandle = typeof(DRAROVEL_Ini) .TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IniClassReference() {
				DRAROVEL_Ini.IniClassReference.Prototype = new DRAROVEL_Ini.IniClassReference();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_Ini) .TypeHandle);
			}
			
            /// <summary>
            ///   Create a new DRAROVEL_Ini instance.
            /// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] object _layer, [System.Runtime.InteropServices.In] string _path)
			{
				// Virtual, so a subclass metaclass can build its own type from the same layer and
				// path arguments.
				object result = new DRAROVEL_Ini(_layer, _path);
				return result;
			}
		}
	}
}
