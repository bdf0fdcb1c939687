/*
 * Projects geographic coordinates onto a plane using three fixed control points on a sphere. The
 * spherical triangle between the points is laid out as a flat triangle with the same side lengths.
 * datumChanged makes the control longitudes relative to the central meridian, measures each side
 * with ComputeSideAngle and places the three plane vertices. Project3D_Ref then measures the
 * distance from each control point to the input and averages three plane estimates, one built from
 * each vertex. ComputeSideAngle returns its results through the shared fields Q_rv_r and Q_rv_Az,
 * so each call must be read back before the next one. ChamberlinFactory creates instances, and the
 * class has no inverse.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Chamberlin Trimetric.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
        "SA1401:Fields should be private", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
        "SA1600:Elements should be documented", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpNamingRules",
        "SA1313:Parameter names should begin with lower-case letter", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpNamingRules",
        "SA1310:Field names should not contain underscore", Justification = "<Pending>")]
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjChamberlinTrimetric : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// The three control points. Each holds its latitude and longitude in radians, their cached
        /// cosine and sine, the side to the next point as a radius and azimuth, and its plane
        /// vertex position.
        /// </summary>
        protected internal DRAROVEL_CSProjChamberlinTrimetric_Record1[] Q_c;
        /// <summary>
        /// Sum of the three plane vertex X values. Vertices 0 and 1 sit at minus and plus half of
        /// side 0, so this equals vertex 2's X.
        /// </summary>
        protected internal double Q_p_x;
        /// <summary>
        /// Sum of the vertex Y values. Vertices 0 and 1 share one Y and vertex 2 sits at zero, so
        /// this is twice that shared Y.
        /// </summary>
        protected internal double Q_p_y;
        /// <summary>
        /// Plane angle at vertex 0, between side 0 (to point 1) and side 2 (from point 2).
        /// </summary>
        protected internal double Q_beta_0;
        /// <summary>
        /// Plane angle at vertex 1, between side 0 and side 1.
        /// </summary>
        protected internal double Q_beta_1;
        /// <summary>
        /// Set to π minus Q_beta_0 and used as the reference direction for the estimate from vertex
        /// 2.
        /// </summary>
        protected internal double Q_beta_2;
        /// <summary>
        /// Output slot of ComputeSideAngle: the angular great-circle distance in radians on a unit
        /// sphere. It is zero when the two points lie within 1e-10 of each other.
        /// </summary>
        protected internal double Q_rv_r;
        /// <summary>
        /// Output slot of ComputeSideAngle: the azimuth from the first point to the second, taken
        /// from Atan2. It is zeroed together with Q_rv_r.
        /// </summary>
        protected internal double Q_rv_Az;

        /// <summary>
        /// Initialize a new instance of the DRAROVEL_CSProjChamberlinTrimetric class.
        /// </summary>
        /// <param name="_epsg"> EPSG a system reference code as a number </param>
        /// <param name="_wkt"> Well Known Text string </param>
        /// <exception cref="EArgumentOutOfRangeException">
        /// EPSG or WKT argument is not properly defined
        /// </exception>
        /// <exception cref="EUnknownGIS_CSProjection">
        /// Projection cannot be recognized by the Factory class
        /// </exception>
        /// <exception cref="ENotSupportedGIS_CSProjection">
        /// Recognized Projection cannot be implemented
        /// </exception>
        /// <exception cref="EInvalidGIS_CSProjParameter">
        /// Wrong projection parameter
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpNamingRules",
            "SA1312:Variable names should begin with lower-case letter",
            Justification = "<Pending>"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjChamberlinTrimetric(
                                  /*[In]*/ int _epsg,
                                  /*[In]*/ String _wkt
                                ) : base(_epsg, _wkt)
        { 
            Q_c = new DRAROVEL_CSProjChamberlinTrimetric_Record1[3];
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            // No inverse exists here, and only the spherical model is flagged as supported.
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            // The fixed control points are given in degrees and converted to radians. datumChanged
            // later shifts their longitudes by the central meridian.
            Q_c[0].Latitude = 55.0 * Math.PI / 180;
            Q_c[0].Longitude = 150.0 * Math.PI / 180;
            Q_c[1].Latitude = 55.0 * Math.PI / 180;
            Q_c[1].Longitude = 35.0 * Math.PI / 180;
            Q_c[2].Latitude = 10.0 * Math.PI / 180;
            Q_c[2].Longitude = 92.5 * Math.PI / 180;
            // This must come after the control points are set, because it builds the plane
            // triangle from them.
            datumChanged();
        }

        /// <summary>
        /// Computes the great-circle distance and initial azimuth from point 1 to point 2 and
        /// stores them in Q_rv_r and Q_rv_Az instead of returning them. deltaPhi and deltaLam are
        /// point 2 minus point 1, in radians.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ComputeSideAngle(
                        double deltaPhi,
                        double cosPhi1,
                        double sinPhi1,
                        double cosPhi2,
                        double sinPhi2,
                        double deltaLam
                    )
        {
            double cosDeltaLam = Math.Cos(deltaLam);
            // If either difference is above 1 rad, the spherical law of cosines is used; otherwise
            // the haversine form is used. Example: deltaPhi 0.001 and deltaLam 0 give sinHalfPhi
            // 0.0005, so r = 2·asin(0.0005) ≈ 0.001.
            if ((Math.Abs(deltaPhi) > 1.0) || (Math.Abs(deltaLam) > 1.0))
            {
                Q_rv_r = utAacos(sinPhi1 * sinPhi2 + cosPhi1 * cosPhi2 * cosDeltaLam);
            }
            else
            {
                double sinHalfPhi = Math.Sin(0.5 * deltaPhi);
                double sinHalfLam = Math.Sin(0.5 * deltaLam);
                Q_rv_r = 2.0 * utAasin(Math.Sqrt(sinHalfPhi * sinHalfPhi + cosPhi1 * cosPhi2 * sinHalfLam * sinHalfLam));
            }

            // At or below 1e-10 both outputs are forced to zero. Callers test the radius for exact
            // zero to detect coincident points.
            if (Math.Abs(Q_rv_r) > 1e-10)
            {
                double east = cosPhi2 * Math.Sin(deltaLam);
                // Forward azimuth: the east component over the north component, measured clockwise
                // from north.
                double azimuth = Math.Atan2(east, cosPhi1 * sinPhi2 - sinPhi1 * cosPhi2 * cosDeltaLam);
                Q_rv_Az = azimuth;
            }
            else
            {
                Q_rv_Az = 0.0;
                Q_rv_r = Q_rv_Az;
            }
        }

        /// <summary>
        /// Rebuilds the plane triangle from the control points. If two control points coincide, it
        /// sets FError to 101 and stops before the betas and vertices are computed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal protected override void datumChanged(
                                      )
        {
            int index;
            int next;
            base.datumChanged();
            index = 0;
            do
            {
                // Longitudes become offsets from the central meridian. Every later longitude
                // difference is taken between values shifted in the same way.
                Q_c[index].Longitude = utAdjlon(Q_c[index].Longitude - CentralLongitude);
                Q_c[index].cosphi = Math.Cos(Q_c[index].Latitude);
                Q_c[index].sinphi = Math.Sin(Q_c[index].Latitude);

                index++;
            }
            while (index != 3);

            // Side i runs from point i to the next point, with point 2 wrapping to point 0. Its
            // length and azimuth are stored on point i.
            index = 0;
            do
            {
                if (index == 2)
                {
                    next = 0;
                }
                else
                {
                    next = index + 1;
                }

                ComputeSideAngle(
                    Q_c[next].Latitude - Q_c[index].Latitude,
                    Q_c[index].cosphi,
                    Q_c[index].sinphi,
                    Q_c[next].cosphi,
                    Q_c[next].sinphi,
                    Q_c[next].Longitude - Q_c[index].Longitude);
                Q_c[index].VectorRadius = Q_rv_r;
                Q_c[index].VectorAzimuth = Q_rv_Az;
                // A zero side means two control points coincide, so no triangle can be built.
                if (Q_c[index].VectorRadius == 0.0)
                {
                    FError = 101;
                    return;
                }

                index++;
            }
            while (index != 3);

            // ComputeBeta(a, b, c) gives the plane angle between sides a and b, opposite side c.
            // Beta 0 uses sides 0 and 2 opposite side 1, which is the angle at vertex 0. Beta 1
            // uses sides 0 and 1 opposite side 2, which is the angle at vertex 1.
            Q_beta_0 = ComputeBeta(this, Q_c[0].VectorRadius, Q_c[2].VectorRadius, Q_c[1].VectorRadius);
            Q_beta_1 = ComputeBeta(this, Q_c[0].VectorRadius, Q_c[1].VectorRadius, Q_c[2].VectorRadius);
            Q_beta_2 = Math.PI - Q_beta_0;
            // Side 0 is laid horizontally and centred on X = 0, so vertices 0 and 1 share one Y.
            // Vertex 2 is reached from vertex 0 along side 2 at angle beta 0 and lands on Y = 0.
            // Example: side 0 = 2, side 2 = 1 and beta 0 = π/3 give vertices (-1, 0.866), (1,
            // 0.866) and (-0.5, 0).
            Q_c[1].PointY = Q_c[2].VectorRadius * Math.Sin(Q_beta_0);
            Q_c[0].PointY = Q_c[1].PointY;
            Q_p_y = 2.0 * Q_c[0].PointY;
            Q_c[2].PointY = 0.0;
            Q_c[1].PointX = 0.5 * Q_c[0].VectorRadius;
            Q_c[0].PointX = -(Q_c[1].PointX);
            Q_c[2].PointX = Q_c[0].PointX + Q_c[2].VectorRadius * Math.Cos(Q_beta_0);
            Q_p_x = Q_c[2].PointX;
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
                              ref DRAROVEL_Point3D _coords
                            )
        {
            // Each control point gives its distance and relative azimuth to the input. The input
            // is then placed from each vertex in turn, and the result is the average of the three
            // placements.
            int index;
            double coslam;
            double sinlam;
            ProjectionSupport.ProjectionPair[] vectors = new ProjectionSupport.ProjectionPair[3];

            // InLatitude and InLongitude are read after projectPre. ProjectedX and ProjectedY are
            // handed to projectPost at the end.
            projectPre(_coords);

            // These hold the sine and cosine of the input latitude, passed as the second point of
            // each side computation.
            sinlam = Math.Sin(InLatitude);
            coslam = Math.Cos(InLatitude);
            index = 0;
            do
            {
                ComputeSideAngle(
                    InLatitude - Q_c[index].Latitude,
                    Q_c[index].cosphi,
                    Q_c[index].sinphi,
                    coslam,
                    sinlam,
                    InLongitude - Q_c[index].Longitude);
                vectors[index].FirstValue = Q_rv_r;
                vectors[index].SecondValue = Q_rv_Az;
                // The input coincides with this control point, so the loop stops and index selects
                // that point.
                if (vectors[index].FirstValue == 0.0)
                {
                    break;
                }

                // The azimuth is made relative to the side leaving this control point. Its sign
                // then tells which side of that edge the input lies on.
                vectors[index].SecondValue = utAdjlon(vectors[index].SecondValue - Q_c[index].VectorAzimuth);
                index++;
            }
            while (index != 3);

            // On a control point hit, its vertex is returned directly. This skips the vertex-angle
            // formula, which would divide by a zero distance.
            if (index < 3)
            {
                ProjectedX = Q_c[index].PointX;
                ProjectedY = Q_c[index].PointY;
            }
            else
            {
                // The sum starts from the sum of all vertices. Adding each offset and dividing by
                // three then averages the three vertex-plus-offset estimates.
                ProjectedX = Q_p_x;
                ProjectedY = Q_p_y;
                index = 0;
                do
                {
                    int next;
                    double angle;
                    if (index == 2)
                    {
                        next = 0;
                    }
                    else
                    {
                        next = index + 1;
                    }

                    // This is the plane angle at the control point between its side and the line
                    // to the input. The triangle used has the side length, the distance to the
                    // input, and the next point's distance to the input.
                    angle = ComputeVertexAngle(this, Q_c[index].VectorRadius, vectors[index].FirstValue, vectors[next].FirstValue);
                    // A negative relative azimuth puts the input on the other side of the edge, so
                    // the angle is mirrored.
                    if (vectors[index].SecondValue < 0.0)
                    {
                        angle = -angle;
                    }

                    switch (index)
                    {
                        // Side 0 leaves vertex 0 along +X. The offset is rotated from +X, with Y
                        // going downward toward vertex 2.
                        case 0:
                            ProjectedX = ProjectedX + vectors[index].FirstValue *
                                          Math.Cos(angle);
                            ProjectedY = ProjectedY - vectors[index].FirstValue *
                                          Math.Sin(angle);
                            break;
                        // The edge from vertex 1 to vertex 2 lies beta 1 below -X. The offset is
                        // rotated back from that edge by the vertex angle.
                        case 1:
                            angle = Q_beta_1 - angle;
                            ProjectedX = ProjectedX - vectors[index].FirstValue *
                                          Math.Cos(angle);
                            ProjectedY = ProjectedY - vectors[index].FirstValue *
                                          Math.Sin(angle);
                            break;
                        // With a zero vertex angle, the direction is π minus beta 0, which points
                        // from vertex 2 back to vertex 0.
                        case 2:
                            angle = Q_beta_2 - angle;
                            ProjectedX = ProjectedX + vectors[index].FirstValue *
                                          Math.Cos(angle);
                            ProjectedY = ProjectedY + vectors[index].FirstValue *
                                          Math.Sin(angle);
                            break;
                    }

                    index++;
                }
                while (index != 3);
                // Averages the three estimates.
                ProjectedX = ProjectedX * (1.0 / 3.0);
                ProjectedY = ProjectedY * (1.0 / 3.0);
            }
            projectPost(ref _coords);
        }

        /// <summary>
        /// Forces the GisCsProjections class constructor to run before this type is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjChamberlinTrimetric(
                                    )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }

        /// <summary>
        /// Plane law of cosines: acos((a² + b² - c²) / (2ab)), the angle between sides a and b.
        /// Example: sides 3, 4 and 5 give acos(0) = π/2. Sides a and b must be nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double ComputeBeta(
                       [System.Runtime.InteropServices.In] DRAROVEL_CSProjChamberlinTrimetric projection,
                       double sideA,
                       double sideB,
                       double sideC
                     )
        {
            return projection.utAacos((0.5 * (sideA * sideA + sideB * sideB - sideC * sideC)) / (sideA * sideB));
        }

        /// <summary>
        /// Same formula as ComputeBeta, applied per input point. The early exit on a control point
        /// hit keeps the input distance nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double ComputeVertexAngle(
                       [System.Runtime.InteropServices.In] DRAROVEL_CSProjChamberlinTrimetric projection, 
                       double sideA,
                       double sideB,
                       double sideC
                     )
        {
            return projection.utAacos((0.5 * (sideA * sideA + sideB * sideB - sideC * sideC)) / (sideA * sideB));
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract"/>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules",
            "SA1600:Elements should be documented", Justification = "<Pending>"),
        System.Runtime.InteropServices.ComVisible(false),
        System.CLSCompliant(false)]
        public class ChamberlinFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Records the projection's type handle and its parent descriptor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ChamberlinFactory(
                      )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjChamberlinTrimetric).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            /// <summary>
            /// The single descriptor, assigned in the static constructor.
            /// </summary>
            public static DRAROVEL_CSProjChamberlinTrimetric.ChamberlinFactory Instance277;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ChamberlinFactory(
                    )
            {
                // Running the projection's class constructor here in turn triggers the
                // GisCsProjections class constructor.
                Instance277 = new DRAROVEL_CSProjChamberlinTrimetric.ChamberlinFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjChamberlinTrimetric).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override System.Object CreateAbstract(
                          [System.Runtime.InteropServices.In] int _epsg,
                          [System.Runtime.InteropServices.In] System.String _wkt
                        )
            {
                // Each call builds a new projection, and constructor exceptions pass through to
                // the caller.
                System.Object Result =
                    new DRAROVEL_CSProjChamberlinTrimetric(_epsg, _wkt);
                return Result;
            }
        }
    }
}
