namespace PointPairModels
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Point is copied by value; Data is a reference to whatever the point carries (the type it
    /// had is not in the sources), so copies share it.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PointPair
    {
        public Borland.Vcl.TPoint Point;
        public object Data;
    }
}
