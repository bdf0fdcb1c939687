using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Linq;
using Borland.Vcl;
using Borland.Delphi;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Variants = Borland.Vcl.Units.Variants;
namespace LorlaRel.NDK
{
        /// <summary>
        /// Base class for this layer family. It keeps the per-cursor read state, the resolved table
        /// and column names, and the uid counters that the read and write paths below share.
        /// </summary>
        [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlMsSpatial")]
        public abstract class DRAROVEL_LayerSqlMsSpatialAbstract : DRAROVEL_LayerVectorSqlAbstract
        {
            /// <summary>
            /// Read state for one cursor, stored at that cursor's index in cursorSql. cursorOpen
            /// grows the array and creates the five shape buffers, and cursorClose frees them and
            /// trims closed slots from the end, so an index is valid only between those two calls.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct SqlCursorState {
                /// <summary>
                /// Set by cursorOpen and cleared by cursorClose. cursorClose uses it to find how
                /// many trailing slots can be dropped from the array.
                /// </summary>
                public bool IsOpen;
                /// <summary>
                /// Set by cursorFirst right after the query opens, so the next cursorNext reads the
                /// first row instead of moving past it. cursorNext clears it after that first step.
                /// </summary>
                public bool IsPositioned;
                /// <summary>
                /// The end flag that cursorEof returns. It is set when both the rows and the
                /// pending candidates are exhausted, and whenever cursorFirst or cursorNext catches
                /// an exception, so a failing query behaves as an empty cursor.
                /// </summary>
                public bool AtEnd;
                /// <summary>
                /// GetShape raises this around its own cursorFirst call, which makes cursorFirst
                /// use the uid column as the join column whatever JoinPrimary holds.
                /// </summary>
                public bool ForceQuery;
                /// <summary>
                /// True when the expanded filter still contains SQL tokens. cursorFirst then picks
                /// the command variants that take no filter text, and cursorNext sends every shape
                /// through isInScope.
                /// </summary>
                public bool UsesSqlTokens;
                /// <summary>
                /// The shape the cursor is positioned on. It is cleared at the start of each
                /// cursorNext pass and filled either from the current row or from a pending
                /// candidate.
                /// </summary>
                public DRAROVEL_Shape CurrentShape;
                /// <summary>
                /// Shape buffers created in cursorOpen with no owner and uid -1, and freed in
                /// cursorClose.
                /// </summary>
                public DRAROVEL_ShapePoint PointBuffer;
                public DRAROVEL_ShapeArc ArcBuffer;
                public DRAROVEL_ShapePolygon PolygonBuffer;
                public DRAROVEL_ShapeMultiPoint MultiPointBuffer;
                public DRAROVEL_ShapeComplex ComplexBuffer;
                /// <summary>
                /// Runs the shared runtime initializer, then forces the unit type's static
                /// constructor before the struct is first used.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                static SqlCursorState()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlMsSpatial).TypeHandle);
                }
            }

