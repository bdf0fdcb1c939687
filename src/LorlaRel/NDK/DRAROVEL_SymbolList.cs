using System;
using System.Security;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
    /// <summary>
    /// Cache of symbols keyed by name. The list owns every symbol it holds: Clear and Dispose free
    /// them, and ClearCache drops only their cached data.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisSymbol")]
    public class DRAROVEL_SymbolList : System.IDisposable
    {
        internal Borland.Vcl.TStringList Symbols;
        protected internal bool Disposed_;
        /// <summary>
        /// <para>
        /// Create an instance of the list of symbols.
        /// </para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SymbolList()
        {
            Symbols = new Borland.Vcl.TStringList();
            // Find works only on a sorted list, and Prepare relies on it for lookups. Keeping the
            // list sorted also means the stored order is by key, not by insertion.
            Symbols.Sorted = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // The flag makes a second Dispose call do nothing. Clear runs before Free so each
            // symbol is released while the list still holds its reference.
            if (!Disposed_)
            {
                this.Clear();
                Symbols.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// <para>
        /// Clear all symbols on the list.
        /// </para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Clear()
        {
            int i = 0;
            int stop = Symbols.Count - 1;
            int index__ = i;
            // The loop covers indices 0..Count-1. On an empty list stop is -1, so the body is
            // skipped. All objects are freed before Symbols.Clear drops the names, because after
            // that the references are gone.
            if (stop >= index__)
            {
                do
                {
                    // An entry whose object is not a DRAROVEL_SymbolAbstract reaches this call as null
                    // because of the as cast.
                    LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(Symbols.get_Objects(index__) as DRAROVEL_SymbolAbstract);
                    index__++;
                } while (index__ != stop + 1);
            }
            // cleanup
            Symbols.Clear();
        }
        /// <summary>
        /// <para>
        /// Clear each symbol cache memory.
        /// </para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearCache()
        {
            int i = 0;
            int stop = Symbols.Count - 1;
            int index__ = i;
            // Symbols stay in the list and remain reachable by name. Every stored object is
            // expected to be a DRAROVEL_SymbolAbstract, since Prepare adds only those.
            if (stop >= index__)
            {
                do
                {
                    (Symbols.get_Objects(index__) as DRAROVEL_SymbolAbstract).ClearCache();
                    index__++;
                } while (index__ != stop + 1);
            }
        }
        /// <summary>
        /// <para>
        /// Create a new instance of &lt;see cref="LorlaRel.NDK.DRAROVEL_SymbolAbstract">DRAROVEL_SymbolAbstract</see&gt; class.
        /// </para>
        /// </summary>
        /// <param name="_name">
        /// symbol's name (must be unique within the all symbols stored in the list)
        /// </param>
        /// <returns>
        /// symbol instance
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SymbolAbstract Prepare([System.Runtime.InteropServices.In] string _name)
        {
            // Without a stream, file-based symbols are loaded from the path itself.
            return this.Prepare(_name, null);
        }

        /// <summary>
        /// <para>
        /// Create a new instance of &lt;see cref="LorlaRel.NDK.DRAROVEL_SymbolAbstract">DRAROVEL_SymbolAbstract</see&gt; class.
        /// Based on file type will automatically determin what method of creation should be used.
        /// </para>
        /// </summary>
        /// <param name="_name">
        /// symbol file name /font.char/linepattern/font.char.angle(?) if stream provided, is treated like additional ID</param>
        /// <param name="_stream">
        /// stream to create a picture (triggers the internal stream loader)
        /// </param>
        /// <returns>
        /// symbol instance
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SymbolAbstract Prepare([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] System.IO.Stream _stream)
        {
            // Returns null for an empty name or when creation fails. Failures are swallowed and
            // never cached, so a later call with the same name tries to create the symbol again.
            DRAROVEL_SymbolAbstract result = null;
            DRAROVEL_SymbolAbstract symb = null;
            string path;
            int pos = default(int);
            if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_name))
            {
                string fileExt = LorlaRel.NDK.Units.GisDefs.GetFileExt(_name);
                // A null extension becomes "". Upper-casing makes the later extension comparison
                // case-insensitive.
                string ext = Borland.Delphi.Units.System.CompareStrings(fileExt, null) != 0 ? fileExt.ToUpper() : "";
                // Names containing "{" are used as the key verbatim, with no path resolution or
                // case change.
                if (Borland.Delphi.Units.System.Pos("{", _name) > 0)
                {
                    path = _name;
                }
                else if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(ext))
                {
                    // Names without an extension are used as the key as given, with their case
                    // kept.
                    path = _name;
                }
                else
                {
                    // File names are resolved with an empty base and upper-cased. This way,
                    // spellings differing only in case share one cache entry.
                    string absolutePath = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _name);
                    path = Borland.Delphi.Units.System.CompareStrings(absolutePath, null) != 0 ? absolutePath.ToUpper() : "";
                }
                // On a hit, pos is the index of the stored symbol. On a miss it is not used.
                if (Symbols.Find(path, ref pos))
                {
                    result = Symbols.get_Objects(pos) as DRAROVEL_SymbolAbstract;
                }
                else
                {
                    try
                    {
                        if (Borland.Delphi.Units.System.Pos("style://", path) > 0)
                        {
                            symb = new LorlaRel.NDK.DRAROVEL_SymbolLine(path);
                        }
                        else if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(ext))
                        {
                            // An extension-less key that is not a style becomes a font symbol.
                            symb = new LorlaRel.NDK.DRAROVEL_SymbolFont(path);
                        }
                        else
                        {
                            try
                            {
                                // Only the extension held in resource string 36868 selects
                                // DRAROVEL_SymbolCGM. Every other extension becomes a picture.
                                if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(36868)) == 0)
                                {
                                    if ((_stream != null))
                                    {
                                        // With a stream, the content comes from the stream, and
                                        // path still serves as the cache key.
                                        symb = new LorlaRel.NDK.DRAROVEL_SymbolCGM(path, _stream);
                                    }
                                    else
                                    {
                                        symb = new LorlaRel.NDK.DRAROVEL_SymbolCGM(path);
                                    }
                                }
                                else if ((_stream != null))
                                {
                                    symb = new LorlaRel.NDK.DRAROVEL_SymbolPicture(path, _stream);
                                }
                                else
                                {
                                    symb = new LorlaRel.NDK.DRAROVEL_SymbolPicture(path);
                                }
                            }
                            catch (System.Exception innerEx)
                            {
                                // A failed vector or picture constructor leaves symb null. The
                                // exception is stored in ExceptionObject, cleared at once, and
                                // dropped.
                                Borland.Delphi.Units.System.ExceptionObject = innerEx;
                                Borland.Delphi.Units.System.ExceptionObject = null;
                            }
                        }
                        // Only successfully created symbols are added, so failures are never
                        // remembered.
                        if (symb != null)
                        {
                            // From here on the list owns symb and frees it in Clear or Dispose.
                            Symbols.AddObject(path, symb);
                        }
                        result = symb;
                    }
                    catch (System.Exception ex)
                    {
                        // Failures in the line or font constructors end here, and the method then
                        // returns null.
                        Borland.Delphi.Units.System.ExceptionObject = ex;
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }
            return result;
        }
        #region Base Delphi methods

        /// <summary>
        /// Destroys this Delphi object. 
        /// <para>
        /// Can be overridden to release resources. 
        /// After calling this method, object should no longer be used.
        /// </para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Delphi's TObject.ClassType method implementation. Provided for the Delphi language support. 
        /// <para></para>
        /// </summary>
        /// <returns>
        /// Class helper object for this instance
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Delphi's TObject.ClassName method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <returns>name of the class type as it appears in metadata</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static string ClassName(DRAROVEL_SymbolList.SymbolListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        /// <summary>
        /// Delphi's TObject.ClassNameIs method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <param name="Name">name to compare to</param>
        /// <returns> <c>true</c> if class name is the same as <c>Name</c> (case ignored), <c>false</c> otherwise</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static bool ClassNameIs(DRAROVEL_SymbolList.SymbolListMeta Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <summary>
        /// Delphi's TObject.ClassParent method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <returns>parent class</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_SymbolList.SymbolListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        /// <summary>
        /// Delphi's TObject.ClassInfo method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <returns>.NET class type for this instance</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static System.Type ClassInfo(DRAROVEL_SymbolList.SymbolListMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        /// <summary>
        /// Delphi's TObject.InheritsFrom method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <param name="AClass">class to compare with</param>
        /// <returns> <c>true</c> if this instance is derived from the class specified, <c>false</c> otherwise</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static bool InheritsFrom(DRAROVEL_SymbolList.SymbolListMeta Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>
        /// Delphi's TObject.MethodAddress method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <param name="AName">name of the method to search for</param>
        /// <returns>MethodInfo object representing the method under specified name; <c>null</c> if not found</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_SymbolList.SymbolListMeta Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        /// <summary>
        /// Delphi's TObject.MethodName method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="Self">class helper for this class type</param>
        /// <param name="ACode">MethodInfo, representing the method, name of which is to be found</param>
        /// <returns>method name</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4U)]
        public static string MethodName(DRAROVEL_SymbolList.SymbolListMeta Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Delphi's TObject.FieldAddress method implementation. Provided for the Delphi language support. 
        /// </summary>
        /// <param name="AName">field name to search for</param>
        /// <returns>value of the field with the specified name; <c>null</c> if object has no field with this name</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Delphi messges dispatcher
        /// <para>
        /// Dispatches message according to the message number. 
        /// Calls and returns value of the message handler processing the message or DefaultHandler (if provided and if it is not virtual non-static
        /// in the JITed version of VCL.NET) otherwise
        /// </para>
        /// </summary>
        /// <param name="Message">Message to dispatch (strictly must be a Message record or derived)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion

        #region Static class initializer
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_SymbolList()
        {
            // Forces the GisSymbol unit's static initialisation before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSymbol).TypeHandle);
        }
        #endregion

        /// <summary>
        /// Represents one instance of DRAROVEL_SymbolListClass.Meta
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SymbolListMeta : Borland.Delphi.ComponentClassType
        {
            public static DRAROVEL_SymbolList.SymbolListMeta DefaultInstance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SymbolListMeta()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_SymbolList).TypeHandle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SymbolListMeta()
            {
                // DefaultInstance is set before the DRAROVEL_SymbolList static constructor is forced.
                DefaultInstance = new DRAROVEL_SymbolList.SymbolListMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SymbolList).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual System.Object CreateInstance()
            {
                object a = new DRAROVEL_SymbolList();
                return a;
            }
        } // DRAROVEL_SymbolList.SymbolListMeta Class end.
    } //  DRAROVEL_SymbolList Class end.
}
