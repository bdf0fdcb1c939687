/*
 * Wraps a window message whose LParam points to a native COMPAREITEMSTRUCT and whose WParam
 * carries a window handle, and exposes both as properties. Reading the struct copies it out of
 * unmanaged memory into a managed value, and writing copies a value back. Changes to a struct you
 * have read therefore take effect only after you assign it to CompareItemStruct again. A nested
 * descriptor records type information and provides factory methods that build instances with or
 * without a source TMessage.
 */
using Borland.Delphi;
using System;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMCompareItem : TWMNoParams
	{
		#region 'Доступ к структуре'
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal tagCOMPAREITEMSTRUCT GetCompareItemStruct()
		{
			// Each call marshals a fresh copy from the pointer in LParam, so that pointer must
			// address a valid tagCOMPAREITEMSTRUCT.
			return (tagCOMPAREITEMSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam, typeof(tagCOMPAREITEMSTRUCT));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetCompareItemStruct(tagCOMPAREITEMSTRUCT Value)
		{
			// Writes into the memory that the original message's LParam addresses; false means the
			// current contents there are overwritten without being freed first.
			System.Runtime.InteropServices.Marshal.StructureToPtr(Value, OriginalMessage.LParam,false);
		}
		#endregion
		#region 'Свойства'
		[Borland.Vcl.THandle]
		[System.ComponentModel.Browsable(false)]
		public  System.IntPtr Ctl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Borland.Vcl.THandle]
			get
			{
				// WParam is read as a window handle for the control.
				System.IntPtr __Result = this.GetWParamHWND();
				return __Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: Borland.Vcl.THandle]
			set
			{
				SetWParamHWND(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public tagCOMPAREITEMSTRUCT CompareItemStruct
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetCompareItemStruct();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetCompareItemStruct(value);
			}
		}
		#endregion
		#region 'Конструкторы'
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMCompareItem()
		{
			// Runs the Messages unit's static initialization before this class's members are used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMCompareItem()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMCompareItem(TMessage Message) : base(Message)
		{
		}
		#endregion
		#region 'Различные части'
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class ClassDescriptor : TWMNoParams.NoParamsMessageClass
		{
			public static  TWMCompareItem.ClassDescriptor DefaultDescriptor;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassDescriptor() : base()
			{
				// Records the type this descriptor creates and links it to the base no-params
				// message class info.
				this.FInstanceTypeHandle = typeof(TWMCompareItem).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassDescriptor()
			{
				// The shared descriptor exists before TWMCompareItem's own static constructor is
				// forced to run.
				DefaultDescriptor = new TWMCompareItem.ClassDescriptor();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCompareItem).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object __Result = new TWMCompareItem();
				return __Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(TMessage Message)
			{
				// Passes the existing TMessage to the base constructor, so the new wrapper is
				// built from that message.
				System.Object __Result = new TWMCompareItem(Message);
				return __Result;
			}
		}
		#endregion
	}
}
