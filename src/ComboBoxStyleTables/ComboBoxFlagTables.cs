/*
 * Holds three read-only lookup tables of unsigned flag values for combo box styles and options.
 * They are built once in a static constructor, and that constructor runs the StdCtrls class
 * constructor before filling them.
 */
namespace ComboBoxStyleTables {
	#region Using directives
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Bootstrap;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
	#endregion

    /// <summary>
    /// Carries no instance data: the explicit size of 1 only gives the otherwise empty struct a
    /// layout, and all content is static.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct FlagTables2
    {
        static internal readonly uint[] StyleFlags;
        static internal readonly uint[] OptionFlags;
        static internal readonly uint[] ExtraFlags;
        /// <summary>
        /// The tables are indexed by position, so their order must stay fixed. StyleFlags has five
        /// entries, OptionFlags three and ExtraFlags two, each with 0 at index 0 where present.
        /// </summary>
        static FlagTables2() {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            StyleFlags = new uint[]{
                2u, 
                1u, 
                3u, 
                19u, 
                35u
            };
            OptionFlags = new uint[]{
                0u, 
                8192u, 
                16384u
            };
            ExtraFlags = new uint[]{
                0u, 
                256u
            };
        }
    }
}
