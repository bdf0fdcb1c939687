#if !LORLAREL && !COMPACTFW && !JAVA

using System;

namespace MetaDataReaders { using System.Runtime.CompilerServices;

	internal partial class DriverMetaDataCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor {
	    internal Borland.Data.TDBXMetaDataReader MetaReader;

	    internal int RowPosition;

		/// <summary>
		/// The single row of driver properties that reader reports; it belongs to none of the
		/// numbered metadata collections, so it has collection index 0 and no source cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public DriverMetaDataCursor(Borland.Data.TDBXColumnDescriptor[] columns, Borland.Data.TDBXMetaDataReader reader, Borland.Data.TDBXPlatformTypeNames typeNames)
	        : base(typeNames, 0, null, columns, null) {
	        MetaReader = reader;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override bool Next() {
	            if (RowPosition < 2) {
	               RowPosition++;
	            }
	        return RowPosition == 1;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override void Close() {
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    protected internal override void CheckColumn([System.Runtime.InteropServices.In] int ordinal, [System.Runtime.InteropServices.In] int columnType) {
	            switch (RowPosition) {
	                case 0: {
	                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataCommand), Strings.ResourceStrings.ResolveString(87282)));
	                    }
	                case 1: {
	                    } break;
	                default: {
	                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataCommand), Strings.ResourceStrings.ResolveString(87370)));
	                    }
	            }
	        base.CheckColumn(ordinal, columnType);
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override bool IsNull(int ordinal) {
	            CheckColumn(ordinal, 0);
	        return false;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override string GetString(int ordinal) {
	            CheckColumn(ordinal, 26);
	        string Result;
	            switch (ordinal) {
	                case 0: {
	                    Result = MetaReader.SqlIdentifierQuoteChar;
	                    } break;
	                case 1: {
	                    Result = MetaReader.SqlProcedureQuoteChar;
	                    } break;
	                case 6: {
	                    Result = MetaReader.Version;
	                    } break;
	                case 7: {
	                    Result = MetaReader.ProductName;
	                    } break;
	                case 8: {
	                    Result = MetaReader.SqlIdentifierQuotePrefix;
	                    } break;
	                case 9: {
	                    Result = MetaReader.SqlIdentifierQuoteSuffix;
	                    } break;
	                default: {
	                    Result = "";
	                    } break;
	            }
	        return Result;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override int GetInt32(int ordinal) {
	        int Result = 0;
	            CheckColumn(ordinal, 6);
	            if (ordinal == 2 && ! MetaReader.MultipleCommandsSupported) {
	               Result = 1;
	            }
	        return Result;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override bool GetBoolean(int ordinal) {
	        bool Result = true;
	            CheckColumn(ordinal, 4);
	            switch (ordinal) {
	                case 3: {
	                    Result = MetaReader.TransactionsSupported;
	                    } break;
	                case 4: {
	                    Result = MetaReader.NestedTransactionsSupported;
	                    } break;
	                case 5: {
	                    Result = MetaReader.SetRowSizeSupported;
	                    } break;
	                case 10: {
	                    Result = MetaReader.LowerCaseIdentifiersSupported;
	                    } break;
	                case 11: {
	                    Result = MetaReader.UpperCaseIdentifiersSupported;
	                    } break;
	            }
	        return Result;
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    static DriverMetaDataCursor() {
		global::Bootstrap.RuntimeInitializer.Initialize();
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommand).TypeHandle);
	    }

		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class CursorFactory : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory {
		    public static global::MetaDataReaders.DriverMetaDataCursor.CursorFactory Instance60;

			[MethodImpl(MethodImplOptions.NoInlining)]
		    public CursorFactory() : base() {
		    global::Bootstrap.RuntimeInitializer.Initialize();
		    FInstanceTypeHandle = typeof(global::MetaDataReaders.DriverMetaDataCursor).TypeHandle;
		    FClassParent = global::Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
		    }

			[MethodImpl(MethodImplOptions.NoInlining)]
		    static CursorFactory() {
		    	global::Bootstrap.RuntimeInitializer.Initialize();
		    	Instance60 = new global::MetaDataReaders.DriverMetaDataCursor.CursorFactory();
		    	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MetaDataReaders.DriverMetaDataCursor).TypeHandle);
		    }

			[MethodImpl(MethodImplOptions.NoInlining)]
		    public virtual object CreateCursor(global::Borland.Data.TDBXColumnDescriptor[] columns, global::Borland.Data.TDBXMetaDataReader reader, global::Borland.Data.TDBXPlatformTypeNames typeNames) {
		            object cursor = new global::MetaDataReaders.DriverMetaDataCursor(columns, reader, typeNames);
		        return cursor;
		    }
		}
	}
}
#endif
