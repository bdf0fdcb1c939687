using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantInvalidInvokeError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantInvalidInvokeError : EVariantInvalidOpError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class InvalidInvokeErrorFactory : EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static InvalidInvokeErrorFactory SharedInstance = new InvalidInvokeErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public InvalidInvokeErrorFactory()
			{
				// Ties this factory to the exact type its CreateInstance methods build. The two
				// must always name the same class.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantInvalidInvokeError).TypeHandle;
				// Mirrors the class chain, since EVariantInvalidInvokeError derives from
				// EVariantInvalidOpError. Reading Instance97 here runs that metaclass's static
				// setup first.
				this.FClassParent = Borland.Vcl.EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static InvalidInvokeErrorFactory()
			{
                // Field initializers run before this body, so SharedInstance is built first. This
                // then forces the exception's class constructor, and through it
                // Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantInvalidInvokeError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantInvalidInvokeError.
			/// </summary>
			/// <returns>
			/// EVariantInvalidInvokeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Every call returns a new exception, never a cached one. It is typed as object,
				// so callers must cast.
				object Result = new Borland.Vcl.EVariantInvalidInvokeError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidInvokeError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantInvalidInvokeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantInvalidInvokeError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidInvokeError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantInvalidInvokeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object Result = new Borland.Vcl.EVariantInvalidInvokeError(message, innerException);
				return Result;
			}

		} // class InvalidInvokeErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidInvokeError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidInvokeError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidInvokeError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantInvalidInvokeError()
		{
            // Any first use of this type initializes the Variants unit type before an instance is
            // constructed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantInvalidInvokeError
} // namespace Borland.Vcl
