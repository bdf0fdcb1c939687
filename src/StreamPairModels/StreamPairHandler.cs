namespace StreamPairModels
{
    /// <summary>
    /// Handlers receive both streams; the delegate itself imposes no read or write order.
    /// </summary>
    internal delegate void StreamPairHandler(Elrevia.Vcl.TStream source, Elrevia.Vcl.TStream target);
}
