/*
 * Two lists built on DRAROVEL_CSAbstractList fill themselves in Init, where each entry comes from
 * GisCsMapInfo.CreateCoordinateSystem given a numeric code and a name resolved from the resource
 * table by id. Going by their summaries, one list holds projection mappings and the other maps
 * Units2 to map units. Each list's static constructor forces the GisCsMapInfo unit's class
 * constructor to run first. A nested metaclass per list keeps a singleton, made in its own static
 * constructor, that binds the list type and the abstract-list parent for class-level queries. Its
 * NewInstance builds a list through the plain constructor, which does not call Init.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   List with mapping between projections.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsMapInfo")]
  public class DRAROVEL_CSMapinfoProjectionsMap : DRAROVEL_CSAbstractList
  {
    #region Public methods

    /// <summary>
    ///   Inits list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init()
	{
		// Entries are added in the order written. Resource ids rise by 6 up to 56214 and by 8 from
		// there on, so 56166, 56172 … 56214, then 56222, 56230 and so on.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810012, Strings.ResourceStrings.ResolveString(56166)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810031, Strings.ResourceStrings.ResolveString(56172)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9820, Strings.ResourceStrings.ResolveString(56178)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810003, Strings.ResourceStrings.ResolveString(56184)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810024, Strings.ResourceStrings.ResolveString(56190)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810044, Strings.ResourceStrings.ResolveString(56196)));
		// The code 9807 is used here and again in four entries further down. Each of those entries
		// has its own resource string, so the list holds five entries with this code.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9807, Strings.ResourceStrings.ResolveString(56202)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9822, Strings.ResourceStrings.ResolveString(56208)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9805, Strings.ResourceStrings.ResolveString(56214)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810034, Strings.ResourceStrings.ResolveString(56222)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810060, Strings.ResourceStrings.ResolveString(56230)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810040, Strings.ResourceStrings.ResolveString(56238)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810021, Strings.ResourceStrings.ResolveString(56246)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810026, Strings.ResourceStrings.ResolveString(56254)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810025, Strings.ResourceStrings.ResolveString(56262)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810088, Strings.ResourceStrings.ResolveString(56270)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9811, Strings.ResourceStrings.ResolveString(56278)));
		// The code 810031 is used a second time here with a different resource string, so two
		// entries in this list share it.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810031, Strings.ResourceStrings.ResolveString(56286)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810054, Strings.ResourceStrings.ResolveString(56294)));
		// This entry and the next three all use 9807. Only their resource strings tell them apart.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9807, Strings.ResourceStrings.ResolveString(56302)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9807, Strings.ResourceStrings.ResolveString(56310)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9807, Strings.ResourceStrings.ResolveString(56318)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9807, Strings.ResourceStrings.ResolveString(56326)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9814, Strings.ResourceStrings.ResolveString(56334)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9804, Strings.ResourceStrings.ResolveString(56342)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9818, Strings.ResourceStrings.ResolveString(56350)));
		// Both 810003 and the 9820 on the next line already appear earlier in this list, each with
		// another resource string.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810003, Strings.ResourceStrings.ResolveString(56358)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9820, Strings.ResourceStrings.ResolveString(56366)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9806, Strings.ResourceStrings.ResolveString(56374)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(810057, Strings.ResourceStrings.ResolveString(56382)));
	}

    #endregion
    [MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSMapinfoProjectionsMap()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Forcing the GisCsMapInfo class constructor here means the unit is initialized before any
		// instance of this list exists or Init calls CreateCoordinateSystem.
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsMapInfo).TypeHandle);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSMapinfoProjectionsMap()
	{
		// Only the runtime initializer runs here, so the list stays without entries until Init is
		// called.
		Bootstrap.RuntimeInitializer.Initialize();
	}

    /// <summary>
    ///   List with mapping between projections.
    /// </summary>
    [CLSCompliant(false)]
	[ComVisible(false)]
    public class ProjectionsMapClass : DRAROVEL_CSAbstractList.AbstractListMetaclass
  {
    /// <summary>
    /// Singleton metaclass, assigned once by this class's static constructor.
    /// </summary>
    public static DRAROVEL_CSMapinfoProjectionsMap.ProjectionsMapClass ProjectionsMapInstance;
    [MethodImpl(MethodImplOptions.NoInlining)]
		public ProjectionsMapClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Binds this metaclass to the projections list type, so class-level helpers given the
		// singleton resolve to DRAROVEL_CSMapinfoProjectionsMap.
		FInstanceTypeHandle = typeof(DRAROVEL_CSMapinfoProjectionsMap).TypeHandle;
		// Setting the parent to the abstract-list metaclass lets class-level parent and
		// inheritance queries reach DRAROVEL_CSAbstractList.
		FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		static ProjectionsMapClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// The singleton is created before the list's class constructor is forced. That order makes
		// ProjectionsMapInstance set by the time the list type and its unit are initialized.
		ProjectionsMapInstance = new DRAROVEL_CSMapinfoProjectionsMap.ProjectionsMapClass();
		RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSMapinfoProjectionsMap).TypeHandle);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object NewInstance()
	{
		// The new list comes from the parameterless constructor and is returned as object. No Init
		// call is made here, so callers get a list with no entries.
		object a = new DRAROVEL_CSMapinfoProjectionsMap();
		return a;
	}
  }
  }
  
  /// <summary>
  ///   List with mapping between Units2 and map unit.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsMapInfo")]
  public class DRAROVEL_CSMapinfoUnits2Map : DRAROVEL_CSAbstractList
  {
    #region Public methods

    /// <summary>
    ///   Inits list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init()
	{
		// Resource ids run from 56390 upward, rising by 6 up to 56432 and by 8 from there on.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9036, Strings.ResourceStrings.ResolveString(56390)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9002, Strings.ResourceStrings.ResolveString(56396)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9037, Strings.ResourceStrings.ResolveString(56402)));
		// The code 9001 appears in this entry and the next, each with a different resource string,
		// so this list holds two entries for it.
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9001, Strings.ResourceStrings.ResolveString(56408)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9001, Strings.ResourceStrings.ResolveString(56414)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9003, Strings.ResourceStrings.ResolveString(56420)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9030, Strings.ResourceStrings.ResolveString(56426)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9039, Strings.ResourceStrings.ResolveString(56432)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9038, Strings.ResourceStrings.ResolveString(56440)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9102, Strings.ResourceStrings.ResolveString(56448)));
		Add(LorlaRel.NDK.Units.GisCsMapInfo.CreateCoordinateSystem(9093, Strings.ResourceStrings.ResolveString(56456)));
	}

    #endregion
    [MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSMapinfoUnits2Map()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Forces the GisCsMapInfo unit's class constructor for the same reason as in the
		// projections list, before Init can call CreateCoordinateSystem.
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsMapInfo).TypeHandle);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSMapinfoUnits2Map()
	{
		// As with the projections list, the constructor does not run Init, so entries appear only
		// once Init is called.
		Bootstrap.RuntimeInitializer.Initialize();
	}

    /// <summary>
    ///   List with mapping between Units2 and map unit.
    /// </summary>
    [CLSCompliant(false)]
	[ComVisible(false)]
    public class Units2MapClass : DRAROVEL_CSAbstractList.AbstractListMetaclass
  {
    /// <summary>
    /// Singleton metaclass for the units list, set by the static constructor below.
    /// </summary>
    public static DRAROVEL_CSMapinfoUnits2Map.Units2MapClass Units2MapInstance;
    [MethodImpl(MethodImplOptions.NoInlining)]
		public Units2MapClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Ties the metaclass to DRAROVEL_CSMapinfoUnits2Map, so class-level helpers given this
		// metaclass answer for the units list.
		FInstanceTypeHandle = typeof(DRAROVEL_CSMapinfoUnits2Map).TypeHandle;
		// Setting the parent to the abstract-list metaclass lets class-level parent and
		// inheritance queries reach DRAROVEL_CSAbstractList.
		FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		static Units2MapClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// The singleton is assigned before the list's class constructor is forced, matching the
		// order used for the projections metaclass.
		Units2MapInstance = new DRAROVEL_CSMapinfoUnits2Map.Units2MapClass();
		RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSMapinfoUnits2Map).TypeHandle);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object NewInstance()
	{
		// Returns a new units list as object. Like the projections metaclass, this does not call
		// Init, so the list starts with no entries.
		object a = new DRAROVEL_CSMapinfoUnits2Map();
		return a;
	}
  }
  }
  
}