            /// <summary>
            /// Metadata object describing the layer type. It is linked to the base SQL layer
            /// metadata through FClassParent.
            /// </summary>
            [CLSCompliant(false)]
            [ComVisible(false)]
            public class LayerSqlClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
            {
                /// <summary>
                /// The single shared metadata instance, created by the static constructor.
                /// </summary>
                public static LayerSqlClassInfo Instance404;
                /// <summary>
                /// Records the handle of the described layer type and chains to the base SQL layer
                /// metadata instance.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public LayerSqlClassInfo()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlMsSpatialAbstract).TypeHandle;
                    FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
                }
                /// <summary>
                /// Creates Instance404 first and only then forces the layer class's static
                /// constructor, so the instance already exists while the layer type initializes.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                static LayerSqlClassInfo()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    Instance404 = new LayerSqlClassInfo();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlMsSpatialAbstract).TypeHandle);
                }
                /// <summary>
                /// The described layer class is abstract, so this metadata yields no instance and
                /// callers receive null.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override object CreateInstance()
                {
                    return null;
                }
            }

            /// <summary>
            /// One SqlCursorState per cursor index, resized by cursorOpen and cursorClose. SaveData
            /// clears the current shape of slot 0 directly, so slot 0 must exist by then.
            /// </summary>
            protected internal SqlCursorState[] cursorSql;
            /// <summary>
            /// Geometry column name. It is read from the parameters in parseConfigLayerName and
            /// replaced by macroConnect when a database row supplies it.
            /// </summary>
            protected internal string nameColumnGeometry;
            /// <summary>
            /// Uid column name. getCmdGEOUID returns it for every cursor argument, and
            /// macroAddField marks the field with this name as the uid field.
            /// </summary>
            protected internal string nameColumnIndex;
            /// <summary>
            /// Features table name. After a successful lookup in macroConnect it holds the same
            /// value as nameTableGeometry, because both are read from the same column.
            /// </summary>
            protected internal string nameTableFeatures;
            protected internal string nameTableGeometry;
            protected internal int fixGEOUID;
            /// <summary>
            /// Uid given to the most recently imported shape. The value -1, set by
            /// macroUpdateStart, makes the next import call macroUidNew; otherwise the next shape
            /// gets lastUid + 1.
            /// </summary>
            protected internal int lastUid;
            /// <summary>
            /// Counter behind GetLastUid. It stays -1 until the first call reads the table, and
            /// every later call increments it.
            /// </summary>
            protected internal int lastNewUid;
            /// <summary>
            /// Geometry type, read from the parameters and lowercased. It is compared with resource
            /// values to decide whether setUp reads the extent, whether EPSG 4326 is used, how
            /// createSpatialIndex builds the index and which parameter code createParams uses.
            /// </summary>
            protected internal string geometryType;
            /// <summary>
            /// strCatalog, strSchema and strName are the third, second and first ';'-separated
            /// tokens of Table, set in parseConfigLayerName.
            /// </summary>
            protected internal string strCatalog;
            protected internal string strSchema;
            protected internal string strName;
            /// <summary>
            /// SRID text, taken from the parameters or from the geometry column in macroConnect. It
            /// is inserted into the spatial and DE-9IM query text, and setUp parses it as an EPSG
            /// code.
            /// </summary>
            protected internal string SridId;
            /// <summary>
            /// setUp assumes true and clears it when the index query returns no row. While it is
            /// false, cursorFirst never uses the extent-filtered command variants.
            /// </summary>
            protected internal bool hasSpatialIndex;
            protected internal bool prepareInsert;
            /// <summary>
            /// Index name read in setUp. It is inserted into cursor queries only when forceSI is
            /// also set.
            /// </summary>
            protected internal string siName;
            /// <summary>
            /// Read from the parameters with a default of false. When set, cursorFirst puts siName
            /// into the extent-filtered queries.
            /// </summary>
            protected internal bool forceSI;
            /// <summary>
            /// When true, cursorFirst builds the DE-9IM relation test into the SQL and gives the
            /// base cursor no shape or relation, so the client does not repeat the test.
            /// </summary>
            protected internal bool isDe9iOnServerSide;

            /// <summary>
            /// Qualifies the geometry table with strSchema through a resource pattern. When the
            /// schema is empty or the database is MS Jet, the bare table name is returned instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string getTableGeometry()
            {
                string result;
                if ((Borland.Delphi.Units.System.CompareStrings(strSchema, "") != 0) && (oGisDB.IsMSJET == false))
                    result = SysUtils.Format(Strings.ResourceStrings.ResolveString(503516), new object[] { strSchema, nameTableGeometry });
                else
                    result = nameTableGeometry;
                return result;
            }

            /// <summary>
            /// Applies the same rule as getTableGeometry to the features table name, with its own
            /// resource pattern.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string getTableFeatures()
            {
                string result;
                if ((Borland.Delphi.Units.System.CompareStrings(strSchema, "") != 0) && (oGisDB.IsMSJET == false))
                    result = SysUtils.Format(Strings.ResourceStrings.ResolveString(503530), new object[] { strSchema, nameTableFeatures });
                else
                    result = nameTableFeatures;
                return result;
            }

            /// <summary>
            /// An explicitly set view name takes precedence; otherwise reads go to the
            /// schema-qualified features table.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override string getViewFeatures()
            {
                string result;
                if ((Borland.Delphi.Units.System.CompareStrings(FViewFeatures, "") != 0))
                    result = FViewFeatures;
                else
                    result = getTableFeatures();
                return result;
            }

            /// <summary>
            /// Opens _query on the given cursor. Subclasses implement it, and this class sends most
            /// of its queries through it rather than straight to oGisDB.
            /// </summary>
            protected internal abstract void sqlQueryOpen([In] string _query, [In] int _cursor);

            /// <summary>
            /// Creates a spatial index on the geometry column only when none is found. ImportLayer
            /// and SaveData call it after their writes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void createSpatialIndex()
            {
                // Any exception from the lookup or the create is swallowed, so the calling save or
                // import completes even if no index is created.
                try {
                    // Command 10 on the geometry table is the same query setUp uses to read index
                    // information, so an empty result here means no index exists yet.
                    sqlQueryOpen(SysUtils.Format(getCmd(10), new object[] { TableGeometry }), 0);
                    if (oGisDB.sqlQueryEof(0))
                    {
                        // For the geometry type matching this resource value, command 61 also
                        // receives the layer Extent as XMin, YMin, XMax and YMax in dot-decimal
                        // form. Every other type uses command 62 with only the name, table and
                        // column.
                        if ((Borland.Delphi.Units.System.CompareStrings(geometryType, Strings.ResourceStrings.ResolveString(503544)) == 0))
                        {
                            oGisDB.sqlExec(SysUtils.Format(getCmd(61), new object[] { strName, TableGeometry, nameColumnGeometry, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Extent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Extent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Extent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Extent.YMax) }));
                        }
                        else {
                            oGisDB.sqlExec(SysUtils.Format(getCmd(62), new object[] { strName, TableGeometry, nameColumnGeometry }));
                        }
                    }
                }
                catch (System.Exception e) {
                }
            }

            /// <summary>
            /// Turns the cursor's current row into CurrentShape. The uid is read from the row
            /// first, sqlQueryGetGeometry is called for that uid with an unknown expected type, and
            /// the slot's shape is then passed through getEdited before cursorNext inspects it.
            /// Because cursorNext clears CurrentShape beforehand, a null afterwards means the row
            /// produced no shape.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void readShape([In] int _cursor)
            {
                DRAROVEL_ShapeType shtype;
                hourglassShake();
                shtype = DRAROVEL_ShapeType.gisShapeTypeUnknown;
                int _uid = VariantHelper.op_Implicit(sqlQueryGetGEOUID(_cursor));
                sqlQueryGetGeometry(_uid, shtype, _cursor);
                cursorSql[_cursor].CurrentShape = getEdited(cursorSql[_cursor].CurrentShape);
            }
            /// <summary>
            /// Subclass primitives for reading and writing rows. This class decides when they run
            /// and with which cursor, table, column and uid, and the driver-specific work happens
            /// inside them.
            /// </summary>
            protected internal abstract void sqlQueryGetGeometry([In] int _uid, [In] DRAROVEL_ShapeType _shapetype, [In] int _cursor);
            protected internal abstract string sqlQueryNameGEOUID([In] int _cursor);
            [return: Borland.Vcl.Variant]
            protected internal abstract object sqlQueryGetGEOUID([In] int _cursor);
            protected internal abstract void sqlTableAppend([In] int _id, [In] string _table);
            protected internal abstract void sqlQueryAppend([In] string _table);
            protected internal abstract void sqlQueryUpdate([In] string _table, [In] string _uidCol, [In] int _uidVal);
            protected internal abstract void sqlTableOpenWrite([In] int _id, [In] string _table, [In] string _uidCol, [In] int _uidVal);
            protected internal abstract void sqlQuerySetGeometry([In] int _id, [In] string _name, [In] DRAROVEL_Shape _shp);

            /// <summary>
            /// Fills the command list that getCmd reads. Slots 1 to 62 each get a resource string;
            /// slots 13/14, 32/33 and 52 to 54 are assigned out of order, which has no effect
            /// because every slot is addressed by its index. Anyone changing a slot must check each
            /// getCmd call with that number and the arguments it formats.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void prepareCommandList()
            {
                // The list is sized for 62 entries, and the slots filled below run from 1 to 62.
                initializeCommandList(62);
                FSQLCommands.set_Strings(1, Strings.ResourceStrings.ResolveString(503564));
                FSQLCommands.set_Strings(2, Strings.ResourceStrings.ResolveString(503698));
                // Slot 3 looks up the layer by strName and is used by macroConnect and setUp; slot
                // 4 gives macroConnect the index column name.
                FSQLCommands.set_Strings(3, Strings.ResourceStrings.ResolveString(503728));
                FSQLCommands.set_Strings(4, Strings.ResourceStrings.ResolveString(504266));
                FSQLCommands.set_Strings(5, Strings.ResourceStrings.ResolveString(504726));
                FSQLCommands.set_Strings(6, Strings.ResourceStrings.ResolveString(504898));
                FSQLCommands.set_Strings(7, Strings.ResourceStrings.ResolveString(505108));
                // Slots 8 and 9 give macroUidLast its query and the name of the field it reads.
                FSQLCommands.set_Strings(8, Strings.ResourceStrings.ResolveString(505144));
                FSQLCommands.set_Strings(9, Strings.ResourceStrings.ResolveString(505238));
                // Slot 10 serves both setUp, which reads the extent from the fields named by slots
                // 12 to 15 and the index name from its row, and createSpatialIndex, which treats
                // an empty result as no index.
                FSQLCommands.set_Strings(10, Strings.ResourceStrings.ResolveString(505264));
                FSQLCommands.set_Strings(11, Strings.ResourceStrings.ResolveString(505846));
                FSQLCommands.set_Strings(12, Strings.ResourceStrings.ResolveString(506302));
                FSQLCommands.set_Strings(14, Strings.ResourceStrings.ResolveString(506322));
                FSQLCommands.set_Strings(13, Strings.ResourceStrings.ResolveString(506342));
                FSQLCommands.set_Strings(15, Strings.ResourceStrings.ResolveString(506362));
                // Slots 16 and 17 are the unfiltered and filtered select patterns used by
                // prepareSelectCommand and macroQueryStructure; slot 18 fetches one uid for
                // macroFetchRecord.
                FSQLCommands.set_Strings(16, Strings.ResourceStrings.ResolveString(506382));
                FSQLCommands.set_Strings(17, Strings.ResourceStrings.ResolveString(506418));
                FSQLCommands.set_Strings(18, Strings.ResourceStrings.ResolveString(506472));
                // Slots 19 to 22 are the extent-filtered cursor queries and slots 23 to 26 the
                // unfiltered ones. cursorFirst passes each a different argument list, so their
                // placeholders must match those lists exactly.
                FSQLCommands.set_Strings(19, Strings.ResourceStrings.ResolveString(506570));
                FSQLCommands.set_Strings(20, Strings.ResourceStrings.ResolveString(506876));
                FSQLCommands.set_Strings(21, Strings.ResourceStrings.ResolveString(507168));
                FSQLCommands.set_Strings(22, Strings.ResourceStrings.ResolveString(507494));
                FSQLCommands.set_Strings(23, Strings.ResourceStrings.ResolveString(507806));
                FSQLCommands.set_Strings(24, Strings.ResourceStrings.ResolveString(507916));
                FSQLCommands.set_Strings(25, Strings.ResourceStrings.ResolveString(508010));
                FSQLCommands.set_Strings(26, Strings.ResourceStrings.ResolveString(508134));
                FSQLCommands.set_Strings(27, Strings.ResourceStrings.ResolveString(508244));
                FSQLCommands.set_Strings(28, Strings.ResourceStrings.ResolveString(508344));
                FSQLCommands.set_Strings(29, Strings.ResourceStrings.ResolveString(508400));
                FSQLCommands.set_Strings(30, Strings.ResourceStrings.ResolveString(508624));
                // Slots 31 to 34 are the pieces from which prepareAppendCommand and
                // prepareUpdateCommand assemble their statements.
                FSQLCommands.set_Strings(31, Strings.ResourceStrings.ResolveString(508692));
                FSQLCommands.set_Strings(33, Strings.ResourceStrings.ResolveString(508710));
                FSQLCommands.set_Strings(32, Strings.ResourceStrings.ResolveString(508730));
                // Slots 36 to 43 are the column-level commands that macroTableAlter runs to drop,
                // add or resize fields.
                FSQLCommands.set_Strings(34, Strings.ResourceStrings.ResolveString(508752));
                FSQLCommands.set_Strings(35, Strings.ResourceStrings.ResolveString(508826));
                FSQLCommands.set_Strings(36, Strings.ResourceStrings.ResolveString(508928));
                FSQLCommands.set_Strings(37, Strings.ResourceStrings.ResolveString(509056));
                FSQLCommands.set_Strings(38, Strings.ResourceStrings.ResolveString(509134));
                FSQLCommands.set_Strings(39, Strings.ResourceStrings.ResolveString(509256));
                FSQLCommands.set_Strings(40, Strings.ResourceStrings.ResolveString(509320));
                FSQLCommands.set_Strings(41, Strings.ResourceStrings.ResolveString(509390));
                FSQLCommands.set_Strings(42, Strings.ResourceStrings.ResolveString(509460));
                FSQLCommands.set_Strings(43, Strings.ResourceStrings.ResolveString(509528));
                FSQLCommands.set_Strings(44, Strings.ResourceStrings.ResolveString(509596));
                // Slot 45 builds GetShape's uid filter. Slot 46 is parsed as the maximum
                // identifier width, and a non-numeric value falls back to 16 at every place it is
                // read.
                FSQLCommands.set_Strings(45, Strings.ResourceStrings.ResolveString(509610));
                FSQLCommands.set_Strings(46, Strings.ResourceStrings.ResolveString(509656));
                FSQLCommands.set_Strings(47, Strings.ResourceStrings.ResolveString(509696));
                FSQLCommands.set_Strings(48, Strings.ResourceStrings.ResolveString(509716));
                FSQLCommands.set_Strings(49, Strings.ResourceStrings.ResolveString(509736));
                FSQLCommands.set_Strings(50, Strings.ResourceStrings.ResolveString(509756));
                FSQLCommands.set_Strings(51, Strings.ResourceStrings.ResolveString(509776));
                FSQLCommands.set_Strings(55, Strings.ResourceStrings.ResolveString(509814));
                FSQLCommands.set_Strings(56, Strings.ResourceStrings.ResolveString(509832));
                FSQLCommands.set_Strings(57, Strings.ResourceStrings.ResolveString(509868));
                FSQLCommands.set_Strings(58, Strings.ResourceStrings.ResolveString(509904));
                FSQLCommands.set_Strings(59, Strings.ResourceStrings.ResolveString(509922));
                // Slots 52 and 53 name the columns macroConnect reads the geometry column and
                // table name from; slot 56 is what getCmdGEOMETRY returns.
                FSQLCommands.set_Strings(52, Strings.ResourceStrings.ResolveString(509940));
                FSQLCommands.set_Strings(53, Strings.ResourceStrings.ResolveString(509980));
                FSQLCommands.set_Strings(54, Strings.ResourceStrings.ResolveString(510010));
                // Slot 60 runs after the table is created, slot 61 creates the spatial index with
                // extent bounds and slot 62 creates it without them.
                FSQLCommands.set_Strings(60, Strings.ResourceStrings.ResolveString(510046));
                FSQLCommands.set_Strings(61, Strings.ResourceStrings.ResolveString(510156));
                FSQLCommands.set_Strings(62, Strings.ResourceStrings.ResolveString(510328));
                finalizeCommandList();
            }

            /// <summary>
            /// Returns the uid column name whatever _id is, so the calls with 0 and 1 in
            /// cursorFirst and GetShape get the same name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string getCmdGEOUID([In] int _id)
            {
                return nameColumnIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string getCmdGEOMETRY()
            {
                return getCmd(56);
            }

            /// <summary>
            /// Builds an append command from two lists over the same fields. q collects export
            /// names, and insertStatementNames collects the same names, each behind a resource
            /// prefix. Only saved, non-deleted, non-temporary fields that are not file-format take
            /// part, so the uid field marked by macroAddField is covered by the index column slot
            /// instead. Commands 31 and 32 put the index and geometry columns in front of each
            /// list, and command 34 combines the table, names and values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string prepareAppendCommand([In] string _table)
            {
                string insertStatementNames, q;
                int i;
                insertStatementNames = "";
                q = "";
                // The field loop: ftr1 becomes Fields.Count, and the do-while runs i from 0 to
                // Count - 1. With no fields the body never runs and both lists stay empty.
                var ftr1 = Fields.Count - 1;
                i = 0;
                if (ftr1 >= i)
                {
                    ftr1++;
                    do
                    {
                        if ((FieldInfo(i).Deleted == false) && (FieldInfo(i).Temporary == false) &&
                            (FieldInfo(i).Saved == true) && (FieldInfo(i).FileFormat == false))
                        {
                            // A separator is added only between entries, so fields A and B give A,
                            // separator, B with no leading separator; the value list is built the
                            // same way.
                            if (Borland.Delphi.Units.System.CompareStrings(q, "") != 0) q += Strings.ResourceStrings.ResolveString(510414);
                            q += FieldInfo(i).ExportName;
                            if (Borland.Delphi.Units.System.CompareStrings(insertStatementNames, "") != 0) insertStatementNames += Strings.ResourceStrings.ResolveString(510420);
                            insertStatementNames += (Strings.ResourceStrings.ResolveString(510426) + FieldInfo(i).ExportName);
                        }
                        i++;
                    } while (i != ftr1);
                }
                // A non-empty list gets a resource prefix so it can follow the index and geometry
                // columns inside command 31. An empty list is passed on unchanged.
                if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(q) == false)
                {
                    q = (Strings.ResourceStrings.ResolveString(510432) + q);
                }
                q = SysUtils.Format(getCmd(31), new object[] { nameColumnIndex, nameColumnGeometry, q });
                if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(insertStatementNames) == false)
                {
                    insertStatementNames = (Strings.ResourceStrings.ResolveString(510438) + insertStatementNames);
                }
                insertStatementNames = SysUtils.Format(getCmd(32), new object[] { nameColumnIndex, nameColumnGeometry, insertStatementNames });
                return SysUtils.Format(getCmd(34), new object[] { _table, q, insertStatementNames });
            }

            /// <summary>
            /// Builds an update command for the row where _column equals _val. Unlike the append
            /// command it does not require Saved, so fields added since the last save are included.
            /// Each field contributes its name, a resource text and its name again. Command 33 adds
            /// the geometry column, passed twice, and the outer resource pattern places the table,
            /// the list, the column and the value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string prepareUpdateCommand([In] string _table, [In] string _column, [In] int _val)
            {
                string result, q;
                int i;
                q = "";
                var ftr2 = Fields.Count - 1;
                i = 0;
                if (ftr2 >= i)
                {
                    ftr2++;
                    do
                    {
                        if ((FieldInfo(i).Deleted == false) && (FieldInfo(i).Temporary == false) &&
                            (FieldInfo(i).FileFormat == false))
                        {
                            if (Borland.Delphi.Units.System.CompareStrings(q, "") != 0) q += Strings.ResourceStrings.ResolveString(510444);
                            q += (FieldInfo(i).ExportName + Strings.ResourceStrings.ResolveString(510450) + FieldInfo(i).ExportName);
                        }
                        i++;
                    } while (i != ftr2);
                }
                if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(q) == false)
                {
                    q = (Strings.ResourceStrings.ResolveString(510458) + q);
                }
                q = SysUtils.Format(getCmd(33), new object[] { nameColumnGeometry, nameColumnGeometry, q });
                result = SysUtils.Format(Strings.ResourceStrings.ResolveString(510464), new object[] { _table, q, _column, _val });
                return result;
            }

            /// <summary>
            /// Uses command 17 with the filter, or command 16 with the table alone when _filter is
            /// empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string prepareSelectCommand([In] string _table, [In] string _filter)
            {
                string result;
                if ((Borland.Delphi.Units.System.CompareStrings(_filter, "") != 0))
                {
                    result = SysUtils.Format(getCmd(17), new object[] { _table, _filter });
                }
                else {
                    result = SysUtils.Format(getCmd(16), new object[] { _table });
                }
                return result;
            }

            /// <summary>
            /// Formats command 44 with the uid column and the uid value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal string prepareFilterUid([In] int _uid)
            {
                return SysUtils.Format(getCmd(44), new object[] { nameColumnIndex, _uid });
            }

            /// <summary>
            /// Connects and resolves the table metadata in a fixed order: provider, then
            /// parameters, then connection, then lookups on cursor 0 for the geometry column, table
            /// names, geometry type, index column and SRID. If the provider cannot initialize,
            /// Abort ends the call. Any exception after parameter parsing is rethrown as a layer
            /// SQL error.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroConnect()
            {
                initializeConnect(true);
                if ((oGisDB.InitializeProvider() == false))
                {
                    SysUtils.Abort();
                }
                // Must run before the lookups, because it sets strName, the configured column
                // names and geometryType that the queries below use and compare against.
                parseConfigLayerName();
                object v;
                bool exists;
                Exception _e;

                try
                {
                    // The working directory is switched to Path only for sqlConnect and is
                    // restored in finally, even when the connect throws.
                    string fspath = LorlaRel.NDK.Units.GisDefs.ChangeDir(Path);
                    try
                    {
                        oGisDB.sqlConnect(FSQLParameters);
                    }
                    finally
                    {
                        LorlaRel.NDK.Units.GisDefs.RestoreDir(fspath);
                    }
                    // Cursor 0 is opened here at database level, because cursorOpen in this class
                    // calls oGisDB.cursorOpen only for cursors above 0.
                    oGisDB.cursorOpen(0);
                    exists = false;
                    // Command 3 lists the rows for strName. Each row's column named by slot 52 is
                    // compared with the configured geometry column, and the first match supplies
                    // both table names and the geometry type.
                    sqlQueryOpen(SysUtils.Format(getCmd(3), new object[] { strName }), 0);
                    while ((oGisDB.sqlQueryEof(0) == false))
                    {
                        v = oGisDB.sqlQueryGetField(getCmd(52), 0);
                        if ((VariantHelper.op_Equality(v, VariantHelper.op_Implicit(nameColumnGeometry))))
                        {
                            nameColumnGeometry = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(52), 0));
                            nameTableGeometry = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(53), 0));
                            // Both table names are read from the slot 53 column, so after a match
                            // nameTableGeometry and nameTableFeatures are equal.
                            nameTableFeatures = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(53), 0));
                            geometryType = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(510524), 0));
                            exists = true;

                            break;
                        }
                        oGisDB.sqlQueryMoveNext(0);
                    }
                    // When no row names the configured geometry column, the query is reopened and
                    // its first row is used instead. If command 3 returns no rows at all, exists
                    // stays false and the names from parseConfigLayerName are kept.
                    if (exists == false)
                    {
                        sqlQueryOpen(SysUtils.Format(getCmd(3), new object[] { strName }), 0);
                        if ((oGisDB.sqlQueryEof(0) == false))
                        {
                            nameColumnGeometry = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(52), 0));
                            nameTableGeometry = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(53), 0));
                            nameTableFeatures = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(53), 0));
                            geometryType = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(510544), 0));
                            exists = true;
                        }
                    }
                    if (exists == true)
                    {
                        // Only when the index column name equals this resource value, compared
                        // without case, is it looked up. The first row of command 4 for strName
                        // then supplies the column name.
                        if ((SysUtils.CompareText(nameColumnIndex, Strings.ResourceStrings.ResolveString(510564)) == 0))
                        {
                            sqlQueryOpen(SysUtils.Format(getCmd(4), new object[] { strName, strName }), 0);
                            if ((oGisDB.sqlQueryEof(0) == false))
                            {
                                nameColumnIndex = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(510574), 0));
                            }
                            oGisDB.sqlQueryClose(0);
                        }
                        // Reads the SRID for the geometry column and table. A null or empty value
                        // leaves SridId as parseConfigLayerName set it.
                        oGisDB.sqlQueryOpen(SysUtils.Format(Strings.ResourceStrings.ResolveString(510586), new object[] { nameColumnGeometry, nameTableGeometry }), 0);
                        v = oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(510660), 0);
                        if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                        {
                            SridId = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(510672), 0));
                        }
                        oGisDB.sqlQueryClose(0);
                    }
                }
                catch (Exception _e1)
                {
                    _e = _e1;
                    // With no Path, the message names Table; otherwise it names the path passed
                    // through GetSafeSQLPath. Both cases use the layer SQL error code and keep the
                    // inner message.
                    if ((Borland.Delphi.Units.System.CompareStrings(Path, "") == 0))
                    {
                        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format(Strings.ResourceStrings.ResolveString(510684), new object[] { Table, _e.Message }), 0);
                    }
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format(Strings.ResourceStrings.ResolveString(510700), new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(Path), _e.Message }), 0);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroDisconnect()
            {
                oGisDB.sqlDisconnect();
            }

            /// <summary>
            /// Resets lastUid so the first shape of the next import gets its uid from macroUidNew
            /// instead of continuing from an earlier run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroUpdateStart()
            {
                lastUid = -1;
            }

            /// <summary>
            /// Closes both table slots that the write helpers may have left open. Every caller in
            /// this class runs it in a finally block after macroUpdateStart.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroUpdateEnd()
            {
                oGisDB.sqlTableClose(0);
                oGisDB.sqlTableClose(1);
            }

            /// <summary>
            /// Runs only on a writable layer, inside a restructure transaction that is committed in
            /// finally. Build calls it and ignores any exception it raises.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroMasterCreate()
            {
                if ((IsReadOnly == false))
                {
                    oGisDB.sqlTransactRestructStart();
                    try {
                    } finally {
                        oGisDB.sqlTransactRestructCommit();
                    }
                }
            }

            /// <summary>
            /// On a writable layer, closes query cursor 0 and table slots 0 and 1, so reads after
            /// an import, merge or save start from a fresh query.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroMasterUpdate([In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type, [In] string _name)
            {
                if ((IsReadOnly == false))
                {
                    oGisDB.sqlQueryClose(0);
                    oGisDB.sqlTableClose(0);
                    oGisDB.sqlTableClose(1);
                }
            }

            /// <summary>
            /// Creates the table with command 1 from the name, uid column, geometry column and
            /// geometryType, then runs command 60 on the name and uid column, ignoring any failure
            /// of that second step. Because the transaction is committed in finally, a failing
            /// command 1 still commits and its exception reaches the caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroTableCreate([In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type)
            {
                if ((IsReadOnly == false))
                {
                    oGisDB.sqlTransactRestructStart();
                    try {
                        oGisDB.sqlExec(SysUtils.Format(getCmd(1), new object[] { strName, nameColumnIndex, nameColumnGeometry, geometryType }));
                        try {
                            oGisDB.sqlExec(SysUtils.Format(getCmd(60), new object[] { strName, strName, nameColumnIndex }));
                        } catch (System.Exception e) {
                        }
                    } finally {
                        oGisDB.sqlTransactRestructCommit();
                    }
                }
            }

            /// <summary>
            /// Aligns the features table's columns with _layer's field list inside one restructure
            /// transaction. Deleted fields are dropped. Unsaved fields, or every field when _layer
            /// is another layer, are added with a type-specific command. Saved fields of this layer
            /// may have their string width changed. Temporary fields are skipped entirely.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroTableAlter([In] DRAROVEL_LayerVector _layer)
            {

                if ((IsReadOnly == false))
                {

                    oGisDB.sqlQueryClose(0);
                    oGisDB.sqlTableClose(0);
                    DRAROVEL_FieldInfo a;
                    int i, nm, nmax, nc;
                    string ename;
                    int symbolWidth;
                    try {
                        // Slot 46 gives the maximum identifier width for export names; a missing
                        // or non-numeric value falls back to 16. The second argument below tells
                        // PrepareExportFieldNames whether _layer is a different layer.
                        symbolWidth = SysUtils.StrToInt(getCmd(46));
                    } catch (Exception e) {
                        symbolWidth = 16;
                    }
                    _layer.PrepareExportFieldNames(symbolWidth, (System.Object.Equals(
                    this, _layer) == false));
                    oGisDB.sqlTransactRestructStart();
                    try {
                        var ftr3 = _layer.Fields.Count - 1;
                        nm = 0;
                        if (ftr3 >= nm)
                        {
                            ftr3++;
                            do
                            {
                                a = _layer.FieldInfo(nm);
                                ename = a.ExportName;
                                // nmax allows the name plus two characters and nc caps that at
                                // symbolWidth. With width 16, a 10-character name gives nc 12 and
                                // a 20-character name gives nc 16.
                                nmax = ((ename == null ? 0 : ename.Length) + 2);
                                nc = Math.Min(nmax, symbolWidth);
                                if ((a.Temporary == false))
                                {
                                    // Drop failures are ignored, and the loop moves on to the next
                                    // field.
                                    if ((a.Deleted == true))
                                    {
                                        try {
                                            oGisDB.sqlExec(SysUtils.Format(getCmd(36), new object[] { TableFeatures, ename }));
                                        } catch (System.Exception e) {
                                        }
                                    }
                                    else {
                                        // Fields of another layer are always added, whatever their
                                        // Saved flag says.
                                        if ((a.Saved == false) || (System.Object.Equals(_layer, this) == false))
                                        {
                                            // Each field gets up to 256 add attempts. After a
                                            // failure, ename is rebuilt from its first nc - 2
                                            // characters and the attempt number i, and the add is
                                            // tried again; the failure on attempt 255 is rethrown.
                                            // For a 9-character name with width 16, nc is 11, so
                                            // every retry keeps all 9 characters plus i.
                                            for (i = 0; i < 256; i++)
                                            {
                                                try {
                                                    // The field type selects the command. Strings pass
                                                    // NewWidth. Numbers with no decimals use slot 41 up
                                                    // to width 9 and slot 42 above that, while numbers
                                                    // with decimals share slot 43 with floats. An
                                                    // unknown type raises the wrong-field error inside
                                                    // the try, so it is handled like a failed add.
                                                    switch (a.FieldType)
                                                    {
                                                        case DRAROVEL_FieldType.gisFieldTypeString:
                                                            oGisDB.sqlExec(SysUtils.Format(getCmd(37), new object[] { TableFeatures, ename, a.NewWidth }));
                                                        break;
                                                        case DRAROVEL_FieldType.gisFieldTypeDate:
                                                            oGisDB.sqlExec(SysUtils.Format(getCmd(39), new object[] { TableFeatures, ename }));
                                                        break;
                                                        case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                                            oGisDB.sqlExec(SysUtils.Format(getCmd(40), new object[] { TableFeatures, ename }));
                                                        break;
                                                        case DRAROVEL_FieldType.gisFieldTypeNumber:
                                                            if ((a.NewDecimal == 0))
                                                            {
                                                                if ((a.Width <= 9))
                                                                {
                                                                    oGisDB.sqlExec(SysUtils.Format(getCmd(41), new object[] { TableFeatures, ename }));
                                                                }
                                                                else {
                                                                    oGisDB.sqlExec(SysUtils.Format(getCmd(42), new object[] { TableFeatures, ename }));
                                                                }
                                                            }
                                                            else {
                                                                oGisDB.sqlExec(SysUtils.Format(getCmd(43), new object[] { TableFeatures, ename }));
                                                            }
                                                        break;
                                                        case DRAROVEL_FieldType.gisFieldTypeFloat:
                                                            oGisDB.sqlExec(SysUtils.Format(getCmd(43), new object[] { TableFeatures, ename }));
                                                        break;
                                                        default:
                                                            throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
                                                    }
                                                    // Leaves the retry loop after the first add that
                                                    // succeeds.
                                                    break;
                                                } catch (Exception e1) {
                                                    ename = SysUtils.Format(Strings.ResourceStrings.ResolveString(510716), new object[] { Borland.Delphi.Units.System.CopyStringPart(ename, 1, (nc - 2)), i });
                                                    if ((i == 255))
                                                    {
                                                        throw;
                                                    }
                                                }
                                            }
                                            // After a successful add the field is marked saved
                                            // under its final export name, which also becomes its
                                            // Name, and the pending width and decimals become
                                            // current.
                                            a.Saved = true;
                                            a.ExportName = ename;
                                            a.Name = a.ExportName;
                                            a.Width = a.NewWidth;
                                            a.Decimal = a.NewDecimal;
                                        }
                                        else {
                                            // For a saved field of this layer, a pending rename is
                                            // not applied to the column: NewName and ExportName
                                            // are set back to Name.
                                            if ((Borland.Delphi.Units.System.CompareStrings(a.NewName, a.Name) != 0))
                                            {
                                                a.NewName = a.Name;
                                                a.ExportName = a.Name;
                                            }
                                            // Width 1999 is excluded from resizing. A failed
                                            // resize sets NewWidth back to Width, so the condition
                                            // no longer holds on the next alter.
                                            if ((a.FieldType == DRAROVEL_FieldType.gisFieldTypeString) && (a.Width != 1999) && (a.NewWidth != a.Width))
                                            {
                                                try {
                                                    oGisDB.sqlExec(SysUtils.Format(getCmd(38), new object[] { TableFeatures, ename, a.NewWidth }));
                                                } catch (System.Exception e2) {
                                                    a.NewWidth = a.Width;
                                                }
                                            }
                                        }
                                    }
                                }
                                nm++;
                            } while (nm != ftr3);
                        }
                    } finally {
                        // The commit runs in finally, so changes made before a failure are
                        // committed and the exception still propagates.
                        oGisDB.sqlTransactRestructCommit();
                    }
                }
            }

            /// <summary>
            /// On a writable layer, drops the geometry table with command 2. A failed drop is
            /// ignored and the transaction is still committed, which lets Build and ImportLayer
            /// call this before creating a table.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroTableDrop()
            {
                if ((IsReadOnly == false))
                {
                    oGisDB.sqlTransactRestructStart();
                    try {
                        try {
                            oGisDB.sqlExec(SysUtils.Format(getCmd(2), new object[] { TableGeometry }));
                        } catch (System.Exception e) {
                        }
                    } finally {
                        oGisDB.sqlTransactRestructCommit();
                    }
                }
            }

            /// <summary>
            /// Writes one value into table slot _id. A known field that is not file-format goes out
            /// under its export name with its pending width; anything else, including the uid
            /// field, goes out under _name with width 1. Any exception is swallowed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroTableSetField([In] int _id, [In] string _name, [In][Borland.Vcl.Variant] object _val)
            {
                if ((IsReadOnly == false))
                {
                    int di = FindField(_name);
                    try {
                        if (di >= 0 && FieldInfo(di).FileFormat == false) oGisDB.sqlTableSetField(_id, FieldInfo(di).ExportName, _val, FieldInfo(di).NewWidth);
                        else oGisDB.sqlTableSetField(_id, _name, _val, 1);
                    }
                    catch (System.Exception e) {
                    }
                }
            }

            /// <summary>
            /// Applies the same name and width mapping as macroTableSetField to the query row on
            /// _id. macroShapeUpdate and macroUidReserve write all their values through this
            /// method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroQuerySetField([In] int _id, [In] string _name, [In][Borland.Vcl.Variant] object _val)
            {
                if ((IsReadOnly == false))
                {
                    int di = FindField(_name);
                    try {
                        if (di >= 0 && FieldInfo(di).FileFormat == false) oGisDB.sqlQuerySetField(_id, FieldInfo(di).ExportName, _val, FieldInfo(di).NewWidth);
                        else oGisDB.sqlQuerySetField(_id, _name, _val, 1);
                    }
                    catch (System.Exception e) {
                    }

                }
            }

            /// <summary>
            /// Callback that sqlQueryStructure invokes for each column. After the field is added,
            /// the field whose name equals _uidname without case becomes the uid field:
            /// file-format, read-only and hidden. This keeps it out of the append, update and
            /// parameter field lists.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void macroAddField([In] string _uidname, [In] string _name, [In] DRAROVEL_FieldType _type, [In] int _width, [In] int _decimal, [In][Optional][DefaultParameterValue(true)] bool _saved, [In][Optional][DefaultParameterValue(0)] int _binary)
            {
                AddFieldInternal(_name, _type, _width, _decimal, _saved, _binary);
                if ((SysUtils.CompareText(_name, _uidname) == 0) && (Fields.Count > 0))
                {
                    DRAROVEL_FieldInfo dn = FieldInfo(Fields.Count - 1);
                    dn.FileFormat = true;
                    dn.ReadOnly = true;
                    dn.Hidden = true;
                    dn.IsUID = true;
                }
            }

            /// <summary>
            /// Rebuilds Fields from the features table. The query uses command 17 with a resource
            /// filter formatted with the uid column, and sqlQueryStructure reports each column back
            /// through macroAddField, with nameColumnIndex as the uid name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroQueryStructure()
            {
                Fields.Clear();
                sqlQueryOpen(SysUtils.Format(getCmd(17), new Object[]{
                TableFeatures, SysUtils.Format(Strings.ResourceStrings.ResolveString(510732), new object[] { getCmdGEOUID(0) })}),
                0);
                oGisDB.sqlQueryStructure(nameColumnIndex, new DRAROVEL_OnLayerAddField(macroAddField));
                oGisDB.sqlQueryClose(0);
            }

            /// <summary>
            /// Deletes the geometry row whose uid column equals _uid, using command 28. Errors are
            /// ignored, so SaveData continues with the next shape.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroShapeDelete([In] int _uid)
            {
                if ((IsReadOnly == false))
                {
                    try {
                        oGisDB.sqlExec(SysUtils.Format(getCmd(28), new object[] { TableGeometry, nameColumnIndex, _uid }));
                    } catch (System.Exception e) {
                    }
                }
            }

            /// <summary>
            /// Writes one shape inside an update transaction and retries on failure. In import mode
            /// the uid is lastUid + 1, or comes from macroUidNew when lastUid is negative, and the
            /// row is appended. Otherwise the shape's own uid is used: a new shape in single-user
            /// mode is appended, and any other shape updates the existing row. Attribute values
            /// follow, then the geometry is set and the row posted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void macroShapeUpdate([In] DRAROVEL_Shape _shp, [In] bool _import)
            {

                if ((IsReadOnly == false))
                {
                    DRAROVEL_FieldInfo fi;
                    object t;
                    int fi1, fi2;
                    string s;
                    bool exclusive = false;
                    oGisDB.sqlTransactUpdateStart();
                    try {
                        // i counts the remaining attempts. It starts at 999 and drops by one per
                        // failure, and the failure that brings it to 0 is rethrown, so at most 999
                        // attempts are made. Success sets i to 0 and ends the loop.
                        int i = 999;
                        do
                        {
                            try {
                                if (_import)
                                {
                                    // Example: after macroUpdateStart lastUid is -1, so the first
                                    // shape asks macroUidNew. With a stored value of 41 it gets
                                    // 42, and later shapes get 43, 44 and so on from lastUid.
                                    fi2 = lastUid;
                                    if (fi2 < 0)
                                    {
                                        fi2 = macroUidNew(ref exclusive);
                                    }
                                    else {
                                        fi2 = fi2 + 1;
                                    }
                                    // lastUid is updated only when macroUidNew did not report the
                                    // uid as guaranteed.
                                    if (exclusive == false) lastUid = fi2;
                                    // The append command and its parameters are prepared once per
                                    // import run: only on the first attempt of a call, and only
                                    // while prepareInsert is still true. ImportLayer, MergeLayer
                                    // and SaveData set that flag beforehand.
                                    if (i == 999 && prepareInsert)
                                    {
                                        sqlQueryAppend(TableGeometry);
                                        createParams(true);
                                        prepareInsert = false;
                                    }
                                    macroQuerySetField(0, nameColumnIndex, VariantHelper.op_Implicit(fi2));
                                }
                                else {
                                    fi2 = _shp.Uid;
                                    // A new shape in single-user mode is appended with its own
                                    // uid. In every other case, including all shapes in multi-user
                                    // mode, the row with that uid is updated and no uid parameter
                                    // is created.
                                    if (MultiUserMode == DRAROVEL_MultiUser.gisSingleUser && _shp.IsNewShape)
                                    {
                                        sqlQueryAppend(TableGeometry);
                                        createParams(true);
                                        macroQuerySetField(0, nameColumnIndex, VariantHelper.op_Implicit(fi2));
                                    }
                                    else {
                                        sqlQueryUpdate(TableGeometry, nameColumnIndex, fi2);
                                        createParams(false);
                                    }
                                }
                                // Attribute values are set only when ViewFeatures equals
                                // TableFeatures. When a separate view is set, only the uid (for
                                // appends) and the geometry are written.
                                if (Borland.Delphi.Units.System.CompareStrings(ViewFeatures, TableFeatures) == 0)
                                {
#pragma warning disable RECS0018
                                    var ftr4 = Fields.Count - 1;
#pragma warning restore
                                    fi1 = 0;
                                    if (ftr4 >= fi1)
                                    {
                                        ftr4++;
                                        do
                                        {
                                            fi = FieldInfo(fi1);
                                            if (fi.Deleted == false && fi.FileFormat == false && fi.Temporary == false)
                                            {
                                                // The uid field's value is read from the shape under
                                                // the index column name; every other field is read
                                                // under its NewName.
                                                if (fi.IsUID)
                                                {
                                                    t = _shp.GetFieldEx(nameColumnIndex);
                                                }
                                                else {
                                                    t = _shp.GetFieldEx(fi.NewName);
                                                }
                                                switch (fi.FieldType)
                                                {
                                                    case DRAROVEL_FieldType.gisFieldTypeString:
                                                        // A non-null value is converted to a string before
                                                        // it is written; a null value is passed on
                                                        // unchanged.
                                                        if ((Variants.VarIsNull(t)))
                                                        {
                                                            macroQuerySetField(0, fi.NewName, t);
                                                        }
                                                        else {
                                                            s = VariantHelper.op_Implicit(t);
                                                            macroQuerySetField(0, fi.NewName, VariantHelper.op_Implicit(s));
                                                        }
                                                    break;
                                                    case DRAROVEL_FieldType.gisFieldTypeNumber:
                                                        macroQuerySetField(0, fi.NewName, t);
                                                    break;
                                                    case DRAROVEL_FieldType.gisFieldTypeFloat:
                                                        macroQuerySetField(0, fi.NewName, t);
                                                    break;
                                                    case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                                        macroQuerySetField(0, fi.NewName, t);
                                                    break;
                                                    case DRAROVEL_FieldType.gisFieldTypeDate:
                                                        macroQuerySetField(0, fi.NewName, t);
                                                    break;
                                                    // An unknown field type raises an error inside the
                                                    // try, so it is treated as a failed write and
                                                    // retried like any other error.
                                                    default:
                                                        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
                                                }
                                            }
                                            fi1 = fi1 + 1;
                                        } while (fi1 != ftr4);
                                    }
                                }
                                sqlQuerySetGeometry(0, nameColumnGeometry, _shp);
                                oGisDB.sqlQueryPost();
                                i = 0;
                            } catch (System.Exception ex) {
                                // When the uid is not guaranteed, the write is retried after a
                                // random pause of 0 to 9 milliseconds, with lastUid refreshed from
                                // GetLastUid. A guaranteed uid that fails is reported at once as
                                // an SQL query error with the database's last message.
                                if (!exclusive)
                                {
                                    i--;
                                    if (i <= 0)
                                        throw;
                                    Interop.NativeMethods.Sleep((uint)Borland.Delphi.Units.System.Random(10));
                                    lastUid = GetLastUid();
                                }
                                else {
                                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SQLQUERY,
                                        oGisDB.GetLastErrorMessage(), 0);
                                }
                            }
                        } while (i > 0);
                    }
                    finally {
                        // The update transaction is committed in finally, whether the shape was
                        // written or the last error was rethrown.
                        oGisDB.sqlTransactUpdateCommit();
                    }
                }
            }

            /// <summary>
            /// Reads the value that command 8 returns for the uid column and geometry table, taking
            /// the field named by slot 9. A null result or any read error gives 0, so on an empty
            /// table the first new uid is 1. Query cursor 0 is closed in every case.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual int macroUidLast()
            {
                object lv;
                int result;
                sqlQueryOpen(SysUtils.Format(getCmd(8), new object[] { nameColumnIndex, TableGeometry }), 0);
                try {
                    try {
                        lv = oGisDB.sqlQueryGetField(getCmd(9), 0);
                        if ((Variants.VarIsNull(lv)))
                        {
                            result = 0;
                        }
                        else {
                            result = VariantHelper.op_Implicit(lv);
                        }
                    } catch (System.Exception e) {
                        result = 0;
                    }
                } finally {
                    oGisDB.sqlQueryClose(0);
                }
                return result;
            }


            /// <summary>
            /// Reserves a uid in multi-user mode by appending a row in which only the uid is set,
            /// and posting it at once. The first attempt takes its uid from macroUidNew, and each
            /// retry takes the next integer after a random pause of 0 to 9 milliseconds, with up to
            /// 999 attempts before the failure is rethrown. A failure with a guaranteed uid ends
            /// the loop and still returns that uid. A read-only layer gets -1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual int macroUidReserve()
            {
                int res = -1, fi0, fi1;
                if ((IsReadOnly == false))
                {
                    bool exclusive = false;
                    macroUpdateStart();
                    try {
                        fi0 = -1;
                        try {
                            fi1 = SysUtils.StrToInt(getCmd(46));
                        } catch (System.Exception e) {
                            fi1 = 16;
                        }
                        PrepareExportFieldNames(fi1);
                        fi1 = 999;
                        do
                        {
                            try {
                                if (fi0 < 0)
                                {
                                    fi0 = macroUidNew(ref exclusive);
                                }
                                else
                                {
                                    fi0 = fi0 + 1;
                                }
                                if (fi1 == 999)
                                {
                                    sqlQueryAppend(TableGeometry);
                                    createParams(true);
                                }
                                macroQuerySetField(0, nameColumnIndex, VariantHelper.op_Implicit(fi0));
                                oGisDB.sqlQueryPost();
                                fi1 = 0;
                            } catch (System.Exception ex) {
                                if (!exclusive)
                                {
                                    fi1--;
                                    if (fi1 <= 0)
                                        throw;
                                    Interop.NativeMethods.Sleep((uint)Borland.Delphi.Units.System.Random(10));
                                    lastUid = GetLastUid();
                                }
                                else
                                    break;
                            }
                        } while (fi1 > 0);
                        res = fi0;
                    }
                    finally {
                        macroUpdateEnd();
                    }
                }
                return res;
            }

            /// <summary>
            /// Base rule for new uids: macroUidLast() + 1, never marked as guaranteed. The retry
            /// loops above read _guaranted to decide between retrying and failing at once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual int macroUidNew(ref bool _guaranted)
            {
                _guaranted = false;
                return macroUidLast() + 1;
            }

            /// <summary>
            /// Returns false without any query when the cursor's current row already has _uid.
            /// Otherwise it closes the cursor's query, reopens it with command 18 for that uid and
            /// returns true. This replaces the cursor's query, so using it on a cursor that is
            /// being iterated changes which rows the cursor returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual bool macroFetchRecord([In] int _uid, [In] int _cursor)
            {
                bool result = true;
                if ((oGisDB.sqlQueryEof(_cursor) == false) && (VariantHelper.op_Equality(sqlQueryGetGEOUID(_cursor), VariantHelper.op_Implicit(_uid))))
                {
                    result = false;
                }
                if (result)
                {
                    oGisDB.sqlQueryClose(_cursor);
                    sqlQueryOpen(SysUtils.Format(getCmd(18), new object[] { TableGeometry, nameColumnIndex, _uid })
                        , _cursor);
                }
                return result;
            }

            /// <summary>
            /// Fills the naming fields from FSQLParameters, with resource defaults supplied through
            /// ParamString, and splits Table into name, schema and catalog. The features table
            /// starts out equal to the geometry table, and macroConnect may later replace both
            /// names.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void parseConfigLayerName()
            {
                nameTableGeometry = FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510744));
                nameTableFeatures = nameTableGeometry;
                nameColumnIndex = LorlaRel.NDK.Units.GisParams.ParamString(FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510758)), Strings.ResourceStrings.ResolveString(510784));
                nameColumnGeometry = LorlaRel.NDK.Units.GisParams.ParamString(FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510794)), Strings.ResourceStrings.ResolveString(510826));
                string ft = LorlaRel.NDK.Units.GisParams.ParamString(FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510838)), Strings.ResourceStrings.ResolveString(510866));
                if ((System.Object.Equals(ft, null) == false))
                {
                    geometryType = ft.ToLower();
                }
                else {
                    geometryType = "";
                }
                SridId = LorlaRel.NDK.Units.GisParams.ParamString(FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510886)), Strings.ResourceStrings.ResolveString(510898));
                forceSI = LorlaRel.NDK.Units.GisParams.ParamBoolean(FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510904)), false);
                // The configured value is upper-cased, with a missing entry treated as empty, and
                // compared with the resource value, also upper-cased. Only an exact match enables
                // server-side DE-9IM.
                string ft1 = FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString(510942));
                string f1;
                if ((System.Object.Equals(ft1, null) == false))
                {
                    f1 = ft1.ToUpper();
                }
                else {
                    f1 = "";
                }
                string f2;
                if ((System.Object.Equals(Strings.ResourceStrings.ResolveString(510988), null) == false))
                {
                    f2 = Strings.ResourceStrings.ResolveString(511004).ToUpper();
                }
                else {
                    f2 = "";
                }
                isDe9iOnServerSide = (System.Object.Equals(f1, f2) == true);
                DRAROVEL_Tokenizer a = new DRAROVEL_Tokenizer();
                try {
                    // Example: Table "parcels;gis" gives strName parcels, strSchema gis and an
                    // empty catalog. An empty first token raises a bad-parameter error, and four
                    // or more tokens match no case, leaving the three names as they were.
                    a.ExecuteEx(Table, ';', ' ');
                    if (a.Result.Count == 0 || (Borland.Delphi.Units.System.CompareStrings(a.Result.get_Strings(0), "") == 0))
                    {
                        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPARAM, Strings.ResourceStrings.ResolveString(511020), 0);
                    }
                    switch (a.Result.Count)
                    {
                        case 1:
                            strName = a.Result.get_Strings(0);
                            strSchema = "";
                            strCatalog = "";
                        break;
                        case 2:
                            strName = a.Result.get_Strings(0);
                            strSchema = a.Result.get_Strings(1);
                            strCatalog = "";
                        break;
                        case 3:
                            strName = a.Result.get_Strings(0);
                            strSchema = a.Result.get_Strings(1);
                            strCatalog = a.Result.get_Strings(2);
                        break;
                    }
                }
                finally {
                    a.Free();
                }
            }

            /// <summary>
            /// Declares the query parameters. The uid column comes first, only when _index is true,
            /// as for appends. The geometry column follows with code 5 or 6 depending on
            /// geometryType. Then there is one parameter per saved, non-deleted, non-temporary,
            /// non-file-format field, with codes 0 to 4 by field type and -1 for any other type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void createParams([In] bool _index)
            {
                if ((_index))
                {
                    oGisDB.sqlCreateParam(nameColumnIndex, 1, 10, 0);
                }
                if ((Borland.Delphi.Units.System.CompareStrings(geometryType, Strings.ResourceStrings.ResolveString(511034)) == 0))
                {
                    oGisDB.sqlCreateParam(nameColumnGeometry, 5, 0, 0);
                }
                else {
                    oGisDB.sqlCreateParam(nameColumnGeometry, 6, 0, 0);
                }
                int i;
                DRAROVEL_FieldInfo a;
                var ftr5 = Fields.Count - 1;
                i = 0;
                if (ftr5 >= i)
                {
                    ftr5++;
                    do
                    {
                        if ((FieldInfo(i).Deleted == false) && (FieldInfo(i).Temporary == false) &&
                            (FieldInfo(i).FileFormat == false) && (FieldInfo(i).Saved == true))
                        {
                            a = FieldInfo(i);
                            // A field whose export name equals the uid column is skipped, because
                            // the uid parameter is created separately above and only for appends.
                            if (Borland.Delphi.Units.System.CompareStrings(nameColumnIndex, a.ExportName) != 0)
                            {
                                int ftr;
                                switch (a.FieldType)
                                {
                                    case DRAROVEL_FieldType.gisFieldTypeString:
                                        ftr = 0;
                                        break;
                                    case DRAROVEL_FieldType.gisFieldTypeNumber:
                                        ftr = 1;
                                        break;
                                    case DRAROVEL_FieldType.gisFieldTypeFloat:
                                        ftr = 2;
                                        break;
                                    case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                        ftr = 3;
                                        break;
                                    case DRAROVEL_FieldType.gisFieldTypeDate:
                                        ftr = 4;
                                        break;
                                    default:
                                        ftr = -1;
                                        break;
                                }
                                oGisDB.sqlCreateParam(a.ExportName, ftr, a.NewWidth, a.Decimal);
                            }
                        }
                        i++;
                    } while (i != ftr5);
                }
            }

            /// <summary>
            /// Positions the cursor on _uid through macroFetchRecord, which may replace the
            /// cursor's query, then reads _field from the row. A missing row and an unreadable
            /// field both give Unassigned rather than an exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Borland.Vcl.Variant]
            protected internal override object getFieldInternal([In] int _uid, [In] string _field, [In] int _cursor)
            {
                macroFetchRecord(_uid, _cursor);
                object result;
                if ((oGisDB.sqlQueryEof(_cursor) == false))
                {
                    try {
                        result = oGisDB.sqlQueryGetField(_field, _cursor);
                    } catch (System.Exception e1) {
                        result = Variants.Unassigned();
                    }
                }
                else {
                    result = Variants.Unassigned();
                }
                return result;
            }

            /// <summary>
            /// Opens the layer. Defaults are set before base.setUp, macroConnect resolves the
            /// names, and the layer must appear in command 3 or a layer-does-not-exist error naming
            /// Table is raised. For one geometry type the extent and index name are then read from
            /// command 10. After that the coordinate system is chosen and the field structure
            /// loaded.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void setUp()
            {
                FUseRTree = false;
                // The index is assumed to exist until the index query below returns no row.
                hasSpatialIndex = true;
                forceSI = false;
                base.setUp();
                FSupportedDimensions = DRAROVEL_DimensionSet.gisDimensionType2D | DRAROVEL_DimensionSet.gisDimensionTypeZ | DRAROVEL_DimensionSet.gisDimensionTypeM | DRAROVEL_DimensionSet.gisDimensionTypeZM;
                macroConnect();
                MultiUserMode = oGisDB.MultiUserMode;
                sqlQueryOpen(SysUtils.Format(getCmd(3), new object[] { strName }), 0);
                if ((oGisDB.sqlQueryEof(0)))
                {
                    oGisDB.sqlQueryClose(0);
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERNOEXIST, Table, 0);
                }
                object v;
                DRAROVEL_Extent ext;
                ext = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
                // The extent is read only for the geometry type that matches this resource value;
                // for any other type Extent keeps its earlier value.
                if ((Borland.Delphi.Units.System.CompareStrings(geometryType, Strings.ResourceStrings.ResolveString(511054)) == 0))
                {
                    try {
                        sqlQueryOpen(SysUtils.Format(getCmd(10), new object[] { TableGeometry }), 0);
                        if ((oGisDB.sqlQueryEof(0)))
                        {
                            hasSpatialIndex = false;
                            oGisDB.sqlQueryClose(0);
                        }
                        if (!oGisDB.sqlQueryEof(0))
                        {
                            try {
                                // Each bound starts from GisNoWorld and is replaced only by a
                                // value that is neither null nor empty, taken from the fields
                                // named by slots 12 (XMin), 14 (XMax), 13 (YMin) and 15 (YMax).
                                v = oGisDB.sqlQueryGetField(getCmd(12), 0);
                                if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                                    ext.XMin = VariantHelper.op_Implicit(v);
                                v = oGisDB.sqlQueryGetField(getCmd(14), 0);
                                if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                                    ext.XMax = VariantHelper.op_Implicit(v);
                                v = oGisDB.sqlQueryGetField(getCmd(13), 0);
                                if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                                    ext.YMin = VariantHelper.op_Implicit(v);
                                v = oGisDB.sqlQueryGetField(getCmd(15), 0);
                                if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                                    ext.YMax = VariantHelper.op_Implicit(v);
                                v = oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(511074), 0);
                                if ((Variants.VarIsNull(v) || Variants.VarIsEmpty(v)) == false)
                                    siName = VariantHelper.op_Implicit(v);
                            } finally {
                                oGisDB.sqlQueryClose(0);
                            }
                        }
                        Extent = ext;
                    } catch (System.Exception e1) {
                        // Any failure while reading the index information leaves the layer with a
                        // no-world extent.
                        Extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
                    }
                }
                try {
                    // For the geometry type matching this resource value, the coordinate system is
                    // EPSG 4326 (WGS 84 geographic). Otherwise a non-empty SridId is parsed as an
                    // EPSG code, and a non-numeric value is ignored.
                    if ((Borland.Delphi.Units.System.CompareStrings(geometryType, Strings.ResourceStrings.ResolveString(511086)) == 0))
                    {
                        SetCSByEPSG(4326);
                    }
                    else
                    {
                        if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(SridId))
                        {
                            try {
                                SetCSByEPSG(SysUtils.StrToInt(SridId));
                            } catch (Exception e) { }
                        }
                    }
                } finally {
                    // Query cursor 0 is closed whichever branch ran, before macroQueryStructure
                    // reuses it.
                    oGisDB.sqlQueryClose(0);
                }
                macroQueryStructure();
                fixGEOUID = -1;
                FFileInfo = Strings.ResourceStrings.ResolveString(511108);
            }

            /// <summary>
            /// Marks the layer as persistent and exportable, and sets lastNewUid to -1 so that the
            /// first GetLastUid call reads the table.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DRAROVEL_LayerSqlMsSpatialAbstract()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
                lastNewUid = -1;
            }

            /// <summary>
            /// The Disposed_ flag makes base.Dispose run only once, even when Dispose is called
            /// repeatedly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose()
            {
                if ((Disposed_ == false))
                {
                    base.Dispose();
                    Disposed_ = true;
                }
            }

            /// <summary>
            /// Gets a cursor index from the base class and grows cursorSql to at least index + 1
            /// slots, copying the existing ones. With one slot and index 2, for example, the array
            /// becomes 3 long and slot 0 is copied over. The slot is then given fresh buffers with
            /// ForceQuery off. Cursors above 0 are also opened in oGisDB; cursor 0 is opened in
            /// macroConnect.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override int cursorOpen()
            {
                int result = base.cursorOpen();
                var arr = cursorSql;
                int cf = System.Math.Max(result + 1, arr != null ? arr.Length : 0);
                var temp = arr; cursorSql = new SqlCursorState[cf < 0 ? 0 : cf]; if (cf > 0 && temp != null) { int nn = temp.Length; if (nn > cf) nn = cf; if (nn > 0) System.Array.Copy(temp, cursorSql, nn); }
                cursorSql[result].IsOpen = true;
                cursorSql[result].PointBuffer = new DRAROVEL_ShapePoint(null, null, false, -1, null);
                cursorSql[result].ArcBuffer = new DRAROVEL_ShapeArc(null, null, false, -1, null);
                cursorSql[result].PolygonBuffer = new DRAROVEL_ShapePolygon(null, null, false, -1, null);
                cursorSql[result].MultiPointBuffer = new DRAROVEL_ShapeMultiPoint(null, null, false, -1, null);
                cursorSql[result].ComplexBuffer = new DRAROVEL_ShapeComplex(null, null, false, -1, null);
                cursorSql[result].ForceQuery = false;
                if ((result > 0))
                {
                    oGisDB.cursorOpen(result);
                }
                return result;
            }

            /// <summary>
            /// Frees the slot's buffers, then trims closed slots from the end of cursorSql until it
            /// reaches an open one. For example, with slots open, closed, open, open and cursor 3
            /// closing, the array shrinks to 3 slots and stops at the open slot 2. Only cursors
            /// above 0 are closed in oGisDB, and only while oGisDB exists.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorClose([In] int _cursor)
            {
                cursorSql[_cursor].IsOpen = false;
                cursorSql[_cursor].PointBuffer.Free();
                cursorSql[_cursor].MultiPointBuffer.Free();
                cursorSql[_cursor].ArcBuffer.Free();
                cursorSql[_cursor].PolygonBuffer.Free();
                cursorSql[_cursor].ComplexBuffer.Free();
                int i3;
                // The array is rebuilt with length i3 for each closed slot, so the index stays in
                // range as the loop walks downward.
                for (i3 = ((cursorSql == null ? 0 : cursorSql.Length) - 1); i3 >= 0; i3--)
                {
                    if ((cursorSql[i3].IsOpen == false))
                    {
                        var arr = cursorSql;
                        int cf = i3;
                        var temp = arr; cursorSql = new SqlCursorState[cf < 0 ? 0 : cf]; if (cf > 0 && temp != null) { int nn = temp.Length; if (nn > cf) nn = cf; if (nn > 0) System.Array.Copy(temp, cursorSql, nn); }
                    }
                    else {
                        break;
                    }
                }
                if (_cursor > 0)
                    if (oGisDB != null)
                    {
                        oGisDB.cursorClose(_cursor);
                    }
                base.cursorClose(_cursor);
            }

            /// <summary>
            /// Opens the query for a cursor and moves to its first accepted shape. The filter is
            /// expanded, the join column chosen and an optional DE-9IM clause built. Then one of
            /// eight commands is picked: 23 to 26 read without a spatial filter, and 19 to 22 add
            /// the clamped extent and the optional index name. Any exception leaves the cursor at
            /// its end instead of propagating.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorFirst([In] int _cursor, [In] bool _viewerCS, [In] DRAROVEL_Extent _extent, [In] string _query, [In] DRAROVEL_Shape _shape, [In] string _de9i, [In] bool _skipDeleted)
            {
                iCodePage = CodePage;
                iOutCodePage = OutCodePage;
                iJoinCodePage = JoinCodePage;
                // The layer's code pages are copied to the database object before this cursor's
                // query runs.
                oGisDB.iCodePage = iCodePage;
                oGisDB.iOutCodePage = iOutCodePage;
                cursorSql[_cursor].CurrentShape = null;
                try {
                    // With server-side DE-9IM the base cursor gets no shape and an empty relation,
                    // so only the SQL built below tests the relation.
                    if (isDe9iOnServerSide)
                    {
                        base.cursorFirstInternal(_cursor, _viewerCS, _extent, _query, null, "", _skipDeleted);
                    }
                    else {
                        base.cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
                    }
                    prepareCandidates(_cursor);
                    int w, w1; 
                    bool lf;
                    string wh;
                    wh = LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros(cursorState[_cursor].Query, FSQLDialectList);
                    // The uid token in the filter is replaced with the uid column name. Any tokens
                    // still present afterwards set UsesSqlTokens, which keeps the filter out of
                    // the query and leaves it to isInScope.
                    wh = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken(wh, Strings.ResourceStrings.ResolveString(511200), getCmdGEOUID(1));
                    cursorSql[_cursor].UsesSqlTokens = LorlaRel.NDK.Units.GisDefs.TestSQLTokens(wh, Strings.ResourceStrings.ResolveString(511218));
                    string _jp;
                    // The join column falls back to the uid column when ForceQuery is set, when
                    // JoinPrimary is empty, or when it equals the resource value or the uid column
                    // name; in every other case JoinPrimary is used.
                    if ((cursorSql[_cursor].ForceQuery || Borland.Delphi.Units.System.CompareStrings(JoinPrimary, "") == 0 || SysUtils.CompareText(JoinPrimary, Strings.ResourceStrings.ResolveString(511308)) == 0 || SysUtils.CompareText(JoinPrimary, getCmdGEOUID(0)) == 0 || SysUtils.CompareText(JoinPrimary, getCmdGEOUID(1)) == 0))
                    {
                        _jp = getCmdGEOUID(1);
                    }
                    else {
                        _jp = JoinPrimary;
                    }
                    string de9inn, de9inn1, de9inn2;
                    string s8;
                    // The relation is padded to nine positions by appending one resource string
                    // per missing character. For example, a 3-character relation such as T*F gets
                    // six. The shape is exported with GisExportWKB2Hex and formatted together with
                    // geometryType and SridId.
                    if (isDe9iOnServerSide && (_shape != null) && (Borland.Delphi.Units.System.CompareStrings(_de9i, "") != 0))
                    {
                        de9inn1 = SysUtils.Format(Strings.ResourceStrings.ResolveString(511326), new object[] { geometryType, LorlaRel.NDK.Units.GisGeometryFactory.GisExportWKB2Hex(_shape), SridId });
                        de9inn2 = _de9i;
                        for (w = 1, w1 = 9 - _de9i.Length; w <= w1; w++)
                        {
                            de9inn2 += Strings.ResourceStrings.ResolveString(511382);
                        }
                        de9inn = SysUtils.Format(Strings.ResourceStrings.ResolveString(511388), new object[] { nameColumnGeometry, de9inn1, de9inn2 });
                    }
                    else {
                        de9inn1 = "";
                        de9inn2 = "";
                        de9inn = "";
                    }
                    // Example: a 100 by 100 layer extent has area 10000, a quarter of which is
                    // 2500. A 40 by 40 cursor extent (1600) sets lf, while a 60 by 60 extent
                    // (3600) does not. A whole-world or no-world cursor extent never sets it.
                    if ((LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(cursorState[_cursor].RawExtent)))
                    {
                        lf = false;
                    }
                    else {
                        lf = LorlaRel.NDK.Units.GisDefs.GisExtentArea(cursorState[_cursor].Extent) < LorlaRel.NDK.Units.GisDefs.GisExtentArea(Extent) / 4;
                    }
                    // The unfiltered commands are used for a whole-world extent, for a layer
                    // without a spatial index, or for an extent that is not small enough. The
                    // extent-filtered commands are used only when all three conditions are
                    // avoided.
                    if ((LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || hasSpatialIndex == false || lf == false))
                    {
                        // With an empty filter, or one left to isInScope, the commands without
                        // filter text are used, and de9inn decides between the variant with the
                        // relation clause and the one without.
                        if ((Borland.Delphi.Units.System.CompareStrings(wh, "") == 0) || cursorSql[_cursor].UsesSqlTokens)
                        {
                            if ((Borland.Delphi.Units.System.CompareStrings(de9inn, "") != 0))
                            {
                                sqlQueryOpen(SysUtils.Format(getCmd(23), new object[] { TableGeometry, de9inn, _jp }),
                                    _cursor);
                            }
                            else {
                                sqlQueryOpen(SysUtils.Format(getCmd(24), new object[] { TableGeometry, _jp }),
                                    _cursor);
                            }

                        }
                        else {
                            if ((Borland.Delphi.Units.System.CompareStrings(de9inn, "") != 0))
                            {
                                sqlQueryOpen(SysUtils.Format(getCmd(25), new object[] { TableGeometry, wh, de9inn, _jp })
                                   , _cursor);
                            }
                            else {
                                sqlQueryOpen(SysUtils.Format(getCmd(26), new object[] { TableGeometry, wh, _jp }), _cursor);
                            }

                        }
                    }
                    else {
                        // The cursor extent is combined with the box from -1E37 to 1E37 through
                        // GisCommonExtent, so the bounds written into the query stay within that
                        // range.
                        var who = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(cursorState[_cursor].Extent, LorlaRel.NDK.Units.GisDefs.GisExtent(-1E37, -1E37, 1E37, 1E37));
                        // The index name is inserted only when forceSI is set and setUp read
                        // a name. Otherwise s8 stays empty.
                        if ((forceSI == true) && (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(siName) == false))
                        {
                            s8 = SysUtils.Format(Strings.ResourceStrings.ResolveString(511440), new object[] { siName });
                        }
                        else {
                            s8 = "";
                        }
                        if ((Borland.Delphi.Units.System.CompareStrings(wh, "") == 0) || cursorSql[_cursor].UsesSqlTokens)
                        {
                            if ((Borland.Delphi.Units.System.CompareStrings(de9inn, "") != 0))
                            {
                                // The bounds are sent as five corners that go around the extent
                                // and return to the start: (XMin,YMin), (XMax,YMin), (XMax,YMax),
                                // (XMin,YMax), (XMin,YMin). SridId and the join column follow
                                // them.
                                sqlQueryOpen(SysUtils.Format(getCmd(19), new object[] { TableGeometry, s8, de9inn, nameColumnGeometry, geometryType, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), SridId, _jp })
                                    , _cursor);
                            }
                            else {
                                sqlQueryOpen(SysUtils.Format(getCmd(20), new object[] { TableGeometry, s8, nameColumnGeometry, geometryType, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), SridId, _jp })
                                    , _cursor);
                            }
                        }
                        else if ((Borland.Delphi.Units.System.CompareStrings(de9inn, "") != 0))
                        {
                            sqlQueryOpen(SysUtils.Format(getCmd(21), new object[] { TableGeometry, s8, wh, de9inn, nameColumnGeometry, geometryType, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), SridId, _jp })
                                , _cursor);
                        }
                        else {
                            sqlQueryOpen(SysUtils.Format(getCmd(22), new object[] { TableGeometry, s8, wh, nameColumnGeometry, geometryType, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(who.YMin), SridId, _jp })
                               , _cursor);
                        }
                    }
                    // IsPositioned makes the first cursorNext read the row the query opened on,
                    // instead of skipping it.
                    cursorSql[_cursor].AtEnd = false;
                    cursorSql[_cursor].IsPositioned = true;
                    // Moves to the first accepted shape, so cursorShape is valid as soon as
                    // cursorFirst returns, unless the cursor is already at its end.
                    cursorNext(_cursor);
                } catch (System.Exception e) {
                    cursorSql[_cursor].AtEnd = true;
                }
            }

            /// <summary>
            /// Advances to the next shape that passes the acceptance test below. Each pass moves
            /// the query one row (except right after cursorFirst) and reads a shape from it. When
            /// the row gives no shape, the next pending candidate prepared by prepareCandidates is
            /// taken. The cursor ends only when both the rows and the candidates are exhausted, and
            /// any exception also sets AtEnd.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void cursorNext([In][Optional][DefaultParameterValue(0)] int _cursor)
            {
                try {
                    while ((cursorEof(_cursor) == false))
                    {
                        cursorSql[_cursor].CurrentShape = null;
                        if ((oGisDB.sqlQueryEof(_cursor) == false) && (cursorSql[_cursor].IsPositioned == false))
                        {
                            oGisDB.sqlQueryMoveNext(_cursor);
                        }
                        cursorSql[_cursor].IsPositioned = false;
                        if ((oGisDB.sqlQueryEof(_cursor) == false))
                        {
                            readShape(_cursor);
                        }
                        // Once the rows are used up, or a row produces no shape, the pending
                        // candidates are drained one per pass.
                        if ((cursorSql[_cursor].CurrentShape == null))
                        {
                            cursorSql[_cursor].CurrentShape = nextCandidate(_cursor);
                            if ((cursorSql[_cursor].CurrentShape == null))
                            {
                                if ((oGisDB.sqlQueryEof(_cursor) == true))
                                {
                                    cursorSql[_cursor].AtEnd = true;
                                    return;
                                }
                                // A row that produced no shape, while more rows remain, is skipped
                                // and the loop moves on to the next row.
                                continue;
                            }
                        }
                        // The shape is removed from the candidates so it is not returned a second
                        // time when the candidates are drained after the rows.
                        removeCandidate(_cursor, cursorSql[_cursor].CurrentShape);
                        // A shape is accepted without isInScope only when all of these hold: it is
                        // not editable, the filter had no tokens, no shape test is left for the
                        // client (server-side DE-9IM or Shape unset), and it is not a shape
                        // with nonzero SmartSize during painting. Otherwise isInScope decides.
                        // When SkipDeleted is set, deleted shapes are never accepted.
                        if ((cursorState[_cursor].SkipDeleted == false || cursorSql[_cursor].CurrentShape.IsDeleted == false) && ((cursorSql[_cursor].CurrentShape.IsEditable == false && cursorSql[_cursor].UsesSqlTokens == false && ((isDe9iOnServerSide == true || cursorState[_cursor].Shape == null) && (Viewer == null || Viewer.InPaint == false || cursorSql[_cursor].CurrentShape.SmartSize == 0))) || isInScope(cursorSql[_cursor].CurrentShape, _cursor)))
                        {
                            break;
                        }
                    }
                } catch (System.Exception e) {
                    cursorSql[_cursor].AtEnd = true;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override bool cursorEof([In][Optional][DefaultParameterValue(0)] int _cursor)
            {
                return cursorSql[_cursor].AtEnd;
            }

            /// <summary>
            /// A shape read by cursorNext takes precedence; when there is none, the base class's
            /// shape for the cursor is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override DRAROVEL_Shape cursorShape([In][Optional][DefaultParameterValue(0)] int _cursor)
            {
                DRAROVEL_Shape result;
                if ((cursorSql[_cursor].CurrentShape != null))
                {
                    result = cursorSql[_cursor].CurrentShape;
                }
                else {
                    result = base.cursorShape(_cursor);
                }
                return result;
            }



            /// <summary>
            /// Creates the storage for a new layer after base.Build. With a _path, a temporary
            /// instance of the same runtime type is given the parameters, path, SQL event and CS.
            /// It then runs master create and table drop, both with errors ignored, and table
            /// create, before it is disconnected and freed. Without a path the same steps run on
            /// this instance, and no drop is attempted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Build([In] string _path, [In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type, [In] DRAROVEL_DimensionType _dim)
            {

                base.Build(_path, _extent, _type, _dim);
                if ((IsReadOnly == false))
                {
                    if ((Borland.Delphi.Units.System.CompareStrings(_path, "") != 0))
                    {
                        DRAROVEL_LayerSqlMsSpatialAbstract a = System.Activator.CreateInstance(this.GetType()) as DRAROVEL_LayerSqlMsSpatialAbstract;
                        a.FSQLParameters.Assign(FSQLParameters);
                        try {
                            a.Path = _path;
                            a.oGisDB.set_OnSQLExecute(oGisDB.get_OnSQLExecute());
                            a.CS = CS;
                            a.macroConnect();
                            try {
                                try {
                                    a.macroMasterCreate();
                                } catch (System.Exception e) {
                                }
                                try {
                                    a.macroTableDrop();
                                } catch (System.Exception e) {
                                }
                                a.macroTableCreate(_extent, _type);
                            } finally {
                                a.macroDisconnect();
                            }
                        } finally {
                            object b = a; LorlaRel.NDK.Units.GisDefs.FreeObject(ref b); a = b as DRAROVEL_LayerSqlMsSpatialAbstract;
                        }
                    }
                    else {
                        macroConnect();
                        try {
                            try {
                                macroMasterCreate();
                            } catch (System.Exception e) {
                            }
                            macroTableCreate(_extent, _type);
                        } finally {
                            macroDisconnect();
                        }
                    }
                }
            }

            /// <summary>
            /// Replaces the table's contents with shapes from _layer. The old table is dropped,
            /// Build recreates it with a zero extent, the structure is copied and the columns
            /// created. Each shape in _extent and _scope is then exported in CS and written through
            /// macroShapeUpdate in import mode, while Extent grows to cover the written shapes.
            /// Finally the spatial index is created if missing, and the layer is reopened with the
            /// view name saved at the start.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void ImportLayer([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type, [In] string _scope, [In] bool _truncated)
            {
                if ((IsReadOnly == false))
                {
                    if (_layer != null)
                    {
                        DRAROVEL_Shape shp;
                        DRAROVEL_LayerVectorEnumerator en;
                        uint nn = 0;
                        DRAROVEL_ShapeType tt;
                        int fi0;
                        DRAROVEL_Shape shpt;
                        bool fi1;
                        // _layer's last uid is the upper value reported with each progress step.
                        int v = _layer.GetLastUid();
                        bool isAborted = false;
                        Extent = _layer.Extent;
                        tt = _type;
                        fi1 = true;
                        prepareInsert = true;
                        string vf;
                        vf = FViewFeatures;
                        if ((_layer.Viewer != null))
                        {
                            _layer.Viewer.BusyPrepare(_layer, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new Object[]{
                            Name}));
                        }
                        if ((AssignedEventBusy()))
                        {
                            FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, isAborted));
                        }
                        try {
                            // A failure while connecting or dropping the old table is ignored, and
                            // the rebuild below still runs.
                            try {
                                macroConnect();
                                macroTableDrop();
                                macroDisconnect();
                            } catch (System.Exception e) {
                            }
                            ViewFeatures = "";
                            Build(Path, LorlaRel.NDK.Units.GisDefs.GisExtent(0, 0, 0, 0), _type,
                            _layer.DefaultDimension);
                            macroConnect();
                            ViewFeatures = "";
                            Fields.Clear();
                            ImportStructure(_layer);
                            try {
                                fi0 = SysUtils.StrToInt(getCmd(46));
                            } catch (System.Exception e) {
                                fi0 = 16;
                            }
                            PrepareExportFieldNames(fi0);
                            macroTableAlter(this);
                            macroUpdateStart();
                            try {
                                en = _layer.Loop(_extent, _scope).GetEnumerator();
                                try {
                                    while (en.MoveNext())
                                    {
                                        shp = en.GetCurrent();
                                        // PrepareExportShape may return the shape itself or a new
                                        // object, and only a different object is freed after it is
                                        // written.
                                        shpt = shp.PrepareExportShape(CS, _extent, _truncated, true);
                                        if (shpt != null)
                                        {
                                            try {
                                                if (!shpt.IsDeleted)
                                                {
                                                    // Deleted shapes are skipped, as are shapes whose
                                                    // type differs from _type, unless _type is unknown,
                                                    // in which case every type is written.
                                                    if ((shpt.ShapeType == tt) || (tt == DRAROVEL_ShapeType.gisShapeTypeUnknown))
                                                    {
                                                        if ((fi1 == true))
                                                        {
                                                            Extent = shpt.Extent;
                                                            fi1 = false;
                                                        }
                                                        else {
                                                            Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shpt.Extent);
                                                        }
                                                        macroShapeUpdate(shpt, true);
                                                    }
                                                }
                                            } finally {
                                                if (!Object.Equals(shp, shpt))
                                                {
                                                    object obj = shpt; LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj); shpt = obj as DRAROVEL_Shape;
                                                }
                                            }
                                        }
                                        // Progress is reported when nn % 100 == 1, checked before
                                        // nn is incremented, so on the 2nd, 102nd, 202nd shape and
                                        // so on. An abort from BusyShake ends the loop, and the
                                        // finally blocks still finish the table.
                                        if ((nn % 100 == 1))
                                        {
                                            if ((_layer.Viewer != null))
                                            {
                                                _layer.Viewer.BusyShake(_layer, shp.Uid, v, ref isAborted);
                                                if ((isAborted == true))
                                                {
                                                    break;
                                                }
                                            }
                                            if ((AssignedEventBusy()))
                                            {
                                                FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shp.Uid, v, isAborted));
                                            }
                                        }
                                        nn++;
                                    }
                                } finally {
                                    en.Free();
                                }
                            } finally {
                                // Runs even after an error or abort: closes the slots, creates the
                                // index if none exists and ends the update.
                                macroMasterUpdate(Extent, tt, "");
                                createSpatialIndex();
                                macroUpdateEnd();
                                FIsModified = false;
                            }
                        } finally {
                    	    // The layer is cleared and reopened with the saved view name. Errors
                    	    // in this step are swallowed, so the busy release below always runs.
                    	    try {
                                macroDisconnect();
                                Items.Clear();
                                Fields.Clear();                        
                                FIsModified = false;
                                FIsOpened = false;
                                ViewFeatures = vf;
                                Open();
                            } catch (System.Exception e) {
                            }
                            if ((_layer.Viewer != null))
                            {
                                _layer.Viewer.BusyRelease(_layer);
                            }
                            if ((AssignedEventBusy()))
                            {
                                FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, isAborted));
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Appends _layer's shapes to the existing table without dropping it. MergeStructure
            /// combines the fields, limited by _restrict, and then the shapes are written in import
            /// mode as in ImportLayer. Unlike ImportLayer, it does not create a spatial index or
            /// reopen the layer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void MergeLayer([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent, [In] DRAROVEL_ShapeType _type, [In] string _scope, [In] bool _truncated, [In] bool _restrict)
            {

                if ((IsReadOnly == false))
                {
                    if (_layer != null)
                    {
                        DRAROVEL_Shape shp; DRAROVEL_LayerVectorEnumerator en;
                        uint nn;
                        DRAROVEL_ShapeType tt;
                        int fi0;
                        DRAROVEL_Shape shpt;
                        bool fi1;
                        int v;
                        bool isAborted = false;
                        string vf = FViewFeatures;
                        macroConnect();
                        v = _layer.GetLastUid();
                        Extent = Extent;
                        // When the current Extent is whole world, the first written shape replaces
                        // it; otherwise every shape widens the existing extent.
                        if ((LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent)))
                        {
                            fi1 = true;
                        }
                        else {
                            fi1 = false;
                        }
                        nn = 0;
                        tt = _type; prepareInsert = true;
                        if ((_layer.Viewer != null))
                        {
                            _layer.Viewer.BusyPrepare(_layer, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new Object[]{
                            Name}));
                        }
                        if ((AssignedEventBusy()))
                        {
                            FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, isAborted));
                        }
                        try {
                            try {
                                fi0 = SysUtils.StrToInt(getCmd(46));
                            } catch (System.Exception e) {
                                fi0 = 16;
                            }
                            ViewFeatures = "";
                            PrepareExportFieldNames(fi0);
                            _layer.PrepareExportFieldNames(fi0, (System.Object.Equals(this, _layer) == false));
                            MergeStructure(_layer, _restrict, true);
                            macroUpdateStart();
                            try {
                                en = _layer.Loop(_extent, _scope).GetEnumerator();
                                try {
                                    while (en.MoveNext())
                                    {
                                        shp = en.GetCurrent();
                                        shpt = shp.PrepareExportShape(CS, _extent, _truncated, true);
                                        if (shpt != null)
                                        {
                                            try {
                                                if (!shpt.IsDeleted)
                                                {
                                                    if ((shpt.ShapeType == tt || tt == DRAROVEL_ShapeType.gisShapeTypeUnknown))
                                                    {
                                                        if ((fi1 == true))
                                                        {
                                                            Extent = shpt.Extent;
                                                            fi1 = false;
                                                        }
                                                        else {
                                                            Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shpt.Extent);
                                                        }
                                                        macroShapeUpdate(shpt, true);
                                                    }
                                                }
                                            } finally {
                                                if (!Object.Equals(shp, shpt))
                                                {
                                                    object obj = shpt; LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj); shpt = obj as DRAROVEL_Shape;
                                                }
                                            }
                                        }
                                        // Uses the same progress rule as ImportLayer: the 2nd,
                                        // 102nd, 202nd shape and so on, with an abort ending the
                                        // loop.
                                        if ((nn % 100 == 1))
                                        {
                                            if ((_layer.Viewer != null))
                                            {
                                                _layer.Viewer.BusyShake(_layer, shp.Uid, v, ref isAborted);
                                                if ((isAborted == true))
                                                {
                                                    break;
                                                }
                                            }
                                            if ((AssignedEventBusy()))
                                            {
                                                FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shp.Uid, v, isAborted));
                                            }
                                        }
                                        nn++;
                                    }
                                } finally {
                                    en.Free();
                                }
                            } finally {
                                macroMasterUpdate(Extent, tt, Table);
                                macroUpdateEnd();
                                FIsModified = false;
                            }
                        } finally {
                            // The view name is restored even if the merge throws, after the writes
                            // that ran with it cleared.
                            ViewFeatures = vf;
                            if ((_layer.Viewer != null))
                            {
                                _layer.Viewer.BusyRelease(_layer);
                            }
                            if ((AssignedEventBusy()))
                            {
                                FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, isAborted));
                            }
                        }
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ReStructure()
            {
                macroQueryStructure();
            }


            /// <summary>
            /// Lists the names returned by command 6, read from the resource-named column, each
            /// added with a zero byte as its object. Connection and query errors are swallowed, so
            /// a failure returns whatever names were read before it, possibly none.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Borland.Vcl.TStrings GetAvailableLayers()
            {
                Borland.Vcl.TStrings result = new Borland.Vcl.TStringList();
                try {
                    macroConnect();
                    try {
                        sqlQueryOpen(getCmd(6), 0);
                        string nn;
                        while ((oGisDB.sqlQueryEof(0) == false))
                        {
                            nn = VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(511474), 0));
                            result.AddObject(nn, ((byte)0));
                            oGisDB.sqlQueryMoveNext(0);
                        }
                    } catch (System.Exception e) {
                    } finally {
                        oGisDB.sqlQueryClose(0);
                        macroDisconnect();
                    }
                } catch (System.Exception e1) {
                }
                return result;
            }

            /// <summary>
            /// Finds a shape by uid in four steps: the base class lookup, the cursor's current
            /// shape, a forward scan of the open cursor, and finally a new cursorFirst filtered by
            /// command 45. For uid 1200, that filter is built from 1200 and 1700. Only a first
            /// accepted shape with exactly that uid is returned; otherwise the result is null. The
            /// forward scan moves the caller's cursor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override DRAROVEL_Shape GetShape([In] int _uid, [In] int _cursor)
            {
                DRAROVEL_Shape result = base.GetShape(_uid, _cursor);
                if ((result == null))
                {
                    if ((cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid))
                    {
                        result = cursorShape(_cursor);
                    }
                    else {
                        while ((cursorEof(_cursor) == false))
                        {
                            cursorNext(_cursor);
                            if ((cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid))
                            {
                                result = cursorShape(_cursor);
                                return result;
                            }
                        }
                        // ForceQuery makes cursorFirst use the uid column as its join column. It
                        // is cleared in finally, even if cursorFirst throws.
                        cursorSql[_cursor].ForceQuery = true;
                        try {
                            cursorFirst(_cursor, false, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), SysUtils.Format(getCmd(45), new object[] { getCmdGEOUID(1), _uid, getCmdGEOUID(1), _uid + 500 }), null, "", true);
                        } finally {
                            cursorSql[_cursor].ForceQuery = false;
                        }
                        if ((cursorShape(_cursor) != null))
                        {
                            if (cursorShape(_cursor).Uid == _uid)
                            {
                                result = cursorShape(_cursor);
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Reads the table once, then counts up locally. With a stored value of 41, the first
            /// call returns 41, the next 42 and then 43. Every call advances the counter, including
            /// the calls made by the retry loops.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetLastUid()
            {
                if ((lastNewUid == -1))
                {
                    lastNewUid = macroUidLast();
                }
                else {
                    lastNewUid++;
                }
                return lastNewUid;
            }

            /// <summary>
            /// In single-user mode the new uid is GetLastUid() + 1, which gives 42 and then 43
            /// after a stored value of 41. In multi-user mode a row is reserved through
            /// macroUidReserve.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetNewUid()
            {
                int result;
                if ((MultiUserMode == DRAROVEL_MultiUser.gisSingleUser))
                {
                    result = GetLastUid() + 1;
                }
                else {
                    result = macroUidReserve();
                }
                return result;
            }

            /// <summary>
            /// Writes the modified shapes held in Items after the columns have been aligned with
            /// Fields. Deleted shapes are removed by uid, and the others go through
            /// macroShapeUpdate and widen Extent. Afterwards the index is created if missing, the
            /// structure reloaded and cursor 0's current shape cleared.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void SaveData()
            {
                if ((IsReadOnly == false))
                {
                    iCodePage = CodePage;
                    iOutCodePage = OutCodePage;
                    iJoinCodePage = JoinCodePage;
                    base.SaveData();
                    DRAROVEL_Shape shp;
                    int i;
                    uint nn = 0;
                    bool fi0; int v = Items.Count;
                    bool isAborted = false; prepareInsert = true;
                    if ((Viewer != null))
                    {
                        Viewer.BusyPrepare(this, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new Object[]{
                        Name}));
                    }
                    try {
                        macroConnect();
                        macroTableAlter(this);
                        // fi0 stays true until the first non-deleted shape is written. dirtyMask
                        // becomes true only when the loop ends without an exception, including an
                        // abort break.
                        fi0 = true; bool dirtyMask = false;
                        macroUpdateStart();
                        try {
#pragma warning disable RECS0018
                            var ftr7 = Items.Count - 1;
#pragma warning restore
                            i = 0;
                            if (ftr7 >= i)
                            {
                                ftr7++;
                                do
                                {
                                    shp = Items[i] as DRAROVEL_Shape;
                                    if ((shp.IsModified))
                                    {
                                        if ((shp.IsDeleted))
                                        {
                                            macroShapeDelete(shp.Uid);
                                        }
                                        else {
                                            if ((fi0 == true))
                                            {
                                                // A no-world or whole-world Extent is replaced by
                                                // the first written shape's extent; otherwise that
                                                // shape only widens it.
                                                if ((LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent) || LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent)))
                                                {
                                                    Extent = shp.Extent;
                                                }
                                                fi0 = false;
                                            }
                                            Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shp.Extent);
                                            macroShapeUpdate(shp, false);
                                            nn++;
                                            if ((nn % 100 == 1) && (Viewer != null))
                                            {
                                                Viewer.BusyShake(this, i + 1, v, ref isAborted);
                                                if ((isAborted == true))
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    i++;
                                } while (i != ftr7);
                            }
                            dirtyMask = true;
                        } finally {
                            // After an exception dirtyMask stays false, so Items is kept and the
                            // master update skipped. The master update is also skipped when no
                            // shape was written.
                            if ((dirtyMask))
                            {
                                if ((fi0 == false))
                                {
                                    macroMasterUpdate(Extent, DefaultShapeType, Table);
                                }
                                Items.Clear();
                            }
                            createSpatialIndex();
                            macroUpdateEnd();
                            macroQueryStructure();
                            FIsModified = false;
                            cursorSql[0].CurrentShape = null;
                        }
                    } finally {
                        if ((Viewer != null))
                        {
                            Viewer.BusyRelease(this);
                        }
                    }
                }
            }

            /// <summary>
            /// After the base class, closes query cursor 0 and both table slots.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dormant()
            {
                base.Dormant();
                oGisDB.sqlQueryClose(0);
                oGisDB.sqlTableClose(0);
                oGisDB.sqlTableClose(1);
            }

            /// <summary>
            /// Schema-qualified geometry table name used by the geometry queries, writes and
            /// deletes.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public string TableGeometry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getTableGeometry();
                }
            }

            /// <summary>
            /// Schema-qualified features table name used by column changes and structure queries.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public string TableFeatures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getTableFeatures();
                }
            }

            /// <summary>
            /// Runs the shared initializer and the unit type's static constructor before the layer
            /// class is first used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DRAROVEL_LayerSqlMsSpatialAbstract()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlMsSpatial).TypeHandle);
            }
        }
}
