using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Data
{
	#region TDBXIniFileConnectionFactoryEx

	/// <summary>
	///  Factory for the INI File Secondary Driver With Extensions
	/// </summary>
	[TUnitNameAttribute("Borland.Data.DBXCommon")]
	public class TDBXIniFileConnectionFactoryEx : TDBXIniFileConnectionFactory
	{
		/// <summary>
		/// Appends each name in DriverList order. Items is not cleared first, so calling this twice
		/// on the same list adds every name twice. Names from the drivers file are present once the
		/// factory has opened.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetDriverItems(TStrings Items)
		{
			int a, b;
			for (a = 0, b = DriverList.Count; a < b; a++)
			{
				Items.Add(DriverList.get_Strings(a));
			}
		}
		/// <summary>
		/// Metaclass for the extended factory, parented to the base factory's shared Instance70.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class IniFileConnectionFactoryExClass : TDBXIniFileConnectionFactory.IniFileConnectionFactoryClass
		{
			public static TDBXIniFileConnectionFactoryEx.IniFileConnectionFactoryExClass Instance71;

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IniFileConnectionFactoryExClass()
			{
				FInstanceTypeHandle = typeof(TDBXIniFileConnectionFactoryEx).TypeHandle;
				FClassParent = TDBXIniFileConnectionFactory.IniFileConnectionFactoryClass.Instance70;
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IniFileConnectionFactoryExClass()
			{
				// The shared instance is built first, and then this factory's class constructor is
				// forced to run.
				Instance71 = new IniFileConnectionFactoryExClass();
				System.RuntimeTypeHandle tempRuntimeTypeHandle;
				tempRuntimeTypeHandle = typeof(TDBXIniFileConnectionFactoryEx).TypeHandle;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(tempRuntimeTypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				object result = new TDBXIniFileConnectionFactoryEx();
				return result;
			}

		}
		#region Constructors & Destructor
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXIniFileConnectionFactoryEx()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXIniFileConnectionFactoryEx()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		#endregion
	}
	#endregion
}
