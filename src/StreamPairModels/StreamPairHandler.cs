/*
 * Delegate taking a source TStream and a target TStream, and returning nothing.
 */
namespace StreamPairModels
{
    internal delegate void StreamPairHandler(Borland.Vcl.TStream source, Borland.Vcl.TStream target);
}
