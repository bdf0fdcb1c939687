using System;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using ttkRect = System.Drawing.Rectangle;
using drarovelPoint = LorlaRel.NDK.DRAROVEL_Point;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Class used as a storage for ellipsoid identifiers.
    /// </summary>
    public class DRAROVEL_CSMapinfoEllipsoidMap : DRAROVEL_CSAbstractList
    {
        /// <inheritdoc/>
        public override void Init()
        {
            // Each entry pairs a numeric code with the exact name text used in the mapping format.
            // The names are compared as literal strings, so they must stay untranslated and
            // unchanged in spelling, spacing and punctuation.
            Add(GisCsMapInfo.CreateCoordinateSystem(7001, "Airy")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7002, "Australian National")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7041, "Australian National 2")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7003, "Bessel 1841")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7004, "Bessel 1841 (Namibia)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7005, "Clarke 1866")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7046, "Clarke 1880 IGN")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7007, "Everest 1830")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7008, "Fisher-60")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7009, "Fisher-68")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7012, "GRS1967")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7013, "GRS1980")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7011, "Helmert-1906")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7014, "Hough-1960")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7010, "Hugh-1960")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7016, "International 1924")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7015, "International-67")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7044, "Krassovsky")); // do not localize
            // This entry and the next both map to 7018. Codes repeat across this table while names
            // do not, so going from code to name can match more than one entry.
            Add(GisCsMapInfo.CreateCoordinateSystem(7018, "NAD-27 (Continental US, and ellipsoid is Clark 1866)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7018, "NAD-27 for DMA")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(905002, "NAD-83")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(905004, "NAD-83-HARN")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(905003, "NAD-83-Passive")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7036, "NWL#%PE")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7019, "OSU 86F (Fixes WGS-84 errors)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7022, "OSU 91A (Fixes NAD-83 error")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7020, "PZ-90")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7053, "Placeholder 14 (Use if required)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7049, "Placeholder 13")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7021, "SAD-69")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7022, "Sphere (Radius = Rsp2Minor)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7024, "South-American 1969")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7025, "Sphere")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7043, "Sphere (Radius = Rsp1Minor)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7032, "Struve-1860")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7033, "Walbeck")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7027, "War-Office")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7054, "Use if above ellipsoid is spherical (Radius = Rsp3Minor)")); // do not localize
            // The "(2)" suffix keeps this name distinct from the earlier "Bessel 1841" entry while
            // both map to code 7003. Other "(2)" entries below follow the same pattern.
            Add(GisCsMapInfo.CreateCoordinateSystem(7003, "Bessel 1841 (2)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7052, "Use if above ellipsoid is spherical (Radius = Rsp4Minor)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7028, "WGS-72 (Transit World Geodetic System)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(905005, "WGS-72BE (The ellipsoid is defined in NIMA TR8350.2, Third Edition, 1997)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7030, "WGS-84")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7025, "Sphere (2)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7043, "Sphere (Radius = Rsp1Minor) (2)")); // do not localize
            // Both of these entries use 7030, the same code as "WGS-84".
            Add(GisCsMapInfo.CreateCoordinateSystem(7030, "Use if values still undefined")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(7030, "Use if values still undefined (2)")); // do not localize
        }

        /// <summary>
        ///   Factory creating ellipsoid maps.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class EllipsoidMapFactory : DRAROVEL_CSAbstractList.AbstractListMetaclass
        {
            /// <summary>
            /// A shared factory instance, so callers can create lists without constructing a new
            /// factory each time.
            /// </summary>
            public static EllipsoidMapFactory SharedInstance = new EllipsoidMapFactory();

            public EllipsoidMapFactory()
            {
                // The type handle ties this factory to the ellipsoid list, so instances it reports
                // belong to that type.
                FInstanceTypeHandle = typeof(DRAROVEL_CSMapinfoEllipsoidMap).TypeHandle;
                // Links this factory to the base list factory as its parent.
                FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
            }

            /// <summary>
            /// Returns a new, separate list each time. No instance is cached or shared.
            /// </summary>
            public virtual object NewInstance()
            {
                return new DRAROVEL_CSMapinfoEllipsoidMap();
            }
        }
    }

    /// <summary>
    ///   Class used as a storage for unit identifiers.
    /// </summary>
    public class DRAROVEL_CSMapinfoUnitsMap : DRAROVEL_CSAbstractList
    {
        /// <inheritdoc/>
        public override void Init()
        {
            // The angular units come first, then the linear ones. Each name maps to one code, but
            // a code may appear under several names.
            Add(GisCsMapInfo.CreateCoordinateSystem(9036, "Degree")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9002, "Degree (Supplier to define representation)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9037, "Degree/100")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9001, "Metre")); // do not localize
            // Two spellings of the survey foot both map to 9003, so either form read from a
            // definition gives the same code.
            Add(GisCsMapInfo.CreateCoordinateSystem(9003, "US survey foot")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9003, "Foot (us survey)")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9030, "Nautical Mile")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9039, "British Ind ft")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9038, "British Ind Links")); // do not localize
            Add(GisCsMapInfo.CreateCoordinateSystem(9093, "British Ind Chains")); // do not localize
        }

        /// <summary>
        ///   Factory creating unit maps.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class UnitsMapFactory : DRAROVEL_CSAbstractList.AbstractListMetaclass
        {
            /// <summary>
            /// A shared factory instance, so callers can create unit lists without constructing a
            /// new factory each time.
            /// </summary>
            public static UnitsMapFactory SharedInstance = new UnitsMapFactory();

            public UnitsMapFactory()
            {
                // The type handle ties this factory to the units list, so instances it reports
                // belong to that type.
                FInstanceTypeHandle = typeof(DRAROVEL_CSMapinfoUnitsMap).TypeHandle;
                FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
            }

            /// <summary>
            /// Returns a new, separate units list each time.
            /// </summary>
            public virtual object NewInstance()
            {
                return new DRAROVEL_CSMapinfoUnitsMap();
            }
        }
    }
}
