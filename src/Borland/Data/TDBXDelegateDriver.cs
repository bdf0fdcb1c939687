using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Data
{
	#region TDBXDelegateDriver

	/// <summary>
	/// This wrapper forwards each driver call to wrappedDriver and holds a reference on it for as
	/// long as the wrapper lives.
	/// </summary>
	[TUnitNameAttribute("Borland.Data.DBXCommon")]
	public class TDBXDelegateDriver : TDBXDriverEx
	{
		internal TDBXDriver wrappedDriver;

		// Protected members

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TDBXDelegateDriver(TDBXDriver Driver)
		{
			// Driver must not be null. This AddReference is balanced by the ReleaseReference in
			// Dispose.
			wrappedDriver = Driver;
			Driver.AddReference();
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXProperties GetDriverProperties()
		{
			return wrappedDriver.GetDriverProperties();
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetDriverProperties(TDBXProperties DriverProperties)
		{
			wrappedDriver.SetDriverProperties(DriverProperties);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetDriverName()
		{
			return wrappedDriver.GetDriverName();
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetDriverName([In]string DriverName)
		{
			wrappedDriver.SetDriverName(DriverName);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXConnection CreateConnection(TDBXConnectionBuilder ConnectionBuilder)
		{
			return wrappedDriver.CreateConnection(ConnectionBuilder);
		}

		/// <summary>
		/// Closing the wrapper leaves the wrapped driver open; the wrapper lets go of it only by
		/// releasing its reference in Dispose.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Close()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXCommand CreateMorphCommand(
			TDBXContext DbxContext,
			TDBXConnection Connection,
			TDBXCommand MorphicCommand)
		{
			// The wrapped driver must be a TDBXDriverEx; for any other driver the cast gives null
			// and this call throws.
			return (wrappedDriver as TDBXDriverEx).CreateMorphCommand(DbxContext, Connection, MorphicCommand);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DelegateDriverClass : TDBXDriverEx.DriverExClass
		{
			public static TDBXDelegateDriver.DelegateDriverClass Instance66;

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DelegateDriverClass()
			{
				FInstanceTypeHandle = typeof(TDBXDelegateDriver).TypeHandle;
				FClassParent = TDBXDriverEx.DriverExClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DelegateDriverClass()
			{
				Instance66 = new DelegateDriverClass();
				System.RuntimeTypeHandle tempRuntimeTypeHandle;
				tempRuntimeTypeHandle = typeof(TDBXDelegateDriver).TypeHandle;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(tempRuntimeTypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual System.Object CreateInstance(TDBXDriver Driver)
			{
				object result = new TDBXDelegateDriver(Driver);
				return result;
			}

		}

		#region Constructors & Destructor
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!(Disposed_))
			{
				// The reference is released once and the field then cleared, so a repeated Dispose
				// cannot release it twice.
				if (wrappedDriver != null)
				{
					wrappedDriver.ReleaseReference();
				}
				wrappedDriver = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDelegateDriver()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		#endregion
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetDriverVersion()
			{
            // After Dispose wrappedDriver is null, so this forwarded call throws.
            return wrappedDriver.GetDriverVersion();
        }
		#endregion
	}
	#endregion
}
