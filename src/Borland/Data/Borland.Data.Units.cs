using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
#region Class TDBXMsSqlMetaDataReader

/// <summary>
/// A metadata reader for SQL Server. Its query texts, names and word lists all come from resource
/// strings, and several queries are chosen by the server Version.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXMsSqlMetaDataReader")]
public class TDBXMsSqlMetaDataReader : TDBXMsSqlCustomMetaDataReader
{
    /// <summary>
    /// Forces the class constructor of the Units.DBXMsSqlMetaDataReader type to run before this
    /// class is used. This makes sure whatever that type's constructor sets up exists before any
    /// member here resolves a resource string.
    /// </summary>
    static TDBXMsSqlMetaDataReader()
     {
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMsSqlMetaDataReader).TypeHandle);
     }

    public TDBXMsSqlMetaDataReader()
     {
     }

    /// <summary>
    /// SQL Server has no packages, so this returns an empty cursor with the standard packages
    /// column layout. Callers get zero rows, not an error, and all of the name filters are ignored.
    /// </summary>
    public override TDBXTableStorage FetchPackages(string  CatalogName, string  SchemaName, string  PackageName)
     {
         TDBXTableStorage result;
         TDBXColumnDescriptor[] vnCreatePackagesColumns = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
         // The first argument, 16, is passed through together with the collection name. The
         // package methods use consecutive values, 16 through 19, one for each package collection.
         result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, Strings.ResourceStrings.ResolveString(181490), vnCreatePackagesColumns);
         return result;
     }

    /// <summary>
    /// Always returns an empty result with the package procedure columns. The filter arguments are
    /// never read.
    /// </summary>
    public override TDBXTableStorage FetchPackageProcedures(string  CatalogName, string  SchemaName, string  PackageName, string  ProcedureName, string  ProcedureType)
     {
         TDBXTableStorage result;
         TDBXColumnDescriptor[] vnCreatePackageProceduresColumns = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
         result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, Strings.ResourceStrings.ResolveString(181510), vnCreatePackageProceduresColumns);
         return result;
     }

    /// <summary>
    /// Always returns an empty result with the package procedure parameter columns. The filter
    /// arguments are never read.
    /// </summary>
    public override TDBXTableStorage FetchPackageProcedureParameters(string  CatalogName, string  SchemaName, string  PackageName, string  ProcedureName, string  ParameterName)
     {
         TDBXTableStorage result;
         TDBXColumnDescriptor[] vnCreatePackageProcedureParametersColumns = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
         result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, Strings.ResourceStrings.ResolveString(181548), vnCreatePackageProcedureParametersColumns);
         return result;
     }

    /// <summary>
    /// Always returns an empty result with the package source columns. The filter arguments are
    /// never read.
    /// </summary>
    public override TDBXTableStorage FetchPackageSources(string  CatalogName, string  SchemaName, string  PackageName)
     {
         TDBXTableStorage result;
         TDBXColumnDescriptor[] vnCreatePackageSourcesColumns = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
         result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, Strings.ResourceStrings.ResolveString(181604), vnCreatePackageSourcesColumns);
         return result;
     }

    protected internal override string GetProductName()
     {
         string result;
         // Every string in this class comes from ResolveString with a numeric key. The keys are
         // offsets into a shared resource table, so they must not be renumbered here without
         // changing the table as well.
         result = Strings.ResourceStrings.ResolveString(181636);
         return result;
     }

    /// <summary>
    /// The quote prefix and suffix are separate resource strings, so the opening and closing quote
    /// characters can be different.
    /// </summary>
    protected internal override string GetSqlIdentifierQuotePrefix()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181680);
         return result;
     }

    protected internal override string GetSqlIdentifierQuoteSuffix()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181686);
         return result;
     }

    protected internal override string GetTableType()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181692);
         return result;
     }

    protected internal override string GetViewType()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181698);
         return result;
     }

    protected internal override string GetSystemTableType()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181704);
         return result;
     }

    protected internal override string GetSystemViewType()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181710);
         return result;
     }

    protected internal override string GetSynonymType()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181716);
         return result;
     }

    /// <summary>
    /// Always true, unlike the string getters, which read resource strings. This reader reports
    /// lowercase identifiers as supported no matter which server version is in use.
    /// </summary>
    protected internal override bool IsLowerCaseIdentifiersSupported()
     {
         bool result;
         result = true;
         return result;
     }

    /// <summary>
    /// Always true, no matter which server version is in use.
    /// </summary>
    protected internal override bool IsSetRowSizeSupported()
     {
         bool result;
         result = true;
         return result;
     }

    /// <summary>
    /// The catalog query is the same for every server version.
    /// </summary>
    protected internal override string GetSqlForCatalogs()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(181724);
         return result;
     }

    protected internal override string GetSqlForSchemas()
     {
         string result;
         // Picks between two query texts by comparing Version with the resolved resource string
         // (ordinal string comparison): when Version is equal or greater, the first query is used;
         // when it is smaller, the second query is used. Version must be set before this
         // runs, because the choice of query depends on it.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(181802)) >= 0)
             result = Strings.ResourceStrings.ResolveString(181826);
          else
             result = Strings.ResourceStrings.ResolveString(182098);
         return result;
     }

    protected internal override string GetSqlForTables()
     {
         string result;
         // Uses the same version check as the schemas query, but reads its own resource string.
         // Changing the list of versions for tables does not change it for any other query.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(182360)) >= 0)
             result = Strings.ResourceStrings.ResolveString(182384);
          else
             result = Strings.ResourceStrings.ResolveString(183646);
         return result;
     }

    /// <summary>
    /// The view query is the same for every server version, unlike the table query.
    /// </summary>
    protected internal override string GetSqlForViews()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(184542);
         return result;
     }

    protected internal override string GetSqlForColumns()
     {
         string result;
         // The column query has its own version check. A server version can match one query's
         // check and miss another's, so each Get method has to be tested on its own.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(185120)) >= 0)
             result = Strings.ResourceStrings.ResolveString(185144);
          else
             result = Strings.ResourceStrings.ResolveString(186818);
         return result;
     }

    protected internal override string GetSqlForColumnConstraints()
     {
         string result;
         // Both branches return finished SQL text and nothing is added to it here. Any filtering
         // by catalog, schema or table has to be written inside the resource strings themselves.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(188480)) >= 0)
             result = Strings.ResourceStrings.ResolveString(188504);
          else
             result = Strings.ResourceStrings.ResolveString(189252);
         return result;
     }

    protected internal override string GetSqlForIndexes()
     {
         string result;
         // Index and index-column queries are chosen separately. If one of their version lists is
         // changed, the other must be changed to match, or the two result sets can describe the
         // same indexes in different ways.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(189992)) >= 0)
             result = Strings.ResourceStrings.ResolveString(190016);
          else
             result = Strings.ResourceStrings.ResolveString(191334);
         return result;
     }

    protected internal override string GetSqlForIndexColumns()
     {
         string result;
         // Same pattern as the index query. A smaller Version selects the second resource
         // string.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(192702)) >= 0)
             result = Strings.ResourceStrings.ResolveString(192726);
          else
             result = Strings.ResourceStrings.ResolveString(193986);
         return result;
     }

    protected internal override string GetSqlForForeignKeys()
     {
         string result;
         // Foreign keys and foreign key columns each test the version separately. Keep their
         // version lists matched so the key rows and column rows stay consistent with each other.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(195238)) >= 0)
             result = Strings.ResourceStrings.ResolveString(195262);
          else
             result = Strings.ResourceStrings.ResolveString(195962);
         return result;
     }

    protected internal override string GetSqlForForeignKeyColumns()
     {
         string result;
         // A Version that compares smaller falls through to the second query, which gets the
         // second text.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(196652)) >= 0)
             result = Strings.ResourceStrings.ResolveString(196676);
          else
             result = Strings.ResourceStrings.ResolveString(199206);
         return result;
     }

    protected internal override string GetSqlForSynonyms()
     {
         string result;
         // Synonym SQL also depends on the version. A version that is not in the list gets the
         // second query, so that text has to run on every such server.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(201246)) >= 0)
             result = Strings.ResourceStrings.ResolveString(201270);
          else
             result = Strings.ResourceStrings.ResolveString(201834);
         return result;
     }

    /// <summary>
    /// The procedure list query is the same for every server version.
    /// </summary>
    protected internal override string GetSqlForProcedures()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(202116);
         return result;
     }

    protected internal override string GetSqlForProcedureSources()
     {
         string result;
         // Procedure source is the only procedure query that depends on the version. Procedures
         // and procedure parameters always use one query each.
         if (Borland.Delphi.Units.System.CompareStrings(Version,Strings.ResourceStrings.ResolveString(202962)) >= 0)
             result = Strings.ResourceStrings.ResolveString(202986);
          else
             result = Strings.ResourceStrings.ResolveString(203954);
         return result;
     }

    /// <summary>
    /// The procedure parameter query is the same for every server version.
    /// </summary>
    protected internal override string GetSqlForProcedureParameters()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(204922);
         return result;
     }

    /// <summary>
    /// The user query is the same for every server version.
    /// </summary>
    protected internal override string GetSqlForUsers()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(206182);
         return result;
     }

    /// <summary>
    /// The role query is the same for every server version.
    /// </summary>
    protected internal override string GetSqlForRoles()
     {
         string result;
         result = Strings.ResourceStrings.ResolveString(206334);
         return result;
     }

    /// <summary>
    /// Builds a new array of 31 type descriptions on each call, so a caller that changes the array
    /// does not affect later calls. If an entry is added, the array size must be raised to match,
    /// or the next assignment throws IndexOutOfRangeException.
    /// </summary>
    protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
     {
         TDBXDataTypeDescription[] result;
         TDBXDataTypeDescription[] localDataTypeDescriptions;

         localDataTypeDescriptions = new TDBXDataTypeDescription[31];
         // The numeric arguments in each entry are passed through as constants. The third argument
         // is a long; the precision pair is -1, -1 here, which differs from the decimal entries
         // that pass 38 and 0.
         localDataTypeDescriptions[0]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206506), 5, 5L, Strings.ResourceStrings.ResolveString(206526), null, -1, -1, null, null, null, null, 215);
         localDataTypeDescriptions[1]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206546), 6, 10L, Strings.ResourceStrings.ResolveString(206556), null, -1, -1, null, null, null, null, 215);
         localDataTypeDescriptions[2]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206566), 27, 7L, Strings.ResourceStrings.ResolveString(206578), null, -1, -1, null, null, null, null, 198);
         localDataTypeDescriptions[3]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206590), 7, 53L, Strings.ResourceStrings.ResolveString(206604), Strings.ResourceStrings.ResolveString(206628), -1, -1, null, null, null, null, 198);
         localDataTypeDescriptions[4]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206650), 8, 19L, Strings.ResourceStrings.ResolveString(206664), null, -1, -1, null, null, null, null, 212);
         localDataTypeDescriptions[5]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206678), 8, 10L, Strings.ResourceStrings.ResolveString(206702), null, -1, -1, null, null, null, null, 212);
         localDataTypeDescriptions[6]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206726), 4, 1L, Strings.ResourceStrings.ResolveString(206736), null, -1, -1, null, null, null, null, 196);
         localDataTypeDescriptions[7]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206746), 29, 3L, Strings.ResourceStrings.ResolveString(206764), null, -1, -1, null, null, null, null, 727);
         localDataTypeDescriptions[8]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206782), 18, 19L, Strings.ResourceStrings.ResolveString(206798), null, -1, -1, null, null, null, null, 215);
         localDataTypeDescriptions[9]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206814), 15, 8L, Strings.ResourceStrings.ResolveString(206836), null, -1, -1, Strings.ResourceStrings.ResolveString(206858), null, null, null, 1156);
         localDataTypeDescriptions[10]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206866), 9, 8000L, Strings.ResourceStrings.ResolveString(206882), Strings.ResourceStrings.ResolveString(206908), -1, -1, Strings.ResourceStrings.ResolveString(206930), null, null, null, 198);
         localDataTypeDescriptions[11]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206938), 3, 2147483647L, Strings.ResourceStrings.ResolveString(206952), null, -1, -1, Strings.ResourceStrings.ResolveString(206966), null, null, null, 98);
         localDataTypeDescriptions[12]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(206974), 1, 2147483647L, Strings.ResourceStrings.ResolveString(206986), null, -1, -1, Strings.ResourceStrings.ResolveString(206998), Strings.ResourceStrings.ResolveString(207004), null, null, 354);
         localDataTypeDescriptions[13]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207010), 26, 1073741823L, Strings.ResourceStrings.ResolveString(207024), null, -1, -1, Strings.ResourceStrings.ResolveString(207038), Strings.ResourceStrings.ResolveString(207046), null, null, 4450);
         // This entry and the next share the values 8, 38, 38 and 0 and differ only in their
         // strings. The pair 38, 0 is the only non-negative precision pair in the table.
         localDataTypeDescriptions[14]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207052), 8, 38L, Strings.ResourceStrings.ResolveString(207070), Strings.ResourceStrings.ResolveString(207108), 38, 0, null, null, null, null, 199);
         localDataTypeDescriptions[15]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207144), 8, 38L, Strings.ResourceStrings.ResolveString(207162), Strings.ResourceStrings.ResolveString(207200), 38, 0, null, null, null, null, 199);
         localDataTypeDescriptions[16]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207236), 24, 23L, Strings.ResourceStrings.ResolveString(207256), null, -1, -1, Strings.ResourceStrings.ResolveString(207276), Strings.ResourceStrings.ResolveString(207290), null, null, 454);
         localDataTypeDescriptions[17]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207298), 24, 16L, Strings.ResourceStrings.ResolveString(207328), null, -1, -1, Strings.ResourceStrings.ResolveString(207358), Strings.ResourceStrings.ResolveString(207372), null, null, 454);
         // This entry is the only one that passes 0L as its third argument.
         localDataTypeDescriptions[18]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207380), 30, 0L, Strings.ResourceStrings.ResolveString(207406), null, -1, -1, null, null, null, null, 194);
         localDataTypeDescriptions[19]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207432), 26, 2147483647L, Strings.ResourceStrings.ResolveString(207442), null, -1, -1, null, null, null, Strings.ResourceStrings.ResolveString(207452), 96);
         localDataTypeDescriptions[20]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207476), 1, 8000L, Strings.ResourceStrings.ResolveString(207494), Strings.ResourceStrings.ResolveString(207522), -1, -1, Strings.ResourceStrings.ResolveString(207544), Strings.ResourceStrings.ResolveString(207550), Strings.ResourceStrings.ResolveString(207556), null, 450);
         localDataTypeDescriptions[21]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207580), 1, 2147483647L, Strings.ResourceStrings.ResolveString(207598), Strings.ResourceStrings.ResolveString(207626), -1, -1, Strings.ResourceStrings.ResolveString(207648), Strings.ResourceStrings.ResolveString(207654), null, Strings.ResourceStrings.ResolveString(207660), 450);
         localDataTypeDescriptions[22]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207684), 1, 8000L, Strings.ResourceStrings.ResolveString(207696), Strings.ResourceStrings.ResolveString(207718), -1, -1, Strings.ResourceStrings.ResolveString(207740), Strings.ResourceStrings.ResolveString(207746), Strings.ResourceStrings.ResolveString(207752), null, 454);
         localDataTypeDescriptions[23]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207776), 1, 2147483647L, Strings.ResourceStrings.ResolveString(207788), Strings.ResourceStrings.ResolveString(207810), -1, -1, Strings.ResourceStrings.ResolveString(207832), Strings.ResourceStrings.ResolveString(207838), null, Strings.ResourceStrings.ResolveString(207844), 454);
         localDataTypeDescriptions[24]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207868), 26, 4000L, Strings.ResourceStrings.ResolveString(207882), Strings.ResourceStrings.ResolveString(207906), -1, -1, Strings.ResourceStrings.ResolveString(207928), Strings.ResourceStrings.ResolveString(207936), Strings.ResourceStrings.ResolveString(207942), null, 4550);
         localDataTypeDescriptions[25]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(207966), 26, 1073741823L, Strings.ResourceStrings.ResolveString(207980), Strings.ResourceStrings.ResolveString(208004), -1, -1, Strings.ResourceStrings.ResolveString(208026), Strings.ResourceStrings.ResolveString(208034), null, Strings.ResourceStrings.ResolveString(208040), 4550);
         localDataTypeDescriptions[26]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(208064), 26, 4000L, Strings.ResourceStrings.ResolveString(208084), Strings.ResourceStrings.ResolveString(208114), -1, -1, Strings.ResourceStrings.ResolveString(208136), Strings.ResourceStrings.ResolveString(208144), Strings.ResourceStrings.ResolveString(208150), null, 4546);
         localDataTypeDescriptions[27]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(208174), 26, 1073741823L, Strings.ResourceStrings.ResolveString(208194), Strings.ResourceStrings.ResolveString(208224), -1, -1, Strings.ResourceStrings.ResolveString(208246), Strings.ResourceStrings.ResolveString(208254), null, Strings.ResourceStrings.ResolveString(208260), 4546);
         localDataTypeDescriptions[28]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(208284), 15, 8000L, Strings.ResourceStrings.ResolveString(208306), Strings.ResourceStrings.ResolveString(208338), -1, -1, Strings.ResourceStrings.ResolveString(208360), null, Strings.ResourceStrings.ResolveString(208368), null, 194);
         localDataTypeDescriptions[29]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(208392), 15, 1073741823L, Strings.ResourceStrings.ResolveString(208414), Strings.ResourceStrings.ResolveString(208446), -1, -1, Strings.ResourceStrings.ResolveString(208468), null, null, Strings.ResourceStrings.ResolveString(208476), 194);
         localDataTypeDescriptions[30]= new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(208500), 1, 16L, Strings.ResourceStrings.ResolveString(208536), null, -1, -1, Strings.ResourceStrings.ResolveString(208572), Strings.ResourceStrings.ResolveString(208578), null, null, 198);
        result = localDataTypeDescriptions;
        return result;
     }

    /// <summary>
    /// Builds a new array of 393 reserved words on each call. The array size must match the highest
    /// index plus one: if a word is added without raising the size, the assignment throws
    /// IndexOutOfRangeException; if the size is raised without adding a word, the array keeps a
    /// null entry.
    /// </summary>
    protected internal override string[] GetReservedWords()
     {
         string[] result;
         string[] localReservedWords;

         localReservedWords = new string[393];
         localReservedWords[0]= Strings.ResourceStrings.ResolveString(208584);
         localReservedWords[1]= Strings.ResourceStrings.ResolveString(208594);
         localReservedWords[2]= Strings.ResourceStrings.ResolveString(208610);
         localReservedWords[3]= Strings.ResourceStrings.ResolveString(208628);
         localReservedWords[4]= Strings.ResourceStrings.ResolveString(208638);
         localReservedWords[5]= Strings.ResourceStrings.ResolveString(208650);
         localReservedWords[6]= Strings.ResourceStrings.ResolveString(208662);
         localReservedWords[7]= Strings.ResourceStrings.ResolveString(208676);
         localReservedWords[8]= Strings.ResourceStrings.ResolveString(208694);
         localReservedWords[9]= Strings.ResourceStrings.ResolveString(208716);
         localReservedWords[10]= Strings.ResourceStrings.ResolveString(208726);
         localReservedWords[11]= Strings.ResourceStrings.ResolveString(208742);
         localReservedWords[12]= Strings.ResourceStrings.ResolveString(208760);
         localReservedWords[13]= Strings.ResourceStrings.ResolveString(208770);
         localReservedWords[14]= Strings.ResourceStrings.ResolveString(208782);
         localReservedWords[15]= Strings.ResourceStrings.ResolveString(208796);
         localReservedWords[16]= Strings.ResourceStrings.ResolveString(208804);
         localReservedWords[17]= Strings.ResourceStrings.ResolveString(208818);
         localReservedWords[18]= Strings.ResourceStrings.ResolveString(208830);
         localReservedWords[19]= Strings.ResourceStrings.ResolveString(208840);
         localReservedWords[20]= Strings.ResourceStrings.ResolveString(208852);
         localReservedWords[21]= Strings.ResourceStrings.ResolveString(208874);
         localReservedWords[22]= Strings.ResourceStrings.ResolveString(208904);
         localReservedWords[23]= Strings.ResourceStrings.ResolveString(208928);
         localReservedWords[24]= Strings.ResourceStrings.ResolveString(208944);
         localReservedWords[25]= Strings.ResourceStrings.ResolveString(208960);
         localReservedWords[26]= Strings.ResourceStrings.ResolveString(208970);
         localReservedWords[27]= Strings.ResourceStrings.ResolveString(208992);
         localReservedWords[28]= Strings.ResourceStrings.ResolveString(209006);
         localReservedWords[29]= Strings.ResourceStrings.ResolveString(209024);
         localReservedWords[30]= Strings.ResourceStrings.ResolveString(209036);
         localReservedWords[31]= Strings.ResourceStrings.ResolveString(209054);
         localReservedWords[32]= Strings.ResourceStrings.ResolveString(209074);
         localReservedWords[33]= Strings.ResourceStrings.ResolveString(209094);
         localReservedWords[34]= Strings.ResourceStrings.ResolveString(209108);
         localReservedWords[35]= Strings.ResourceStrings.ResolveString(209138);
         localReservedWords[36]= Strings.ResourceStrings.ResolveString(209164);
         localReservedWords[37]= Strings.ResourceStrings.ResolveString(209180);
         localReservedWords[38]= Strings.ResourceStrings.ResolveString(209192);
         localReservedWords[39]= Strings.ResourceStrings.ResolveString(209216);
         localReservedWords[40]= Strings.ResourceStrings.ResolveString(209228);
         localReservedWords[41]= Strings.ResourceStrings.ResolveString(209240);
         localReservedWords[42]= Strings.ResourceStrings.ResolveString(209266);
         localReservedWords[43]= Strings.ResourceStrings.ResolveString(209274);
         localReservedWords[44]= Strings.ResourceStrings.ResolveString(209294);
         localReservedWords[45]= Strings.ResourceStrings.ResolveString(209312);
         localReservedWords[46]= Strings.ResourceStrings.ResolveString(209330);
         localReservedWords[47]= Strings.ResourceStrings.ResolveString(209342);
         localReservedWords[48]= Strings.ResourceStrings.ResolveString(209362);
         localReservedWords[49]= Strings.ResourceStrings.ResolveString(209374);
         localReservedWords[50]= Strings.ResourceStrings.ResolveString(209388);
         localReservedWords[51]= Strings.ResourceStrings.ResolveString(209404);
         localReservedWords[52]= Strings.ResourceStrings.ResolveString(209418);
         localReservedWords[53]= Strings.ResourceStrings.ResolveString(209432);
         localReservedWords[54]= Strings.ResourceStrings.ResolveString(209448);
         localReservedWords[55]= Strings.ResourceStrings.ResolveString(209472);
         localReservedWords[56]= Strings.ResourceStrings.ResolveString(209488);
         localReservedWords[57]= Strings.ResourceStrings.ResolveString(209502);
         localReservedWords[58]= Strings.ResourceStrings.ResolveString(209516);
         localReservedWords[59]= Strings.ResourceStrings.ResolveString(209536);
         localReservedWords[60]= Strings.ResourceStrings.ResolveString(209556);
         localReservedWords[61]= Strings.ResourceStrings.ResolveString(209578);
         localReservedWords[62]= Strings.ResourceStrings.ResolveString(209598);
         localReservedWords[63]= Strings.ResourceStrings.ResolveString(209618);
         localReservedWords[64]= Strings.ResourceStrings.ResolveString(209638);
         localReservedWords[65]= Strings.ResourceStrings.ResolveString(209672);
         localReservedWords[66]= Strings.ResourceStrings.ResolveString(209696);
         localReservedWords[67]= Strings.ResourceStrings.ResolveString(209714);
         localReservedWords[68]= Strings.ResourceStrings.ResolveString(209740);
         localReservedWords[69]= Strings.ResourceStrings.ResolveString(209752);
         localReservedWords[70]= Strings.ResourceStrings.ResolveString(209768);
         localReservedWords[71]= Strings.ResourceStrings.ResolveString(209776);
         localReservedWords[72]= Strings.ResourceStrings.ResolveString(209788);
         localReservedWords[73]= Strings.ResourceStrings.ResolveString(209804);
         localReservedWords[74]= Strings.ResourceStrings.ResolveString(209812);
         localReservedWords[75]= Strings.ResourceStrings.ResolveString(209828);
         localReservedWords[76]= Strings.ResourceStrings.ResolveString(209846);
         localReservedWords[77]= Strings.ResourceStrings.ResolveString(209860);
         localReservedWords[78]= Strings.ResourceStrings.ResolveString(209876);
         localReservedWords[79]= Strings.ResourceStrings.ResolveString(209900);
         localReservedWords[80]= Strings.ResourceStrings.ResolveString(209914);
         localReservedWords[81]= Strings.ResourceStrings.ResolveString(209942);
         localReservedWords[82]= Strings.ResourceStrings.ResolveString(209962);
         localReservedWords[83]= Strings.ResourceStrings.ResolveString(209978);
         localReservedWords[84]= Strings.ResourceStrings.ResolveString(209988);
         localReservedWords[85]= Strings.ResourceStrings.ResolveString(210018);
         localReservedWords[86]= Strings.ResourceStrings.ResolveString(210040);
         localReservedWords[87]= Strings.ResourceStrings.ResolveString(210058);
         localReservedWords[88]= Strings.ResourceStrings.ResolveString(210078);
         localReservedWords[89]= Strings.ResourceStrings.ResolveString(210090);
         localReservedWords[90]= Strings.ResourceStrings.ResolveString(210110);
         localReservedWords[91]= Strings.ResourceStrings.ResolveString(210128);
         localReservedWords[92]= Strings.ResourceStrings.ResolveString(210136);
         localReservedWords[93]= Strings.ResourceStrings.ResolveString(210148);
         localReservedWords[94]= Strings.ResourceStrings.ResolveString(210164);
         localReservedWords[95]= Strings.ResourceStrings.ResolveString(210176);
         localReservedWords[96]= Strings.ResourceStrings.ResolveString(210200);
         localReservedWords[97]= Strings.ResourceStrings.ResolveString(210214);
         localReservedWords[98]= Strings.ResourceStrings.ResolveString(210224);
         localReservedWords[99]= Strings.ResourceStrings.ResolveString(210250);
         localReservedWords[100]= Strings.ResourceStrings.ResolveString(210268);
         localReservedWords[101]= Strings.ResourceStrings.ResolveString(210280);
         localReservedWords[102]= Strings.ResourceStrings.ResolveString(210294);
         localReservedWords[103]= Strings.ResourceStrings.ResolveString(210322);
         localReservedWords[104]= Strings.ResourceStrings.ResolveString(210334);
         localReservedWords[105]= Strings.ResourceStrings.ResolveString(210354);
         localReservedWords[106]= Strings.ResourceStrings.ResolveString(210382);
         localReservedWords[107]= Strings.ResourceStrings.ResolveString(210394);
         localReservedWords[108]= Strings.ResourceStrings.ResolveString(210406);
         localReservedWords[109]= Strings.ResourceStrings.ResolveString(210444);
         localReservedWords[110]= Strings.ResourceStrings.ResolveString(210460);
         localReservedWords[111]= Strings.ResourceStrings.ResolveString(210468);
         localReservedWords[112]= Strings.ResourceStrings.ResolveString(210496);
         localReservedWords[113]= Strings.ResourceStrings.ResolveString(210508);
         localReservedWords[114]= Strings.ResourceStrings.ResolveString(210518);
         localReservedWords[115]= Strings.ResourceStrings.ResolveString(210534);
         localReservedWords[116]= Strings.ResourceStrings.ResolveString(210554);
         localReservedWords[117]= Strings.ResourceStrings.ResolveString(210566);
         localReservedWords[118]= Strings.ResourceStrings.ResolveString(210586);
         localReservedWords[119]= Strings.ResourceStrings.ResolveString(210604);
         localReservedWords[120]= Strings.ResourceStrings.ResolveString(210630);
         localReservedWords[121]= Strings.ResourceStrings.ResolveString(210642);
         localReservedWords[122]= Strings.ResourceStrings.ResolveString(210670);
         localReservedWords[123]= Strings.ResourceStrings.ResolveString(210688);
         localReservedWords[124]= Strings.ResourceStrings.ResolveString(210712);
         localReservedWords[125]= Strings.ResourceStrings.ResolveString(210722);
         localReservedWords[126]= Strings.ResourceStrings.ResolveString(210742);
         localReservedWords[127]= Strings.ResourceStrings.ResolveString(210760);
         localReservedWords[128]= Strings.ResourceStrings.ResolveString(210772);
         localReservedWords[129]= Strings.ResourceStrings.ResolveString(210790);
         localReservedWords[130]= Strings.ResourceStrings.ResolveString(210808);
         localReservedWords[131]= Strings.ResourceStrings.ResolveString(210824);
         localReservedWords[132]= Strings.ResourceStrings.ResolveString(210838);
         localReservedWords[133]= Strings.ResourceStrings.ResolveString(210854);
         localReservedWords[134]= Strings.ResourceStrings.ResolveString(210862);
         localReservedWords[135]= Strings.ResourceStrings.ResolveString(210878);
         localReservedWords[136]= Strings.ResourceStrings.ResolveString(210890);
         localReservedWords[137]= Strings.ResourceStrings.ResolveString(210900);
         localReservedWords[138]= Strings.ResourceStrings.ResolveString(210916);
         localReservedWords[139]= Strings.ResourceStrings.ResolveString(210928);
         localReservedWords[140]= Strings.ResourceStrings.ResolveString(210946);
         localReservedWords[141]= Strings.ResourceStrings.ResolveString(210970);
         localReservedWords[142]= Strings.ResourceStrings.ResolveString(210982);
         localReservedWords[143]= Strings.ResourceStrings.ResolveString(210990);
         localReservedWords[144]= Strings.ResourceStrings.ResolveString(211000);
         localReservedWords[145]= Strings.ResourceStrings.ResolveString(211020);
         localReservedWords[146]= Strings.ResourceStrings.ResolveString(211032);
         localReservedWords[147]= Strings.ResourceStrings.ResolveString(211044);
         localReservedWords[148]= Strings.ResourceStrings.ResolveString(211070);
         localReservedWords[149]= Strings.ResourceStrings.ResolveString(211102);
         localReservedWords[150]= Strings.ResourceStrings.ResolveString(211118);
         localReservedWords[151]= Strings.ResourceStrings.ResolveString(211134);
         localReservedWords[152]= Strings.ResourceStrings.ResolveString(211156);
         localReservedWords[153]= Strings.ResourceStrings.ResolveString(211174);
         localReservedWords[154]= Strings.ResourceStrings.ResolveString(211186);
         localReservedWords[155]= Strings.ResourceStrings.ResolveString(211210);
         localReservedWords[156]= Strings.ResourceStrings.ResolveString(211222);
         localReservedWords[157]= Strings.ResourceStrings.ResolveString(211236);
         localReservedWords[158]= Strings.ResourceStrings.ResolveString(211254);
         localReservedWords[159]= Strings.ResourceStrings.ResolveString(211272);
         localReservedWords[160]= Strings.ResourceStrings.ResolveString(211284);
         localReservedWords[161]= Strings.ResourceStrings.ResolveString(211300);
         localReservedWords[162]= Strings.ResourceStrings.ResolveString(211312);
         localReservedWords[163]= Strings.ResourceStrings.ResolveString(211324);
         localReservedWords[164]= Strings.ResourceStrings.ResolveString(211332);
         localReservedWords[165]= Strings.ResourceStrings.ResolveString(211346);
         localReservedWords[166]= Strings.ResourceStrings.ResolveString(211356);
         localReservedWords[167]= Strings.ResourceStrings.ResolveString(211370);
         localReservedWords[168]= Strings.ResourceStrings.ResolveString(211384);
         localReservedWords[169]= Strings.ResourceStrings.ResolveString(211400);
         localReservedWords[170]= Strings.ResourceStrings.ResolveString(211414);
         localReservedWords[171]= Strings.ResourceStrings.ResolveString(211426);
         localReservedWords[172]= Strings.ResourceStrings.ResolveString(211442);
         localReservedWords[173]= Strings.ResourceStrings.ResolveString(211454);
         localReservedWords[174]= Strings.ResourceStrings.ResolveString(211476);
         localReservedWords[175]= Strings.ResourceStrings.ResolveString(211496);
         localReservedWords[176]= Strings.ResourceStrings.ResolveString(211510);
         localReservedWords[177]= Strings.ResourceStrings.ResolveString(211530);
         localReservedWords[178]= Strings.ResourceStrings.ResolveString(211546);
         localReservedWords[179]= Strings.ResourceStrings.ResolveString(211558);
         localReservedWords[180]= Strings.ResourceStrings.ResolveString(211572);
         localReservedWords[181]= Strings.ResourceStrings.ResolveString(211586);
         localReservedWords[182]= Strings.ResourceStrings.ResolveString(211604);
         localReservedWords[183]= Strings.ResourceStrings.ResolveString(211628);
         localReservedWords[184]= Strings.ResourceStrings.ResolveString(211642);
         localReservedWords[185]= Strings.ResourceStrings.ResolveString(211652);
         localReservedWords[186]= Strings.ResourceStrings.ResolveString(211666);
         localReservedWords[187]= Strings.ResourceStrings.ResolveString(211688);
         localReservedWords[188]= Strings.ResourceStrings.ResolveString(211704);
         localReservedWords[189]= Strings.ResourceStrings.ResolveString(211716);
         localReservedWords[190]= Strings.ResourceStrings.ResolveString(211730);
         localReservedWords[191]= Strings.ResourceStrings.ResolveString(211738);
         localReservedWords[192]= Strings.ResourceStrings.ResolveString(211760);
         localReservedWords[193]= Strings.ResourceStrings.ResolveString(211780);
         localReservedWords[194]= Strings.ResourceStrings.ResolveString(211800);
         localReservedWords[195]= Strings.ResourceStrings.ResolveString(211810);
         localReservedWords[196]= Strings.ResourceStrings.ResolveString(211820);
         localReservedWords[197]= Strings.ResourceStrings.ResolveString(211832);
         localReservedWords[198]= Strings.ResourceStrings.ResolveString(211858);
         localReservedWords[199]= Strings.ResourceStrings.ResolveString(211872);
         localReservedWords[200]= Strings.ResourceStrings.ResolveString(211884);
         localReservedWords[201]= Strings.ResourceStrings.ResolveString(211904);
         localReservedWords[202]= Strings.ResourceStrings.ResolveString(211926);
         localReservedWords[203]= Strings.ResourceStrings.ResolveString(211942);
         localReservedWords[204]= Strings.ResourceStrings.ResolveString(211958);
         localReservedWords[205]= Strings.ResourceStrings.ResolveString(211966);
         localReservedWords[206]= Strings.ResourceStrings.ResolveString(211988);
         localReservedWords[207]= Strings.ResourceStrings.ResolveString(212006);
         localReservedWords[208]= Strings.ResourceStrings.ResolveString(212022);
         localReservedWords[209]= Strings.ResourceStrings.ResolveString(212044);
         localReservedWords[210]= Strings.ResourceStrings.ResolveString(212056);
         localReservedWords[211]= Strings.ResourceStrings.ResolveString(212072);
         localReservedWords[212]= Strings.ResourceStrings.ResolveString(212096);
         localReservedWords[213]= Strings.ResourceStrings.ResolveString(212112);
         localReservedWords[214]= Strings.ResourceStrings.ResolveString(212122);
         localReservedWords[215]= Strings.ResourceStrings.ResolveString(212144);
         localReservedWords[216]= Strings.ResourceStrings.ResolveString(212162);
         localReservedWords[217]= Strings.ResourceStrings.ResolveString(212174);
         localReservedWords[218]= Strings.ResourceStrings.ResolveString(212188);
         localReservedWords[219]= Strings.ResourceStrings.ResolveString(212198);
         localReservedWords[220]= Strings.ResourceStrings.ResolveString(212216);
         localReservedWords[221]= Strings.ResourceStrings.ResolveString(212230);
         localReservedWords[222]= Strings.ResourceStrings.ResolveString(212242);
         localReservedWords[223]= Strings.ResourceStrings.ResolveString(212254);
         localReservedWords[224]= Strings.ResourceStrings.ResolveString(212264);
         localReservedWords[225]= Strings.ResourceStrings.ResolveString(212286);
         localReservedWords[226]= Strings.ResourceStrings.ResolveString(212304);
         localReservedWords[227]= Strings.ResourceStrings.ResolveString(212322);
         localReservedWords[228]= Strings.ResourceStrings.ResolveString(212338);
         localReservedWords[229]= Strings.ResourceStrings.ResolveString(212350);
         localReservedWords[230]= Strings.ResourceStrings.ResolveString(212370);
         localReservedWords[231]= Strings.ResourceStrings.ResolveString(212384);
         localReservedWords[232]= Strings.ResourceStrings.ResolveString(212404);
         localReservedWords[233]= Strings.ResourceStrings.ResolveString(212426);
         localReservedWords[234]= Strings.ResourceStrings.ResolveString(212442);
         localReservedWords[235]= Strings.ResourceStrings.ResolveString(212454);
         localReservedWords[236]= Strings.ResourceStrings.ResolveString(212472);
         localReservedWords[237]= Strings.ResourceStrings.ResolveString(212488);
         localReservedWords[238]= Strings.ResourceStrings.ResolveString(212506);
         localReservedWords[239]= Strings.ResourceStrings.ResolveString(212526);
         localReservedWords[240]= Strings.ResourceStrings.ResolveString(212544);
         localReservedWords[241]= Strings.ResourceStrings.ResolveString(212556);
         localReservedWords[242]= Strings.ResourceStrings.ResolveString(212570);
         localReservedWords[243]= Strings.ResourceStrings.ResolveString(212590);
         localReservedWords[244]= Strings.ResourceStrings.ResolveString(212612);
         localReservedWords[245]= Strings.ResourceStrings.ResolveString(212624);
         localReservedWords[246]= Strings.ResourceStrings.ResolveString(212642);
         localReservedWords[247]= Strings.ResourceStrings.ResolveString(212656);
         localReservedWords[248]= Strings.ResourceStrings.ResolveString(212674);
         localReservedWords[249]= Strings.ResourceStrings.ResolveString(212686);
         localReservedWords[250]= Strings.ResourceStrings.ResolveString(212698);
         localReservedWords[251]= Strings.ResourceStrings.ResolveString(212716);
         localReservedWords[252]= Strings.ResourceStrings.ResolveString(212728);
         localReservedWords[253]= Strings.ResourceStrings.ResolveString(212750);
         localReservedWords[254]= Strings.ResourceStrings.ResolveString(212762);
         localReservedWords[255]= Strings.ResourceStrings.ResolveString(212782);
         localReservedWords[256]= Strings.ResourceStrings.ResolveString(212806);
         localReservedWords[257]= Strings.ResourceStrings.ResolveString(212820);
         localReservedWords[258]= Strings.ResourceStrings.ResolveString(212834);
         localReservedWords[259]= Strings.ResourceStrings.ResolveString(212852);
         localReservedWords[260]= Strings.ResourceStrings.ResolveString(212866);
         localReservedWords[261]= Strings.ResourceStrings.ResolveString(212886);
         localReservedWords[262]= Strings.ResourceStrings.ResolveString(212910);
         localReservedWords[263]= Strings.ResourceStrings.ResolveString(212924);
         localReservedWords[264]= Strings.ResourceStrings.ResolveString(212952);
         localReservedWords[265]= Strings.ResourceStrings.ResolveString(212978);
         localReservedWords[266]= Strings.ResourceStrings.ResolveString(213000);
         localReservedWords[267]= Strings.ResourceStrings.ResolveString(213010);
         localReservedWords[268]= Strings.ResourceStrings.ResolveString(213036);
         localReservedWords[269]= Strings.ResourceStrings.ResolveString(213068);
         localReservedWords[270]= Strings.ResourceStrings.ResolveString(213096);
         localReservedWords[271]= Strings.ResourceStrings.ResolveString(213126);
         localReservedWords[272]= Strings.ResourceStrings.ResolveString(213144);
         localReservedWords[273]= Strings.ResourceStrings.ResolveString(213164);
         localReservedWords[274]= Strings.ResourceStrings.ResolveString(213176);
         localReservedWords[275]= Strings.ResourceStrings.ResolveString(213186);
         localReservedWords[276]= Strings.ResourceStrings.ResolveString(213210);
         localReservedWords[277]= Strings.ResourceStrings.ResolveString(213238);
         localReservedWords[278]= Strings.ResourceStrings.ResolveString(213252);
         localReservedWords[279]= Strings.ResourceStrings.ResolveString(213266);
         localReservedWords[280]= Strings.ResourceStrings.ResolveString(213294);
         localReservedWords[281]= Strings.ResourceStrings.ResolveString(213310);
         localReservedWords[282]= Strings.ResourceStrings.ResolveString(213324);
         localReservedWords[283]= Strings.ResourceStrings.ResolveString(213338);
         localReservedWords[284]= Strings.ResourceStrings.ResolveString(213358);
         localReservedWords[285]= Strings.ResourceStrings.ResolveString(213380);
         localReservedWords[286]= Strings.ResourceStrings.ResolveString(213392);
         localReservedWords[287]= Strings.ResourceStrings.ResolveString(213408);
         localReservedWords[288]= Strings.ResourceStrings.ResolveString(213424);
         localReservedWords[289]= Strings.ResourceStrings.ResolveString(213436);
         localReservedWords[290]= Strings.ResourceStrings.ResolveString(213452);
         localReservedWords[291]= Strings.ResourceStrings.ResolveString(213474);
         localReservedWords[292]= Strings.ResourceStrings.ResolveString(213484);
         localReservedWords[293]= Strings.ResourceStrings.ResolveString(213498);
         localReservedWords[294]= Strings.ResourceStrings.ResolveString(213520);
         localReservedWords[295]= Strings.ResourceStrings.ResolveString(213530);
         localReservedWords[296]= Strings.ResourceStrings.ResolveString(213544);
         localReservedWords[297]= Strings.ResourceStrings.ResolveString(213566);
         localReservedWords[298]= Strings.ResourceStrings.ResolveString(213584);
         localReservedWords[299]= Strings.ResourceStrings.ResolveString(213602);
         localReservedWords[300]= Strings.ResourceStrings.ResolveString(213614);
         localReservedWords[301]= Strings.ResourceStrings.ResolveString(213638);
         localReservedWords[302]= Strings.ResourceStrings.ResolveString(213652);
         localReservedWords[303]= Strings.ResourceStrings.ResolveString(213664);
         localReservedWords[304]= Strings.ResourceStrings.ResolveString(213684);
         localReservedWords[305]= Strings.ResourceStrings.ResolveString(213698);
         localReservedWords[306]= Strings.ResourceStrings.ResolveString(213720);
         localReservedWords[307]= Strings.ResourceStrings.ResolveString(213734);
         localReservedWords[308]= Strings.ResourceStrings.ResolveString(213744);
         localReservedWords[309]= Strings.ResourceStrings.ResolveString(213774);
         localReservedWords[310]= Strings.ResourceStrings.ResolveString(213788);
         localReservedWords[311]= Strings.ResourceStrings.ResolveString(213800);
         localReservedWords[312]= Strings.ResourceStrings.ResolveString(213834);
         localReservedWords[313]= Strings.ResourceStrings.ResolveString(213854);
         localReservedWords[314]= Strings.ResourceStrings.ResolveString(213862);
         localReservedWords[315]= Strings.ResourceStrings.ResolveString(213882);
         localReservedWords[316]= Strings.ResourceStrings.ResolveString(213906);
         localReservedWords[317]= Strings.ResourceStrings.ResolveString(213918);
         localReservedWords[318]= Strings.ResourceStrings.ResolveString(213944);
         localReservedWords[319]= Strings.ResourceStrings.ResolveString(213962);
         localReservedWords[320]= Strings.ResourceStrings.ResolveString(213980);
         localReservedWords[321]= Strings.ResourceStrings.ResolveString(213994);
         localReservedWords[322]= Strings.ResourceStrings.ResolveString(214018);
         localReservedWords[323]= Strings.ResourceStrings.ResolveString(214034);
         localReservedWords[324]= Strings.ResourceStrings.ResolveString(214046);
         localReservedWords[325]= Strings.ResourceStrings.ResolveString(214076);
         localReservedWords[326]= Strings.ResourceStrings.ResolveString(214086);
         localReservedWords[327]= Strings.ResourceStrings.ResolveString(214100);
         localReservedWords[328]= Strings.ResourceStrings.ResolveString(214124);
         localReservedWords[329]= Strings.ResourceStrings.ResolveString(214136);
         localReservedWords[330]= Strings.ResourceStrings.ResolveString(214154);
         localReservedWords[331]= Strings.ResourceStrings.ResolveString(214180);
         localReservedWords[332]= Strings.ResourceStrings.ResolveString(214202);
         localReservedWords[333]= Strings.ResourceStrings.ResolveString(214218);
         localReservedWords[334]= Strings.ResourceStrings.ResolveString(214242);
         localReservedWords[335]= Strings.ResourceStrings.ResolveString(214266);
         localReservedWords[336]= Strings.ResourceStrings.ResolveString(214280);
         localReservedWords[337]= Strings.ResourceStrings.ResolveString(214296);
         localReservedWords[338]= Strings.ResourceStrings.ResolveString(214306);
         localReservedWords[339]= Strings.ResourceStrings.ResolveString(214320);
         localReservedWords[340]= Strings.ResourceStrings.ResolveString(214338);
         localReservedWords[341]= Strings.ResourceStrings.ResolveString(214354);
         localReservedWords[342]= Strings.ResourceStrings.ResolveString(214368);
         localReservedWords[343]= Strings.ResourceStrings.ResolveString(214380);
         localReservedWords[344]= Strings.ResourceStrings.ResolveString(214390);
         localReservedWords[345]= Strings.ResourceStrings.ResolveString(214408);
         localReservedWords[346]= Strings.ResourceStrings.ResolveString(214428);
         localReservedWords[347]= Strings.ResourceStrings.ResolveString(214450);
         localReservedWords[348]= Strings.ResourceStrings.ResolveString(214470);
         localReservedWords[349]= Strings.ResourceStrings.ResolveString(214486);
         localReservedWords[350]= Strings.ResourceStrings.ResolveString(214510);
         localReservedWords[351]= Strings.ResourceStrings.ResolveString(214530);
         localReservedWords[352]= Strings.ResourceStrings.ResolveString(214544);
         localReservedWords[353]= Strings.ResourceStrings.ResolveString(214562);
         localReservedWords[354]= Strings.ResourceStrings.ResolveString(214580);
         localReservedWords[355]= Strings.ResourceStrings.ResolveString(214602);
         localReservedWords[356]= Strings.ResourceStrings.ResolveString(214614);
         localReservedWords[357]= Strings.ResourceStrings.ResolveString(214626);
         localReservedWords[358]= Strings.ResourceStrings.ResolveString(214646);
         localReservedWords[359]= Strings.ResourceStrings.ResolveString(214664);
         localReservedWords[360]= Strings.ResourceStrings.ResolveString(214678);
         localReservedWords[361]= Strings.ResourceStrings.ResolveString(214692);
         localReservedWords[362]= Strings.ResourceStrings.ResolveString(214708);
         localReservedWords[363]= Strings.ResourceStrings.ResolveString(214720);
         localReservedWords[364]= Strings.ResourceStrings.ResolveString(214734);
         localReservedWords[365]= Strings.ResourceStrings.ResolveString(214754);
         localReservedWords[366]= Strings.ResourceStrings.ResolveString(214766);
         localReservedWords[367]= Strings.ResourceStrings.ResolveString(214780);
         localReservedWords[368]= Strings.ResourceStrings.ResolveString(214798);
         localReservedWords[369]= Strings.ResourceStrings.ResolveString(214808);
         localReservedWords[370]= Strings.ResourceStrings.ResolveString(214818);
         localReservedWords[371]= Strings.ResourceStrings.ResolveString(214842);
         localReservedWords[372]= Strings.ResourceStrings.ResolveString(214868);
         localReservedWords[373]= Strings.ResourceStrings.ResolveString(214904);
         localReservedWords[374]= Strings.ResourceStrings.ResolveString(214918);
         localReservedWords[375]= Strings.ResourceStrings.ResolveString(214936);
         localReservedWords[376]= Strings.ResourceStrings.ResolveString(214954);
         localReservedWords[377]= Strings.ResourceStrings.ResolveString(214972);
         localReservedWords[378]= Strings.ResourceStrings.ResolveString(214998);
         localReservedWords[379]= Strings.ResourceStrings.ResolveString(215012);
         localReservedWords[380]= Strings.ResourceStrings.ResolveString(215022);
         localReservedWords[381]= Strings.ResourceStrings.ResolveString(215032);
         localReservedWords[382]= Strings.ResourceStrings.ResolveString(215060);
         localReservedWords[383]= Strings.ResourceStrings.ResolveString(215080);
         localReservedWords[384]= Strings.ResourceStrings.ResolveString(215096);
         localReservedWords[385]= Strings.ResourceStrings.ResolveString(215116);
         localReservedWords[386]= Strings.ResourceStrings.ResolveString(215130);
         localReservedWords[387]= Strings.ResourceStrings.ResolveString(215148);
         localReservedWords[388]= Strings.ResourceStrings.ResolveString(215168);
         localReservedWords[389]= Strings.ResourceStrings.ResolveString(215190);
         localReservedWords[390]= Strings.ResourceStrings.ResolveString(215200);
         localReservedWords[391]= Strings.ResourceStrings.ResolveString(215222);
         localReservedWords[392]= Strings.ResourceStrings.ResolveString(215234);
         result = localReservedWords;
         return result;
     }

