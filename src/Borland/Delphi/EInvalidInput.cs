/*
 * Declares EInvalidInput, an ERuntimeError subclass, with a nested factory that constructs it
 * through any of its three constructors. The factory's static constructor stores one shared
 * factory in Instance45. It then forces EInvalidInput's static setup, which in turn forces
 * Borland.Delphi.Units.System's.
 */
using System;

using Borland.Delphi;

namespace Borland.Delphi {
	[TUnitName("Borland.Delphi.System")]
	public class EInvalidInput : ERuntimeError
	{
		static EInvalidInput()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public EInvalidInput()
			: base()
		{
		}

		public EInvalidInput(String message)
			: base(message)
		{
		}

		public EInvalidInput(String message, System.Exception innerException)
			: base(message, innerException)
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class InvalidInputMetaClass : ERuntimeError.ERuntimeErrorFactory
		{
			public InvalidInputMetaClass()
			{
				// Holds the type handle of the produced class, paired with a parent link to the
				// ERuntimeError factory.
				FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			
			static InvalidInputMetaClass()
			{
				Instance45 = new InvalidInputMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
			}
			
			public static EInvalidInput.InvalidInputMetaClass Instance45;

			/// <summary>
			/// Each overload allocates a fresh exception; nothing is cached or reused.
			/// </summary>
			public virtual System.Object CreateInstance()
			{
				EInvalidInput o = new EInvalidInput();
				return o;
			}
			
			/// <summary>
			/// The message, null or empty included, goes straight to the base constructor.
			/// </summary>
			public virtual System.Object CreateInstance (string message)
			{
				EInvalidInput o = new EInvalidInput(message);
				return o;
			}
			
			public virtual System.Object CreateInstance (string message, System.Exception innerException)
			{
				EInvalidInput o = new EInvalidInput(message, innerException);
				return o;
			}
		}

	}

}
