using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Groups the column and index name types for each metadata collection, such as tables,
	/// columns, keys, procedures, packages, users and views.
	/// </summary>
	public sealed class DBXMetaDataNames : Object
	{
		/// <summary>
		/// Never instantiated; each field pairs a collection's columns type with its index type, so
		/// the unit refers to every one of them.
		/// </summary>
		private class MetaDataTypeReferences
		{
			private TDBXCatalogsColumns catalogsColumns;
			private TDBXCatalogsIndex catalogsIndex;
			private TDBXColumnConstraintsColumns columnConstraintsColumns;
			private TDBXColumnConstraintsIndex columnConstraintsIndex;
			private TDBXColumnsColumns columnsColumns;
			private TDBXColumnsIndex columnsIndex;
			private TDBXDataTypesColumns dataTypesColumns;
			private TDBXDataTypesIndex dataTypesIndex;
			private TDBXForeignKeyColumnsColumns foreignKeyColumnsColumns;
			private TDBXForeignKeyColumnsIndex foreignKeyColumnsIndex;
			private TDBXForeignKeysColumns foreignKeysColumns;
			private TDBXForeignKeysIndex foreignKeysIndex;
			private TDBXIndexColumnsColumns indexColumnsColumns;
			private TDBXIndexColumnsIndex indexColumnsIndex;
			private TDBXIndexesColumns indexesColumns;
			private TDBXIndexesIndex indexesIndex;
			private TDBXMetaDataCollectionIndex metaDataCollectionIndex;
			private TDBXMetaDataCollectionName metaDataCollectionName;
			private TDBXPackageProcedureParametersColumns packageProcedureParametersColumns;
			private TDBXPackageProcedureParametersIndex packageProcedureParametersIndex;
			private TDBXPackageProceduresColumns packageProceduresColumns;
			private TDBXPackageProceduresIndex packageProceduresIndex;
			private TDBXPackagesColumns packagesColumns;
			private TDBXPackagesIndex packagesIndex;
			private TDBXPackageSourcesColumns packageSourcesColumns;
			private TDBXPackageSourcesIndex packageSourcesIndex;
			private TDBXProcedureParametersColumns procedureParametersColumns;
			private TDBXProcedureParametersIndex procedureParametersIndex;
			private TDBXProceduresColumns proceduresColumns;
			private TDBXProceduresIndex proceduresIndex;
			private TDBXProcedureSourcesColumns procedureSourcesColumns;
			private TDBXProcedureSourcesIndex procedureSourcesIndex;
			private TDBXReservedWordsColumns reservedWordsColumns;
			private TDBXReservedWordsIndex reservedWordsIndex;
			private TDBXRolesColumns rolesColumns;
			private TDBXRolesIndex rolesIndex;
			private TDBXSchemasColumns schemasColumns;
			private TDBXSchemasIndex schemasIndex;
			private TDBXSynonymsColumns synonymsColumns;
			private TDBXSynonymsIndex synonymsIndex;
			private TDBXTablesColumns tablesColumns;
			private TDBXTablesIndex tablesIndex;
			private TDBXUsersColumns usersColumns;
			private TDBXUsersIndex usersIndex;
			private TDBXViewsColumns viewsColumns;
			private TDBXViewsIndex viewsIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataNames()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Depends only on the runtime and system unit, so it can initialize before the other
			// data units.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			// Empty initializer; nothing is set up beyond the forced constructors.
			InitializeMetaDataNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeMetaDataNames()
		{
		}
	}
}
