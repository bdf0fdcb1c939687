/*
 * Declares an ERuntimeError subclass for a full disk, plus a nested factory that builds it through
 * any of its three constructors. Loading either type first runs the class constructor of
 * Borland.Delphi.Units.System. The factory's static setup creates its single shared instance.
 */
using System;

using Borland.Delphi;

namespace Borland.Delphi {
	[TUnitName("Borland.Delphi.System")]
	public class EDiskFull : ERuntimeError
	{
		/// <summary>
		/// Forces the Units.System class constructor to run before any EDiskFull is created.
		/// </summary>
		static EDiskFull()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public EDiskFull()
			: base()
		{
		}

		public EDiskFull(String message)
			: base(message)
		{
		}

		public EDiskFull(String message, System.Exception innerException)
			: base(message, innerException)
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class DiskFullMetaClass : ERuntimeError.ERuntimeErrorFactory
		{
			public DiskFullMetaClass()
			{
				FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
				// Chains this factory to the ERuntimeError factory, so the factory chain matches
				// the exception's base class.
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			
			static DiskFullMetaClass()
			{
				Instance39 = new DiskFullMetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
			}
			
			public static EDiskFull.DiskFullMetaClass Instance39;

			/// <summary>
			/// Returns the new exception typed as object, so callers must cast it.
			/// </summary>
			public virtual System.Object CreateInstance()
			{
				EDiskFull o = new EDiskFull();
				return o;
			}
			
			public virtual System.Object CreateInstance (string message)
			{
				EDiskFull o = new EDiskFull(message);
				return o;
			}
			
			public virtual System.Object CreateInstance (string message, System.Exception innerException)
			{
				EDiskFull o = new EDiskFull(message, innerException);
				return o;
			}
		}

	}

}
