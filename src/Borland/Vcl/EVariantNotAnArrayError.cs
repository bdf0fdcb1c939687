using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantNotAnArrayError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantNotAnArrayError : EVariantArrayError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class NotAnArrayErrorFactory : EVariantArrayError.ArrayErrorFactory
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static NotAnArrayErrorFactory SharedInstance10 = new NotAnArrayErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NotAnArrayErrorFactory()
			{
				// Binds this factory to EVariantNotAnArrayError. The CreateInstance overloads
				// below must build exactly that type.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantNotAnArrayError).TypeHandle;
				// The parent is the array-error factory, matching the class chain. Reading
				// ArrayErrorFactory.SharedInstance runs that factory's static constructor, which
				// forces EVariantArrayError's class constructor.
				this.FClassParent = Borland.Vcl.EVariantArrayError.ArrayErrorFactory.SharedInstance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static NotAnArrayErrorFactory()
			{
                // SharedInstance10 is built by its field initializer before this body runs. This
                // then forces the exception's class constructor and, through it, the Variants unit
                // type.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantNotAnArrayError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantNotAnArrayError.
			/// </summary>
			/// <returns>
			/// EVariantNotAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call returns a new exception typed as object. Callers cast the result.
				object Result = new Borland.Vcl.EVariantNotAnArrayError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantNotAnArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantNotAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantNotAnArrayError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantNotAnArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantNotAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object Result = new Borland.Vcl.EVariantNotAnArrayError(message, innerException);
				return Result;
			}

		} // class NotAnArrayErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantNotAnArrayError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantNotAnArrayError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantNotAnArrayError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantNotAnArrayError()
		{
            // Makes the Variants unit type initialize before the first instance of this exception
            // exists.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantNotAnArrayError
} // namespace Borland.Vcl
