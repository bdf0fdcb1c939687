/*
 * Holds three Points.ColumnInfo fields named Row0, Row1 and Row2.
 */
namespace MatrixModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct MatrixState
    {
        public Points.ColumnInfo Row0;
        public Points.ColumnInfo Row1;
        public Points.ColumnInfo Row2;
    }
}
