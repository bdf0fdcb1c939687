using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Vector layer used as a sublayer of a file layer (DXF drawing layers, S57 object classes):
	/// it keeps its shapes in memory and is owned by its ParentLayer.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisSubLayer")]
	public class DRAROVEL_SubLayerVector : DRAROVEL_LayerVector
	{
		[CLSCompliant(false), ComVisible(false)]
		public class SubLayerVectorClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static new SubLayerVectorClass Instance;

			public SubLayerVectorClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_SubLayerVector).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			static SubLayerVectorClass()
			{
				Instance = new SubLayerVectorClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SubLayerVector).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_SubLayerVector();
			}
		}

		static DRAROVEL_SubLayerVector()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSubLayer).TypeHandle);
		}

		public DRAROVEL_SubLayerVector()
			: base()
		{
		}
	}
}
