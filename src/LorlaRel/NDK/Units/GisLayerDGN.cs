namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the DGN layer.
   /// </summary>
   public sealed class GisLayerDGN
   {
         /// <summary>
         /// The first access to this class registers the DGN layer through the static constructor,
         /// once per application domain.
         /// </summary>
         static GisLayerDGN()
         {
            RegisterDgnLayer();
         }

         public static void RegisterDgnLayer()
         {
            Unit_GisLayerDGN.SelfRegisterLayer(Unit_GisLayerDGN.UnitClassRef.SharedInstance);
         }

   }//GisLayerDGN
}
