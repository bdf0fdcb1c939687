/*
 * Defines EFileNotOpenForOutput as a plain ERuntimeError subclass, plus a nested factory object
 * that creates it. The factory holds a type handle and a parent link to the ERuntimeError factory.
 * Each of its CreateInstance overloads returns a new exception as System.Object. The static setup
 * of both classes ends by forcing Borland.Delphi.Units.System's class constructor to run.
 */
using System;

using Borland.Delphi;

namespace Borland.Delphi {
	[TUnitName("Borland.Delphi.System")]
	public class EFileNotOpenForOutput : ERuntimeError
	{
		static EFileNotOpenForOutput()
		{
			// Runs the Units.System class constructor once, before this exception is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public EFileNotOpenForOutput()
			: base()
		{
		}

		public EFileNotOpenForOutput(String message)
			: base(message)
		{
		}

		public EFileNotOpenForOutput(String message, System.Exception innerException)
			: base(message, innerException)
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FileNotOpenForOutputMetaClass : ERuntimeError.ERuntimeErrorFactory
		{
			public FileNotOpenForOutputMetaClass()
			{
				FInstanceTypeHandle = typeof(EFileNotOpenForOutput).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			
			static FileNotOpenForOutputMetaClass()
			{
				// Instance43 holds the single shared factory; the call that follows makes sure the
				// exception type is initialized too.
				Instance43 = new FileNotOpenForOutputMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForOutput).TypeHandle);
			}
			
			public static EFileNotOpenForOutput.FileNotOpenForOutputMetaClass Instance43;

			public virtual System.Object CreateInstance()
			{
				EFileNotOpenForOutput o = new EFileNotOpenForOutput();
				return o;
			}
			
			public virtual System.Object CreateInstance (string message)
			{
				EFileNotOpenForOutput o = new EFileNotOpenForOutput(message);
				return o;
			}
			
			public virtual System.Object CreateInstance (string message, System.Exception innerException)
			{
				EFileNotOpenForOutput o = new EFileNotOpenForOutput(message, innerException);
				return o;
			}
		}

	}

}
