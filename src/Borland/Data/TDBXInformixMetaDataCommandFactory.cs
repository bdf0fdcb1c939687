using System;
namespace Borland.Data
{
    /// <summary>
    /// Metadata command factory that supplies an Informix metadata reader.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXInformixReadOnlyMetaData")]
    public class TDBXInformixMetaDataCommandFactory : TDBXMetaDataCommandFactory
    {
      /// <summary>
      /// Returns a new reader on each call; the base CreateCommand calls it only once per
      /// connection and caches the result.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override TDBXMetaDataReader CreateMetaDataReader()
      {
        TDBXMetaDataReader result = null;
        
        result = new TDBXInformixMetaDataReader();
        
        return result;
      }
      
      /// <summary>
      /// Runs the DBXInformixReadOnlyMetaData unit initializer before this factory is used.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXInformixMetaDataCommandFactory()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixReadOnlyMetaData).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXInformixMetaDataCommandFactory() : base()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
      }
      
      /// <summary>
      /// Factory object for the Informix metadata command factory, with a single shared Instance.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class InformixMetaDataCommandFactoryClass : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
      {
        public static TDBXInformixMetaDataCommandFactory.InformixMetaDataCommandFactoryClass Instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InformixMetaDataCommandFactoryClass() : base()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          
          this.FInstanceTypeHandle = typeof(TDBXInformixMetaDataCommandFactory).TypeHandle;
          // Reading the base factory's Instance here runs its static constructor first, so the
          // parent is set before being stored.
          this.FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
        }
        
        /// <summary>
        /// Unlike the base factory, this creates a usable concrete factory on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateObject()
        {
          object result = null;
          
          result = new TDBXInformixMetaDataCommandFactory();
          
          return result;
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static InformixMetaDataCommandFactoryClass()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          Instance = new TDBXInformixMetaDataCommandFactory.InformixMetaDataCommandFactoryClass();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixMetaDataCommandFactory).TypeHandle);
        }
      }
    }
}
