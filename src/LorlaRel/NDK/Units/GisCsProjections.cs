/*
 * Declares numeric identifiers for map projections and a small set of error codes, and hands out
 * one shared projection list object. CSProjList creates the cached DRAROVEL_CSProjList on its
 * first call and returns that same object afterwards, and MakeComplex builds a DRAROVEL_Complex
 * value from two doubles. Calling CSProjList triggers the static constructor, so
 * RegisterProjections runs before CSProjList's body creates the list. GisCsFactory has the same
 * shape: its static constructor calls RegisterFactories.
 */
namespace LorlaRel.NDK.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// Sealed, with only static members and constants, so callers use it by its type name. Reading
    /// one of its constants is resolved at compile time and does not run the static constructor;
    /// only a method call such as CSProjList or MakeComplex, or a read of the static field, does.
    /// </summary>
    public sealed class GisCsProjections
    {
        /// <summary>
        /// Codes from 1024 up to 9841 are typed ushort, which holds values up to 65535. The
        /// 810001-and-up codes further down would not fit and are uint. Both types widen implicitly
        /// to uint, so a single uint variable or comparison can hold either group.
        /// </summary>
        public const ushort CSPROJ_Popular_Visualisation_Pseudo_Mercator = 1024;
        public const ushort CSPROJ_Lambert_Azimuthal_Equal_Area_Spherical = 1027;
        public const ushort CSPROJ_Equidistant_Cylindrical = 1028;
        public const ushort CSPROJ_Equidistant_Cylindrical_Spherical = 1029;
        public const ushort CSPROJ_Lambert_Conformal_Conic_1SP = 9801;
        public const ushort CSPROJ_Lambert_Conformal_Conic_2SP = 9802;
        public const ushort CSPROJ_Lambert_Conformal_Conic_2SP_Belgium = 9803;
        public const ushort CSPROJ_Mercator_1SP = 9804;
        public const ushort CSPROJ_Mercator = 9805;
        public const ushort CSPROJ_Cassini_Soldner = 9806;
        public const ushort CSPROJ_Transverse_Mercator = 9807;
        public const ushort CSPROJ_Oblique_Stereographic = 9809;
        public const ushort CSPROJ_Polar_Stereographic = 9810;
        public const ushort CSPROJ_New_Zealand_Map_Grid = 9811;
        public const ushort CSPROJ_Hotine_Oblique_Mercator_Azimuth_Natural_Origin = 9812;
        public const ushort CSPROJ_Swiss_Oblique_Mercator = 9814;
        public const ushort CSPROJ_Hotine_Oblique_Mercator_Azimuth_Center = 9815;
        public const ushort CSPROJ_Polyconic = 9818;
        /// <summary>
        /// Declaration order is not numeric order: 9817 comes after 9818. The values also skip
        /// numbers, such as 1025, 1026 and 9808. Code must not find a code from its position in
        /// this list or assume the next number exists.
        /// </summary>
        public const ushort CSPROJ_Lambert_Near_Conformal_Conic = 9817;
        public const ushort CSPROJ_Krovak = 9819;
        public const ushort CSPROJ_Azimuthal_Equal_Area = 9820;
        public const ushort CSPROJ_Lambert_Azimuthal_Equal_Area = 9821;
        public const ushort CSPROJ_Albers = 9822;
        public const ushort CSPROJ_Plate_Carree = 9823;
        public const ushort CSPROJ_Polar_Stereographic_B = 9829;
        public const ushort CSPROJ_Polar_Stereographic_C = 9830;
        public const ushort CSPROJ_Mercator_1SP_Spherical = 9841;
        /// <summary>
        /// This group also has gaps, for example 810010, 810023, 810029 and 810043 are not
        /// declared. A loop from 810001 upward would therefore hit undeclared values.
        /// </summary>
        public const uint CSPROJ_Albers_Conic_Equal_Area = 810001;
        public const uint CSPROJ_Lambert = 810002;
        public const uint CSPROJ_Azimuthal_Equidistance = 810003;
        public const uint CSPROJ_Airy = 810004;
        public const uint CSPROJ_Aitof = 810005;
        public const uint CSPROJ_Winkel_Tripel = 810006;
        public const uint CSPROJ_August_Epicycloidal = 810007;
        public const uint CSPROJ_Bonne = 810008;
        public const uint CSPROJ_Werner = 810009;
        public const uint CSPROJ_Central_Cylindrical = 810011;
        public const uint CSPROJ_Cylindrical_Equal_Area = 810012;
        public const uint CSPROJ_Behrmann = 810013;
        public const uint CSPROJ_Gall_Orthographic = 810014;
        public const uint CSPROJ_Eckert_I = 810015;
        public const uint CSPROJ_Eckert_II = 810016;
        public const uint CSPROJ_Eckert_III = 810017;
        public const uint CSPROJ_Putnins_P1 = 810018;
        public const uint CSPROJ_Wagner_VI = 810019;
        public const uint CSPROJ_Kavraisky_VII = 810020;
        public const uint CSPROJ_Eckert_IV = 810021;
        public const uint CSPROJ_Eckert_V = 810022;
        public const uint CSPROJ_Equidistant_Conic = 810024;
        public const uint CSPROJ_Sinusoidal = 810025;
        public const uint CSPROJ_Eckert_VI = 810026;
        public const uint CSPROJ_Flat_Polar_Sinusoidal = 810027;
        public const uint CSPROJ_Gnomic = 810028;
        public const uint CSPROJ_Larrivee = 810030;
        public const uint CSPROJ_Lambert_Conformal_Conic = 810031;
        public const uint CSPROJ_Loximuthal = 810032;
        public const uint CSPROJ_Mercator_2SP = 810033;
        public const uint CSPROJ_Miller_Cylindrical = 810034;
        public const uint CSPROJ_Miller_Oblated_Stereographic = 810035;
        public const uint CSPROJ_Lee_Oblated_Stereographic = 810036;
        public const uint CSPROJ_GS48 = 810037;
        public const uint CSPROJ_GS50 = 810038;
        public const uint CSPROJ_Modified_Stererographics_For_Alaska = 810039;
        public const uint CSPROJ_Mollweide = 810040;
        public const uint CSPROJ_Wagner_IV = 810041;
        public const uint CSPROJ_Wagner_V = 810042;
        public const uint CSPROJ_Hotine_Oblique_Mercator_Two_Point = 810044;
        public const uint CSPROJ_Hotine_Oblique_Mercator = 810045;
        public const uint CSPROJ_Euler = 810047;
        public const uint CSPROJ_Tissot = 810048;
        public const uint CSPROJ_Murdoch_I = 810049;
        public const uint CSPROJ_Murdoch_II = 810050;
        public const uint CSPROJ_Murdoch_III = 810051;
        public const uint CSPROJ_Vitkovsky_I = 810052;
        public const uint CSPROJ_Perspective_Conic = 810053;
        public const uint CSPROJ_Stereographic = 810054;
        public const uint CSPROJ_Universal_Polar_Stereographic = 810056;
        public const uint CSPROJ_Double_Stereographic = 810057;
        public const uint CSPROJ_Orthographic = 810058;
        public const uint CSPROJ_Polyconic_American = 810059;
        public const uint CSPROJ_Robinson = 810060;
        public const uint CSPROJ_Oblique_Mercator = 810061;
        public const uint CSPROJ_Gauss_Kruger = 810062;
        public const uint CSPROJ_Universal_Transverse_Mercator = 810063;
        public const uint CSPROJ_Equidistant_Two_Point = 810064;
        public const uint CSPROJ_van_der_Grinten_I = 810065;
        public const uint CSPROJ_van_der_Grinten_II = 810066;
        public const uint CSPROJ_van_der_Grinten_III = 810067;
        public const uint CSPROJ_van_der_Grinten_IV = 810068;
        public const uint CSPROJ_Wagner_II = 810069;
        public const uint CSPROJ_Wagner_III = 810070;
        public const uint CSPROJ_Wagner_VII = 810071;
        public const uint CSPROJ_Winkel_I = 810072;
        public const uint CSPROJ_Winkel_II = 810073;
        public const uint CSPROJ_Oblique_Cylindrical_Equal_Area_Azimuth = 810074;
        public const uint CSPROJ_Oblique_Cylindrical_Equal_Area_Area_Two_Point = 810075;
        public const uint CSPROJ_Oblated_Equal_Area = 810076;
        public const uint CSPROJ_Bacon_Globular = 810078;
        public const uint CSPROJ_Apian_Globular_I = 810079;
        public const uint CSPROJ_Ortelius_Oval = 810080;
        public const uint CSPROJ_Bipolar_Conic = 810081;
        public const uint CSPROJ_Boggs_Eumorphic = 810082;
        public const uint CSPROJ_Collignon = 810083;
        public const uint CSPROJ_Craster_Parabolic = 810084;
        public const uint CSPROJ_Fahey = 810085;
        public const uint CSPROJ_Foucaut_Sinusoidal = 810086;
        public const uint CSPROJ_Ginsburg_VIII = 810087;
        public const uint CSPROJ_Gall_Stereographic = 810088;
        public const uint CSPROJ_Lagrange = 810089;
        public const uint CSPROJ_Hammer = 810090;
        public const uint CSPROJ_Hatano = 810091;
        public const uint CSPROJ_Laskowski = 810092;
        public const uint CSPROJ_Flat_Polar_Quartic = 810093;
        public const uint CSPROJ_Flat_Polar_Parabolic = 810094;
        public const uint CSPROJ_Flat_Polar_Sine_2 = 810095;
        public const uint CSPROJ_Putnins_P2 = 810096;
        public const uint CSPROJ_Putnins_P3 = 810097;
        public const uint CSPROJ_Putnins_P3p = 810098;
        public const uint CSPROJ_Putnins_P4p = 810099;
        public const uint CSPROJ_Werenskiold_I = 810100;
        public const uint CSPROJ_Putnins_P5 = 810101;
        public const uint CSPROJ_Putnins_P5p = 810102;
        public const uint CSPROJ_Putnins_P6 = 810103;
        public const uint CSPROJ_Putnins_P6p = 810104;
        public const uint CSPROJ_Rectangular_Polyconic = 810105;
        public const uint CSPROJ_Kavraisky_V = 810106;
        public const uint CSPROJ_Quartic_Authalic = 810107;
        public const uint CSPROJ_Flat_Polar_Sine_1 = 810108;
        public const uint CSPROJ_Foucaut_Pseudocylindrical = 810109;
        public const uint CSPROJ_Transverse_Central_Cylindrical = 810110;
        public const uint CSPROJ_Transverse_Cylindrical_Equal_Area = 810111;
        public const uint CSPROJ_Urmaev_V = 810112;
        public const uint CSPROJ_Urmaev_Flat_Polar_Sinusoidal = 810113;
        public const uint CSPROJ_Wagner_I = 810114;
        public const uint CSPROJ_Nell = 810115;
        public const uint CSPROJ_Nell_Hammer = 810116;
        public const uint CSPROJ_Nicolosi_Globular = 810117;
        public const uint CSPROJ_Goode_Homolosine = 810118;
        public const uint CSPROJ_International_Map_World_Polyconic = 810119;
        public const uint CSPROJ_Chamberlin_Trimetric = 810120;
        public const uint CSPROJ_Laborde_Madagaskar = 810121;
        public const uint CSPROJ_Landsat = 810122;
        public const uint CSPROJ_MGRS = 810123;
        public const uint CSPROJ_F16GRS = 810124;
        public const uint CSPROJ_GEOREF = 810125;
        public const uint CSPROJ_Equal_Area_Cylindrical = 810126;
        public const uint CSPROJ_Mercator_1SP_Google = 810127;
        public const uint CSPROJ_Kavraisky_VI = 810128;
        public const uint CSPROJ_Geocentric = 810129;
        /// <summary>
        /// Byte codes where ERROR_CLEAR is 0 and the declared failures run from 100 to 103. A
        /// nonzero test therefore separates the clear result from each listed error. Example:
        /// ERROR_NOTONSPHERE is 102, which is nonzero.
        /// </summary>
        public const byte ERROR_CLEAR = 0;
        public const byte ERROR_UNSOLVABLE = 100;
        public const byte ERROR_WRONGPARAMS = 101;
        public const byte ERROR_NOTONSPHERE = 102;
        public const byte ERROR_NOBOUNDING = 103;
        /// <summary>
        /// Shared by every caller through the class, and null until CSProjList first assigns it. It
        /// is internal, so other code in the assembly can replace it or set it back to null. After
        /// a reset to null, the next CSProjList call builds a new list.
        /// </summary>
        internal static DRAROVEL_CSProjList CachedProjectionList;

        /// <summary>
        /// The runtime runs this at most once per application domain, before the first static
        /// method call or static field read. Constant reads do not trigger it.
        /// </summary>
        static GisCsProjections()
        {
            GisCsProjections.RegisterProjections();
        }

        /// <summary>
        /// DRAROVEL_Complex must be a struct, because its fields are set on an unassigned local. C#
        /// will not compile the return unless every instance field is assigned, so any field added
        /// to that type must also be set here. For example, MakeComplex(3, -4) gives 3 - 4i,
        /// returned by value.
        /// </summary>
        internal static DRAROVEL_Complex MakeComplex(double a, double b)
        {
            DRAROVEL_Complex c;

            c.Real = a;
            c.Imaginary = b;
            return c;
        }

        /// <summary>
        /// Lazily creates the list and then always hands back the cached reference. Example: two
        /// calls return the same object, so a change made through the first result is visible
        /// through the second. A new list is built only when the field is null.
        /// </summary>
        public static DRAROVEL_CSProjList CSProjList()
        {
            // The null check means an instance already stored in the field, whether by an earlier
            // call or by other code in the assembly, is kept rather than replaced.
            if (GisCsProjections.CachedProjectionList == null)
            {
                GisCsProjections.CachedProjectionList = new DRAROVEL_CSProjList();
            }

            DRAROVEL_CSProjList a;

            a = GisCsProjections.CachedProjectionList;
            return a;
        }

        /// <summary>
        /// Public, so callers can invoke it directly even though the static constructor has already
        /// called it once.
        /// </summary>
        public static void RegisterProjections()
        {
        }
    }
}
namespace LorlaRel.NDK.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// Holds no fields or constants. Its only behaviour is the static constructor calling
    /// RegisterFactories before the first access to a static member.
    /// </summary>
    public sealed class GisCsFactory
    {
        /// <summary>
        /// The first call to RegisterFactories from outside runs this constructor first. That means
        /// RegisterFactories runs once from here and then again for the outside call.
        /// </summary>
        static GisCsFactory()
        {
            GisCsFactory.RegisterFactories();
        }

        /// <summary>
        /// Public, like RegisterProjections, so it can be called again after the static
        /// constructor's call. Anything placed here must tolerate running more than once.
        /// </summary>
        public static void RegisterFactories()
        {
        }
    }
}
