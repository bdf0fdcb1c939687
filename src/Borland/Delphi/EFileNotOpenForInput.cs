/*
 * Supplies EFileNotOpenForInput, an ERuntimeError with the usual three constructors, and a nested
 * factory that can create it without the caller naming the type. Static setup runs as a chain: the
 * factory's class constructor builds Instance42, then runs EFileNotOpenForInput's class
 * constructor, which runs the Units.System one.
 */
using System;

using Borland.Delphi;

namespace Borland.Delphi {
	[TUnitName("Borland.Delphi.System")]
	public class EFileNotOpenForInput : ERuntimeError
	{
		/// <summary>
		/// Ensures Units.System is initialized before this type is first used, whichever path
		/// reaches it first.
		/// </summary>
		static EFileNotOpenForInput()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public EFileNotOpenForInput()
			: base()
		{
		}

		public EFileNotOpenForInput(String message)
			: base(message)
		{
		}

		public EFileNotOpenForInput(String message, System.Exception innerException)
			: base(message, innerException)
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FileNotOpenForInputMetaClass : ERuntimeError.ERuntimeErrorFactory
		{
			public FileNotOpenForInputMetaClass()
			{
				FInstanceTypeHandle = typeof(EFileNotOpenForInput).TypeHandle;
				// The parent is the ERuntimeError factory's Instance, so the factory hierarchy
				// tracks the exception hierarchy.
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			
			static FileNotOpenForInputMetaClass()
			{
				Instance42 = new FileNotOpenForInputMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForInput).TypeHandle);
			}
			
			public static EFileNotOpenForInput.FileNotOpenForInputMetaClass Instance42;

			public virtual System.Object CreateInstance()
			{
				EFileNotOpenForInput o = new EFileNotOpenForInput();
				return o;
			}
			
			public virtual System.Object CreateInstance (string message)
			{
				EFileNotOpenForInput o = new EFileNotOpenForInput(message);
				return o;
			}
			
			/// <summary>
			/// Passes innerException through unchanged, so the causing exception stays attached to
			/// the new one.
			/// </summary>
			public virtual System.Object CreateInstance (string message, System.Exception innerException)
			{
				EFileNotOpenForInput o = new EFileNotOpenForInput(message, innerException);
				return o;
			}
		}

	}

}
