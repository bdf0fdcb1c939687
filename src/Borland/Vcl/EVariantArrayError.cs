using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Delphi variant exception class EVariantArrayError.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Variants")]
	public class EVariantArrayError : EVariantError
	{
		/// <summary>
		/// Class factory.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ArrayErrorFactory : EVariantError.EVariantErrorMetaclass
		{
			/// <summary>
			/// Class instance.
			/// </summary>
			public static ArrayErrorFactory SharedInstance = new ArrayErrorFactory();

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArrayErrorFactory()
			{
				// Records EVariantArrayError as the type this factory builds. It must match the
				// CreateInstance overloads.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.EVariantArrayError).TypeHandle;
				// EVariantArrayError derives from EVariantError, so its parent is that class's
				// shared metaclass.
				this.FClassParent = Borland.Vcl.EVariantError.EVariantErrorMetaclass.Instance;
			}

			/// <summary>
			/// Class static constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ArrayErrorFactory()
			{
                // SharedInstance is created before this body runs. This forces
                // EVariantArrayError's class constructor, which initializes
                // Borland.Vcl.Units.Variants.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantArrayError).TypeHandle);
			} 

			/// <summary>
			/// Returns an instance of EVariantArrayError.
			/// </summary>
			/// <returns>
			/// EVariantArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// A new object is built on every call, with nothing cached.
				object Result = new Borland.Vcl.EVariantArrayError();
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <returns>
			/// EVariantArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new Borland.Vcl.EVariantArrayError(message);
				return Result;
			}

			/// <summary>
			/// Returns an instance of EVariantArrayError.
			/// </summary>
			/// <param name="message"></param>
			/// <param name="innerException"></param>
			/// <returns>
			/// EVariantArrayError
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				// Both arguments pass unchanged to the base constructor of the same shape. Null is
				// not rejected here.
				object Result = new Borland.Vcl.EVariantArrayError(message, innerException);
				return Result;
			}

		} // class ArrayErrorFactory

		/// <summary>
		/// Class constructor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayError() : 
			base()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayError(string message) : 
			base (message)
		{
		}

		/// <summary>
		/// Class constructor with inner exception support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EVariantArrayError(string message, System.Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// Class static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EVariantArrayError()
		{
            // Forces the Variants unit type to initialize before any EVariantArrayError, or any
            // subclass instance, is constructed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		} 
    } // class EVariantArrayError
} // namespace Borland.Vcl
