namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the ESRI ShapeFile layer.
   /// </summary>
   public sealed class GisLayerSHP
   {
         /// <summary>
         /// Any first access to this class runs the static constructor, which registers the
         /// shapefile layer once.
         /// </summary>
         static GisLayerSHP()
         {
            RegisterShapeLayer();
         }

         /// <summary>
         /// Calling this method directly registers again each time, so it is safe only if
         /// SelfRegisterLayer tolerates duplicate registration.
         /// </summary>
         public static void RegisterShapeLayer()
         {
            Unit_GisLayerShp.SelfRegisterLayer(Unit_GisLayerShp.UnitClassRef.Instance);
         }

   }
}