#region Class TDBXMsSqlMetaDataReader_1

/// <summary>
/// This factory registers TDBXMsSqlMetaDataReader as a reader class and creates instances of it. It
/// is marked not CLS-compliant and not visible to COM.
/// </summary>
[CLSCompliant(false)]
[ComVisible(false)]
public class MetaDataReaderFactory : TDBXMsSqlCustomMetaDataReader.MetaDataReaderClassInfo
{ public static MetaDataReaderFactory Instance14;
    public MetaDataReaderFactory()
     {
         // Records the reader type that this factory produces. CreateInstance must return an
         // object of this same type.
         FInstanceTypeHandle   =typeof(TDBXMsSqlMetaDataReader).TypeHandle;
         // Links the factory to its parent class info, Instance12, which mirrors
         // TDBXMsSqlMetaDataReader deriving from TDBXMsSqlCustomMetaDataReader.
         FClassParent   =TDBXMsSqlCustomMetaDataReader.MetaDataReaderClassInfo.Instance12;
     }
   static MetaDataReaderFactory()
   {
     // Instance14 is set once, inside the static constructor. Code that reads this field after the
     // type is initialized always sees this single factory object.
     Instance14=new MetaDataReaderFactory();
     // Runs the static constructor of the reader class. This in turn runs the Units type's
     // constructor, so the reader's setup is done before CreateInstance can be called.
     RuntimeHelpers.RunClassConstructor(typeof(TDBXMsSqlMetaDataReader).TypeHandle);
   }

     /// <summary>
     /// Returns a new reader on every call. Readers are never shared or cached here.
     /// </summary>
     public virtual object CreateInstance()
     {
         object result;
         result = new TDBXMsSqlMetaDataReader();
         return result;
     }
}

#endregion

}
#endregion

}
