namespace MatrixModels
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Three rows copied by value on assignment.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct MatrixState
    {
        public U26tOwJcJHhL7Kfg54r.ColumnInfo Row0;
        public U26tOwJcJHhL7Kfg54r.ColumnInfo Row1;
        public U26tOwJcJHhL7Kfg54r.ColumnInfo Row2;
    }
}
