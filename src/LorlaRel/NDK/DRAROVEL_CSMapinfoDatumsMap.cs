/*
 * Fills a list with coordinate-system entries, each made by GisCsMapInfo.CreateCoordinateSystem
 * from an integer EPSG-style code and a display name resolved from a numbered resource string.
 * Most codes are written out as literals. Others are computed while the list is filled, by
 * GeographicEpsgForDatum: it looks up a datum by its code, prepares a geographic system on that
 * datum and returns that system's code, or 4326 when either step yields null. The static
 * constructor forces GisCsMapInfo's class constructor first, so that unit's static state exists
 * before any entry is created. The nested DatumsMapFactory keeps one shared instance, records the
 * list type and its parent metaclass, and hands out new lists through NewInstance.
 */
namespace LorlaRel.NDK
{
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using LorlaRel.NDK.Units;


/// <summary>
///   List of MapInfo datum parameters.
/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsMapInfo")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "ExcessiveParameterListsRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "NestedBlockDepthRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "NonConstantExpressionAsCaseLabelRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "DoNotHardcodePathsRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "LongVariableNameRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Any", "ShortVariableNameRule")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
public class DRAROVEL_CSMapinfoDatumsMap : LorlaRel.NDK.DRAROVEL_CSAbstractList
{
    /// <summary>
    ///   Create a list and add all known items.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Init()
    {
        // Each line calls Add with a freshly created coordinate system, in source order, so a
        // line's place here is its entry's place in the list. The resource ids rise with that
        // order, starting at 56462, so reordering lines changes positions but not which name goes
        // with which code.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4201, Strings.ResourceStrings.ResolveString(  56462 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4205, Strings.ResourceStrings.ResolveString(  56468 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4204, Strings.ResourceStrings.ResolveString(  56474 )));
        // This entry's code is not fixed. GeographicEpsgForDatum(906231) runs during Init, so the
        // result depends on what the datum and geographic lists hold at that moment. If the datum
        // lookup or the preparation returns null, the entry gets 4326 and then carries the same
        // code as the explicit 4326 entry further down.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906231), Strings.ResourceStrings.ResolveString(  56480 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4209, Strings.ResourceStrings.ResolveString(  56486 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4210, Strings.ResourceStrings.ResolveString(  56492 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4712, Strings.ResourceStrings.ResolveString(  56498 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906212), Strings.ResourceStrings.ResolveString(  56504 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906238), Strings.ResourceStrings.ResolveString(  56510 )));
        // From here the resource ids step by 8 rather than the 6 used above. Each id is passed as
        // written, so inserting a line means choosing an id that does not collide with its
        // neighbours.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906214), Strings.ResourceStrings.ResolveString(  56518 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4202, Strings.ResourceStrings.ResolveString(  56526 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4203, Strings.ResourceStrings.ResolveString(  56534 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4714, Strings.ResourceStrings.ResolveString(  56542 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4216, Strings.ResourceStrings.ResolveString(  56550 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4218, Strings.ResourceStrings.ResolveString(  56558 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4221, Strings.ResourceStrings.ResolveString(  56566 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906216), Strings.ResourceStrings.ResolveString(  56574 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4222, Strings.ResourceStrings.ResolveString(  56582 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4717, Strings.ResourceStrings.ResolveString(  56590 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4223, Strings.ResourceStrings.ResolveString(  56598 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4672, Strings.ResourceStrings.ResolveString(  56606 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4224, Strings.ResourceStrings.ResolveString(  56614 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4225, Strings.ResourceStrings.ResolveString(  56622 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4211, Strings.ResourceStrings.ResolveString(  56630 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906218), Strings.ResourceStrings.ResolveString(  56638 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4719, Strings.ResourceStrings.ResolveString(  56646 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4230, Strings.ResourceStrings.ResolveString(  56654 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4668, Strings.ResourceStrings.ResolveString(  56662 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4233, Strings.ResourceStrings.ResolveString(  56670 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4272, Strings.ResourceStrings.ResolveString(  56678 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4036, Strings.ResourceStrings.ResolveString(  56686 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4019, Strings.ResourceStrings.ResolveString(  56694 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4675, Strings.ResourceStrings.ResolveString(  56702 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906221), Strings.ResourceStrings.ResolveString(  56710 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4254, Strings.ResourceStrings.ResolveString(  56718 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4658, Strings.ResourceStrings.ResolveString(  56726 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4738, Strings.ResourceStrings.ResolveString(  56734 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4236, Strings.ResourceStrings.ResolveString(  56742 )));
        // Code 4240 is used on this line, on the next one and again later in the list, each time
        // with its own resource name. The integer code alone therefore does not tell these entries
        // apart; only their names and positions differ.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4240, Strings.ResourceStrings.ResolveString(  56750 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4240, Strings.ResourceStrings.ResolveString(  56758 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906233), Strings.ResourceStrings.ResolveString(  56766 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4725, Strings.ResourceStrings.ResolveString(  56774 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4244, Strings.ResourceStrings.ResolveString(  56782 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4698, Strings.ResourceStrings.ResolveString(  56790 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4245, Strings.ResourceStrings.ResolveString(  56798 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906243), Strings.ResourceStrings.ResolveString(  56806 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4251, Strings.ResourceStrings.ResolveString(  56814 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4253, Strings.ResourceStrings.ResolveString(  56822 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4253, Strings.ResourceStrings.ResolveString(  56830 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4256, Strings.ResourceStrings.ResolveString(  56838 )));
        // GeographicEpsgForDatum also receives four-digit datum codes such as 6616, not only
        // six-digit ones. Both kinds go through the same ByEPSG lookup and the same 4326 fallback.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(6616), Strings.ResourceStrings.ResolveString(  56846 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4262, Strings.ResourceStrings.ResolveString(  56854 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4261, Strings.ResourceStrings.ResolveString(  56862 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4727, Strings.ResourceStrings.ResolveString(  56870 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4263, Strings.ResourceStrings.ResolveString(  56878 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4270, Strings.ResourceStrings.ResolveString(  56886 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4270, Strings.ResourceStrings.ResolveString(  56894 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4270, Strings.ResourceStrings.ResolveString(  56902 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4271, Strings.ResourceStrings.ResolveString(  56910 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4609, Strings.ResourceStrings.ResolveString(  56918 )));
        // This line and the next ten all pass code 4608, so eleven consecutive entries share one
        // code and differ only in the resolved name, with ids 56926 through 57006.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56926 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56934 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56942 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56950 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56958 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56966 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56974 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56982 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56990 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  56998 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4608, Strings.ResourceStrings.ResolveString(  57006 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4269, Strings.ResourceStrings.ResolveString(  57014 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4129, Strings.ResourceStrings.ResolveString(  57022 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4229, Strings.ResourceStrings.ResolveString(  57030 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4135, Strings.ResourceStrings.ResolveString(  57038 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906206), Strings.ResourceStrings.ResolveString(  57046 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4277, Strings.ResourceStrings.ResolveString(  57054 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4728, Strings.ResourceStrings.ResolveString(  57062 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4729, Strings.ResourceStrings.ResolveString(  57070 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4248, Strings.ResourceStrings.ResolveString(  57078 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4139, Strings.ResourceStrings.ResolveString(  57086 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4285, Strings.ResourceStrings.ResolveString(  57094 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4194, Strings.ResourceStrings.ResolveString(  57102 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4626, Strings.ResourceStrings.ResolveString(  57110 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4265, Strings.ResourceStrings.ResolveString(  57118 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4730, Strings.ResourceStrings.ResolveString(  57126 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906249), Strings.ResourceStrings.ResolveString(  57134 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4292, Strings.ResourceStrings.ResolveString(  57142 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4293, Strings.ResourceStrings.ResolveString(  57150 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4618, Strings.ResourceStrings.ResolveString(  57158 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906207), Strings.ResourceStrings.ResolveString(  57166 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(6615), Strings.ResourceStrings.ResolveString(  57174 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(6183), Strings.ResourceStrings.ResolveString(  57182 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4298, Strings.ResourceStrings.ResolveString(  57190 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4301, Strings.ResourceStrings.ResolveString(  57198 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4734, Strings.ResourceStrings.ResolveString(  57206 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4731, Strings.ResourceStrings.ResolveString(  57214 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906229), Strings.ResourceStrings.ResolveString(  57222 )));
        // From here the resource ids step by 10. The step changes again further down, so a new id
        // has to be read off its neighbours rather than computed from a single stride.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4760, Strings.ResourceStrings.ResolveString(  57232 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4322, Strings.ResourceStrings.ResolveString(  57242 )));
        // 4326 here is the same value GeographicEpsgForDatum returns when a lookup fails. Any
        // computed entry whose datum or system cannot be prepared ends up with this entry's code.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4326, Strings.ResourceStrings.ResolveString(  57252 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4309, Strings.ResourceStrings.ResolveString(  57262 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4311, Strings.ResourceStrings.ResolveString(  57272 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4275, Strings.ResourceStrings.ResolveString(  57282 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4231, Strings.ResourceStrings.ResolveString(  57292 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4124, Strings.ResourceStrings.ResolveString(  57302 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906262), Strings.ResourceStrings.ResolveString(  57312 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4283, Strings.ResourceStrings.ResolveString(  57322 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4167, Strings.ResourceStrings.ResolveString(  57332 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4169, Strings.ResourceStrings.ResolveString(  57342 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4713, Strings.ResourceStrings.ResolveString(  57352 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4219, Strings.ResourceStrings.ResolveString(  57362 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906101), Strings.ResourceStrings.ResolveString(  57372 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4155, Strings.ResourceStrings.ResolveString(  57382 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4736, Strings.ResourceStrings.ResolveString(  57392 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906240), Strings.ResourceStrings.ResolveString(  57402 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906241), Strings.ResourceStrings.ResolveString(  57412 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4255, Strings.ResourceStrings.ResolveString(  57422 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906102), Strings.ResourceStrings.ResolveString(  57432 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4239, Strings.ResourceStrings.ResolveString(  57442 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4131, Strings.ResourceStrings.ResolveString(  57452 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4240, Strings.ResourceStrings.ResolveString(  57462 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4238, Strings.ResourceStrings.ResolveString(  57472 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(906242), Strings.ResourceStrings.ResolveString(  57482 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4735, Strings.ResourceStrings.ResolveString(  57492 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4250, Strings.ResourceStrings.ResolveString(  57502 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4604, Strings.ResourceStrings.ResolveString(  57512 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4266, Strings.ResourceStrings.ResolveString(  57522 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4307, Strings.ResourceStrings.ResolveString(  57532 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4129, Strings.ResourceStrings.ResolveString(  57542 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4620, Strings.ResourceStrings.ResolveString(  57552 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4282, Strings.ResourceStrings.ResolveString(  57562 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4615, Strings.ResourceStrings.ResolveString(  57572 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4616, Strings.ResourceStrings.ResolveString(  57582 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4175, Strings.ResourceStrings.ResolveString(  57592 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4818, Strings.ResourceStrings.ResolveString(  57602 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4297, Strings.ResourceStrings.ResolveString(  57612 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4304, Strings.ResourceStrings.ResolveString(  57622 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(6811), Strings.ResourceStrings.ResolveString(  57632 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4148, Strings.ResourceStrings.ResolveString(  57642 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4041, Strings.ResourceStrings.ResolveString(  57652 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4612, Strings.ResourceStrings.ResolveString(  57662 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4314, Strings.ResourceStrings.ResolveString(  57672 )));
        // From here the resource ids step by 12, up to 57816 on the last entry.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4178, Strings.ResourceStrings.ResolveString(  57684 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4807, Strings.ResourceStrings.ResolveString(  57696 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4149, Strings.ResourceStrings.ResolveString(  57708 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4237, Strings.ResourceStrings.ResolveString(  57720 )));
        // Codes 4222, 4203, 4202 (three times) and 4272 were already used near the top. Each of
        // these lines still calls Add with a newly created system and a different name, rather
        // than touching an earlier entry.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4222, Strings.ResourceStrings.ResolveString(  57732 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4203, Strings.ResourceStrings.ResolveString(  57744 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4202, Strings.ResourceStrings.ResolveString(  57756 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4202, Strings.ResourceStrings.ResolveString(  57768 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4202, Strings.ResourceStrings.ResolveString(  57780 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4272, Strings.ResourceStrings.ResolveString(  57792 )));
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  GeographicEpsgForDatum(6124), Strings.ResourceStrings.ResolveString(  57804 )));
        // This is the last entry, with id 57816. The next id, 57828, is the one
        // GeographicEpsgForDatum uses as the name prefix for the systems it prepares.
        Add( LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(  4301, Strings.ResourceStrings.ResolveString(  57816 )));
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] 
static DRAROVEL_CSMapinfoDatumsMap()
    {
        // The runtime initializer runs before the forced class constructor on the next line, so
        // that step happens in an initialized runtime.
        Bootstrap.RuntimeInitializer.Initialize();
// Forcing GisCsMapInfo's class constructor here means its static setup is complete before Init
// calls CreateCoordinateSystem. The setup then does not depend on when the runtime would otherwise
// first touch that unit.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisCsMapInfo ).TypeHandle);}
    
    [MethodImpl(MethodImplOptions.NoInlining)] 
public DRAROVEL_CSMapinfoDatumsMap()
    {
        // Only the runtime initializer runs here; the constructor body adds no entries. The list's
        // contents come from Init.
        Bootstrap.RuntimeInitializer.Initialize();
}
    
    [MethodImpl(MethodImplOptions.NoInlining)] 
private static int GeographicEpsgForDatum([System.Runtime.InteropServices.In] int datumEpsg)
    {
        // result starts at 4326, so a null at either the datum lookup or the preparation returns
        // that value instead of throwing. For example, if ByEPSG(906231) finds nothing, the caller
        // receives 4326.
        DRAROVEL_CSDatum datum;DRAROVEL_CSGeographicCoordinateSystem gcs;int result = 4326;
        // CSDatumList() is fetched on every call and given the raw code from Init, so each
        // computed entry in Init triggers its own lookup.
        datum = (LorlaRel.NDK.Units.GisCsBase.CSDatumList()).ByEPSG((datumEpsg));
        if ( datum != null ) {
          // The geographic system is prepared from these inputs: -1 as the first argument, a name
          // made of resource string 57828 followed by the datum's WKT, the found datum's own EPSG
          // value rather than the argument, and the fixed codes 8901 and 9122.
          gcs = (LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList()).Prepare(-1, string.Concat(Strings.ResourceStrings.ResolveString(  57828 ), datum.WKT), (datum.EPSG), 8901, 9122);
          if ( gcs != null ) {
            // The prepared system's EPSG becomes the code that Init passes to
            // CreateCoordinateSystem. For example, if ByEPSG(6616) finds a datum but Prepare
            // returns null, result stays 4326.
            result = gcs.EPSG;
          }
        }
        return result;
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class DatumsMapFactory : LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
public DatumsMapFactory()
        {
            Bootstrap.RuntimeInitializer.Initialize();
// Records DRAROVEL_CSMapinfoDatumsMap as the type this factory stands for, and the abstract list's
// metaclass instance as its parent. The factory chain thus follows the list's own base class.
FInstanceTypeHandle=typeof(LorlaRel.NDK.DRAROVEL_CSMapinfoDatumsMap).TypeHandle;
            FClassParent=LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
        }
        
        /// <summary>
        /// The shared factory is assigned once by the static constructor below. It reads as null
        /// only while that constructor has not yet reached the assignment.
        /// </summary>
        public static LorlaRel.NDK.DRAROVEL_CSMapinfoDatumsMap.DatumsMapFactory Instance54;
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
static DatumsMapFactory()
        {
            Bootstrap.RuntimeInitializer.Initialize();
// The factory's instance constructor runs inside this static constructor. It reads
// AbstractListMetaclass.Instance, which the runtime initializes before that read completes.
Instance54=new DRAROVEL_CSMapinfoDatumsMap.DatumsMapFactory();
// Forcing the list class constructor after creating the factory means touching the factory also
// prepares DRAROVEL_CSMapinfoDatumsMap. Moving this line before the assignment would run the list
// setup while Instance54 is still null.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.DRAROVEL_CSMapinfoDatumsMap ).TypeHandle);}
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
public virtual object NewInstance()
        {
            // A new list is built with the parameterless constructor and returned typed as object.
            // No Init call happens here, so the caller decides when the entries are added.
            object a = new LorlaRel.NDK.DRAROVEL_CSMapinfoDatumsMap();
return a;
        }
    }
}
}
