/*
 * Holds static values for XML handling: mutable indent and node-count fields shared by every
 * caller of the type, resource-resolved strings and empty defaults, all set before the static
 * constructor invokes InitializeXml.
 */
using LorlaRel.Sys.Xml.Units;

namespace LorlaRel.NDK.Units {
  using System.Xml.Schema;

  /// <summary>
  /// MSXML parser class.
  /// </summary>
  public sealed class GisXML
  {
     internal static string xmlIndentLevel;
     /// <summary>
     /// Static counter that starts at zero until some code assigns it.
     /// </summary>
     internal static int xmlNodeCount;
     internal static readonly string                     xmlStringOne= Strings.ResourceStrings.ResolveString(757662);
     internal static readonly string                     xmlStringTwo= Strings.ResourceStrings.ResolveString(757682);
     internal static readonly string                     xmlEmptyString="";
     internal static readonly string[]             xmlStringPair=
                { "", "" } ;

     static GisXML()
     {
        InitializeXml();
     }

     public static void InitializeXml()
     {
     }
  }
}
