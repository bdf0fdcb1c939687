using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Data
{
  /// <summary>
  /// A package (assembly) that TClassRegistry.RegisterPackageClass resolves class names in. The
  /// assembly is loaded by its name when the item is made; UseCount counts the classes registered
  /// through it.
  /// </summary>
  [TUnitName("Borland.Data.ClassRegistry")]
  public class TClassRegistryPackageItem
  {
    internal string PackageName;
    internal Assembly PackageAssembly;
    internal int UseCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TClassRegistryPackageItem()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.ClassRegistry).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TClassRegistryPackageItem(string PackageName)
    {
      this.PackageName = PackageName;
      PackageAssembly = Assembly.Load(PackageName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }
}
