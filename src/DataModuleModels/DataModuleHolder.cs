/*
 * Struct holding a single TDataModule; a default instance leaves it unset.
 */
namespace DataModuleModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DataModuleHolder
    {
        public Borland.Vcl.TDataModule DataModule;
    }
}
