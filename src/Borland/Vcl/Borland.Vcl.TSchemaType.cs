#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Kinds of schema information.
    /// </summary>
    public enum TSchemaType : byte
    {
        /// <summary>
        /// Values are positional from zero, so inserting or reordering members changes every later
        /// kind's underlying value.
        /// </summary>
        stNoSchema,
        stTables,
        stSysTables,
        stProcedures,
        stColumns,
        stProcedureParams,
        stIndexes,
        stPackages,
        stUserNames,
        stSchemas
    }
}
