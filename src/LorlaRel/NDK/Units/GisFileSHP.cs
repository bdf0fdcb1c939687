namespace LorlaRel.NDK.Units {
   /// <summary>
   /// Unit holding the ESRI shapefile (*.shp, *.shx) file support.
   /// </summary>
   public sealed class GisFileSHP
   {
         /// <summary>
         /// The static constructor runs once per application domain, before the first access to any
         /// static member, so calling EnsureInitialized from outside is enough to run this unit's
         /// setup.
         /// </summary>
         static GisFileSHP()
         {
            EnsureInitialized();
         }

         public static void EnsureInitialized()
         {
         }

   }
}
