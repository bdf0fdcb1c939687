using System;
namespace Borland.Vcl
{
    /// <summary>
    /// LayoutKind.Auto lets the runtime reorder the fields, so this struct has no fixed memory
    /// layout to marshal against.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    public struct TPacketAttribute
    {
        public string Name;
        public object Value;
        public bool IncludeInDelta;
        
        /// <summary>
        /// Runs the Db unit's initialization before any TPacketAttribute is used.
        /// </summary>
        static TPacketAttribute()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }
    }
}
namespace DataAccess
{
    using Records;
    
    
    /// <summary>
    /// Caches index column rows read by LoadFromDatabase. Items owns each IndexColumn2 and frees
    /// them along with the list.
    /// </summary>
    internal class RecordLoader : System.IDisposable
    {
        
        internal string Expression;
        
        internal Borland.Vcl.TSQLConnection Connection;
        
        internal Borland.Vcl.TObjectList Items;
        
        protected internal bool IsDisposed;
        
        /// <summary>
        /// Appends one IndexColumn2 per result row to Items without clearing it first, so calling
        /// this twice holds every entry twice.
        /// </summary>
        internal void LoadFromDatabase()
        {
            IndexColumn2 column;
            Borland.Vcl.TSQLConnection connection;
            Borland.Data.TDBXReader reader;
            int prefixLength;
            int count;
            Borland.Data.TDBXCommand command;
            command = null;
            reader = null;
            // The execution connection may be a clone of Connection. The finally block frees it
            // only in that case and leaves a non-clone to its owner.
            connection = Connection.GetExecutionConnection();
            command = connection.NativeConnection.CreateCommand();
            try
            {
                prefixLength = 10;
                // The first prefixLength characters of Expression are dropped and the rest is
                // appended to the query text. CopyStringPart is 1-based, hence prefixLength + 1.
                // For a 25-character Expression, count is 15 and characters 11 to 25 are copied.
                count = ((Expression != null ? Expression.Length : 0) - prefixLength);
                command.Text = (Strings.ResourceStrings.ResolveString(311362) + 
                            Borland.Delphi.Units.System.CopyStringPart(Expression, (prefixLength + 1), count));
                command.CommandType = Strings.ResourceStrings.ResolveString(311396);
                reader = command.ExecuteQuery();
                while (reader.Next())
                {
                    column = new IndexColumn2();
                    column.IndexName = reader.get_Value(Strings.ResourceStrings.ResolveString(311424)).GetWideString();
                    column.FieldName = reader.get_Value(Strings.ResourceStrings.ResolveString(311446)).GetWideString();
                    column.Position = reader.get_Value(Strings.ResourceStrings.ResolveString(311470)).GetInt32();
                    column.Descending = reader.get_Value(Strings.ResourceStrings.ResolveString(311488)).GetBoolean();
                    Items.Add(column);
                }
            }
            finally
            {
                if (((connection != null) 
                            && connection.IsClone))
                {
                    connection.Free();
                }
                // FreeAndNil takes an object by ref, so each typed variable passes through an
                // object local and is cast back, ending as null.
                object commandRef;
                commandRef = command;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref commandRef);
                command = (commandRef as Borland.Data.TDBXCommand);
                object readerRef;
                readerRef = reader;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref readerRef);
                reader = (readerRef as Borland.Data.TDBXReader);
            }
        }
        
        /// <summary>
        /// On success, fields lists the columns of indexName joined by a separator, and descending
        /// comes from the first matching column only. If no column matches, it returns false with
        /// fields emptied and descending set to true.
        /// </summary>
        internal bool TryBuildIndex(
                    string indexName, 
                    Borland.Vcl.TCustomSQLDataSet dataSet, 
                    ref string fields, 
                    ref bool descending)
        {
            IndexColumn2 column;
            int first = -1;
            int last = 0;
            for (int index = 0; index < Items.Count; index++)
            {
                column = (Items[index] as IndexColumn2);
                if ((Borland.Delphi.Units.System.CompareStrings(column.IndexName, indexName) == 0))
                {
                    // A single field missing from dataSet rejects the whole index, before fields
                    // or descending are written, so both keep the caller's values.
                    if ((dataSet.FindField(column.FieldName) == null))
                    {
                        return false;
                    }
                    if ((first == -1))
                    {
                        first = index;
                    }
                    last = index;
                }
            }
            fields = "";
            descending = true;
            if ((first < 0))
            {
                return false;
            }
            // Columns are taken in the order they were loaded into Items, and Position is not
            // consulted.
            for (int index = first; index <= last; index++)
            {
                column = (Items[index] as IndexColumn2);
                if ((index == first))
                {
                    descending = column.Descending;
                    fields = column.FieldName;
                }
                else
                {
                    fields = (fields + Strings.ResourceStrings.ResolveString(311514) + column.FieldName);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Joins the FieldName of every column of indexName in Items order. The result is an empty
        /// string when nothing matches.
        /// </summary>
        internal string GetIndexFieldNames(string indexName)
        {
            IndexColumn2 column;
            string result;
            result = "";
            for (int index = 0; index < Items.Count; index++)
            {
                column = (Items[index] as IndexColumn2);
                if ((Borland.Delphi.Units.System.CompareStrings(column.IndexName, indexName) == 0))
                {
                    if ((Borland.Delphi.Units.System.CompareStrings(result, "") == 0))
                    {
                        result = column.FieldName;
                    }
                    else
                    {
                        result = (result + Strings.ResourceStrings.ResolveString(311520) + column.FieldName);
                    }
                }
            }
            return result;
        }
        
        public RecordLoader()
        {
            Items = new Borland.Vcl.TObjectList();
            // With OwnsObjects set, freeing or clearing Items also frees every IndexColumn2 it
            // holds.
            Items.OwnsObjects = true;
        }
        
        /// <summary>
        /// IsDisposed makes repeated calls a no-op. After the first call Items is null, so the
        /// loader cannot be loaded or queried again.
        /// </summary>
        public virtual void Dispose()
        {
            if (!IsDisposed)
            {
                object items;
                items = Items;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref items);
                Items = (items as Borland.Vcl.TObjectList);
                IsDisposed = true;
            }
        }
        
        public void Release()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        public static string GetClassName(RecordLoaderClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassName(classType);
        }
        
        public static bool IsClassNamed(
                    RecordLoaderClass classType, 
                    [System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
        }
        
        public static Borland.Delphi.ComponentClassType GetClassParent(RecordLoaderClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(classType);
        }
        
        public static System.Type GetClassInfo(RecordLoaderClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(classType);
        }
        
        public static bool DerivesFrom(
                    RecordLoaderClass classType, 
                    Borland.Delphi.ComponentClassType baseClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(classType, baseClass);
        }
        
        public static System.Reflection.MemberInfo FindMethodAddress(
                    RecordLoaderClass classType, 
                    [System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
        }
        
        public static string GetMethodName(
                    RecordLoaderClass classType, 
                    System.Reflection.MemberInfo code)
        {
            return Borland.Delphi.TObjectHelper.MethodName(classType, code);
        }
        
        public object GetFieldAddress([System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
        
        public void DispatchMessage(ref object message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
        
        /// <summary>
        /// Forces the SqlExpr unit's initialization before RecordLoader is first used.
        /// </summary>
        static RecordLoader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
        }
        
        /// <summary>
        /// Metaclass for RecordLoader. FInstanceTypeHandle binds it to that type, and
        /// CreateInstance always returns a new, empty loader.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class RecordLoaderClass : Borland.Delphi.ComponentClassType
        {
            
            public static RecordLoaderClass Instance;
            
            public RecordLoaderClass()
            {
                FInstanceTypeHandle = typeof(RecordLoader).TypeHandle;
            }
            
            /// <summary>
            /// Creates the shared Instance first, then makes sure RecordLoader's own class
            /// constructor has run.
            /// </summary>
            static RecordLoaderClass()
            {
                Instance = new RecordLoaderClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RecordLoader).TypeHandle);
            }
            
            public virtual object CreateInstance()
            {
                return new DataAccess.RecordLoader();
            }
        }
    }
}
namespace Records
{
    /// <summary>
    /// Holds one result row from LoadFromDatabase: the index name, the column, its position and
    /// whether it sorts descending.
    /// </summary>
    internal class IndexColumn2
    {
        
        public string IndexName;
        
        public string FieldName;
        
        public int Position;
        
        public bool Descending;
        
        public void Release()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        public static string GetClassName(IndexColumnClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassName(classType);
        }
        
        public static bool IsClassNamed(
                    IndexColumnClass classType, 
                    [System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
        }
        
        public static Borland.Delphi.ComponentClassType GetClassParent(IndexColumnClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(classType);
        }
        
        public static System.Type GetClassInfo(IndexColumnClass classType)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(classType);
        }
        
        public static bool DerivesFrom(
                    IndexColumnClass classType, 
                    Borland.Delphi.ComponentClassType baseClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(classType, baseClass);
        }
        
        public static System.Reflection.MemberInfo FindMethodAddress(
                    IndexColumnClass classType, 
                    [System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
        }
        
        public static string GetMethodName(
                    IndexColumnClass classType, 
                    System.Reflection.MemberInfo code)
        {
            return Borland.Delphi.TObjectHelper.MethodName(classType, code);
        }
        
        public object GetFieldAddress([System.Runtime.InteropServices.InAttribute()] string name)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
        
        public void DispatchMessage(ref object message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
        
        /// <summary>
        /// Forces the SqlExpr unit's initialization before IndexColumn2 is first used.
        /// </summary>
        static IndexColumn2()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
        }
        
        public IndexColumn2()
        {
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class IndexColumnClass : Borland.Delphi.ComponentClassType
        {
            
            public static IndexColumnClass Instance;
            
            public IndexColumnClass()
            {
                FInstanceTypeHandle = typeof(IndexColumn2).TypeHandle;
            }
            
            /// <summary>
            /// Creates the shared Instance first, then makes sure IndexColumn2's own class
            /// constructor has run.
            /// </summary>
            static IndexColumnClass()
            {
                Instance = new IndexColumnClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IndexColumn2).TypeHandle);
            }
            
            public virtual object CreateInstance()
            {
                return new Records.IndexColumn2();
            }
        }
    }
}
