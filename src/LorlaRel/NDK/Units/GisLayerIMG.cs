/*
 * Registers the ERDAS Imagine format under the .IMG extension and provides a helper that turns a
 * zero-terminated byte array into an ASCII string. The static constructor forces the class
 * constructors of its dependencies, including the coordinate-system units, before it calls
 * RegisterImgLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Bootstrap;

    public sealed class GisLayerIMG
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerIMG()
		{
			RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerIMG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsFactory).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsMapInfo).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);

			RegisterImgLayer();
		}

		/// <summary>
		/// Scans for the first zero byte and decodes bytes 0 through that zero, so the zero itself
		/// becomes the last character of the string. Example: 'A', 'B', 0, 'C' gives n = 3 and "AB"
		/// followed by a NUL. With no zero byte, or an empty array, n stays 0 and the result is
		/// empty. A null array reaches GetString, which throws ArgumentNullException. Bytes above
		/// 127 decode as '?'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadNullTerminatedAscii([In] params byte[] _ar)
		{
			int i, j;
			int n, lowVal;
			string result;

			n = 0;
			lowVal = 0;

			j = (_ar != null ? _ar.Length : 0) - 1;
			i = lowVal;
			if (j >= i)
			{
				j++;
				do
				{
					if (_ar[i] == 0)
					{
						n = (i + 1);
						break;
					}
					i++;
				}
				while (i != j);
			}

			result = System.Text.Encoding.ASCII.GetString(_ar, 0, n);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterImgLayer()
		{
			// Registered as a read-only local pixel format.
			GisRegistredLayers.RegisterLayer("EHFA", "ERDAS Imagine File", DRAROVEL_LayerIMG.ImageLayerFactory.Instance393, ".IMG", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}
				
	}
}
