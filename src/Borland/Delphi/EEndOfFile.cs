/*
 * Defines the end-of-file runtime error type with a nested factory whose three CreateInstance
 * overloads mirror its three constructors. Touching either class first forces the
 * Borland.Delphi.Units.System class constructor to run, through EEndOfFile's own static
 * constructor.
 */
using System;

using Borland.Delphi;

namespace Borland.Delphi {
	[TUnitName("Borland.Delphi.System")]
	public class EEndOfFile : ERuntimeError
	{
		static EEndOfFile()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public EEndOfFile()
			: base()
		{
		}

		public EEndOfFile(String message)
			: base(message)
		{
		}

		public EEndOfFile(String message, System.Exception innerException)
			: base(message, innerException)
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EndOfFileMetaClass : ERuntimeError.ERuntimeErrorFactory
		{
			public EndOfFileMetaClass()
			{
				// Records which type this factory produces; FClassParent then links it to the base
				// ERuntimeError factory.
				FInstanceTypeHandle = typeof(EEndOfFile).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			
			static EndOfFileMetaClass()
			{
				// Sets the shared factory first, then forces EEndOfFile's class constructor, which
				// in turn runs the Units.System one.
				Instance40 = new EndOfFileMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EEndOfFile).TypeHandle);
			}
			
			public static EEndOfFile.EndOfFileMetaClass Instance40;

			public virtual System.Object CreateInstance()
			{
				EEndOfFile o = new EEndOfFile();
				return o;
			}
			
			public virtual System.Object CreateInstance (string message)
			{
				EEndOfFile o = new EEndOfFile(message);
				return o;
			}
			
			public virtual System.Object CreateInstance (string message, System.Exception innerException)
			{
				EEndOfFile o = new EEndOfFile(message, innerException);
				return o;
			}
		}

	}

}
