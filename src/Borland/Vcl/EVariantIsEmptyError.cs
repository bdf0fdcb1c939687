using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantIsEmptyError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantIsEmptyError : EVariantError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class IsEmptyErrorFactory : EVariantError.EVariantErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static IsEmptyErrorFactory SharedInstance = new IsEmptyErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsEmptyErrorFactory()
			{
				// Names the class this metaclass describes. It must agree with the type each
				// CreateInstance overload constructs.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantIsEmptyError).TypeHandle;
				// EVariantIsEmptyError derives straight from EVariantError, so its parent is that
				// class's shared metaclass. The reference is read once, at construction.
				this.FClassParent = Borland.Vcl.EVariantError.EVariantErrorMetaclass.Instance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static IsEmptyErrorFactory()
			{
                // Runs after SharedInstance exists. It then forces the exception type's class
                // constructor, which in turn initializes Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantIsEmptyError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantIsEmptyError.
			/// </summary>
			/// <returns>
			/// EVariantIsEmptyError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Nothing is cached: every call yields a distinct exception object, returned as
				// object.
				object Result = new Borland.Vcl.EVariantIsEmptyError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantIsEmptyError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantIsEmptyError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantIsEmptyError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantIsEmptyError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantIsEmptyError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Message and inner exception go unchanged to the matching base constructor. No
				// null check is made here.
				object Result = new Borland.Vcl.EVariantIsEmptyError(message, innerException);
				return Result;
			}

		} // class IsEmptyErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsEmptyError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsEmptyError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantIsEmptyError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantIsEmptyError()
		{
            // The Variants unit type is initialized on first use of this exception, before any
            // instance is constructed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantIsEmptyError
} // namespace Borland.Vcl
