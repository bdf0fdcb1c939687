/*
 * Reads the numbered layer sections of a project INI file and rebuilds the whole file from a
 * viewer's current layer list. getSectionName and getSubSectionName produce the section names used
 * elsewhere; the layer getters read one key from the section for an index, and the count getter
 * walks indices from 1 until one has no value. BuildProject snapshots the existing sections, then
 * assembles new text in order. That text holds the options section, then one renumbered entry per
 * persistent layer, reusing matching old sections or generating fresh ones. Last come the other
 * non-layer sections and the viewer's hierarchy and groups. The file content is then replaced in
 * one step and mustSave is set.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.SysUtils;

	using LorlaRel.NDK.Units;

	[TUnitName("LorlaRel.NDK.GisIni")]
	public class DRAROVEL_IniProject : DRAROVEL_Ini
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getPrjLayersCount()
		{
			int l0 = 0;

			int i;
			string conf;

			l0 = 0;
			i = 1;
			do
			{
				conf = IniFile.ReadString(
							Strings.ResourceStrings.ResolveString(35838) +
							Convert.ToString(i)
						   , Strings.ResourceStrings.ResolveString(35870)
						   , "");
				if (GisDefs.IsStringEmpty(conf))
					break;
				l0 = i;
				i++;
			}
			while (!(i == 1000000));
			return l0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPrjLayerName([System.Runtime.InteropServices.In] int _index)
		{
			// Missing section or key yields an empty string.
			return IniFile.ReadString(getSectionName(_index, 0), Strings.ResourceStrings.ResolveString(35882), "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPrjLayerPath([System.Runtime.InteropServices.In] int _index)
		{
			// The raw path string is passed through GisParams.ParamString; a missing key passes an
			// empty string to it.
			return GisParams.ParamString(IniFile.ReadString(getSectionName(_index, 0), Strings.ResourceStrings.ResolveString(35894), ""), "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPrjLayerConfig([System.Runtime.InteropServices.In] int _index)
		{
			// When the config key is absent, the default is the processed layer path, so callers
			// get that path rather than an empty string.
			return IniFile.ReadString(getSectionName(_index, 0), Strings.ResourceStrings.ResolveString(35906), get_PrjLayerPath(_index));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override string getSectionName([System.Runtime.InteropServices.In] int _layer_no, [System.Runtime.InteropServices.In] int _section)
		{
			string l0;

			if (_layer_no > 999999)
				l0 = "";
			else
			if (_layer_no == 0)
				l0 = Strings.ResourceStrings.ResolveString(35922);
			else
			{
				l0 = Strings.ResourceStrings.ResolveString(35942);
				if (_layer_no > 0)
					l0 += Convert.ToString(_layer_no);
				if (_section > 0)
					l0 = l0 + Strings.ResourceStrings.ResolveString(35974)
					    + Convert.ToString(_section);
			}
			return l0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override string getSubSectionName([System.Runtime.InteropServices.In] int _layer_no, [System.Runtime.InteropServices.In] int _sLayer_no, [System.Runtime.InteropServices.In] int _section)
		{
			string l0;

			if (_layer_no > 999999)
				l0 = "";
			else
			if (_layer_no == 0)
				l0 = Strings.ResourceStrings.ResolveString(35980);
			else
			{
				l0 = Strings.ResourceStrings.ResolveString(36000);
				if (_layer_no > 0)
					l0 = l0 + Convert.ToString(_layer_no) + Strings.ResourceStrings.ResolveString(36032)
						 + Convert.ToString(_sLayer_no);
				if (_section > 0)
					l0 = l0 + Strings.ResourceStrings.ResolveString(36038)
						 + Convert.ToString(_section);
			}
			return l0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void BuildProject([System.Runtime.InteropServices.In] object _viewer)
		{
			int i, j, k, n;
			DRAROVEL_LayerAbstract l;
			DRAROVEL_Viewer viewer;
			bool add;
			int layercnt;
			int layerid;
			int cnt;
			string section;
			string str;
			string line;
			string sid;
			string ss, sname, spath;
			bool first;

			viewer = _viewer as DRAROVEL_Viewer;

			TStringList buf = new TStringList();
			TStringList sections = new TStringList();
			TStringList options = new TStringList();
			try
			{
				// The section list is read once before any writes, so keys written during the loop
				// add no entries to it.
				IniFile.ReadSections(sections);
				IniFile.ReadSectionValues(Strings.ResourceStrings.ResolveString(36044), options);

				// The output begins with the options section header, followed by that section's
				// existing values.
				buf.Append(Format(Strings.ResourceStrings.ResolveString(36064), new object[]{
												  Strings.ResourceStrings.ResolveString(36076)
										 }));

				buf.AddStrings(options);

				// layercnt numbers only persistent layers, so the rewritten file uses dense
				// indices from 1; n is the layer's current number in the file, or 0 when
				// FindLayerNo finds none.
				layercnt = 0;
				layerid = 1;
				cnt = viewer.Items.Count;
				for (i = layerid; i <= cnt; i++)
				{
					add = false;
					l = viewer.Items[i - 1] as DRAROVEL_LayerAbstract;
					if (!l.IsPersistent)
						continue;
					layercnt = layercnt + 1;
					n = FindLayerNo(l);
					if (n != 0)
					{
						// Names are uppercased so the Pos checks below match regardless of case;
						// ss and str are two prefix forms built from the same section name.
						section = getSectionName(n, 0);
						if (CompareStrings(section, null) != 0)
							section = section.ToUpper();
						else
							section = "";

						sid = section;
						ss = sid + Strings.ResourceStrings.ResolveString(36096);
						str = sid + Strings.ResourceStrings.ResolveString(36102);

						for (j = 0; j <= sections.Count - 1; j++)
						{
							// Three fixed sections are never treated as layer sections.
							if (
								   CompareText(Strings.ResourceStrings.ResolveString(36108), sections[j]) == 0
								|| CompareText(Strings.ResourceStrings.ResolveString(36128), sections[j]) == 0
								|| CompareText(Strings.ResourceStrings.ResolveString(36168), sections[j]) == 0
							)
								continue;

							if (CompareStrings(Trim(sections[j]), null) != 0)
								section = Trim(sections[j]).ToUpper();
							else
								section = "";
							// First looks for ss at the start of the section name with a suffix
							// added; if Pos reports not found, it retries with str against the
							// bare name. Only a match at the very first position counts.
							sname = section + Strings.ResourceStrings.ResolveString(36200);
							k = Pos(ss, sname);
							if (k == GisDefs.StringFirst() - 1)
							{
								sname = section;
								k = Pos(str, sname);
							}
							
							if (k == GisDefs.StringFirst())
							{
								add = true;
								// For the layer's own main section, name, path and sublayers are
								// written to the file before its values are read back, so the
								// copied values reflect the layer's current state.
								if (CompareStrings(sid, section) == 0)
								{
									IniFile.WriteString(getSectionName(n, 0), Strings.ResourceStrings.ResolveString(36206),
														  GisParams.ConstructParamString(l.Name));
									if (
										   WriteFull
										|| (!GisDefs.IsStringEmpty(l.Path))		// do not add empty path
									)
										IniFile.WriteString(getSectionName(n, 0), Strings.ResourceStrings.ResolveString(36218),
															  GisParams.ConstructParamString(MakeRelativePath(l.Path)));

									if (l.SubLayers != null)
									{
										for (int k1 = 0; k1 <= l.SubLayers.Count - 1; k1++)
										{
											AddSubLayer(l.SubLayers[k1], n, k1);
										}
									}
								}

								// section found
								IniFile.ReadSectionValues(sections[j], options);
								// Each matching section is copied under a header built from the
								// new layer number plus the part of the old name past the old
								// prefix's length, taking at most 2048 characters.
								line = Format(Strings.ResourceStrings.ResolveString(36230), new object[]{
															getSectionName(layercnt, 0), 
															CopyStringPart(sections[j], (sid?.Length ?? 0) + 1, 2048)
								                }); 
								buf.Append(line);
								buf.AddStrings(options);
							}
						}
					}

					// When no existing section matched, entries are generated from the layer
					// itself: a header, the name, the path if WriteFull is set or the path is
					// non-empty, and one subsection per sublayer indexed from 0.
					if (!add)
					{
						str = Format(Strings.ResourceStrings.ResolveString(36246), new object[]{
													   getSectionName(layercnt, 0)
									 }); 
						buf.Append(str);
						buf.Append(Format(Strings.ResourceStrings.ResolveString(36258), new object[]{
														 Strings.ResourceStrings.ResolveString(36272),
														 GisParams.ConstructParamString(l.Name)
										  })); 
						if (
							   WriteFull
							|| (!GisDefs.IsStringEmpty(l.Path))
						)
							buf.Append(Format(Strings.ResourceStrings.ResolveString(36284), new object[]{
															  Strings.ResourceStrings.ResolveString(36298),
															  GisParams.ConstructParamString(MakeRelativePath(l.Path))
											   })); 
						if (l.SubLayers != null)
						{
							for (int k1 = 0; k1 <= l.SubLayers.Count - 1; k1++)
							{
								str = Format(Strings.ResourceStrings.ResolveString(36310), new object[]{
															   getSubSectionName(layercnt, k1, 0)
											}); 
								buf.Append(str);
								ss = GisParams.ConstructParamString(
										(l.SubLayers[k1] as DRAROVEL_LayerAbstract).Name
									 );
								buf.Append(Format(Strings.ResourceStrings.ResolveString(36322), new object[]{
														 Strings.ResourceStrings.ResolveString(36336),
														 ss
											  }));
								spath = GisParams.ConstructParamString(
										MakeRelativePath((l.SubLayers[k1] as DRAROVEL_LayerAbstract).Path)
									 );
								// Unlike the main layer, this emptiness test uses the constructed
								// parameter string rather than the raw path.
								if (WriteFull
									|| (!GisDefs.IsStringEmpty(spath))
								)
									buf.Append(Format(Strings.ResourceStrings.ResolveString(36348), new object[]{
																	 Strings.ResourceStrings.ResolveString(36362),
																 	 spath
													  }));
							}
						}
					}
				}
        
				// The second pass copies the sections that are not layer sections; first records
				// whether a hierarchy section was emitted.
				first = false;
				if (CompareStrings(Strings.ResourceStrings.ResolveString(36374), null) != 0) 
					ss = Strings.ResourceStrings.ResolveString(36406).ToUpper();
				else
					ss = "";
				for (i = 0; i <= sections.Count - 1; i++)
				{
					if (CompareText(Strings.ResourceStrings.ResolveString(36438),
									Trim(sections[i])
						) == 0)
						continue;
					if (CompareText(Strings.ResourceStrings.ResolveString(36458),
									Trim(sections[i])
						) == 0
						)
					{
						// The hierarchy section keeps its old header, but its body comes from the
						// viewer's Hierarchy, not from the file.
						buf.Append(Format(Strings.ResourceStrings.ResolveString(36498), new object[]{
														 sections[i]
						                 })); 
						
						options.Text = (_viewer as DRAROVEL_Viewer).Hierarchy.GetHierarchy();
						buf.AddStrings(options);

						options.Text = (_viewer as DRAROVEL_Viewer).Hierarchy.GetGroups();
						buf.AddStrings(options);

						first = true;
					}
					else
					if (Pos(Strings.ResourceStrings.ResolveString(36510), Trim(sections[i])) < GisDefs.StringFirst())
					{
						str = Trim(sections[i]);
						if (CompareStrings(str, null) != 0)
							section = str.ToUpper();
						else
							section = "";

						// Sections starting with the layer prefix were handled in the first pass
						// and are skipped here.
						if (Pos(ss, section) != GisDefs.StringFirst())
						{
							IniFile.ReadSectionValues(sections[i], options);
							str = Format(Strings.ResourceStrings.ResolveString(36542), new object[]{
														   sections[i]
							            }); 
							buf.Append(str);
							buf.AddStrings(options);
						}
					}
				}

				// Without an existing hierarchy section, one is appended at the end, so hierarchy
				// and groups are always written.
				if (!first)
				{
					buf.Append(Format(Strings.ResourceStrings.ResolveString(36554), new object[]{
													 Strings.ResourceStrings.ResolveString(36566)
					                }));
					options.Text = (_viewer as DRAROVEL_Viewer).Hierarchy.GetHierarchy();
					buf.AddStrings(options);

					options.Text = (_viewer as DRAROVEL_Viewer).Hierarchy.GetGroups();
					buf.AddStrings(options);
				}

				// The file content is replaced as a whole by the assembled lines.
				IniFile.SetStrings(buf);
			}
			finally
			{
				// FreeObject takes an object by reference, so each list goes through a temporary
				// and the result is cast back.
				object obj_0 = buf;
				GisDefs.FreeObject(ref obj_0);
                buf = obj_0 as TStringList;
				object obj_1 = sections;
				GisDefs.FreeObject(ref obj_1);
                sections = obj_1 as TStringList;
				object obj_2 = options;
				GisDefs.FreeObject(ref obj_2);
                options = obj_2 as TStringList;
			}
			// Reached only when building succeeded; an exception leaves mustSave untouched.
			mustSave = true;
		}

		[System.ComponentModel.Browsable(false)]
		public int PrjLayersCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return getPrjLayersCount();
			}
		}

		/// <summary>
		/// Indexer exposed under the name PrjLayerName; it reads the name key from the layer's main
		/// section.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("PrjLayerName")]
		[System.ComponentModel.Browsable(false)]
		public string this[[System.Runtime.InteropServices.In] int _index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return getPrjLayerName(_index);
			}
		}

		/// <summary>
		/// Named like indexed property accessors for PrjLayerPath and PrjLayerConfig, delegating to
		/// the protected getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string get_PrjLayerPath([System.Runtime.InteropServices.In] int _index)
		{
			return getPrjLayerPath(_index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string get_PrjLayerConfig([System.Runtime.InteropServices.In] int _index)
		{
			return getPrjLayerConfig(_index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_IniProject()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the GisIni unit's static constructor to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_IniProject([System.Runtime.InteropServices.In] object _layer, [System.Runtime.InteropServices.In] string _path) : base(_layer, _path) 
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Class reference for DRAROVEL_IniProject: FClassParent links it to the base Ini prototype
		/// so parent queries resolve, and CreateInstance forwards the layer and path to the
		/// constructor.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class IniProjectMetaclass : DRAROVEL_Ini.IniClassReference
		{
			public static DRAROVEL_IniProject.IniProjectMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IniProjectMetaclass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_IniProject).TypeHandle;
				FClassParent = DRAROVEL_Ini.IniClassReference.Prototype;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IniProjectMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new LorlaRel.NDK.DRAROVEL_IniProject.IniProjectMetaclass();
				// Runs the outer class's static constructor, and through it GisIni's, once
				// Instance is assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_IniProject).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] object _layer, [System.Runtime.InteropServices.In] string _path)
			{
				object l0 = new DRAROVEL_IniProject(_layer, _path);
				return l0;
			}
		}
	}
}
