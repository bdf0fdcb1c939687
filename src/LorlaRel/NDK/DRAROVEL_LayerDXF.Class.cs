using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Class reference of the DXF layer, the one passed to the layer registry.
	/// </summary>
	public partial class DRAROVEL_LayerDXF
	{
		[CLSCompliant(false), ComVisible(false)]
		public class LayerDXFClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static new LayerDXFClass Instance;

			public LayerDXFClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerDXF).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			static LayerDXFClass()
			{
				Instance = new LayerDXFClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerDXF).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerDXF();
			}
		}

		static DRAROVEL_LayerDXF()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDXF).TypeHandle);
		}
	}
}
