using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Layer for GIF files or streams. The image is decoded the same way as a PNG image (the
	/// bitmap loader reads both formats), so the layer keeps all of DRAROVEL_LayerPNG's
	/// behaviour: size and transparency from the header bitmap, pixels loaded by Alive and
	/// released by Dormant. GIF is registered for reading only.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGIF")]
	public class DRAROVEL_LayerGIF : DRAROVEL_LayerPNG
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class GifLayerFactory : DRAROVEL_LayerPNG.PngLayerFactory
		{
			public static DRAROVEL_LayerGIF.GifLayerFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GifLayerFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerGIF).TypeHandle;
				FClassParent = DRAROVEL_LayerPNG.PngLayerFactory.Instance395;
			}

			static GifLayerFactory()
			{
				Instance = new DRAROVEL_LayerGIF.GifLayerFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerGIF).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = new DRAROVEL_LayerGIF();
				return result;
			}
		}
	}
}
