using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantInvalidVarTypeError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantInvalidVarTypeError : EVariantError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class InvalidVarTypeErrorFactory : EVariantError.EVariantErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static InvalidVarTypeErrorFactory SharedInstance = new InvalidVarTypeErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public InvalidVarTypeErrorFactory()
			{
				// Records which exception class this metaclass stands for. Keep it in step with
				// the type created in the CreateInstance overloads.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantInvalidVarTypeError).TypeHandle;
				// This is the same parent as the other direct EVariantError subclasses use. The
				// value is read once here, so a later change to Instance does not reach this
				// factory.
				this.FClassParent = Borland.Vcl.EVariantError.EVariantErrorMetaclass.Instance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static InvalidVarTypeErrorFactory()
			{
                // SharedInstance is initialized before this body, so its constructor runs before
                // the exception type's class constructor is forced here.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantInvalidVarTypeError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantInvalidVarTypeError.
			/// </summary>
			/// <returns>
			/// EVariantInvalidVarTypeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// There is no caching: two calls give two distinct objects.
				object Result = new Borland.Vcl.EVariantInvalidVarTypeError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidVarTypeError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantInvalidVarTypeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantInvalidVarTypeError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantInvalidVarTypeError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantInvalidVarTypeError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object Result = new Borland.Vcl.EVariantInvalidVarTypeError(message, innerException);
				return Result;
			}

		} // class InvalidVarTypeErrorFactory
		
		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidVarTypeError() : 
			base()
		{
		}
		
		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidVarTypeError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantInvalidVarTypeError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantInvalidVarTypeError()
		{
            // Forces the Variants unit type to initialize whenever this exception type is first
            // touched.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantInvalidVarTypeError
} // namespace Borland.Vcl
