/*
 * Abstract base for SQL-backed storage providers: subclasses implement the abstract sql* and
 * cursor members that open, read, write and close tables and query cursors addressed by integer
 * ids, while this base holds the shared configuration. sqlInitialize reads name/value pairs from a
 * parameter list and a dialect list and turns them into an engine-option bitmask, a dialect name
 * and a multi-user mode. The bitmask becomes EngineOptionsData flags, and the dialect name becomes
 * one of seven Fis* flags. PreRecognize decides whether a path belongs to a provider by matching
 * an SQL type and a storage caption taken from the path. The remaining members are provider state
 * toggles, getters, a single-handler event and object helpers that delegate to TObjectHelper.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    #region DRAROVEL_DbAbstract

    /// <summary>
    /// Holds the dialect flags, code pages, engine options, multi-user mode and SQL-execute
    /// callback that sqlInitialize and the property setters fill in for a concrete provider.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisDb")]
    public abstract class DRAROVEL_DbAbstract
                : IDisposable
    {
        #region Fields

        /// <summary>
        /// Dialect flags. setCurrentSQLDialect assigns all seven on every call, so switching
        /// dialects clears the flag of the previous one. The IsPostgreSQL setter is the only other
        /// writer, and it changes this one flag alone.
        /// </summary>
        protected internal bool FisPostgreSQL;
        protected internal bool FisOracle;
        protected internal bool FisMySql;
        protected internal bool FisMSSQL;
        protected internal bool FisMSJET;
        protected internal bool FisDB2;
        protected internal bool FisInterbase;
        /// <summary>
        /// Code pages are only stored and returned by iCodePage, iOutCodePage and iJoinCodePage.
        /// Nothing in this class interprets them, and each stays 0 until set.
        /// </summary>
        protected internal int FiCodePage;
        protected internal int FiOutCodePage;
        protected internal int FiJoinCodePage;
        /// <summary>
        /// Struct copy of the parsed engine options, written only by setEngineOptions. Before
        /// EngineOptions is set, every field is zero or false.
        /// </summary>
        protected internal EngineOptionsData options;
        /// <summary>
        /// Written only by sqlInitialize and exposed read-only through MultiUserMode.
        /// </summary>
        protected internal DRAROVEL_MultiUser FMultiUserMode;
        /// <summary>
        /// Toggled by InitializeProvider and FinalizeProvider and reported by
        /// IsProviderInitialized.
        /// </summary>
        protected internal bool FIsInitializedProvider;
        /// <summary>
        /// Holds a single handler, not a multicast chain. The OnSQLExecute accessors and
        /// set_OnSQLExecute replace it wholesale.
        /// </summary>
        protected internal Borland.Vcl.TGetStrProc FOnSQLExecute;
        /// <summary>
        /// Becomes true on the first Dispose call and is never reset.
        /// </summary>
        protected internal bool Disposed_;

        #endregion

        #region Abstract provider interface

        /// <summary>
        /// Provider contract. Tables are addressed by an integer _id and query results by an
        /// integer _cursor, and each subclass decides how those numbers map to its own connection
        /// objects.
        /// </summary>
        public abstract void sqlConnect([In] Borland.Vcl.TStrings _sqlParameters);
        public abstract void sqlDisconnect();
        public abstract void sqlTransactUpdateStart();
        public abstract void sqlTransactUpdateCommit();
        public abstract void sqlTransactRestructStart();
        public abstract void sqlTransactRestructCommit();
        public abstract void sqlQueryClose([In] int _cursor);
        public abstract void sqlTableClose([In] int _id);
        public abstract void sqlTablePost([In] int _id);
        public abstract void sqlQueryPost();
        public abstract void sqlTableOpenRead([In] int _id, [In] string _query);
        public abstract void sqlTableOpenWrite([In] int _id, [In] string _query);
        public abstract void sqlTableAppend([In] int _id, [In] string _query);
        public abstract void sqlQueryAppend([In] string _query);
        public abstract void sqlQueryOpen([In] string _query, [In] int _cursor);
        public abstract void sqlExec([In] string _command);
        public abstract void sqlQueryMoveFirst([In] int _cursor);
        public abstract void sqlQueryMoveNext([In] int _cursor);
        public abstract bool sqlQueryEof([In] int _cursor);
        public abstract bool sqlTableEof([In] int _id);
        public abstract int sqlQueryGetFieldIndex([In] string _name, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetField([In] string _name, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetFieldById([In] int _id, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlTableGetField([In] int _id, [In] string _name);
        public abstract void sqlTableSetField([In] int _id, [In] string _name, [In] [Borland.Vcl.Variant] object _val, [In] int _defSize);
        public abstract void sqlQuerySetField([In] int _id, [In] string _name, [In] [Borland.Vcl.Variant] object _val, [In] int _defSize);
        [return: Borland.Vcl.Variant]
        public abstract object sqlGetBindedField([In] int _field, [In] bool _rebindFields, [In] int _cursor);
        public abstract void sqlQueryStructure([In] string _uidname, [In] DRAROVEL_OnLayerAddField _OnAddField);
        public abstract int sqlQueryNameGEOUID([In] string _field, [In] string _fieldEx, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetGEOUID([In] string _field, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetGEOUID([In] int _index, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetSHAPETYPE([In] string _field, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetXMIN([In] string _field, [In] int _cursor);
        [return: Borland.Vcl.Variant]
        public abstract object sqlQueryGetYMIN([In] string _field, [In] int _cursor);
        [return: Borland.Vcl.OleVariant]
        public abstract object sqlQueryGetGeomVAR([In] string _field, [In] string _fieldEx, [In] int _cursor, [In] bool _forceValue = false);
        public abstract Borland.Vcl.TStream sqlQueryGetBlob([In] int _cursor, [In] string _name);
        public abstract DRAROVEL_Bytes sqlQueryGetGeomPtr([In] string _field, [In] string _fieldEx, [In] int _cursor);
        /// <summary>
        /// Overload of the previous member with no _fieldEx argument; it returns a plain byte array
        /// instead of DRAROVEL_Bytes.
        /// </summary>
        public abstract byte[] sqlQueryGetGeomPtr([In] string _field, [In] int _cursor);
        /// <summary>
        /// _blob is optional and defaults to null.
        /// </summary>
        public abstract void sqlTableSetGeometry([In] int _id, [In] string _name, [In] [Borland.Vcl.OleVariant] object _data, [In] Borland.Vcl.TMemoryStream _blob = null);
        /// <summary>
        /// Geometry can be written either as separate part, point, Z and M buffers with a shape
        /// type and SRID, or as one OleVariant through the next overload.
        /// </summary>
        public abstract void sqlQuerySetGeometry([In] string _name, [In] DRAROVEL_ShapeType _shapeType, [In] [Borland.Vcl.Variant] object _partsBuf, [In] [Borland.Vcl.Variant] object _pointsBuf, [In] [Borland.Vcl.Variant] object _pointsZBuf, [In] [Borland.Vcl.Variant] object _pointsMBuf, [In] int _srid);
        public abstract void sqlQuerySetGeometry([In] string _name, [In] [Borland.Vcl.OleVariant] object _data);
        public abstract void sqlQueryUnPrepareGetGeom();
        public abstract int sqlBindField([In] string _field, [In] int _cursor);
        public abstract void sqlBuild([In] string _path, [In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type, [In] string _storage, [In] string _layerName);
        public abstract void sqlUpdateStart([In] string _table, [In] string _tableEx);
        public abstract Borland.Vcl.TStringList sqlGetParams([In] int _idx);
        public abstract void sqlCreateParam([In] string _name, [In] int _type, [In] int _size, [In] int _prec);
        public abstract bool sqlQueryGeometryIsText([In] int _cursor);
        public abstract void cursorOpen([In] int _cursor);
        public abstract void cursorClose([In] int _cursor);

        #endregion

        #region Methods

        /// <summary>
        /// Compares the dialect name against seven resource strings, one per flag, and stores each
        /// result. sqlInitialize upper-cases the name before it arrives here through
        /// CurrentSQLDialect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setCurrentSQLDialect(
              [In] String _dialect
            )
        {
            FisOracle = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64242)) == 0;
            FisMySql = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64258)) == 0;
            FisPostgreSQL = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64272)) == 0;
            FisMSSQL = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64296)) == 0;
            FisMSJET = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64310)) == 0;
            FisDB2 = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64324)) == 0;
            FisInterbase = Borland.Delphi.Units.System.CompareStrings(_dialect, Strings.ResourceStrings.ResolveString(64334)) == 0;
        }

        /// <summary>
        /// Stores the raw mask and derives four flags from its low bits. For example, 5 (binary
        /// 0101) sets UpdateTransact and RestructTransact true and leaves Requery and ServerCursor
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setEngineOptions(
              [In] int _option
            )
        {
            {
                // The whole mask is kept unmasked, so bits above 8 survive in Value but map to no
                // flag.
                options.Value = _option;
                options.UpdateTransact = ((options.Value & 1) != 0);
                options.Requery = ((options.Value & 2) != 0);
                options.RestructTransact = ((options.Value & 4) != 0);
                options.ServerCursor = ((options.Value & 8) != 0);
            }
        }

        /// <summary>
        /// Each lookup uses get_Values with a resource-string key, so a provider can override this
        /// method and still call it to fill the shared settings before connecting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void sqlInitialize(
              [In] Borland.Vcl.TStrings _sqlParameters
            , [In] Borland.Vcl.TStrings _sqlDialectList
            )
        {
            // Engine option read from the dialect list. It is handed on as the second argument
            // when the parameter-list value is parsed.
            int lValueEngineOption;
            {
                string lParamsDialect;
                string lParamEngineOption;
                string lDialect;
                string lParamMultiUserMode;
                lParamsDialect = _sqlDialectList.get_Values(Strings.ResourceStrings.ResolveString(64356));
                lParamEngineOption = _sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(64386));
                lDialect = _sqlDialectList.get_Values(Strings.ResourceStrings.ResolveString(64416));
                lParamMultiUserMode = _sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(64432));
                // The dialect-list option is parsed with 0 as the second argument. That result is
                // then chained into the parameter-list parse on the next line.
                lValueEngineOption = GisParams.ParamInteger(lParamsDialect, 0);
                // Assigning the property runs setEngineOptions, so the options struct and its four
                // flags are rebuilt here.
                EngineOptions = GisParams.ParamInteger(lParamEngineOption, lValueEngineOption);
                // When the dialect entry compares unequal to null, it is upper-cased; otherwise an
                // empty string is passed. In both cases the setter reassigns all seven dialect
                // flags.
                CurrentSQLDialect = ((Borland.Delphi.Units.System.CompareStrings(lDialect, null)) != 0 ? lDialect.ToUpper() : "").ToString();
                // gisDefault is passed as the second argument of the multi-user parse.
                FMultiUserMode = GisParams.ParamMultiUser(lParamMultiUserMode, DRAROVEL_MultiUser.gisDefault);
            }
        }

        /// <summary>
        /// Initializes nothing. All fields keep their default values until sqlInitialize and the
        /// setters run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_DbAbstract(
            )
        {
        }

        /// <summary>
        /// Forces the GisDb unit's class constructor to run before this type is used.
        /// EngineOptionsData and TypeReference trigger the same chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_DbAbstract()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDb).TypeHandle);
        }

        /// <summary>
        /// Only records disposal; a second call does nothing. Nothing is released here, so
        /// overrides must free their own connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose(
            )
        {
            if (!Disposed_)
            {
                {
                    Disposed_ = true;
                }
            }
        }

        /// <summary>
        /// Reads the SQL type from the path and, through the ref argument, a storage caption. When
        /// that caption is empty, a database-type entry from the path is mapped to one of three
        /// captions, or to a fallback caption when it matches none. The result is true only when
        /// both the SQL type equals _sqlType and the caption matches _storage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool PreRecognize(
              [In] string _path
            , [In] String _storage
            , [In] int _sqlType
            )
        {
            bool _result;
            App.Captions.CaptionHolder lHolder = default(App.Captions.CaptionHolder);
            {
                String lDBType = default(String);
                int lSqlType;
                // The same call both returns the SQL type and fills lHolder.Caption by reference.
                lSqlType = GisDefs.GetSQLParamFromPath(_path, Strings.ResourceStrings.ResolveString(64462), ref lHolder.Caption);
                if ((Borland.Delphi.Units.System.CompareStrings(lHolder.Caption, "")) == 0)
                {
                    {
                        // This call's return value is discarded; only the database type written
                        // into lDBType is used.
                        GisDefs.GetSQLParamFromPath(_path, Strings.ResourceStrings.ResolveString(64480), ref lDBType);
                        if ((Borland.Delphi.Units.System.CompareStrings(lDBType, Strings.ResourceStrings.ResolveString(64498))) == 0)
                        {
                            {
                                lHolder.Caption = Strings.ResourceStrings.ResolveString(64504);
                            }
                        }
                        else
                        {
                            if ((Borland.Delphi.Units.System.CompareStrings(lDBType, Strings.ResourceStrings.ResolveString(64530))) == 0)
                            {
                                {
                                    lHolder.Caption = Strings.ResourceStrings.ResolveString(64536);
                                }
                            }
                            else
                            {
                                if ((Borland.Delphi.Units.System.CompareStrings(lDBType, Strings.ResourceStrings.ResolveString(64574))) == 0)
                                {
                                    {
                                        lHolder.Caption = Strings.ResourceStrings.ResolveString(64580);
                                    }
                                }
                                else
                                {
                                    // Any database type not matched above ends up with this
                                    // fallback caption, so the caption is always assigned on this
                                    // branch.
                                    lHolder.Caption = Strings.ResourceStrings.ResolveString(64600);
                                }
                            }
                        }
                    }
                }
                // For example, with lSqlType 2 and _sqlType 2, the result depends only on the
                // caption test; with lSqlType 3 it is false whatever the storage.
                _result = ((_sqlType == lSqlType) && StorageMatches(ref lHolder, _storage)) ? true : false;
            }
            return _result;
        }

        /// <summary>
        /// Passes the holder by reference so its Caption can be read without copying the struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool StorageMatches(
              [In] ref App.Captions.CaptionHolder _holder
            , [In] string _storage
            )
        {
            bool _result;
            // SysUtils.CompareText ignores the case of ASCII letters, so a storage value differing
            // only in letter case still matches.
            _result = Borland.Vcl.Units.SysUtils.CompareText(_holder.Caption, _storage) == 0;
            return _result;
        }

        /// <summary>
        /// The base version always succeeds and marks the provider as initialized. Overrides can do
        /// real setup and return false on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool InitializeProvider(
            )
        {
            bool _result;
            _result = true;
            FIsInitializedProvider = true;
            return _result;
        }

        /// <summary>
        /// Only clears the initialized flag; overrides release whatever InitializeProvider set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void FinalizeProvider(
            )
        {
            FIsInitializedProvider = false;
        }

        /// <summary>
        /// The base version has no error state and always returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String GetLastErrorMessage(
            )
        {
            string _result;
            _result = "";
            return _result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only property. Each assignment recomputes all seven dialect flags.
        /// </summary>
        [Browsable(false)]
        public string CurrentSQLDialect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                setCurrentSQLDialect(value);
            }
        }

        /// <summary>
        /// Write-only property. Each assignment reparses the mask into the options struct.
        /// </summary>
        [Browsable(false)]
        public int EngineOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                setEngineOptions(value);
            }
        }

        /// <summary>
        /// Unlike the other dialect properties, this one is writable. Setting it does not clear the
        /// other six flags, so two flags can be true at once.
        /// </summary>
        [Browsable(false)]
        public bool IsPostgreSQL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisPostgreSQL;
                return _result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FisPostgreSQL = value;
            }
        }

        [Browsable(false)]
        public bool IsOracle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisOracle;
                return _result;
            }
        }

        [Browsable(false)]
        public bool IsMySql
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisMySql;
                return _result;
            }
        }

        [Browsable(false)]
        public bool IsMSSQL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisMSSQL;
                return _result;
            }
        }

        [Browsable(false)]
        public bool IsMSJET
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisMSJET;
                return _result;
            }
        }

        [Browsable(false)]
        public bool IsDB2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisDB2;
                return _result;
            }
        }

        [Browsable(false)]
        public bool IsInterbase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FisInterbase;
                return _result;
            }
        }

        /// <summary>
        /// Plain stored value with no validation or range check.
        /// </summary>
        [Browsable(false)]
        public int iCodePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int _result = default(int);
                _result = FiCodePage;
                return _result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FiCodePage = value;
            }
        }

        [Browsable(false)]
        public int iOutCodePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int _result = default(int);
                _result = FiOutCodePage;
                return _result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FiOutCodePage = value;
            }
        }

        [Browsable(false)]
        public int iJoinCodePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int _result = default(int);
                _result = FiJoinCodePage;
                return _result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FiJoinCodePage = value;
            }
        }

        /// <summary>
        /// Read-only; only sqlInitialize changes it.
        /// </summary>
        [Browsable(false)]
        public DRAROVEL_MultiUser MultiUserMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DRAROVEL_MultiUser _result = default(DRAROVEL_MultiUser);
                _result = FMultiUserMode;
                return _result;
            }
        }

        /// <summary>
        /// True between a successful InitializeProvider and the next FinalizeProvider.
        /// </summary>
        [Browsable(false)]
        public bool IsProviderInitialized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool _result;
                _result = FIsInitializedProvider;
                return _result;
            }
        }

        /// <summary>
        /// Adding a handler replaces any existing one, so only the last subscriber is called.
        /// Removing clears the handler only if the given delegate is the current one. Both
        /// accessors are synchronized on the instance.
        /// </summary>
        [Browsable(false)]
        public event Borland.Vcl.TGetStrProc OnSQLExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnSQLExecute(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnSQLExecute == value)
                    set_OnSQLExecute(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public Borland.Vcl.TGetStrProc get_OnSQLExecute(
            )
        {
            Borland.Vcl.TGetStrProc _result = default(Borland.Vcl.TGetStrProc);
            _result = FOnSQLExecute;
            return _result;
        }

        /// <summary>
        /// Direct assignment; passing null removes the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnSQLExecute(
              Borland.Vcl.TGetStrProc Value
            )
        {
            FOnSQLExecute = Value;
        }
        #endregion

        #region Object helpers

        /// <summary>
        /// Delegates to TObjectHelper.Free with this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// ComponentClassType that stands for DRAROVEL_DbAbstract by holding its type handle. The
        /// static ClassName, ClassNameIs and related methods take one as their Self argument.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TypeReference : ComponentClassType
        {
            public static DRAROVEL_DbAbstract.TypeReference SharedInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TypeReference()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_DbAbstract).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static TypeReference()
            {
                // The shared instance is created first, and then the outer class's static
                // constructor is forced to run.
                SharedInstance = new DRAROVEL_DbAbstract.TypeReference();
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_DbAbstract).TypeHandle);
            }
            /// <summary>
            /// The base type reference has no default value and returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object GetDefaultValue(
                )
            {
                object _result;
                _result = null;
                return _result;
            }
        }

        /// <summary>
        /// These class-level helpers are static and take the type reference explicitly, then
        /// delegate to TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(TypeReference Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        public static bool ClassNameIs(TypeReference Self
            , [In] string Name
            )
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TypeReference Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        public static Type ClassInfo(TypeReference Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        public static bool InheritsFrom(TypeReference Self
            , ComponentClassType AClass
            )
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TypeReference Self
            , [In] string AName
            )
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(4u)]
        public static string MethodName(TypeReference Self
            , System.Reflection.MemberInfo ACode
            )
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Instance-level helpers also delegate to TObjectHelper, passing this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress(
              [In] string AName
            )
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(
              ref object Message
            )
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion

        /// <summary>
        /// Value holds the raw mask, and the four booleans mirror bits 1, 2, 4 and 8 as decoded by
        /// setEngineOptions. Fields are laid out sequentially with 8-byte packing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        protected internal struct EngineOptionsData
        {
            public int Value;
            public bool UpdateTransact;
            public bool Requery;
            public bool RestructTransact;
            public bool ServerCursor;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static EngineOptionsData()
            {
                RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDb).TypeHandle);
            }
        }
    }

    #endregion
}
