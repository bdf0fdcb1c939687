/*
 * Event argument that carries one DRAROVEL_Shape, with a nested metaclass whose singleton builds
 * such arguments through CreateInstance.
 */
using System;
using System.ComponentModel;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Class representing custom callback event.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVector")]
	public class DRAROVEL_ShapeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Stored exactly as passed, null included, and exposed read-only through Shape.
		/// </summary>
		internal DRAROVEL_Shape ShapeRef;

		static DRAROVEL_ShapeEventArgs()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
		}

		public DRAROVEL_ShapeEventArgs(DRAROVEL_Shape _shape)
		{
			ShapeRef = _shape ;
		}

		/// <summary>
		///   Shape object assigned with event
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_Shape Shape
		{
			get
			{
				return ShapeRef;
			}
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ShapeEventArgsMetaClass : Borland.Delphi.ComponentClassType
		{
			public static DRAROVEL_ShapeEventArgs.ShapeEventArgsMetaClass Instance;

			public ShapeEventArgsMetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ShapeEventArgs).TypeHandle;
			}

			static ShapeEventArgsMetaClass()
			{
				// Sets the singleton on first use of the metaclass, then forces the outer class's
				// static constructor to run.
				DRAROVEL_ShapeEventArgs.ShapeEventArgsMetaClass.Instance = new DRAROVEL_ShapeEventArgs.ShapeEventArgsMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_ShapeEventArgs).TypeHandle);
			}

			/// <summary>
			/// Returns a new argument object on every call, wrapping _shape.
			/// </summary>
			public virtual object CreateInstance(DRAROVEL_Shape _shape)
			{
				object result = new DRAROVEL_ShapeEventArgs(_shape) ;
				return result;
			}
		}
	}
} // namespace LorlaRel.NDK
