using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Bootstrap;

namespace Borland.Data
{
  /// <summary>
  /// Metadata command factory for Sybase ASA. Every reader it produces is a new
  /// TDBXSybaseASAMetaDataReader; instances are never shared.
  /// </summary>
  [TUnitName("Borland.Data.DBXSybaseASAReadOnlyMetaData")]
  public class TDBXSybaseASAMetaDataCommandFactory : TDBXMetaDataCommandFactory
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override TDBXMetaDataReader CreateMetaDataReader ()
    {
      TDBXMetaDataReader result;
      result = new TDBXSybaseASAMetaDataReader();
      return result;
    }

    /// <summary>
    /// Class-reference object for the Sybase ASA command factory. Its parent link is the base
    /// command factory class instance.
    /// </summary>
    [ComVisible(false)] [CLSCompliant(false)]
    public class SybaseASACommandFactoryClass : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public SybaseASACommandFactoryClass ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXSybaseASAMetaDataCommandFactory).TypeHandle;
        FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
      }

      public static TDBXSybaseASAMetaDataCommandFactory.SybaseASACommandFactoryClass Instance31;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static SybaseASACommandFactoryClass ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // Instance31 is assigned before the factory type's own static constructor is forced to
        // run, so it is available from that point on.
        Instance31 = new TDBXSybaseASAMetaDataCommandFactory.SybaseASACommandFactoryClass();
        RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASAMetaDataCommandFactory).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateObject ()
      {
        object result;

        result = new TDBXSybaseASAMetaDataCommandFactory();
        return result;
      }

    } // class SybaseASACommandFactoryClass

    /// <summary>
    /// Runs the unit type's initializer before any factory is used, so unit-level setup happens
    /// first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXSybaseASAMetaDataCommandFactory ()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAReadOnlyMetaData).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXSybaseASAMetaDataCommandFactory ()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

  } // class TDBXSybaseASAMetaDataCommandFactory

} // namespace Borland.Data
