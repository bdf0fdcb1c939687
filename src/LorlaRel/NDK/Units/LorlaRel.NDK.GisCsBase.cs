/*
 * Provides static coordinate-system support: a counter that hands out custom identifiers,
 * comparers that order definitions by EPSG code or WKT text, a 3x3 matrix inverse, and routines
 * that fill unit and prime-meridian lists with fixed code, name and factor entries. The static
 * constructor prepares the runtime and the units it depends on, seeds the id counter, and then
 * calls Warmup. The fill routines share one pattern. An entry point wraps the caller's list in a
 * holder, and helper methods take that holder by ref, copy it to a local, add entries to the list
 * through it, and then assign the local back. Within InitializeUnits the helpers run in a fixed
 * order, because later steps name codes that earlier steps add.
 */
namespace LorlaRel.NDK.Units {
    using System                              ;
    using System.Collections.Generic          ;
    using System.Runtime.InteropServices      ;
    using System.Runtime.CompilerServices     ;
    using Borland.Vcl                         ;
    using Borland.Vcl.Units                   ;
    using LorlaRel.NDK;
    using App.Datums;

/// <summary>
/// An abstract Coordinate System base.
/// </summary>
public sealed partial class GisCsBase
{
  /// <summary>
  /// Sets up shared state once per application domain, in a fixed order: runtime initializer first,
  /// then the id counter seed, then the class constructors of the units this code calls into, and
  /// finally Warmup.
  /// </summary>
  static GisCsBase()
  {
    // Runs before anything else so that the runtime is ready when the dependent units' class
    // constructors are forced below.
    Bootstrap.RuntimeInitializer.Initialize();
    RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
    // Seeds the counter that NextCustomId advances. The first negative id passed in after startup
    // receives 7000001, the next one 7000002, and so on.
    lastCustomId = 7000000 ;
      // Forces the System, Classes, SysUtils, Math and Contnrs units, plus GisResource and
      // GisDefs, to initialize now rather than on first use, so they are ready before Warmup runs.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System ).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes ).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils ).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math ).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(GisResource ).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs ).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(GisDefs ).TypeHandle);
// Runs last, after every forced class constructor above has completed.
Warmup();
}

/// <summary>
/// Returns positive and zero ids unchanged. Any negative id is replaced by a newly allocated custom
/// id taken from lastCustomId, so callers can pass a negative value to mean "assign one for me".
/// For example, id 4326 returns 4326, id 0 returns 0, and id -1 returns lastCustomId + 1 and leaves
/// the counter at that value.
/// </summary>
internal static int NextCustomId(
            [In] int id
         )
{
            try {
      // The positive and zero branches return the same thing. Only a negative input reaches the
      // counter.
      if     ( id > 0 )   return id ;
   else  if  ( id == 0 )  return id ;
   else  { lastCustomId++;  return lastCustomId; }
            }
            finally {}         
}

/// <summary>
/// Orders two definitions ascending by EPSG code, returning 1, -1 or 0 for use as a comparer. Both
/// arguments are cast to DRAROVEL_CSAbstract, so any other type throws InvalidCastException.
/// </summary>
internal static int CompareByEpsg(
            [In]  Object first, [In]  Object second
         )
{
            try {
          // Each argument is cast again for every comparison. For example, EPSG 4326 against 3857
          // returns 1, and 3857 against 4326 returns -1. Equal codes return 0, so their relative
          // order is left to the sort that uses this comparer.
          if     ( ( ((DRAROVEL_CSAbstract)(first)).EPSG ) > ( ((DRAROVEL_CSAbstract)(second)).EPSG ) )  return 1;
    else  if  ( ( ((DRAROVEL_CSAbstract)(first)).EPSG ) < ( ((DRAROVEL_CSAbstract)(second)).EPSG ) )  return -1;
    else   return 0;
            }
            finally {}         
}

/// <summary>
/// Orders two definitions by their WKT text for use as a comparer. Both arguments are cast to
/// DRAROVEL_CSAbstract, so any other type throws InvalidCastException.
/// </summary>
internal static int CompareByWkt(
            [In]  Object first, [In]  Object second
         )
{
            try {
// SysUtils.CompareText compares case-insensitively and returns a negative, zero or positive value,
// not necessarily -1 or 1. Two WKT strings that differ only in letter case compare as equal.
return SysUtils.CompareText( ((DRAROVEL_CSAbstract)(first)).WKT, ((DRAROVEL_CSAbstract)(second)).WKT ); 
            }
            finally {}         
}

/// <summary>
/// Computes the inverse of the top-left 3x3 block by dividing the adjugate (the transposed cofactor
/// matrix) by the determinant. The input must have both dimensions of at least 3, or indexing
/// throws. The input is only read.
/// </summary>
internal static double[,] Invert3x3(
            [In]  double[,] matrix
         )
{
  double   determinant   ;
  // The result starts as all zeros. It stays that way when the determinant is zero, so callers
  // receive a zero matrix instead of an exception for a singular input.
  double[,]  inverse = new double[3,3] ;
            try {
  // Cofactor expansion down the first column. For diag(2,4,5): 2*(5*4 - 0) - 0 + 0 = 40.
  determinant = ( matrix[0,0] * ( matrix[2,2] * matrix[1,1] - matrix[2,1] * matrix[1,2] ) ) - ( matrix[1,0] *
         ( matrix[2,2] * matrix[0,1] - matrix[2,1] * matrix[0,2] ) ) + ( matrix[2,0] * ( matrix[1,2] *
         matrix[0,1] - matrix[1,1] * matrix[0,2] ) )  ;
  // Only an exact zero is rejected. A nearly singular matrix passes this test and yields very
  // large entries. A NaN determinant also passes, which fills the result with NaN.
  if  ( ( determinant != 0 ) )  {
                                    // Each entry is a signed 2x2 minor taken with rows and columns
                                    // swapped, which is what transposes the cofactors. For
                                    // diag(2,4,5) this entry is 20/40 = 0.5. Entry [1,1] is 10/40
                                    // = 0.25, entry [2,2] is 8/40 = 0.2, and every off-diagonal
                                    // entry is 0.
                                    inverse[  0  , (  0  )] =                                                   
                                                          (  ( matrix[2,2] * matrix[1,1] - matrix[2,1] * matrix[1,2] )
                                                             ) /
                                                          determinant ;
                                   inverse[  0  , (  1  )] =                                                   
                                                          -(  ( matrix[2,2] * matrix[0,1] - matrix[2,1] * matrix[0,2] )
                                                            ) /
                                                          determinant ;
                                   inverse[  0  , (  2  )] =                                                   
                                                          (  ( matrix[1,2] * matrix[0,1] - matrix[1,1] * matrix[0,2] )
                                                             ) /
                                                          determinant ;
                                   inverse[  1  , (  0  )] =                                                   
                                                          -(  ( matrix[2,2] * matrix[1,0] - matrix[2,0] * matrix[1,2] )
                                                            ) /
                                                          determinant ;
                                   inverse[  1  , (  1  )] =                                                   
                                                          (  ( matrix[2,2] * matrix[0,0] - matrix[2,0] * matrix[0,2] )
                                                             ) /
                                                          determinant ;
                                   inverse[  1  , (  2  )] =                                                   
                                                          -(  ( matrix[1,2] * matrix[0,0] - matrix[1,0] * matrix[0,2] )
                                                            ) /
                                                          determinant ;
                                   inverse[  2  , (  0  )] =                                                   
                                                          (  ( matrix[2,1] * matrix[1,0] - matrix[2,0] * matrix[1,1] )
                                                             ) /
                                                          determinant ;
                                   inverse[  2  , (  1  )] =                                                   
                                                          -(  ( matrix[2,1] * matrix[0,0] - matrix[2,0] * matrix[0,1] )
                                                            ) /
                                                          determinant ;
                                   inverse[  2  , (  2  )] =                                                   
                                                          (  ( matrix[1,1] * matrix[0,0] - matrix[1,0] * matrix[0,1] )
                                                             ) /
                                                          determinant ;

      }
// Returns a new array on every call, either the inverse or the zero matrix.
return inverse;
            }
            finally {}         
}

/// <summary>
/// Adds the fixed table of unit entries, each given as a code, two resolved strings, a unit type
/// and a factor. The name suggests linear units only, but the table continues with angular entries
/// from 9101 onward, and both kinds go into the same list.
/// </summary>
internal static void AddLinearUnits(
            [In] ref UnitsHolder holderRef
         )
{
  // Works on a local copy and writes it back at the end, so any change to the holder itself
  // reaches the caller whether UnitsHolder is a value type or a reference type.
  UnitsHolder holder = holderRef ;
// Within the linear entries this is the one with factor 1. The other linear factors are given as
// plain numbers on the same scale.
holder.Units.Add( 9001 , Strings.ResourceStrings.ResolveString( 679598 ) , Strings.ResourceStrings.ResolveString( 679612 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , 1 );
         holder.Units.Add( 9002 , Strings.ResourceStrings.ResolveString( 679618 ) , Strings.ResourceStrings.ResolveString( 679658 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3048 ) );
         holder.Units.Add( 9003 , Strings.ResourceStrings.ResolveString( 679666 ) , Strings.ResourceStrings.ResolveString( 679698 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3048006096012192 ) );
         holder.Units.Add( 9005 , Strings.ResourceStrings.ResolveString( 679706 ) , Strings.ResourceStrings.ResolveString( 679734 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.304797265 ) );
        holder.Units.Add( 9014 , Strings.ResourceStrings.ResolveString( 679742 ) , Strings.ResourceStrings.ResolveString( 679758 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 1.8288 ) );
         holder.Units.Add( 9030 , Strings.ResourceStrings.ResolveString( 679768 ) , Strings.ResourceStrings.ResolveString( 679798 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , 1852 );
         holder.Units.Add( 9031 , Strings.ResourceStrings.ResolveString( 679806 ) , Strings.ResourceStrings.ResolveString( 679846 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 1.0000135965 ) );
         holder.Units.Add( 9033 , Strings.ResourceStrings.ResolveString( 679852 ) , Strings.ResourceStrings.ResolveString( 679886 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.116840233680467 ) );
         // Several factors follow from others by fixed ratios. For example, this factor is 9033's
         // factor divided by 100, and 9039, 9043, 9053, 9063 and 9302 relate to 9038, 9042, 9052,
         // 9062 and 9301 in the same way.
         holder.Units.Add( 9034 , Strings.ResourceStrings.ResolveString( 679894 ) , Strings.ResourceStrings.ResolveString( 679926 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.20116840233680466 ) );
         holder.Units.Add( 9035 , Strings.ResourceStrings.ResolveString( 679934 ) , Strings.ResourceStrings.ResolveString( 679966 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 1609.3472186944373 ) );
         holder.Units.Add( 9036 , Strings.ResourceStrings.ResolveString( 679974 ) , Strings.ResourceStrings.ResolveString( 679996 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , 1000 );
         holder.Units.Add( 9037 , Strings.ResourceStrings.ResolveString( 680004 ) , Strings.ResourceStrings.ResolveString( 680032 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.914391795 ) );
         holder.Units.Add( 9038 , Strings.ResourceStrings.ResolveString( 680040 ) , Strings.ResourceStrings.ResolveString( 680070 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.11661949 ) );
         holder.Units.Add( 9039 , Strings.ResourceStrings.ResolveString( 680078 ) , Strings.ResourceStrings.ResolveString( 680106 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.2011661949 ) );
         holder.Units.Add( 9040 , Strings.ResourceStrings.ResolveString( 680114 ) , Strings.ResourceStrings.ResolveString( 680164 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.9143984146160288 ) );
         holder.Units.Add( 9041 , Strings.ResourceStrings.ResolveString( 680172 ) , Strings.ResourceStrings.ResolveString( 680222 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.30479947153867626 ) );
         holder.Units.Add( 9042 , Strings.ResourceStrings.ResolveString( 680230 ) , Strings.ResourceStrings.ResolveString( 680282 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.116765121552632 ) );
         holder.Units.Add( 9043 , Strings.ResourceStrings.ResolveString( 680290 ) , Strings.ResourceStrings.ResolveString( 680340 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.20116765121552632 ) );
         holder.Units.Add( 9050 , Strings.ResourceStrings.ResolveString( 680348 ) , Strings.ResourceStrings.ResolveString( 680404 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.9143992) );
         holder.Units.Add( 9051 , Strings.ResourceStrings.ResolveString( 680412 ) , Strings.ResourceStrings.ResolveString( 680468 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3047997333333333 ) );
         holder.Units.Add( 9052 , Strings.ResourceStrings.ResolveString( 680476 ) , Strings.ResourceStrings.ResolveString( 680534 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.1167824 ) );
         holder.Units.Add( 9053 , Strings.ResourceStrings.ResolveString( 680542 ) , Strings.ResourceStrings.ResolveString( 680598 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.201167824) );
         holder.Units.Add( 9060 , Strings.ResourceStrings.ResolveString( 680606 ) , Strings.ResourceStrings.ResolveString( 680662 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.9143992042898125 ) );
         holder.Units.Add( 9061 , Strings.ResourceStrings.ResolveString( 680670 ) , Strings.ResourceStrings.ResolveString( 680726 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3047997347632708 ) );
         holder.Units.Add( 9062 , Strings.ResourceStrings.ResolveString( 680734 ) , Strings.ResourceStrings.ResolveString( 680792 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.116782494375872 ) );
         holder.Units.Add( 9063 , Strings.ResourceStrings.ResolveString( 680800 ) , Strings.ResourceStrings.ResolveString( 680856 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.20116782494375873 ) );
         holder.Units.Add( 9070 , Strings.ResourceStrings.ResolveString( 680864 ) , Strings.ResourceStrings.ResolveString( 680902 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.30480083333333335 ) );
        holder.Units.Add( 9080 , Strings.ResourceStrings.ResolveString( 680910 ) , Strings.ResourceStrings.ResolveString( 680936 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.30479951024814694 ) );
         holder.Units.Add( 9081 , Strings.ResourceStrings.ResolveString( 680944 ) , Strings.ResourceStrings.ResolveString( 680980 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.30479841 ) );
         holder.Units.Add( 9082 , Strings.ResourceStrings.ResolveString( 680988 ) , Strings.ResourceStrings.ResolveString( 681024 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.3047996) );
         holder.Units.Add( 9083 , Strings.ResourceStrings.ResolveString( 681032 ) , Strings.ResourceStrings.ResolveString( 681068 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.3047995) );
         holder.Units.Add( 9084 , Strings.ResourceStrings.ResolveString( 681076 ) , Strings.ResourceStrings.ResolveString( 681102 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.9143985307444408 ) );
         holder.Units.Add( 9085 , Strings.ResourceStrings.ResolveString( 681110 ) , Strings.ResourceStrings.ResolveString( 681146 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.91439523 ) );
         holder.Units.Add( 9086 , Strings.ResourceStrings.ResolveString( 681154 ) , Strings.ResourceStrings.ResolveString( 681190 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.9143988) );
         holder.Units.Add( 9087 , Strings.ResourceStrings.ResolveString( 681198 ) , Strings.ResourceStrings.ResolveString( 681234 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.9143985 ) );
         holder.Units.Add( 9093 , Strings.ResourceStrings.ResolveString( 681242 ) , Strings.ResourceStrings.ResolveString( 681270 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 1609.344 ) );
        holder.Units.Add( 9094 , Strings.ResourceStrings.ResolveString( 681278 ) , Strings.ResourceStrings.ResolveString( 681312 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3047997101815088 ) );
         holder.Units.Add( 9095 , Strings.ResourceStrings.ResolveString( 681320 ) , Strings.ResourceStrings.ResolveString( 681358 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3048007491 ) );
         holder.Units.Add( 9096 , Strings.ResourceStrings.ResolveString( 681366 ) , Strings.ResourceStrings.ResolveString( 681378 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.9144) );
         holder.Units.Add( 9097 , Strings.ResourceStrings.ResolveString( 681386 ) , Strings.ResourceStrings.ResolveString( 681428 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.1168 ) );
         holder.Units.Add( 9098 , Strings.ResourceStrings.ResolveString( 681436 ) , Strings.ResourceStrings.ResolveString( 681476 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.201168 ) );
        holder.Units.Add( 9099 , Strings.ResourceStrings.ResolveString( 681484 ) , Strings.ResourceStrings.ResolveString( 681554 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.914398 ) );
         // Entries 9204 to 9208 pass an empty second string. The factors of 9204, 9205 and 9206
         // are 5, 2.5 and 1.25 times 9033's factor, for example 20.116840233680467 * 5 =
         // 100.584201168402335.
         holder.Units.Add( 9204 , Strings.ResourceStrings.ResolveString( 681562 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 100.58420116840233 ) );
         holder.Units.Add( 9205 , Strings.ResourceStrings.ResolveString( 681622 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 50.292100584201165 ) );
         holder.Units.Add( 9206 , Strings.ResourceStrings.ResolveString( 681682 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 25.146050292100583 ) );
         holder.Units.Add( 9207 , Strings.ResourceStrings.ResolveString( 681744 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(37.5) );
         // From here to 9211 each factor halves the one before: 25, 12.5, 6.25, 3.125.
         holder.Units.Add( 9208 , Strings.ResourceStrings.ResolveString( 681806 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , 25 );
         holder.Units.Add( 9209 , Strings.ResourceStrings.ResolveString( 681848 ) , Strings.ResourceStrings.ResolveString( 681894 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(12.5) );
         holder.Units.Add( 9210 , Strings.ResourceStrings.ResolveString( 681916 ) , Strings.ResourceStrings.ResolveString( 681962 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(6.25) );
         holder.Units.Add( 9211 , Strings.ResourceStrings.ResolveString( 681984 ) , Strings.ResourceStrings.ResolveString( 682032 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(3.125) );
         holder.Units.Add( 9300 , Strings.ResourceStrings.ResolveString( 682056 ) , Strings.ResourceStrings.ResolveString( 682126 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.3047993333333333 ) );
         holder.Units.Add( 9301 , Strings.ResourceStrings.ResolveString( 682134 ) , Strings.ResourceStrings.ResolveString( 682206 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 20.116756 ) );
         holder.Units.Add( 9302 , Strings.ResourceStrings.ResolveString( 682214 ) , Strings.ResourceStrings.ResolveString( 682284 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)( 0.20116756 ) );
        // The angular entries start here. 9101 is the angular entry with factor 1.
        holder.Units.Add( 9101 , Strings.ResourceStrings.ResolveString( 682292 ) , Strings.ResourceStrings.ResolveString( 682308 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , 1 );
         holder.Units.Add( 9102 , Strings.ResourceStrings.ResolveString( 682318 ) , Strings.ResourceStrings.ResolveString( 682334 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.017453292519943295 ) );
         holder.Units.Add( 9103 , Strings.ResourceStrings.ResolveString( 682344 ) , Strings.ResourceStrings.ResolveString( 682368 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.0002908882086657216 ) );
         holder.Units.Add( 9104 , Strings.ResourceStrings.ResolveString( 682378 ) , Strings.ResourceStrings.ResolveString( 682402 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.00000484813681109536 ) );
         // 9105 and 9106 carry identical factors under different codes.
         holder.Units.Add( 9105 , Strings.ResourceStrings.ResolveString( 682412 ) , Strings.ResourceStrings.ResolveString( 682424 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.015707963267948967 ) );
         holder.Units.Add( 9106 , Strings.ResourceStrings.ResolveString( 682436 ) , Strings.ResourceStrings.ResolveString( 682446 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.015707963267948967 ) );
        // 9109 through 9114 pass an empty second string, like the linear entries 9204 to 9208.
        holder.Units.Add( 9109 , Strings.ResourceStrings.ResolveString( 682456 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)(0.000001) );
        holder.Units.Add( 9112 , Strings.ResourceStrings.ResolveString( 682482 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.00015707963267948965 ) );
         holder.Units.Add( 9113 , Strings.ResourceStrings.ResolveString( 682520 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.0000015707963267948967 ) );
         holder.Units.Add( 9114 , Strings.ResourceStrings.ResolveString( 682558 ) , "" , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)(0.0009817477042468104) );
            // Same factor as 9102. AliasAngularUnits later links these two codes.
            holder.Units.Add( 9122 , Strings.ResourceStrings.ResolveString( 682578 ) , Strings.ResourceStrings.ResolveString( 682594 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular , (double)( 0.017453292519943295 ) );
         // Makes the holder, including its Units reference, visible to the caller again.
         holderRef = holder ;
}

/// <summary>
/// Wraps the given list in a new holder and fills it through AddLinearUnits. Entries go straight
/// into the caller's list object, so nothing is returned.
/// </summary>
internal static void RegisterLinearUnits(
            [In] DRAROVEL_CSUnitsList units
         )
{
            try {
  UnitsHolder holder = new UnitsHolder() ;
                      holder.Units = units ;
  AddLinearUnits( ref holder ) ;  
            }
            finally {}         
}

/// <summary>
/// Adds three linear entries in the 904000 range. These codes are later named as members of the
/// groups built by AddAutoUnitGroups.
/// </summary>
internal static void AddLengthUnits(
            [In] ref UnitsHolder holderRef
         )
{
  UnitsHolder holder = holderRef ;
holder.Units.Add( 904001 , Strings.ResourceStrings.ResolveString( 682604 ) , Strings.ResourceStrings.ResolveString( 682626 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.001) );
         holder.Units.Add( 904002 , Strings.ResourceStrings.ResolveString( 682634 ) , Strings.ResourceStrings.ResolveString( 682658 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.01) );
         holder.Units.Add( 904003 , Strings.ResourceStrings.ResolveString( 682666 ) , Strings.ResourceStrings.ResolveString( 682678 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear , (double)(0.0254) );
         holderRef = holder ;
}

/// <summary>
/// Adds three areal entries. 904102 and 904103 have close but distinct factors, 4046.8564224 and
/// 4046.87261, so they are separate entries.
/// </summary>
internal static void AddAreaUnits(
            [In] ref UnitsHolder holderRef
         )
{
  UnitsHolder holder = holderRef ;
holder.Units.Add( 904101 , Strings.ResourceStrings.ResolveString( 682686 ) , Strings.ResourceStrings.ResolveString( 682702 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal , 10000 );
         holder.Units.Add( 904102 , Strings.ResourceStrings.ResolveString( 682708 ) , Strings.ResourceStrings.ResolveString( 682748 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal , (double)( 4046.8564224 ) );
            holder.Units.Add( 904103 , Strings.ResourceStrings.ResolveString( 682756 ) , Strings.ResourceStrings.ResolveString( 682788 ) , DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal , (double)(4046.87261) );
         holderRef = holder ;
}

/// <summary>
/// Builds two grouped entries, each listing five member codes. The members mix codes from
/// AddLengthUnits and AddAreaUnits with codes from AddLinearUnits, such as 9001, 9036, 9003, 9096
/// and 9035.
/// </summary>
internal static void AddAutoUnitGroups(
            [In] ref UnitsHolder holderRef
         )
{
  UnitsHolder holder = holderRef ;
 // Member order is kept as written. Each array lists length codes first, then an areal code, and
 // ends on a linear code from the main table.
 holder.Units.AddAuto( 904201 , Strings.ResourceStrings.ResolveString( 682796 ) ,new  int[]{   904001 , 904002 , 9001 , 904101 , 9036} );
holder.Units.AddAuto( 904202 , Strings.ResourceStrings.ResolveString( 682812 ) ,new  int[]{   904003 , 9003 , 9096 , 904103 , 9035} );
   holderRef = holder ;
}

/// <summary>
/// Links code 9122 to code 9102. AddLinearUnits registers both with the same factor,
/// 0.017453292519943295.
/// </summary>
internal static void AliasAngularUnits(
            [In] ref UnitsHolder holderRef
         )
{
  UnitsHolder holder = holderRef ;
holder.Units.Alias( 9102 , 9122 );
   holderRef = holder ;
}

/// <summary>
/// Fills the given list with the length, area, group and alias entries, in that order. The group
/// step names 904001 to 904103, which the two earlier steps add to this same list, and the alias
/// step comes last.
/// </summary>
internal static void InitializeUnits(
            [In] DRAROVEL_CSUnitsList units
         )
{
            try {
  UnitsHolder holder = new UnitsHolder() ;
                      holder.Units = units ;
  // Must run before AddAutoUnitGroups, whose member arrays refer to the codes added here and by
  // AddAreaUnits.
  AddLengthUnits( ref holder ) ;
                                 AddAreaUnits( ref holder ) ;
                                 AddAutoUnitGroups( ref holder ) ;
                                 AliasAngularUnits( ref holder ) ;
            }
            finally {}         
}

/// <summary>
/// Adds prime meridian entries, each given as a code, a resolved name and a signed offset. Code
/// 8901 has offset 0, and the rest have negative or positive offsets on that same scale.
/// </summary>
internal static void AddPrimeMeridianData(
            [In] ref DatumHolder holderRef
         )
{
  DatumHolder holder = holderRef ;
holder.PrimeMeridians.Add( 8901 , Strings.ResourceStrings.ResolveString( 682820 ) , 0 );
         holder.PrimeMeridians.Add( 8902 , Strings.ResourceStrings.ResolveString( 682842 ) , (double)( -0.15938182862187983 ) );
         holder.PrimeMeridians.Add( 8903 , Strings.ResourceStrings.ResolveString( 682858 ) , (double)( 0.04079234439015428 ) );
         holder.PrimeMeridians.Add( 8904 , Strings.ResourceStrings.ResolveString( 682872 ) , (double)(  -1.2929559087288764) );
         holder.PrimeMeridians.Add( 8905 , Strings.ResourceStrings.ResolveString( 682888 ) , (double)( -0.06436667622345088 ) );
          holder.PrimeMeridians.Add( 8906 , Strings.ResourceStrings.ResolveString( 682904 ) , (double)( 0.21733421622250665 ) );
         holder.PrimeMeridians.Add( 8907 , Strings.ResourceStrings.ResolveString( 682916 ) , (double)( 0.1298452241431609 ) );
        holder.PrimeMeridians.Add( 8908 , Strings.ResourceStrings.ResolveString( 682928 ) , (double)( 1.8641463708519235 ) );
         holder.PrimeMeridians.Add( 8909 , Strings.ResourceStrings.ResolveString( 682946 ) , (double)( -0.3083415011856637 ) );
         holder.PrimeMeridians.Add( 8910 , Strings.ResourceStrings.ResolveString( 682960 ) , (double)( 0.07623554539479932 ) );
         holder.PrimeMeridians.Add( 8911 , Strings.ResourceStrings.ResolveString( 682980 ) , (double)( 0.31517640446193357 ) );
        holder.PrimeMeridians.Add( 8912 , Strings.ResourceStrings.ResolveString( 683002 ) , (double)( 0.41392817588920067 ) );
         holder.PrimeMeridians.Add( 8913 , Strings.ResourceStrings.ResolveString( 683018 ) , (double)( 0.187150201250297 ) );
         holderRef = holder ;
}

/// <summary>
/// Wraps the given list in a new DatumHolder and fills only its PrimeMeridians through
/// AddPrimeMeridianData. No other member of the holder is set here.
/// </summary>
internal static void LoadPrimeMeridians(
            [In] DRAROVEL_CSPrimeMeridianList meridians
         )
{
            try {
  DatumHolder holder = new DatumHolder() ;
                      holder.PrimeMeridians = meridians ;
  AddPrimeMeridianData( ref holder ) ;
            }
            finally {}         
}

 /// <summary>
 /// Last custom identifier handed out. The static constructor sets it to 7000000 and NextCustomId
 /// increments it before each use, so values only grow during a run.
 /// </summary>
 internal static int lastCustomId ;

/// <summary>
///   List of all defined Units of measure.
/// </summary>
 internal static DRAROVEL_CSUnitsList Units ;

/// <summary>
///   List of all defined Prime Meridians.
/// </summary>
 internal static DRAROVEL_CSPrimeMeridianList PrimeMeridianList ;
/// <summary>
///   List of all defined Ellipsoids.
/// </summary>
 internal static DRAROVEL_CSEllipsoidList EllipsoidList ;
/// <summary>
///   List of all defined Transformations.
/// </summary>
 internal static DRAROVEL_CSTransformList TransformList ;
/// <summary>
///   List of all defined Datums.
/// </summary>
 internal static DRAROVEL_CSDatumList DatumList ;
/// <summary>
///   List of all defined Areas.
/// </summary>
 internal static DRAROVEL_CSAreaList AreaList ;

} // GisCsBase
} // LorlaRel.NDK.Units
