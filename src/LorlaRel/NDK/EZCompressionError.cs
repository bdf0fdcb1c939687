/*
 * Defines the exception raised for compression failures, derived from EZLibError, together with a
 * nested metaclass that can build instances through any of the three constructor forms. The
 * metaclass records this type's handle and its parent metaclass. A single metaclass object is
 * created in the static constructor and held in a public static field.
 */
using System;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public class EZCompressionError : LorlaRel.NDK.EZLibError
	{
		/// <summary>
		/// Each constructor only forwards its arguments to the base exception and adds no state of
		/// its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EZCompressionError()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EZCompressionError([System.Runtime.InteropServices.In] string message) : base(
			message
		)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EZCompressionError([System.Runtime.InteropServices.In] string message, [System.Runtime.InteropServices.In] System.Exception innerException) : base(
			message, innerException
		)
		{
		}
		
		/// <summary>
		/// Metaclass for EZCompressionError, which links itself into the chain by reading the
		/// parent metaclass's shared instance as its FClassParent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ZCompressionErrorMeta : LorlaRel.NDK.EZLibError.LibErrorMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ZCompressionErrorMeta()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.EZCompressionError).TypeHandle;
				FClassParent = LorlaRel.NDK.EZLibError.LibErrorMetaclass.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ZCompressionErrorMeta()
			{
				// Runs once, before the first use of Instance263, so every caller shares this one
				// metaclass object.
				Instance263 = new LorlaRel.NDK.EZCompressionError.ZCompressionErrorMeta();
			}
			
			/// <summary>
			/// Each CreateInstance overload returns a new exception typed as object, so code that
			/// holds only the metaclass can construct the matching error.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new LorlaRel.NDK.EZCompressionError(
				); 
				result = tempObject1;
				return result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] string message)
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new LorlaRel.NDK.EZCompressionError(
					message
				); 
				result = tempObject1;
				return result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] string message, [System.Runtime.InteropServices.In] System.Exception innerException)
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new LorlaRel.NDK.EZCompressionError(
					message, innerException
				); 
				result = tempObject1;
				return result;
			}
			
			public static LorlaRel.NDK.EZCompressionError.ZCompressionErrorMeta
				Instance263;
		}
	}
}
