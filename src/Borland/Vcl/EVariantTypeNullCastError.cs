using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantTypeNullCastError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantTypeNullCastError : EVariantTypeCastError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TypeNullCastErrorFactory : EVariantTypeCastError.EVariantTypeCastErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static TypeNullCastErrorFactory SharedInstance = new TypeNullCastErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeNullCastErrorFactory()
			{
				// Identifies EVariantTypeNullCastError as the type this factory produces. The
				// CreateInstance overloads below must build that same type.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantTypeNullCastError).TypeHandle;
				// EVariantTypeNullCastError derives from EVariantTypeCastError, so the parent is
				// that type's metaclass, Instance100. Reading it triggers that metaclass's static
				// setup.
				this.FClassParent = Borland.Vcl.EVariantTypeCastError.EVariantTypeCastErrorMetaclass.Instance100;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TypeNullCastErrorFactory()
			{
                // Forces the exception's class constructor and, through it,
                // Borland.Vcl.Units.Variants. RunClassConstructor does nothing for a type already
                // initialized.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantTypeNullCastError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantTypeNullCastError.
			/// </summary>
			/// <returns>
			/// EVariantTypeNullCastError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a new exception each time, typed as object, so callers cast it.
				object Result = new Borland.Vcl.EVariantTypeNullCastError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantTypeNullCastError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantTypeNullCastError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantTypeNullCastError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantTypeNullCastError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantTypeNullCastError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Message and inner exception reach the base constructor unchanged. Neither is
				// checked for null here.
				object Result = new Borland.Vcl.EVariantTypeNullCastError(message, innerException);
				return Result;
			}

		} // class TypeNullCastErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantTypeNullCastError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantTypeNullCastError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantTypeNullCastError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantTypeNullCastError()
		{
            // Ensures the Variants unit type is initialized before the first instance of this
            // exception is built.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantTypeNullCastError
} // namespace Borland.Vcl
