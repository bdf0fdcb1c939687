/*
 * Registers the ADO variant of the Pgdb SQL vector layer on first use of the type. The static
 * constructor calls the bootstrap and forces the runtime units, ADODB, GisLayerSqlPgdb, GisDbADO,
 * GisRegistredLayers and the viewer and database units. It then calls RegisterAdoLayer.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerSqlPgdbAdo 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerSqlPgdbAdo() {
              Bootstrap.RuntimeInitializer.Initialize();
              // The constructor is already running for this type on this thread, so this call
              // returns without re-entering it.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdbAdo).TypeHandle);
              // GisLayerSqlPgdb is forced here, so its chain, which already includes
              // GisLayerVectorSql, GisDb and GisViewer, finishes first. The later entries for
              // those three units then return at once.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdb).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbADO).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);RegisterAdoLayer();
       }

       /// <summary>
       /// Differs from the other registration units by going through
       /// Unit_GisLayerSqlPgdbAdo.SelfRegisterLayer with UnitClass.Instance. The others call
       /// GisRegistredLayers.RegisterLayer here with explicit strings and flags.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void RegisterAdoLayer(){
            // The unit's class reference is passed as Self; SelfRegisterLayer stores the layer's
            // class reference, and layers are built only when the registry later asks for this kind.
            Unit_GisLayerSqlPgdbAdo.SelfRegisterLayer(
                Unit_GisLayerSqlPgdbAdo.UnitClass.Instance
            );
        }
      } // class

} // namespace LorlaRel.NDK.Units
