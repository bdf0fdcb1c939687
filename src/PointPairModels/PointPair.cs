namespace PointPairModels
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Point is copied by value; Data follows its own type's copy rules.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PointPair
    {
        public Elrevia.Vcl.TPoint Point;
        public f4C0iEa63tA9UmR6wLq.VneKbVaDOm89bHygeY8 Data;
    }
}
