using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace Borland.Vcl
{
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public class TTaskDialogButtonsEnumerator
	{
		internal int Index;
		internal TTaskDialogButtons Buttons;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTaskDialogButtonsEnumerator(TTaskDialogButtons ACollection)
		: base()
		{
			// Starts one before the first item, so MoveNext must return true before Current is
			// read.
			this.Index = -1;
			this.Buttons = ACollection;
		}
		
		public TTaskDialogBaseButtonItem GetCurrent()
		{
			return this.Buttons[this.Index];
		}
		
		public bool MoveNext()
		{
			// Index only advances while another item exists. An empty collection returns false on
			// the first call, and Index never goes past Count - 1.
			bool hasNext = this.Index < this.Buttons.Count - 1;
			if (hasNext)
			{
				this.Index++;
			}
			return hasNext;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TTaskDialogBaseButtonItem Current
		{
			get
			{
				return this.GetCurrent();
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TaskDialogButtonsEnumeratorClass : ComponentClassType
		{
			/// <summary>
			/// One shared class-reference object. CreateEnumerator on it builds a new enumerator
			/// over a given collection.
			/// </summary>
			public static TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass Instance = new TTaskDialogButtonsEnumerator.TaskDialogButtonsEnumeratorClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TaskDialogButtonsEnumeratorClass()
			: base()
			{
				this.FInstanceTypeHandle = typeof(TTaskDialogButtonsEnumerator).TypeHandle;
			}
			
			public virtual object CreateEnumerator(TTaskDialogButtons ACollection)
			{
				return new TTaskDialogButtonsEnumerator(ACollection);
			}
		}
	}
}

namespace Borland.Vcl
{
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public class TTaskDialogProgressBar : MarshalByRefObject, IPersistentComponent
	{
		/// <summary>
		/// Message numbers sent through SendMessage to the open task dialog's handle.
		/// </summary>
		private const uint TDM_SET_MARQUEE_PROGRESS_BAR = 1127u;
		private const uint TDM_SET_PROGRESS_BAR_STATE = 1128u;
		private const uint TDM_SET_PROGRESS_BAR_RANGE = 1129u;
		private const uint TDM_SET_PROGRESS_BAR_POS = 1130u;
		private const uint TDM_SET_PROGRESS_BAR_MARQUEE = 1131u;
		/// <summary>
		/// This is the only bit of the dialog's Flags that is tested. Flags is cut to 16 bits
		/// before the test.
		/// </summary>
		private const int MarqueeProgressBarFlag = 1024;
		
		internal TCustomTaskDialog ClientDialog;
		internal uint MarqueeSpeedValue;
		internal int MaxValue;
		internal int MinValue;
		internal int PositionValue;
		internal TProgressBarState StateValue;
		
		internal void SetMarqueeSpeed([In] uint value)
		{
			if (value != this.MarqueeSpeedValue)
			{
				this.MarqueeSpeedValue = value;
				// Speed is sent only while the dialog has a handle and the marquee bit is set.
				// Otherwise the stored value waits for Initialize.
				if (THandleHelper.op_Inequality(this.ClientDialog.Handle, 0L) && ((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) != 0)
				{
					// A LongBool of -1 is true, so the marquee is switched on together with the
					// new speed.
					Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_MARQUEE, THandleHelper.op_Explicit((LongBool)(-1)), THandleHelper.op_Implicit(this.MarqueeSpeedValue));
				}
			}
		}
		
		internal void SetMax([In] int value)
		{
			if (value != this.MaxValue)
			{
				// Max may equal Min but never fall below it. When raising both past the current
				// Max, set Max first. If this throws, the field keeps its old value.
				if (value < this.MinValue)
				{
					EInvalidOperation.EInvalidOperationMetaclass errorCode = EInvalidOperation.EInvalidOperationMetaclass.Instance;
					string xState = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(629870));
					object[] fmtParams = new object[1];
					fmtParams[0] = ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TTaskDialogProgressBar.TaskDialogProgressBarClass);
					throw EInvalidOperation.CreateFmt(errorCode, xState, fmtParams);
				}
				this.MaxValue = value;
				// Range and position are only sent while the dialog has a handle and is not in
				// marquee mode. The stored value is sent later by Initialize.
				if (THandleHelper.op_Inequality(this.ClientDialog.Handle, 0L) && (((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) == 0))
				{
					nint handle;
					nint range;
					ushort low;
					ushort high;
					handle = this.ClientDialog.Handle;
					low = (ushort)this.MinValue;
					high = (ushort)this.MaxValue;
					// Min goes in the low word and Max in the high word, each cut to 16 bits
					// first. For Min 0 and Max 100 this gives 100 << 16 = 6553600. A Max of 70000
					// would arrive as 70000 - 65536 = 4464.
					range = THandleHelper.op_Implicit(low | high << 16);
					Interop.NativeMethods.SendMessage(handle, TDM_SET_PROGRESS_BAR_RANGE, System.IntPtr.Zero, range);
				}
			}
		}
		
		internal void SetMin([In] int value)
		{
			if (value != this.MinValue)
			{
				// This mirrors the check in SetMax: Min may equal Max but never exceed it. To
				// lower both below the current Min, set Min first.
				if (value > this.MaxValue)
				{
					EInvalidOperation.EInvalidOperationMetaclass errorCode = EInvalidOperation.EInvalidOperationMetaclass.Instance;
					string xState = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(629950));
					object[] fmtParams = new object[1];
					fmtParams[0] = ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TTaskDialogProgressBar.TaskDialogProgressBarClass);
					throw EInvalidOperation.CreateFmt(errorCode, xState, fmtParams);
				}
				this.MinValue = value;
				if (THandleHelper.op_Inequality(this.ClientDialog.Handle, 0L) && (((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) == 0))
				{
					nint handle;
					nint range;
					ushort low;
					ushort high;
					handle = this.ClientDialog.Handle;
					low = (ushort)this.MinValue;
					high = (ushort)this.MaxValue;
					// Packed the same way as in SetMax, with Min in the low word and Max in the
					// high word.
					range = THandleHelper.op_Implicit(low | high << 16);
					Interop.NativeMethods.SendMessage(handle, TDM_SET_PROGRESS_BAR_RANGE, System.IntPtr.Zero, range);
				}
			}
		}
		
		internal void SetPosition([In] int value)
		{
			if (value != this.PositionValue)
			{
				// Position is checked against 0..65535, not against Min and Max. For example, 150
				// is accepted while Max is 100.
				if (value < 0 || value > ushort.MaxValue)
				{
					ComponentClassType exceptionClass = Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle);
					string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(630030));
					object[] b = new object[2];
					// These two arguments are the allowed bounds, 0 and 65535, shown in the
					// message.
					b[0] = (byte)0;
					b[1] = (ushort)(int)ushort.MaxValue;
					throw ExceptionHelper.CreateResFmt(exceptionClass, message, b);
				}
				this.PositionValue = value;
				if (THandleHelper.op_Inequality(this.ClientDialog.Handle, 0L) && (((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) == 0))
				{
					Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_POS, THandleHelper.op_Implicit(this.PositionValue), System.IntPtr.Zero);
				}
			}
		}
		
		internal void SetState([In] TProgressBarState value)
		{
			if (value != this.StateValue)
			{
				this.StateValue = value;
				// State is sent in both marquee and normal mode, unlike range and position.
				if (THandleHelper.op_Inequality(this.ClientDialog.Handle, 0L))
				{
					// The state's ordinal indexes DefaultResults, and that entry is what the
					// dialog receives.
					Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_STATE, THandleHelper.op_Implicit(Borland.Vcl.Units.Dialogs.DefaultResults[((byte)this.StateValue)]), System.IntPtr.Zero);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTaskDialogProgressBar(TCustomTaskDialog AClient)
		: base()
		{
			TPersistentHelper.Create(this);
			this.ClientDialog = AClient;
			// These starting values match the DefaultValue attributes on the properties. Keep them
			// in step, since DefaultValue tells the designer which values need not be saved.
			this.MaxValue = 100;
			this.MinValue = 0;
			this.PositionValue = 0;
			this.MarqueeSpeedValue = 0u;
			this.StateValue = TProgressBarState.pbsNormal;
		}
		
		public void Initialize()
		{
			// Pushes all stored settings to the dialog. Unlike the setters, this does not test the
			// handle, so call it only once the dialog exists. The mode message comes first, so the
			// speed or range that follows goes to a bar already in the matching mode.
			Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_MARQUEE_PROGRESS_BAR, THandleHelper.op_Explicit((LongBool)(-((((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) != 0) ? 1 : 0))), System.IntPtr.Zero);
			if (((ushort)this.ClientDialog.Flags & MarqueeProgressBarFlag) != 0)
			{
				Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_MARQUEE, THandleHelper.op_Explicit((LongBool)(-1)), THandleHelper.op_Implicit(this.MarqueeSpeedValue));
			}
			else
			{
				nint handle;
				nint range;
				ushort low;
				ushort high;
				handle = this.ClientDialog.Handle;
				low = (ushort)this.MinValue;
				high = (ushort)this.MaxValue;
				range = THandleHelper.op_Implicit(low | high << 16);
				Interop.NativeMethods.SendMessage(handle, TDM_SET_PROGRESS_BAR_RANGE, System.IntPtr.Zero, range);
				Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_POS, THandleHelper.op_Implicit(this.PositionValue), System.IntPtr.Zero);
			}
			// State is sent last and in either mode, matching SetState.
			Interop.NativeMethods.SendMessage(this.ClientDialog.Handle, TDM_SET_PROGRESS_BAR_STATE, THandleHelper.op_Implicit(Borland.Vcl.Units.Dialogs.DefaultResults[((byte)this.StateValue)]), System.IntPtr.Zero);
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public uint MarqueeSpeed
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.MarqueeSpeedValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.SetMarqueeSpeed(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(100)]
		public int Max
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.MaxValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.SetMax(value);
			}
		}
		
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int Min
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.MinValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.SetMin(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int Position
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.PositionValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.SetPosition(value);
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TProgressBarState State
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.StateValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.SetState(value);
			}
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TTaskDialogProgressBar.TaskDialogProgressBarClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TTaskDialogProgressBar.TaskDialogProgressBarClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TTaskDialogProgressBar.TaskDialogProgressBarClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TTaskDialogProgressBar.TaskDialogProgressBarClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TTaskDialogProgressBar.TaskDialogProgressBarClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TTaskDialogProgressBar.TaskDialogProgressBarClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TTaskDialogProgressBar.TaskDialogProgressBarClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TaskDialogProgressBarClass : ComponentClassType
		{
			/// <summary>
			/// One shared class-reference object. CreateProgressBar on it builds a bar bound to the
			/// given dialog.
			/// </summary>
			public static TTaskDialogProgressBar.TaskDialogProgressBarClass Instance = new TTaskDialogProgressBar.TaskDialogProgressBarClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TaskDialogProgressBarClass()
			: base()
			{
				this.FInstanceTypeHandle = typeof(TTaskDialogProgressBar).TypeHandle;
			}
			
			public virtual object CreateProgressBar(TCustomTaskDialog AClient)
			{
				return new TTaskDialogProgressBar(AClient);
			}
		}
	}
}

