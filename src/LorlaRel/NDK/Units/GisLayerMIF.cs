namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the MapInfo interchange file layer.
   /// </summary>
   public sealed class GisLayerMIF
   {
         /// <summary>
         /// The first access to this class registers the MapInfo layer through the static
         /// constructor, once per application domain.
         /// </summary>
         static GisLayerMIF()
         {
            RegisterMifLayer();
         }

         public static void RegisterMifLayer()
         {
            Unit_GisLayerMif.SelfRegisterLayer(Unit_GisLayerMif.UnitClassRef.Instance);
         }

   }
}
