using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantIsAnArrayError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantIsAnArrayError : EVariantArrayError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class IsAnArrayErrorFactory : EVariantArrayError.ArrayErrorFactory
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static IsAnArrayErrorFactory SharedInstance9 = new IsAnArrayErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsAnArrayErrorFactory()
			{
				// Ties this factory to EVariantIsAnArrayError. Keep it equal to the type each
				// CreateInstance overload creates.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantIsAnArrayError).TypeHandle;
				// The parent is the shared array-error factory, as EVariantIsAnArrayError derives
				// from EVariantArrayError. Reading it triggers that factory's static setup first.
				this.FClassParent = Borland.Vcl.EVariantArrayError.ArrayErrorFactory.SharedInstance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static IsAnArrayErrorFactory()
			{
                // Runs after SharedInstance9 has been created. It forces the exception type's
                // class constructor, and so the Variants unit type.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantIsAnArrayError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantIsAnArrayError.
			/// </summary>
			/// <returns>
			/// EVariantIsAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a fresh exception per call, typed as object, so callers must cast.
				object Result = new Borland.Vcl.EVariantIsAnArrayError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantIsAnArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantIsAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantIsAnArrayError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantIsAnArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantIsAnArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Message and inner exception are forwarded unchanged. Neither is checked for null
				// here.
				object Result = new Borland.Vcl.EVariantIsAnArrayError(message, innerException);
				return Result;
			}

		} // class IsAnArrayErrorFactory
		
		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsAnArrayError() : 
			base()
		{
		}
		
		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsAnArrayError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsAnArrayError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantIsAnArrayError()
		{
            // The Variants unit type is initialized on the first use of this exception type.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantIsAnArrayError
} // namespace Borland.Vcl