namespace Borland.Vcl
{
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public class TTaskDialogRadioButtonItem : TTaskDialogBaseButtonItem
	{
		private const uint TDM_CLICK_RADIO_BUTTON = 1134u;
		private const uint TDM_ENABLE_RADIO_BUTTON = 1136u;
		
		protected override void DoButtonClick()
		{
			if (THandleHelper.op_Inequality(this.Client.Handle, 0L))
			{
				// ModalResult serves as this radio button's id in the dialog messages.
				Interop.NativeMethods.SendMessage(this.Client.Handle, TDM_CLICK_RADIO_BUTTON, THandleHelper.op_Implicit((int)base.ModalResult), System.IntPtr.Zero);
			}
		}
		
		protected override void DoSetEnabled()
		{
			if (THandleHelper.op_Inequality(this.Client.Handle, 0L))
			{
				// The id again comes from ModalResult. Enabled is sent as -1 for true and 0 for
				// false.
				Interop.NativeMethods.SendMessage(this.Client.Handle, TDM_ENABLE_RADIO_BUTTON, THandleHelper.op_Implicit((int)base.ModalResult), THandleHelper.op_Explicit((LongBool)(-(base.Enabled ? 1 : 0))));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTaskDialogRadioButtonItem(TCollection Collection)
		: base(Collection)
		{
			string captionFormat = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(630094));
			object[] formatArgs = new object[1];
			// The caption uses ID + 1, so an item with ID 0 is shown with the number 1.
			formatArgs[0] = base.ID + 1;
			this.Caption = Borland.Vcl.Units.SysUtils.Format(captionFormat, formatArgs);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TaskDialogRadioButtonItemClass : TTaskDialogBaseButtonItem.BaseButtonItemClass
		{
			public static TTaskDialogRadioButtonItem.TaskDialogRadioButtonItemClass Instance211 = new TTaskDialogRadioButtonItem.TaskDialogRadioButtonItemClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TaskDialogRadioButtonItemClass()
			: base()
			{
				this.FInstanceTypeHandle = typeof(TTaskDialogRadioButtonItem).TypeHandle;
				// Links this class reference to its parent's, so ClassParent leads to the base
				// button item class.
				this.FClassParent = TTaskDialogBaseButtonItem.BaseButtonItemClass.Instance208;
			}
			
			public override object CreateInstance(TCollection Collection)
			{
				return new TTaskDialogRadioButtonItem(Collection);
			}
		}
	}
}

namespace TaskDialogLookup
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct LookupTables2
	{
		/// <summary>
		/// Each entry is a single bit, 1 &lt;&lt; i for i from 0 to 15, so an entry's index equals
		/// its bit position.
		/// </summary>
		internal static readonly uint[] DialogFlagValues = new uint[]{1u, 2u, 4u, 8u, 16u, 32u, 64u, 128u, 256u, 512u, 1024u, 2048u, 4096u, 8192u, 16384u, 32768u};
		/// <summary>
		/// This array runs parallel with CommonButtonIds: the flag at an index maps to the result
		/// code at the same index, for example 2 to 6. Keep both arrays the same length and order.
		/// </summary>
		internal static readonly uint[] CommonButtonFlags = new uint[]{1u, 2u, 4u, 8u, 16u, 32u};
		internal static readonly int[] CommonButtonIds = new int[]{1, 6, 7, 2, 4, 8};
	}
}
