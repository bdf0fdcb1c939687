namespace LorlaRel.NDK.Units {
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

/// <summary>
/// The shared lists of the unit. Each is made on its first use and filled by its own Init, so a
/// list that needs another (datums need ellipsoids and transformations) asks for it only then.
/// </summary>
public sealed partial class GisCsBase
{
  /// <summary>
  ///   List of all defined units of measure.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSUnitsList CSUnitsList()
  {
    if ( Units == null )
      Units = new DRAROVEL_CSUnitsList() ;
    return Units ;
  }

  /// <summary>
  ///   List of all defined prime meridians.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSPrimeMeridianList CSPrimeMeridianList()
  {
    if ( PrimeMeridianList == null )
      PrimeMeridianList = new DRAROVEL_CSPrimeMeridianList() ;
    return PrimeMeridianList ;
  }

  /// <summary>
  ///   List of all defined ellipsoids.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSEllipsoidList CSEllipsoidList()
  {
    if ( EllipsoidList == null )
      EllipsoidList = new DRAROVEL_CSEllipsoidList() ;
    return EllipsoidList ;
  }

  /// <summary>
  ///   List of all defined transformations.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSTransformList CSTransformList()
  {
    if ( TransformList == null )
      TransformList = new DRAROVEL_CSTransformList() ;
    return TransformList ;
  }

  /// <summary>
  ///   List of all defined datums.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSDatumList CSDatumList()
  {
    if ( DatumList == null )
      DatumList = new DRAROVEL_CSDatumList() ;
    return DatumList ;
  }

  /// <summary>
  ///   List of all defined areas.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static DRAROVEL_CSAreaList CSAreaList()
  {
    if ( AreaList == null )
      AreaList = new DRAROVEL_CSAreaList() ;
    return AreaList ;
  }

  /// <summary>
  /// A name in the form the lists keep: trimmed, without enclosing double quotes, and with every
  /// space turned into an underscore, so "WGS 84" and "\"WGS_84\"" both give WGS_84. Null gives an
  /// empty string.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  public static string fnWKT( [In] string _wkt )
  {
    string res ;
    if ( _wkt == null )
      return "" ;
    res = _wkt.Trim() ;
    if ( res.Length >= 2 && res[0] == '"' && res[res.Length - 1] == '"' )
      res = res.Substring( 1, res.Length - 2 ).Trim() ;
    return res.Replace( ' ', '_' ) ;
  }

  /// <summary>
  /// The code a definition ends up with: a negative code stands for the next custom identifier,
  /// the one NextCustomId would issue, and any other code is kept. No identifier is used up.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  internal static int NormalizeEpsg( [In] int _epsg )
  {
    if ( _epsg < 0 )
      return lastCustomId + 1 ;
    return _epsg ;
  }

  /// <summary>
  /// Last step of the unit's set-up: the lists are made on first use, and they are freed when the
  /// runtime finalizes its units.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  internal static void Warmup()
  {
    Borland.Delphi.Units.System.AddFinalizeHandler( new Borland.Delphi._FinalizeHandler( Finalization ) ) ;
  }

  /// <summary>
  /// Frees the lists made so far, those that depend on others first.
  /// </summary>
  [MethodImpl( MethodImplOptions.NoInlining )]
  internal static void Finalization()
  {
    object o ;
    o = AreaList          ; GisDefs.FreeObject( ref o ) ; AreaList          = null ;
    o = DatumList         ; GisDefs.FreeObject( ref o ) ; DatumList         = null ;
    o = TransformList     ; GisDefs.FreeObject( ref o ) ; TransformList     = null ;
    o = EllipsoidList     ; GisDefs.FreeObject( ref o ) ; EllipsoidList     = null ;
    o = PrimeMeridianList ; GisDefs.FreeObject( ref o ) ; PrimeMeridianList = null ;
    o = Units             ; GisDefs.FreeObject( ref o ) ; Units             = null ;
  }
}
}
