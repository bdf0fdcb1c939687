namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the Esri Arc/Info Export file layer.
   /// </summary>
   public sealed class GisLayerE00
   {
         /// <summary>
         /// The first access to this class registers the Arc/Info export layer through the static
         /// constructor, once per application domain.
         /// </summary>
         static GisLayerE00()
         {
            RegisterE00Layer();
         }

         public static void RegisterE00Layer()
         {
            Unit_GisLayerE00.SelfRegisterLayer(Unit_GisLayerE00.LayerMetaclass.DefaultInstance);
         }

   }//GisLayerE00
}
