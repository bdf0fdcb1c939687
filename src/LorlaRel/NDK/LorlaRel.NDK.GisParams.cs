/*
 * Keeps an ordered, owned list of parameter sections with one selected entry, and moves that list
 * to and from ini data, string lists and files. Section 0 acts as a template: Add copies it, Clear
 * and Delete keep it, and loading reads ini index 0 into it before cloning it for each further
 * index found. Serialization uses one of three ini addressing modes (plain sections, group
 * sections or subsections) and writes section d at index d, so ini indices match list positions.
 * Sections added through SetUp, Add or Assign get their paramsList pointed back at this list, and
 * Dispose frees them all.
 */
using System;

namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
    public class DRAROVEL_ParamsList : System.IDisposable
    {
        /// <summary>
        /// ClassType Metaclass for DRAROVEL_ParamsList
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ParamsListMeta : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Shared metaclass instance, built once by the static constructor below;
            /// CreateInstance on it yields a new, empty list.
            /// </summary>
            public static ParamsListMeta Default;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ParamsListMeta() : base()
            {
              // Records the type handle of DRAROVEL_ParamsList in the base metaclass, tying this
              // metaclass to that type.
              FInstanceTypeHandle = typeof(DRAROVEL_ParamsList).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ParamsListMeta()
            {
              Default = new ParamsListMeta();
              // Forces the list type's static constructor to run, which in turn initializes the
              // GisParams unit type, before the metaclass is used.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ParamsList).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Uses the parameterless constructor, so the instance starts with no sections and
                // SelectedIndex 0.
                object Result = new DRAROVEL_ParamsList();
                return Result;
            }
        }

        /// <summary>
        /// Index of the current section; read through Selected and written through setSelected,
        /// which also updates SelectedSection.
        /// </summary>
        internal int SelectedIndex;
        /// <summary>
        /// Untyped owner reference exposed through Layer; this class stores it but never reads it
        /// itself.
        /// </summary>
        internal object LayerOwner;
        /// <summary>
        /// Current section object, kept in step with SelectedIndex by setSelected; the SelectedObj
        /// setter changes it alone.
        /// </summary>
        internal DRAROVEL_ParamsSection SelectedSection;
        /// <summary>
        /// Owned sections in list order; this class frees them in Dispose, Assign, Clear and
        /// Delete.
        /// </summary>
        internal Borland.Vcl.TList Sections;
        /// <summary>
        /// Set at the end of Dispose so that a second Dispose call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getCount()
        {
            // Counts every stored entry, including section 0, the template.
            return Sections.Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setSelected([System.Runtime.InteropServices.In]int _idx)
        {
            if (!Borland.Delphi.Units.System.SetContains(Borland.Delphi.Units.System.MakeRangeSet(0, Sections.Count, 32), ~ _idx, 32)
            )
            {
                // Index and object are assigned together, so Selected and SelectedObj refer to the
                // same entry after any change made through Selected.
                SelectedIndex = _idx;
                SelectedSection = Sections[_idx] as DRAROVEL_ParamsSection;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_ParamsSection getItem([System.Runtime.InteropServices.In]int _idx)
        {
            DRAROVEL_ParamsSection Result = Sections[_idx] as DRAROVEL_ParamsSection;
            // Every indexer read clears the section's shape field before returning it, including
            // reads made by LoadFromIni, SaveToIni and by Assign on the source list.
            Result.shape = null;
            return Result;
        }

        /// <summary>
        /// Writing through the indexer copies the given section's contents into the stored one via
        /// Assign; the stored object stays in place and the caller keeps its own object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setItem([System.Runtime.InteropServices.In]int _idx, [System.Runtime.InteropServices.In]DRAROVEL_ParamsSection _value)
        {
            (Sections[_idx] as DRAROVEL_ParamsAbstract).Assign(_value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ParamsList()
        {
            // SelectedSection is left null here; it is filled only when Selected is set once
            // sections exist.
            SelectedIndex = 0;
            Sections = new Borland.Vcl.TList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal int getSerial()
        {
            int c, d;
            int Result = 0;
            int b = 0;
            // Sums Serial over all sections: an empty list gives 0, and serials 3 and 5 give 8.
            // The bound c is raised by one so the do-while runs for d = 0 through Count - 1.
            c = Sections.Count - 1;
            d = b;
            if (c >= d)
            {
                c++;
                do
                {
                    Result = Result + (Sections[d] as DRAROVEL_ParamsAbstract).Serial;
                    d++;
                } while (d != c);
            }

            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Frees sections from the last index down to 0, then the TList itself; FreeObject
            // takes the reference by ref and the result is stored back into Sections.
            if (!Disposed_)
            {
                int b, c;
                {
                    b = Sections.Count - 1;
                    c = 0;
                    if (b >= c)
                    {
                        do
                        {
                            (Sections[b] as DRAROVEL_ParamsSection).Free();
                            b--;
                        } while (b != -1);
                    }
                }

                object t = Sections;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                Sections = t as Borland.Vcl.TList;
                Disposed_ = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Assign([System.Runtime.InteropServices.In]DRAROVEL_ParamsList _params)
        {
            int c, d;
            // Frees this list's own sections from the end first, so none of them outlive the
            // replacement.
            int b = Sections.Count - 1;
            if (b >= 0)
            {
                do
                {
                    LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(Sections[b] as DRAROVEL_ParamsSection);
                    b--;
                } while (b != -1);
            }

            // After clearing, the copies below are appended from index 0 and keep the source's
            // order.
            Sections.Clear();
            int e = 0;
            {
                DRAROVEL_ParamsAbstract p;
                c = _params.Count - 1;
                d = e;
                if (c >= d)
                {
                    c++;
                    do
                    {
                        // Each source section is cloned with CreateCopy and re-parented to this
                        // list, so the two lists never share section objects; reading _params[d]
                        // also clears the source section's shape field.
                        p = _params[d].CreateCopy();
                        p.paramsList = this;
                        Sections.Add((p as DRAROVEL_ParamsSection));
                        d++;
                    } while (d != c);
                }
            }

            // Selection restarts at the first section, including when _params was empty.
            Selected = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetUp([System.Runtime.InteropServices.In]DRAROVEL_ParamsSection _params)
        {
            // Appends the given section itself (no copy), so this list now frees it, and points
            // its paramsList back here; selection returns to index 0, not to the new entry.
            Sections.Add(_params);            ((_params)).paramsList = this;
            Selected = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Clear()
        {
            int b, c;
            {
                // Deletes from the last index down to 1, leaving section 0 in place: with 3
                // sections indices 2 and 1 go, and with 0 or 1 sections the loop is skipped.
                b = Sections.Count - 1;
                c = 1;
                if (b >= c)
                {
                    do
                    {
                        LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(Sections[b] as DRAROVEL_ParamsSection);
                        Sections.Delete(b);
                        b--;
                    } while (b != 0);
                }
            }

            Selected = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add()
        {
            // Section 0 is the template: the new entry is a copy of it, so the list must hold at
            // least one section before Add is called.
            DRAROVEL_ParamsAbstract b = (Sections[0] as DRAROVEL_ParamsSection).CreateCopy();
            b.paramsList = this;
            Sections.Add(b);
            // The new entry becomes the selection, which LoadFromIni relies on when it loads into
            // this[Selected] right after Add.
            Selected = Sections.Count - 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Delete()
        {
            // Index 0 is never deleted, so the template section Add needs always survives; after a
            // deletion the selection resets to 0.
            if (SelectedIndex > 0)
            {
                LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(Sections[SelectedIndex] as DRAROVEL_ParamsSection);
                Sections.Delete(SelectedIndex);
                Selected = 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Exchange([System.Runtime.InteropServices.In]int _index1, [System.Runtime.InteropServices.In]int _index2)
        {
            // Only the order changes; SelectedIndex keeps its number and SelectedSection keeps its
            // object, so after moving the selected position they name different entries until
            // Selected is set again.
            Sections.Exchange(_index1, _index2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromStrings([System.Runtime.InteropServices.In]Borland.Vcl.TStrings _str)
        {
            int c, d;
            bool f;
            string b;
            // An ini with an empty path serves as an in-memory parser and is freed in the finally
            // block.
            DRAROVEL_Ini e = new DRAROVEL_Ini(null, "");
            try
            {
                // b is a header line built from resource strings; the search below looks for it
                // among the caller's lines.
                b = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(35280), new System.Object[] { Strings.ResourceStrings.ResolveString(35292)
                }
                );
                f = false;
                {
                    int h = 0;
                    c = _str.Count - 1;
                    d = h;
                    if (c >= d)
                    {
                        c++;
                        do
                        {
                            // Lines are compared trimmed and case-insensitively, and the first
                            // match ends the search.
                            if (Borland.Vcl.Units.SysUtils.CompareText(Borland.Vcl.Units.SysUtils.Trim(_str.get_Strings(d)), b) == 0)
                            {
                                f = true;
                                break;
                            }

                            d++;
                        } while (d != c);
                    }
                }

                if (!f)
                {
                    // A missing header is put at the top only while SetStrings reads the lines,
                    // then removed again, so the caller's list ends as it came in.
                    _str.Insert(0, b);
                }

                e.IniObj.SetStrings(_str);
                if (!f)
                {
                    _str.Delete(0);
                }
                // The ini is given no layer before the sections are read from it.
                e.SetLayer(null);
                {
                    LoadFromIni(e);
                }
            }
            finally
            {
                object t = e;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                e = t as DRAROVEL_Ini;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SaveToStrings([System.Runtime.InteropServices.In]Borland.Vcl.TStrings _str)
        {
            DRAROVEL_Ini b = new DRAROVEL_Ini(null, "");
            try
            {
                // Sections are written into a fresh in-memory ini, whose contents are then copied
                // into _str.
                SaveToIni(b);
                b.IniObj.GetStrings(_str);
            }
            finally
            {
                object t = b;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                b = t as DRAROVEL_Ini;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini)
        {
            // Both shorter overloads default to plain section addressing.
            LoadFromIni(_ini, false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In]bool _subLayer)
        {
            LoadFromIni(_ini, _subLayer, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In]bool _subLayer, [System.Runtime.InteropServices.In]bool _groups)
        {
            int b;
            // Each branch follows the same steps with a different addressing call. Index 0 is read
            // into the existing section 0, so a section must exist before loading. Further indices
            // are read while SetSubSection, SetGroupSection or SetSection returns true. At index 1
            // the extra sections are cleared once, then each index gets a fresh copy of the
            // just-loaded section 0, overlaid by that index's own data.
            if (_subLayer)
            {
                _ini.SetSubSection(0);
                this[0].LoadFromIni(_ini);
                for (b = 1; _ini.SetSubSection(b); b++)
                {
                    if (b == 1)
                    {
                        Clear();
                    }

                    Add();
                    this[Selected].LoadFromIni(_ini);
                }
            }
            else
            {
                if (_groups)
                {
                    _ini.SetGroupSection(0);
                    this[0].LoadFromIni(_ini);
                    for (b = 1; _ini.SetGroupSection(b); b++)
                    {
                        if (b == 1)
                        {
                            Clear();
                        }

                        Add();
                        this[Selected].LoadFromIni(_ini);
                    }
                }
                else
                {
                    _ini.SetSection(0);
                    this[0].LoadFromIni(_ini);
                    // With ini indices 0, 1 and 2 and a list of 4 sections: index 0 loads in
                    // place, b = 1 clears down to one section and adds index 1, b = 2 adds index
                    // 2, b = 3 fails; the result has 3 sections with Selected 2. If only index 0
                    // exists, sections beyond 0 are kept unchanged.
                    for (b = 1; _ini.SetSection(b); b++)
                    {
                        if (b == 1)
                        {
                            Clear();
                        }

                        Add();
                        this[Selected].LoadFromIni(_ini);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini)
        {
            SaveToIni(_ini, false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In]bool _subLayer)
        {
            SaveToIni(_ini, _subLayer, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToIni([System.Runtime.InteropServices.In]DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In]bool _subLayer, [System.Runtime.InteropServices.In]bool _groups)
        {
            // Existing entries of the chosen kind are removed before writing; because LoadFromIni
            // reads indices until one is missing, the indices present afterwards decide how many
            // sections a later load builds.
            if (_subLayer)
            {
                _ini.ClearSubSections();
            }
            else
            {
                if (_groups)
                {
                    _ini.ClearGroups();
                }
                else
                {
                    _ini.ClearSections();
                }
            }

            int c, d;
            if (_subLayer)
            {
                // Section d is written at ini index d, giving LoadFromIni the unbroken 0 to Count
                // - 1 run it reads back.
                int b = 0;
                c = Count - 1;
                d = b;
                if (c >= d)
                {
                    c++;
                    do
                    {
                        _ini.SetSubSection(d);
                        this[d].SaveToIni(_ini);
                        d++;
                    } while (d != c);
                }
            }
            else
            {
                if (_groups)
                {
                    int f = 0;
                    c = Count - 1;
                    d = f;
                    if (c >= d)
                    {
                        c++;
                        do
                        {
                            _ini.SetGroupSection(d);
                            this[d].SaveToIni(_ini);
                            d++;
                        } while (d != c);
                    }
                }
                else
                {
                    int g = 0;
                    c = Count - 1;
                    d = g;
                    if (c >= d)
                    {
                        c++;
                        do
                        {
                            _ini.SetSection(d);
                            this[d].SaveToIni(_ini);
                            d++;
                        } while (d != c);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromFile([System.Runtime.InteropServices.In]string _path)
        {
            // The ini is opened on the given path and freed even if loading throws.
            DRAROVEL_Ini b = new DRAROVEL_Ini(null, _path);
            try
            {
                LoadFromIni(b);
            }
            finally
            {
                object t = b;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                b = t as DRAROVEL_Ini;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToFile([System.Runtime.InteropServices.In]string _path)
        {
            DRAROVEL_Ini b = new DRAROVEL_Ini(null, _path);
            try
            {
                // WriteFull is turned off before writing, and Save is called only after every
                // section has been written.
                b.WriteFull = false;
                SaveToIni(b);
                b.Save();
            }
            finally
            {
                object t = b;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                b = t as DRAROVEL_Ini;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return getCount();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Selected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return SelectedIndex;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // The setter goes through setSelected, which also updates SelectedSection.
                setSelected(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_ParamsSection SelectedObj
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return SelectedSection;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Only the object is replaced; SelectedIndex is not changed, so Selected may then
                // name a different entry.
                SelectedSection = value;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_ParamsSection this[[System.Runtime.InteropServices.In]int _idx]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return getItem(_idx);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                setItem(_idx, value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Serial
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return getSerial();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public object Layer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return LayerOwner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                LayerOwner = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_ParamsList()
        {
          // Runs the GisParams unit type's static constructor before this class is first used.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Free, ClassType and the static class methods below all forward to
            // Borland.Delphi.TObjectHelper; the static ones take the metaclass as Self.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ClassName(ParamsListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(ParamsListMeta Self, [System.Runtime.InteropServices.In]string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(ParamsListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(ParamsListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(ParamsListMeta Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(ParamsListMeta Self, [System.Runtime.InteropServices.In]string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethod(Borland.Delphi.MethodKind.TClassMethod), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string MethodName(ParamsListMeta Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In]string AName)
        {
            // FieldAddress and Dispatch forward this instance to TObjectHelper in the same way.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
