/*
 * Holds a static array of two tag strings, filled once by the static constructor after runtime
 * initialization and after the GisXML static constructor has run.
 */
namespace Runtime.Config
{
  using System;

  using LorlaRel.NDK.Units;

  internal struct ResourceStrings
  {
    /// <summary>
    /// Supported tags.
    /// </summary>
    internal static readonly String[] Strings;

    static ResourceStrings()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // RunClassConstructor forces the GisXML static constructor to run now, before the strings
      // are resolved.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( GisXML ).TypeHandle );

      // Each entry is looked up by numeric key through ResolveString.
      Strings = new String[] {

                               global::Strings.ResourceStrings.ResolveString(324730), 
                               global::Strings.ResourceStrings.ResolveString(324738)
                             };
    }
  }
}
