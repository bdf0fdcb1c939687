/*
 * Defines the exception for method property errors and a factory that builds it with any of its
 * three constructor forms. The factory's static Instance is the one shared object other code can
 * use to create these exceptions without naming the type. Creating that Instance also records
 * EPropertyError's shared metaclass as its parent and forces the exception's own static
 * initialization.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl
{
	/// <summary><para>EMethodPropertyError is raised whenever a method property error occurs.</para></summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
	public class EMethodPropertyError : EPropertyError
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EMethodPropertyError()
		{
			// Forces the TypInfo unit's type initializer to run first, so anything it sets up
			// exists before this exception type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
		}
		
		/// <summary><para>EMethodPropertyError.@Create constructs an exception with the default message.</para>
		///<para><see cref="T:EMethodPropertyError"/></para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodPropertyError()
		{
		}
		
		/// <summary><para>EMethodPropertyError::Create constructs an exception with a user-defined message.</para>
		///<para><see cref="T:EMethodPropertyError"/></para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodPropertyError(string message) : base(message)
		{
		}
		
		/// <summary><para>EMethodPropertyError::Create constructs an exception with a user defined message and an inner exception.</para>
		///<para><see cref="T:EMethodPropertyError"/></para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodPropertyError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MethodPropertyErrorFactory : EPropertyError.EPropertyErrorMetaclass
		{
			public static EMethodPropertyError.MethodPropertyErrorFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MethodPropertyErrorFactory()
			{
				// The type handle ties this factory to the exception class it creates, and the
				// parent link lets class-hierarchy queries walk up to EPropertyError's metaclass.
				this.FInstanceTypeHandle = typeof(EMethodPropertyError).TypeHandle;
				this.FClassParent = EPropertyError.EPropertyErrorMetaclass.SharedInstance;
			}
			
			static MethodPropertyErrorFactory()
			{
				// Instance is built before the outer class is initialized, so the outer static
				// constructor, and through it TypInfo's, runs whenever the factory is first
				// touched.
				Instance = new EMethodPropertyError.MethodPropertyErrorFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyError).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each overload returns the new exception typed as object and uses the constructor
				// with the same arguments.
				object Result = new EMethodPropertyError();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object Result = new EMethodPropertyError(message);
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object Result = new EMethodPropertyError(message, innerException);
				return Result;
			}
		}
	}

}
