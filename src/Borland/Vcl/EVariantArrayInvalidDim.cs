using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantArrayInvalidDim.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantArrayInvalidDim : EVariantArrayError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ArrayInvalidDimFactory : EVariantArrayError.ArrayErrorFactory
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static ArrayInvalidDimFactory SharedInstance8 = new ArrayInvalidDimFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArrayInvalidDimFactory()
			{
				// Identifies EVariantArrayInvalidDim as the type this factory makes. It must match
				// each CreateInstance overload.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantArrayInvalidDim).TypeHandle;
				// The parent is the array-error factory, mirroring the inheritance from
				// EVariantArrayError. Reading it runs that factory's static setup first.
				this.FClassParent = Borland.Vcl.EVariantArrayError.ArrayErrorFactory.SharedInstance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ArrayInvalidDimFactory()
			{
                // Runs after SharedInstance8 exists. It forces this exception's class constructor,
                // which initializes Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantArrayInvalidDim).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantArrayInvalidDim.
			/// </summary>
			/// <returns>
			/// EVariantArrayInvalidDim
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// A new exception is built on each call and returned as object. Nothing is reused.
				object Result = new Borland.Vcl.EVariantArrayInvalidDim();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayInvalidDim.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantArrayInvalidDim
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantArrayInvalidDim(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayInvalidDim.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantArrayInvalidDim
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Message and inner exception pass unchanged to the base constructor. Null is not
				// rejected here.
				object Result = new Borland.Vcl.EVariantArrayInvalidDim(message, innerException);
				return Result;
			}

		} // class ArrayInvalidDimFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayInvalidDim() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayInvalidDim(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayInvalidDim(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantArrayInvalidDim()
		{
            // Forces the Variants unit type to initialize whenever this exception type is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantArrayInvalidDim
} // namespace Borland.Vcl
