/*
 * Groups a labelled, coded projection with nested method parameters, DRAROVEL_CSProjParameters
 * settings and a vector record, all embedded by value in declaration order.
 */
using System.Runtime.InteropServices;

namespace Records.Projection {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ProjectionRecord {
        public string Label;

        public int Code;

        public Records.ProjectionMethod.ParametersRecord Parameters;

        public LorlaRel.NDK.DRAROVEL_CSProjParameters Settings;

        public Records.Vector.VectorRecord Vector;
    }
}
