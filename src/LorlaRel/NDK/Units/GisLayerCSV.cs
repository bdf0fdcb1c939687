namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Registration of the Comma Separated ASCII files layer - *.csv and *.txt
   /// </summary>
   public sealed class GisLayerCSV
   {
         /// <summary>
         /// The first access to this class registers the CSV layer through the static constructor,
         /// once per application domain.
         /// </summary>
         static GisLayerCSV()
         {
            RegisterCsvLayer();
         }

         public static void RegisterCsvLayer()
         {
            Unit_GisLayerCSV.SelfRegisterLayer(Unit_GisLayerCSV.UnitMetaclass.Instance);
         }

   }
}
