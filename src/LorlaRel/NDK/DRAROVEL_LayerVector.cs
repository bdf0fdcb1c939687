using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Elrevia.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Base of the vector layers.
	/// </summary>
	public class DRAROVEL_LayerVector : DRAROVEL_LayerAbstract
	{
		[CLSCompliant(false), ComVisible(false)]
		public class LayerVectorClass : DRAROVEL_LayerAbstract.LayerAbstractClassInfo
		{
			public static LayerVectorClass Instance;

			public LayerVectorClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerVector).TypeHandle;
				FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
			}

			static LayerVectorClass()
			{
				Instance = new LayerVectorClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerVector).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerVector();
			}
		}
	}
}
