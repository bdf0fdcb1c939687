namespace Borland.Data
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Data;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	
	/// <summary>
	/// TDBXDelegateItem
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXDelegateItem : System.IDisposable
	{
		/// <summary>
		/// Class-reference object for TDBXDelegateItem. The single shared Instance is what the
		/// static Class* helpers of the item take as Self.
		/// </summary>
		[CLSCompliant(false),ComVisible(false)]
		public class DelegateItemMeta : Borland.Delphi.ComponentClassType
		{
			public static Borland.Data.TDBXDelegateItem.DelegateItemMeta Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DelegateItemMeta()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(TDBXDelegateItem).TypeHandle;
			} // constructor 'DelegateItemMeta'

			
			/// <summary>
			/// Builds Instance and then forces TDBXDelegateItem's own static constructor, so the
			/// item type is initialized whenever its class reference is first touched.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DelegateItemMeta()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TDBXDelegateItem.DelegateItemMeta.Instance = new DelegateItemMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateItem).TypeHandle);
			} // constructor 'DelegateItemMeta'


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result = new TDBXDelegateItem();
				return result;
			} // function 'CreateInstance'

		} // class 'TDBXDelegateItem.DelegateItemMeta'


		/// <summary>
		/// One link of the delegate chain: a driver name, its properties and the next delegate. A
		/// null FNext ends the chain.
		/// </summary>
		public string FName;

		public Borland.Data.TDBXProperties FProperties;

		public TDBXDelegateItem FNext;

		protected internal bool Disposed_;

		/// <summary>
		/// Runs the DBXCommon static constructor first, so the shared state of that type exists
		/// before any item is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDelegateItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		} // constructor 'TDBXDelegateItem'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXDelegateItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		} // constructor 'Create'

		/// <summary>
		/// Freeing an item frees FNext, which in turn frees its own FNext, so disposing the head
		/// releases the whole chain behind it. FName and FProperties are left alone: the item does
		/// not own its properties, and a copied chain shares them with its source. Disposed_ makes
		/// a second call do nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes a ref to System.Object, so the field goes through a temporary
				// and is written back, ending up null.
				System.Object tempSysUtils1 = this.FNext;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils1);
				this.FNext = tempSysUtils1 as Borland.Data.TDBXDelegateItem;
				Disposed_ = true;
			}
		} // procedure 'Dispose'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		} // procedure 'Free'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		} // function 'ClassType'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string ClassName(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		} // function 'ClassName'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool ClassNameIs(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		} // function 'ClassNameIs'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		} // function 'ClassParent'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Type ClassInfo(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		} // function 'ClassInfo'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFrom(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		} // function 'InheritsFrom'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		} // function 'MethodAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string MethodName(Borland.Data.TDBXDelegateItem.DelegateItemMeta Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		} // function 'MethodName'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		} // function 'FieldAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		} // procedure 'Dispatch'

	} // class 'TDBXDelegateItem'
}
