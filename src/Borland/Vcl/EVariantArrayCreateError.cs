using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantArrayCreateError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantArrayCreateError : EVariantArrayError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ArrayCreateErrorFactory : EVariantArrayError.ArrayErrorFactory
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static ArrayCreateErrorFactory SharedInstance7 = new ArrayCreateErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArrayCreateErrorFactory()
			{
				// Names EVariantArrayCreateError as the product of this factory. The
				// CreateInstance overloads must build that same type.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantArrayCreateError).TypeHandle;
				// Matches the class chain through EVariantArrayError. Reading
				// ArrayErrorFactory.SharedInstance runs that factory's static constructor, which
				// initializes EVariantArrayError too.
				this.FClassParent = Borland.Vcl.EVariantArrayError.ArrayErrorFactory.SharedInstance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ArrayCreateErrorFactory()
			{
                // SharedInstance7 is already built here. This forces the exception's class
                // constructor, and through it Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantArrayCreateError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantArrayCreateError.
			/// </summary>
			/// <returns>
			/// EVariantArrayCreateError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Every call yields a distinct new exception, returned as object.
				object Result = new Borland.Vcl.EVariantArrayCreateError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayCreateError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantArrayCreateError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantArrayCreateError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayCreateError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantArrayCreateError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Both arguments reach the base constructor unchanged. No null check is made at
				// this point.
				object Result = new Borland.Vcl.EVariantArrayCreateError(message, innerException);
				return Result;
			}

		} // class ArrayCreateErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayCreateError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayCreateError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayCreateError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantArrayCreateError()
		{
            // Ensures the Variants unit type is initialized before this exception is first
            // constructed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantArrayCreateError
} // namespace Borland.Vcl
