using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantInvalidArgError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantInvalidArgError : EVariantError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class InvalidArgErrorFactory : EVariantError.EVariantErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static InvalidArgErrorFactory SharedInstance = new InvalidArgErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public InvalidArgErrorFactory()
			{
				// The type handle must match the class built by every CreateInstance overload
				// below. Otherwise the metaclass describes one type and yields another.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantInvalidArgError).TypeHandle;
				// EVariantInvalidArgError derives directly from EVariantError, so the parent is
				// that class's shared metaclass. Reading it runs its static setup.
				this.FClassParent = Borland.Vcl.EVariantError.EVariantErrorMetaclass.Instance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static InvalidArgErrorFactory()
			{
                // SharedInstance is already created by its field initializer when this runs. This
                // then forces the exception's class constructor, which initializes
                // Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantInvalidArgError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantInvalidArgError.
			/// </summary>
			/// <returns>
			/// EVariantInvalidArgError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// A fresh instance is built per call. The factory keeps no state between calls.
				object Result = new Borland.Vcl.EVariantInvalidArgError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidArgError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantInvalidArgError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantInvalidArgError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidArgError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantInvalidArgError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Both arguments pass unchanged to the base constructor of the same shape. Neither
				// is checked for null here.
				object Result = new Borland.Vcl.EVariantInvalidArgError(message, innerException);
				return Result;
			}

		} // class InvalidArgErrorFactory
		
		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidArgError() : 
			base()
		{
		}
		
		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidArgError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidArgError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantInvalidArgError()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantInvalidArgError
} // namespace Borland.Vcl
