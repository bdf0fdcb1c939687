/*
 * Registers the GML layer: on first use of the type, the static constructor calls
 * RegisterGmlLayer, which passes the Unit_GisLayerGML class reference instance to
 * SelfRegisterLayer.
 */
using System;
using System.Xml;
using System.Xml.Schema;

using LorlaRel.Sys.Xml.Units;

namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the GML layer.
   /// </summary>
   public sealed class GisLayerGML
   {
       /// <summary>
       /// Resolved from the resource strings during type initialization, before the static
       /// constructor body runs.
       /// </summary>
       internal readonly static string gmlDefaultValue = Strings.ResourceStrings.ResolveString(757688);

         static GisLayerGML()
         {
            RegisterGmlLayer();
         }

         internal static void OnValidationEvent(Object               sender ,
                       System.Xml.Schema.ValidationEventArgs e
                      )
         {
         }

         public static void RegisterGmlLayer( )
         {
            Unit_GisLayerGML.SelfRegisterLayer(Unit_GisLayerGML.UnitClassRef.Instance);
         }

   }
}
