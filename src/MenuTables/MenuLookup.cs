/*
 * Holds two read-only lookup tables for the Menus unit, filled once in the static constructor
 * after that unit's class constructor has been forced.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace MenuTables
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct MenuLookup
	{
		internal static readonly ushort[,] MaskTable;
		
		internal static readonly ushort[] MaskValues;
		
		// Class constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MenuLookup()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			// readonly fixes only the references; the array elements themselves can still be
			// changed.
			ushort[,] table = new ushort[2, 3];
			table[0, 0] = 0;
			table[0, 1] = 8;
			table[0, 2] = 4;
			table[1, 0] = 8;
			table[1, 1] = 0;
			table[1, 2] = 4;
			MaskTable = table;
			MaskValues = new ushort[] { 2, 0 };
		}
	} // MenuLookup
} // MenuTables
