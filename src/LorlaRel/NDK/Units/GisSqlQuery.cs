namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// Unit of the SQL query evaluator (DRAROVEL_SqlQuery and its token lists).
    /// </summary>
    public sealed class GisSqlQuery
    {
        /// <summary>
        /// Runs once per app domain, on first access to any member of this class.
        /// </summary>
        static GisSqlQuery()
        {
            GisSqlQuery.InitSqlQuery();
        }

        public static void InitSqlQuery()
        {
        }
    }
}
