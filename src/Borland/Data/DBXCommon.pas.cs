/*
 * Defines a connection factory whose own open and close steps do nothing, plus a nested
 * class-reference type that creates it. MemoryFactoryClass keeps one shared instance, built in its
 * static constructor. That instance records the factory's type handle and links to the base
 * factory's class reference as its parent. CreateInstance returns a fresh factory on each call.
 * The static constructors make sure the DBXCommon unit and the outer factory are initialized
 * before either type is used.
 */
using System;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
	/// <summary>
	/// Connection factory for In-Memory DBXConnections.
	/// </summary>
	[global::Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXMemoryConnectionFactory : TDBXConnectionFactory
	{
		/// <summary>
		/// Empty, so opening this factory adds no step of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DerivedOpen()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DerivedClose()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXMemoryConnectionFactory()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ flag turns a second Dispose call into a no-op.
			if (!Disposed_)
			{
				base.Dispose();
				// The flag is set only after base.Dispose returns, so if the base throws, a later
				// call tries again.
				Disposed_ = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXMemoryConnectionFactory()
		{
			// Runs the DBXCommon unit's type initializer if it has not run yet.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		/// <summary>
		///&lt;exclude/&gt; 
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class MemoryFactoryClass : TDBXConnectionFactory.FactoryClassRef
		{
			public static TDBXMemoryConnectionFactory.MemoryFactoryClass Instance72;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public MemoryFactoryClass()
			{
				{
					FInstanceTypeHandle = typeof(TDBXMemoryConnectionFactory).TypeHandle;
					// Makes the base factory's class reference the parent of this one.
					FClassParent = TDBXConnectionFactory.FactoryClassRef.Instance;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static MemoryFactoryClass()
			{
				Instance72 = new TDBXMemoryConnectionFactory.MemoryFactoryClass();
				// Instance72 is assigned before the outer factory is initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMemoryConnectionFactory).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object _result = new TDBXMemoryConnectionFactory();
				return _result;
			}
		}
	}
}
