/*
 * Wraps a window message so its WParam reads and writes as a control handle through Ctl and its
 * LParam as a pointer to a tagDRAWITEMSTRUCT that is marshaled on every access. The nested
 * metaclass builds instances through its Create overloads and links itself to the TWMNoParams
 * class info.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDrawItem : TWMNoParams
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TWMDrawItemClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMDrawItemClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TWMDrawItemClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TWMDrawItem).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TWMDrawItemClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TWMDrawItemClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMDrawItem).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create()
			{
				object result = new TWMDrawItem();
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(TMessage Message)
			{
				object result = new TWMDrawItem(Message);
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal tagDRAWITEMSTRUCT GetDrawItemStruct()
		{
			// Copies the structure out of the memory LParam points to; the returned value is a
			// copy, so changes to it reach that memory only through SetDrawItemStruct.
			return (tagDRAWITEMSTRUCT)Marshal.PtrToStructure(LParam, typeof(tagDRAWITEMSTRUCT));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDrawItemStruct(tagDRAWITEMSTRUCT Value)
		{
			// Writes through OriginalMessage.LParam rather than LParam; passing false means
			// nothing already at that address is freed before it is overwritten.
			Marshal.StructureToPtr(Value, OriginalMessage.LParam, false);
		}
		
		[Browsable(false)]
		[THandle]
		public IntPtr Ctl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				IntPtr result = GetWParamHWND();
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: THandle]
			set
			{
				SetWParamHWND(value);
			}
		}
		
		[Browsable(false)]
		public tagDRAWITEMSTRUCT DrawItemStruct
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each read marshals a fresh copy, so changing one field means reading, editing
				// and assigning the whole struct back.
				return GetDrawItemStruct();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDrawItemStruct(value);
			}
		}
		
		// Class constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDrawItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the Messages unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDrawItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDrawItem(TMessage Message)
			: base(Message)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	} // TWMDrawItem
} // Borland.Vcl
