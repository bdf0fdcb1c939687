namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK;

    using Borland.Vcl;
    using Borland.Delphi;

    using unit2 = Borland.Delphi.Units;
    using unit3 = LorlaRel.NDK.Units;

    /// <summary>
    ///   Dbx Class.       
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerPixelStoreDbx2")]
    public class DRAROVEL_LayerPixelStoreDbx2:
        LorlaRel.NDK.DRAROVEL_LayerPixelStoreAbstract2
    {
        /// <summary>
        ///   Create an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerPixelStoreDbx2 (
        
        )
        {
          // The layer's pixel store is created together with the layer. PreRecognize asks Store
          // rather than a database wrapper.
          FStore = new LorlaRel.NDK.DRAROVEL_FilePixelStoreDbx2()         ;
        }

        /// <summary>
        ///   Check if given data path is supported.
        /// </summary>
        /// <param name="_path">
        ///   path to be checked
        ///</param>
        /// <param name="_newPath">
        ///   updated path if reconized
        ///</param>
        /// <returns>
        ///   <c>True</c> if layer can read this path
        ///   <c>False</c> otherwise
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PreRecognize (
              [In] string _path,
              ref string _newPath
        )
        {
          // The decision rests only on the store. _newPath is left as given.
          bool res = Store.Prerecognize(_path)    ;
          { return res;}
        }
         /// <summary>
         /// Forces the unit's class constructor so that its initialization runs before this type is
         /// used.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static DRAROVEL_LayerPixelStoreDbx2() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(unit3.GisLayerPixelStoreDbx2).TypeHandle);} 
        /// <summary>
        ///   Dbx Class. .     
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]	
        [System.CLSCompliant(false)]
        public class LayerPixelStoreDbx2Factory : LorlaRel.NDK.DRAROVEL_LayerPixelStoreAbstract2.StoreAbstract2ClassInfo
        {
          /// <summary>
          ///   Reference to the Dbx class instance.
          /// </summary>
          public static DRAROVEL_LayerPixelStoreDbx2.LayerPixelStoreDbx2Factory Prototype;

          /// <summary>
          ///   Inisitialize instance.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public LayerPixelStoreDbx2Factory() { FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerPixelStoreDbx2).TypeHandle  ; FClassParent = DRAROVEL_LayerPixelStoreAbstract2.StoreAbstract2ClassInfo.Instance396;}             

          /// <summary>
          ///   Create new instance.
          /// </summary>
          /// <returns>
          ///   New instance.
          /// </returns>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance(
          
          ) { object res_ = new LorlaRel.NDK.DRAROVEL_LayerPixelStoreDbx2(); return res_;} 

          /// <summary>
          /// Prototype is created before the layer's class constructor is forced, so touching the
          /// factory also initializes the layer's unit.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static LayerPixelStoreDbx2Factory() { Prototype = new DRAROVEL_LayerPixelStoreDbx2.LayerPixelStoreDbx2Factory(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerPixelStoreDbx2).TypeHandle);} 
        }


        } // DRAROVEL_LayerPixelStoreDbx2

} // namespace LorlaRel.NDK
