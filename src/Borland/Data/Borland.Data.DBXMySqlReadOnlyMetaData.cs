using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Data
{
    /// <summary>
    /// Supplies MySQL metadata commands by creating TDBXMySqlMetaDataReader instances.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXMySqlReadOnlyMetaData")]
    public class TDBXMySqlMetaDataCommandFactory : Borland.Data.TDBXMetaDataCommandFactory
    {
      /// <summary>
      /// Returns a new reader on every call, and the caller owns it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Borland.Data.TDBXMetaDataReader CreateMetaDataReader()
      {
        Borland.Data.TDBXMetaDataReader a = new Borland.Data.TDBXMySqlMetaDataReader();
        return a;
      }

      /// <summary>
      /// Makes sure the unit's initialisation runs before the factory is used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TDBXMySqlMetaDataCommandFactory()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlReadOnlyMetaData).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public TDBXMySqlMetaDataCommandFactory()
      {
      }

      /// <summary>
      /// Class metadata for this factory, linked to the base command factory class.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class CommandFactoryClassInfo : Borland.Data.TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
      {
        public static TDBXMySqlMetaDataCommandFactory.CommandFactoryClassInfo Instance26;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandFactoryClassInfo()
        {
          this.FInstanceTypeHandle = typeof(TDBXMySqlMetaDataCommandFactory).TypeHandle;
          this.FClassParent = Borland.Data.TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CommandFactoryClassInfo()
        {
          // Sets the shared instance before the factory type's own initialisation runs.
          Instance26 = new TDBXMySqlMetaDataCommandFactory.CommandFactoryClassInfo();
          RuntimeHelpers.RunClassConstructor(typeof(TDBXMySqlMetaDataCommandFactory).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object CreateObject()
        {
          object a = new TDBXMySqlMetaDataCommandFactory();
          return a;
        }
      };
    };
}
