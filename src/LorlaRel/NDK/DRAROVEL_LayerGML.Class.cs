using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Class reference of the GML layer, the one passed to the layer registry.
	/// </summary>
	public partial class DRAROVEL_LayerGML
	{
		[CLSCompliant(false), ComVisible(false)]
		public class LayerGMLClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static new LayerGMLClass Instance;

			public LayerGMLClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerGML).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			static LayerGMLClass()
			{
				Instance = new LayerGMLClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerGML).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerGML();
			}
		}
	}
}
