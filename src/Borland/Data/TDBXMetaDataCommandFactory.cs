using System;
namespace Borland.Data
{
    /// <summary>
    /// Base factory for metadata commands; a subclass supplies only the database-specific metadata
    /// reader.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataCommandFactory")]
    public abstract class TDBXMetaDataCommandFactory : TDBXCommandFactory
    {
      
      public abstract TDBXMetaDataReader CreateMetaDataReader();
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void RegisterMetaDataCommandFactory([System.Runtime.InteropServices.In()][Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType ObjectClass)
      {
        TClassRegistry ClassRegistry;
        
        // The registry key is a fixed prefix plus the class name, so two classes with the same
        // name share one key.
        string Factory = Strings.ResourceStrings.ResolveString(79532) + Borland.Delphi.TObjectHelper.ClassName(ObjectClass);
        
        ClassRegistry = TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass);
        ClassRegistry.RegisterClass(Factory, ObjectClass);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override TDBXCommand CreateCommand(TDBXContext DbxContext, TDBXConnection Connection, TDBXCommand MorphicCommand)
      {
        TDBXCommand result = null;
        
        // The connection must be a TDBXConnectionEx; any other type makes this cast null and the
        // property access throws.
        TDBXMetaDataReader MetaDataReader = ((object)Connection as TDBXConnectionEx).MetaDataReader as TDBXMetaDataReader;
        
        TDBXDataExpressProviderContext Context;
        // A reader is built only once per connection and cached on it, so later commands reuse the
        // same reader and context.
        if (MetaDataReader == null)
        {
          
          MetaDataReader = this.CreateMetaDataReader();
          
          Context = new TDBXDataExpressProviderContext();
          
          Context.Connection = Connection;
          
          // ANSI strings are used only when the product name matches the first resource string.
          Context.UseAnsiStrings = Borland.Delphi.Units.System.CompareStrings(MetaDataReader.ProductName, Strings.ResourceStrings.ResolveString(79562)) != 0;
          
          if (Borland.Delphi.Units.System.CompareStrings(MetaDataReader.ProductName, Strings.ResourceStrings.ResolveString(79590)) != 0)
          {
            
            // RemoveIsNull is set only for products matching the second resource string and stays
            // false otherwise.
            Context.RemoveIsNull = true;
            
          }
          
          MetaDataReader.Context = Context;
          
          // The version is copied once when the reader is cached and is not refreshed for later
          // commands.
          MetaDataReader.Version = ((object)Connection as TDBXConnectionEx).ProductVersion;
          
          ((object)Connection as TDBXConnectionEx).MetaDataReader = MetaDataReader;
          
        }
        
        result = new TDBXMetaDataCommand(DbxContext, MorphicCommand, MetaDataReader);
        
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXMetaDataCommandFactory()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommandFactory).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXMetaDataCommandFactory() : base()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        
      }
      
      /// <summary>
      /// Factory object for the abstract base factory, with a single shared Instance.
      /// </summary>
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class MetaDataCommandFactoryClass : TDBXCommandFactory.CommandFactoryClass
      {
        public static TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass Instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetaDataCommandFactoryClass() : base()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          
          this.FInstanceTypeHandle = typeof(TDBXMetaDataCommandFactory).TypeHandle;
          this.FClassParent = TDBXCommandFactory.CommandFactoryClass.Instance;
        }
        
        /// <summary>
        /// Always returns null because the base factory is abstract; subclass factories override
        /// this to build a concrete one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateObject()
        {
          object result = null;
          
          result = null;
          
          return result;
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MetaDataCommandFactoryClass()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          Instance = new TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataCommandFactory).TypeHandle);
        }
      }
    }
}
