using System;
using Borland.Delphi;

namespace Borland.Data
{
  /// <summary>
  /// What TClassRegistry.CreateInstance copies out of a registry item under the lock, so the
  /// instance can be made after the lock is released.
  /// </summary>
  [TUnitName("Borland.Data.ClassRegistry")]
  internal struct TInstanceCreator
  {
    internal string RegisteredName;
    internal ComponentClassType ClassReference;
    internal TClassRegistryObject.ClassRegistryObjectMetaclass RegistryClassReference;
    internal Type ResolvedType;

    /// <summary>
    /// A new instance of the registered class: through its class reference when one was
    /// registered, else through the registry-object class, else from the resolved type alone (a
    /// class registered by package).
    /// </summary>
    internal object CreateInstance()
    {
      object Result;
      if (ClassReference != null)
        Result = ClassReference.NewInstance();
      else if (RegistryClassReference != null)
        Result = RegistryClassReference.CreateObject();
      else
        Result = Activator.CreateInstance(ResolvedType, true);
      return Result;
    }
  }
}
