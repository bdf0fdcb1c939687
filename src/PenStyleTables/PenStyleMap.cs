using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.Security.Permissions;

namespace PenStyleTables
{
		/// <summary>
		/// Holds only the static style table; the struct itself carries no data.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 1, Pack = 1)]
		internal struct PenStyleMap
		{
				internal static readonly ushort[] PenStyleIndices;
				[MethodImpl(MethodImplOptions.NoInlining)]
				static PenStyleMap()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
						// Maps each pen style straight to the same number, 0 through 8.
						// TPen.GetHandle indexes this table by Style.
						PenStyleIndices = new ushort[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
				}

		}

}

namespace Borland.Vcl
{
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct tagEXTLOGPEN
		{
				public uint elpPenStyle;
				public uint elpWidth;
				public uint elpBrushStyle;
				public uint elpColor;
				public IntPtr elpHatch;
				public uint elpNumEntries;
				/// <summary>
				/// Marshalled as a fixed one-element array; __Initialize__ allocates it.
				/// </summary>
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
				public uint[] elpStyleEntry;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public void __Initialize__()
				{
						// Without this call the array is null after default construction.
						this.elpStyleEntry = new uint[1];
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void CopyStyleEntries()
				{
						// Copying the struct shares the array reference; cloning gives this copy
						// its own array.
						this.elpStyleEntry = (uint[])this.elpStyleEntry.Clone();
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static tagEXTLOGPEN()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
				}

		}

}
