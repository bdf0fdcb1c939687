namespace Elrevia.Data
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Elrevia.Delphi;
	using Elrevia.Data;
	using Elrevia.Vcl.Units;
	using Elrevia.Vcl;
	
	/// <summary>
	/// TDBXDelegateItem
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXDelegateItem : System.IDisposable
	{
		/// <summary>
		/// Class-reference object for TDBXDelegateItem. The single shared Instance is what the
		/// static Class* helpers of the item take as Self.
		/// </summary>
		[CLSCompliant(false),ComVisible(false)]
		public class DelegateItemMeta : Elrevia.Delphi.ComponentClassType
		{
			public static Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Instance;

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

		public Elrevia.Data.TDBXProperties FProperties;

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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXCommon).TypeHandle);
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
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils1);
				this.FNext = tempSysUtils1 as Elrevia.Data.TDBXDelegateItem;
				Disposed_ = true;
			}
		} // procedure 'Dispose'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		} // procedure 'Free'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		public Elrevia.Delphi.ComponentClassType ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		} // function 'ClassType'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string ClassName(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		} // function 'ClassName'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool ClassNameIs(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		} // function 'ClassNameIs'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		public static Elrevia.Delphi.ComponentClassType ClassParent(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		} // function 'ClassParent'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Type ClassInfo(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		} // function 'ClassInfo'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFrom(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self, Elrevia.Delphi.ComponentClassType AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		} // function 'InheritsFrom'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		} // function 'MethodAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string MethodName(Elrevia.Data.TDBXDelegateItem.DelegateItemMeta Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		} // function 'MethodName'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		} // function 'FieldAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		} // procedure 'Dispatch'

	} // class 'TDBXDelegateItem'
}
