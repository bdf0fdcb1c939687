/*
 * Builds a layer object for a name and path by walking the registered layer entries in
 * GisRegistredLayers.lstRegisteredLayers. Each candidate is made through its entry's
 * LayerClass.CreateInstance and is kept only if PreRecognize accepts the path; rejected candidates
 * are released through GisDefs.FreeObject. When the path names a driver, a pass matching driver
 * names runs first, and the pass matching file extensions runs only if that finds nothing. The
 * extension pass can redirect once to a path that PreRecognize reports, or give the path to the
 * WMS and WFS layers. The other members delegate to TObjectHelper or set up the class reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices ;

using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;


namespace LorlaRel.NDK
{
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisRegistredLayers")]
  public class DRAROVEL_RegistredLayers
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_LayerAbstract CreateLayer(
      [In] string _name,
      [In] string _path
    )
    {
      string lv_URL = default(string), ltmp = default(string);
      NameModels.NameHolder lv_FileExt;
      int lv_2, lv_3, lv_4;
      DRAROVEL_LayerAbstract result = default(DRAROVEL_LayerAbstract);
      int lv_31;
      string lv_32;
      // Server paths are never split, so the whole path is both the file part and the text that
      // gets recognized.
      if ( ! GisDefs.IsServerPath( _path ) ) {
        lv_31 =
          Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString( 581494)
          , _path) ;
        // A position below StringFirst means the string from resource 581494 is absent, and the
        // whole path is the file part.
        if ( lv_31 < GisDefs.StringFirst() )
        {
          lv_32 = _path;
        }
        else
        {
          // The text before the found position becomes the file part and the text after it becomes
          // the driver name. For example, with the match at 10, lv_32 takes characters StringFirst
          // to 9 and lv_URL runs from 11 to the end.
          lv_32 = Borland.Delphi.Units.System.CopyStringPart( _path  , GisDefs.StringFirst() , (lv_31 - 1)) ;
          lv_URL = Borland.Delphi.Units.System.CopyStringPart( _path  , lv_31 + 1, System.Int32.MaxValue ) ;
        }
      }
      else
      {
        lv_32 = _path;
      }
      // The extension comes from the file part, so a driver name after the split cannot affect
      // extension matching.
      lv_FileExt.Name = GisDefs.GetFileExt( lv_32 ) ;
      string lv_33;
      // This driver-name pass runs only when a driver name was split off; otherwise lv_URL stays
      // at its default value.
      if ( ! ( GisDefs.IsStringEmpty( lv_URL ) ) ) {
        int lv_first1;
        int lv_last1;
        lv_first1 = 0 ;
        lv_last1 = GisRegistredLayers.lstRegisteredLayers.Count - 1;
        lv_2 = lv_first1;
        if ( lv_last1 >= lv_2 )
        {
          // Raising the bound by one lets the do-while stop at equality, visiting indexes 0 to
          // Count-1; an empty registry skips the loop.
          lv_last1 ++;
          do {
            // The names are compared ignoring case, and the first entry whose created layer
            // accepts the file part wins.
            if ( Borland.Vcl.Units.SysUtils.CompareText( ( GisRegistredLayers.lstRegisteredLayers[ lv_2 ] as DRAROVEL_RegistredLayer ).DriverName , lv_URL ) == 0 )
            {
              result = ( GisRegistredLayers.lstRegisteredLayers[ lv_2 ] as DRAROVEL_RegistredLayer ).LayerClass.CreateInstance() as DRAROVEL_LayerAbstract ;
              if ( result != null )
              {
                if (  ! ( result.PreRecognize( lv_32 , ref ltmp) ) )
                {
                  // The reference is passed boxed, so result is read back from whatever FreeObject
                  // leaves, and the later null checks rely on that.
                  object lv_obj1 = result;
                  GisDefs.FreeObject(ref lv_obj1) ;
                  result = lv_obj1 as DRAROVEL_LayerAbstract;
                }
                else
                {
                  break;
                }

              }

            }

            lv_2 ++;
          }
          while (!(lv_2 == lv_last1));

        }

        // If no named driver accepted the path, control falls through to the extension search
        // rather than failing.
        if ( result != null )
        {
          // The stored Path is the file part made absolute, not the original string that included
          // the driver name.
          result.Path = GisDefs.GetPathAbsolute( "" , lv_32 ) ;
          result.Name = _name ;
          return result;
        }

      }
      int lv_first2;
      int lv_last2;
      lv_first2 = 0 ;
      lv_last2 = GisRegistredLayers.lstRegisteredLayers.Count - 1;
      lv_3 = lv_first2;
      if ( lv_last2 >= lv_3 )
      {
        lv_last2 ++;
        do {
          // Each entry's Extensions string is a semicolon list checked by MatchesExtension.
          if (  MatchesExtension(ref lv_FileExt,  ( GisRegistredLayers.lstRegisteredLayers[ lv_3 ] as DRAROVEL_RegistredLayer ).Extensions) )
          {
            result = ( GisRegistredLayers.lstRegisteredLayers[ lv_3 ] as DRAROVEL_RegistredLayer ).LayerClass.CreateInstance() as DRAROVEL_LayerAbstract ;
            if ( result != null )
            {
              // This pass gives PreRecognize the whole original path, not the file part.
              if (  ! ( result.PreRecognize( _path , ref ltmp) ) )
              {
                object lv_obj2 = result;
                GisDefs.FreeObject(ref lv_obj2) ;
                result = lv_obj2 as DRAROVEL_LayerAbstract;
                // A rejected path whose extension equals resource 581500 and for which
                // PreRecognize filled ltmp is retried with ltmp as the new file part. The previous
                // file part is kept in lv_33.
                if ( ( IsFileExt(ref lv_FileExt ,  Strings.ResourceStrings.ResolveString( 581500)
                ) ) && ( Borland.Delphi.Units.System.CompareStrings( ltmp , "") != 0 ) )
                {
                  lv_33 = lv_32;
                  lv_32 = ltmp;
                  lv_FileExt.Name = GisDefs.GetFileExt( lv_32 ) ;
                  int lv_first3;
                  int lv_last3;
                  lv_first3 = 0 ;
                  lv_last3 = GisRegistredLayers.lstRegisteredLayers.Count - 1;
                  lv_4 = lv_first3;
                  if ( lv_last3 >= lv_4 )
                  {
                    lv_last3 ++;
                    do {
                      // The redirected file part gets its own full scan of the registry by
                      // extension.
                      if (  MatchesExtension(ref lv_FileExt,  ( GisRegistredLayers.lstRegisteredLayers[ lv_4 ] as DRAROVEL_RegistredLayer ).Extensions) )
                      {
                        result = ( GisRegistredLayers.lstRegisteredLayers[ lv_4 ] as DRAROVEL_RegistredLayer ).LayerClass.CreateInstance() as DRAROVEL_LayerAbstract ;
                        // On acceptance, the earlier file part is stored as PathTAB and this inner
                        // scan stops.
                        if (  ! ( result.PreRecognize( _path , ref ltmp) ) )
                        {
                          object lv_obj3 = result;
                          GisDefs.FreeObject(ref lv_obj3) ;
                          result = lv_obj3 as DRAROVEL_LayerAbstract;
                        }
                        else
                        {
                          (result as DRAROVEL_LayerPixel).PathTAB = lv_33 ;
                          break;
                        }

                      }

                      lv_4 ++;
                    }
                    while (!(lv_4 == lv_last3));

                  }

                  // A layer found through the redirect ends the outer scan; otherwise the outer
                  // scan continues with lv_32 still holding the redirected file part.
                  if ( result != null )
                  {
                    break;
                  }

                }

              }
              else
              {
                break;
              }

            }

          }
          else
          {
            // This branch runs for an entry whose extensions do not match, so the first such entry
            // decides service paths.
            if ( IsServicePath( _path ) )
            {
              result = new DRAROVEL_LayerWMS () ;
              if (  ! ( result.PreRecognize( _path , ref ltmp) ) )
              {
                object lv_obj4 = result;
                GisDefs.FreeObject(ref lv_obj4) ;
                result = lv_obj4 as DRAROVEL_LayerAbstract;
              }

              // WFS is tried only when the WMS layer rejected the path.
              if ( result == null )
              {
                result = new DRAROVEL_LayerWFS () ;
                if (  ! ( result.PreRecognize( _path , ref ltmp) ) )
                {
                  object lv_obj5 = result;
                  GisDefs.FreeObject(ref lv_obj5) ;
                  result = lv_obj5 as DRAROVEL_LayerAbstract;
                }

              }

              // If both reject the path, a fresh WMS layer is returned anyway, so this branch
              // always ends the scan with a layer.
              if ( result == null )
              {
                result = new DRAROVEL_LayerWMS () ;
              }

              break;
            }
          }

          lv_3 ++;
        }
        while (!(lv_3 == lv_last2));

      }

      // Path and Name are set only on a found layer; otherwise result is returned as the loops
      // left it.
      if ( result != null )
      {
        result.Path = GisDefs.GetPathAbsolute( "" , lv_32 ) ;
        result.Name = _name ;
      }

      return result;
    }

    /// <summary>
    ///   Destroys the DRAROVEL_RegistredLayers instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      // Releases the instance through TObjectHelper rather than directly.
      TObjectHelper.Free(this);
    }


    /// <summary>
    ///   Retrieves the run-time type information for an object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }


    /// <summary>
    ///   Returns the class name of an object reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(RegistredLayersClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }


    /// <summary>
    ///   Determines whether the class name matches a given name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(
      RegistredLayersClass Self,

      /// <summary>
      ///   The name to test for.
      /// </summary>
      [In]string Name
    )
    {
      return TObjectHelper.ClassNameIs(Self , Name ) ;
    }


    /// <summary>
    ///   Returns the type of the ancestor of this object type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(RegistredLayersClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }


    /// <summary>
    ///   Returns the type information of an object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(RegistredLayersClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }


    /// <summary>
    ///   Determines whether an object is of a given type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(
      RegistredLayersClass Self,

      /// <summary>
      ///   The object type to test whether the object belongs to.
      /// </summary>
      Borland.Delphi.ComponentClassType AClass
    )
    {
      return TObjectHelper.InheritsFrom(Self , AClass ) ;
    }


    /// <summary>
    ///   Retrieves a published method specified by name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static System.Reflection.MemberInfo MethodAddress(
      RegistredLayersClass Self,
      [In]string AName
    )
    {
      return TObjectHelper.MethodAddress(Self , AName ) ;
    }


    /// <summary>
    ///   Returns the name of a published method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(
      RegistredLayersClass Self,
      System.Reflection.MemberInfo ACode
    )
    {
      return TObjectHelper.MethodName(Self , ACode ) ;
    }


    /// <summary>
    ///   Returns a field specified by name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress(
      [In] string AName
    )
    {
      return TObjectHelper.FieldAddress(this , AName ) ;
    }


    /// <summary>
    ///   Dispatches an integer or string message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(
      [In, Out] ref object Message
    )
    {
      TObjectHelper.Dispatch(this , ref Message ) ;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_RegistredLayers()
    {
      // Forces GisRegistredLayers' type initializer, the type whose lstRegisteredLayers
      // CreateLayer reads, before this class is used.
      Bootstrap.RuntimeInitializer.Initialize();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_RegistredLayers()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    // Nested Types

    [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]    public class RegistredLayersClass : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// Holds the single class reference that the static constructor below creates.
      /// </summary>
      public static DRAROVEL_RegistredLayers.RegistredLayersClass Instance;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public RegistredLayersClass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // Binds this class reference to DRAROVEL_RegistredLayers, so the class functions above report
        // that type.
        this.FInstanceTypeHandle = typeof(DRAROVEL_RegistredLayers).TypeHandle;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static RegistredLayersClass ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // The reference is created before this class's own type initializer is forced.
        DRAROVEL_RegistredLayers.RegistredLayersClass.Instance = new LorlaRel.NDK.DRAROVEL_RegistredLayers.RegistredLayersClass() ;
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.DRAROVEL_RegistredLayers).TypeHandle );
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object result;
        // Each call returns a new DRAROVEL_RegistredLayers, not a layer.
        result = new LorlaRel.NDK.DRAROVEL_RegistredLayers() ;
        return result;
      }
    }
    // End of Nested Types

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsFileExt(
      [In] ref NameModels.NameHolder a, 
      [In] string b
    )
    {
      bool result;
      // The extension and the given text are compared ignoring case, so "TAB" matches "tab".
      result = ( Borland.Vcl.Units.SysUtils.CompareText(a.Name , b) == 0 );
      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsServicePath(
      [In] string a
    )
    {
      bool result;
      string ltmp;
      // A null path is treated as empty text, so it can never match below.
      if ( Borland.Delphi.Units.System.CompareStrings( a , null) != 0 ) {
        ltmp = a.ToLower() ;
      }
      else
      {
        ltmp = "";
      }

      // Pos equal to 1 means the lowercased path starts with the string from resource 581512; the
      // string from resource 581530 is tried next under the same rule.
      if ( Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString( 581512)
      , ltmp) == 1 )
      {
        result = true;
      }
      else
      {
        string ltmp2;
        if ( Borland.Delphi.Units.System.CompareStrings( a , null) != 0 ) {
          ltmp2 = a.ToLower() ;
        }
        else
        {
          ltmp2 = "";
        }

        result = Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString( 581530)
        , ltmp2) == 1;
      }

      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool MatchesExtension(
      [In] ref NameModels.NameHolder a, 
      [In] string b
    )
    {
      int lv_1, lv_2;
      bool result = default(bool);
      // The tokenizer is created before the try, and the finally block releases it even if
      // tokenizing or comparing throws.
      DRAROVEL_Tokenizer lv_3 = new DRAROVEL_Tokenizer() ;
      try
      {
        // The extension list is split on semicolons into lv_3.Result.
        lv_3.ExecuteEx( b , ';' ) ;
        int lv_first;
        int lv_last;
        lv_first = 0 ;
        lv_last = lv_3.Result.Count - 1;
        lv_1 = lv_first;
        if ( lv_last >= lv_1 )
        {
          lv_last ++;
          do {
            // A token matches if it equals the extension, or equals the string from resource
            // 581550, ignoring case in both checks; the first match ends the scan with true.
            if ( ( Borland.Vcl.Units.SysUtils.CompareText(a.Name  , lv_3.Result.get_Strings(lv_1) ) == 0 ) || (Borland.Vcl.Units.SysUtils.CompareText(  Strings.ResourceStrings.ResolveString( 581550)
            , lv_3.Result.get_Strings(lv_1) ) == 0) )
            {
              lv_2 = 1;
            }
            else
            {
              lv_2 = 0;
            }

            result = lv_2 != 0;
            if ( result )
            {
              break;
            }

            lv_1 ++;
          }
          while (!(lv_1 == lv_last));

        }

      }
      finally
      {
        object lv_obj = lv_3;
        GisDefs.FreeObject(ref lv_obj) ;
        lv_3 = lv_obj as DRAROVEL_Tokenizer;
      }

      // An empty list leaves result at false.
      return result;
    }
    
  }
}
