/*
 * Holds five small static uint tables in which each index selects either zero or a single flag
 * value, so a caller can pick a flag by indexing rather than branching. The static constructor
 * runs two setup calls first and then fills every table.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;


namespace Bitmasks{ 
   [StructLayout( LayoutKind.Sequential, Size = 1, Pack = 1 )]
   internal struct BitMaskTables
   { 
      internal static readonly uint[] PasswordMask;
      internal static readonly uint[] ReadOnlyMask;
      internal static readonly uint[] MaskTriple;
      internal static readonly uint[] MaskPair256;
      internal static readonly uint[] MaskPair1024;
      [MethodImpl( MethodImplOptions.NoInlining )]
      static BitMaskTables()
      {
         // Both setup calls run before any table is assigned, so they have finished by the first
         // table read.
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( StdCtrls ).TypeHandle );

         PasswordMask = new uint[2] { 0, 0x20/*32*/ };
         ReadOnlyMask = new uint[2] { 0, 0x800/*2048*/ };
         MaskTriple = new uint[3] { 0, 8, 0x10/*16*/ };
         // Unlike the other pairs, index 0 holds the flag here and index 1 holds zero.
         MaskPair256 = new uint[2] { 0x100/*256*/, 0 };
         MaskPair1024 = new uint[2] { 0, 0x400/*1024*/ };
      }

   }
}
