using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An action that shows a common dialog. The dialog of the class GetDialogClass names is
	/// created with the action as its sub-component; executing the action fires BeforeExecute,
	/// shows the dialog, and then fires OnAccept or OnCancel by its result.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TCommonDialogAction : TCustomAction
	{
		protected internal TCommonDialog FDialog;
		internal bool FExecuteResult;
		internal TNotifyEvent FBeforeExecute;
		internal TNotifyEvent FOnAccept;
		internal TNotifyEvent FOnCancel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCommonDialogAction(Component AOwner) : base(AOwner)
		{
			TCommonDialog.CommonDialogClass dialogClass = GetDialogClass();
			if (dialogClass != null)
			{
				FDialog = dialogClass.CreateInstance(this) as TCommonDialog;
				string className = TObjectHelper.ClassName(dialogClass);
				if (className.Length > 1 && className[0] == 'T')
					className = className.Substring(1);
				FDialog.set_Name(className);
				FDialog.SetSubComponent(true);
			}
			DisableIfNoHandler = false;
			Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCommonDialogAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}

		/// <summary>The dialog class the action shows; none here.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(TCommonDialog.CommonDialogClass))]
		protected internal virtual TCommonDialog.CommonDialogClass GetDialogClass()
		{
			return null;
		}

		/// <summary>Whether the dialog was closed with OK the last time the action ran.</summary>
		public bool ExecuteResult
		{
			get { return FExecuteResult; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoAccept()
		{
			if (FOnAccept != null)
				FOnAccept(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoCancel()
		{
			if (FOnCancel != null)
				FOnCancel(this);
		}

		/// <summary>A dialog action serves any target.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool HandlesTarget(object Target)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			FExecuteResult = false;
			if (FDialog != null)
			{
				if (FBeforeExecute != null)
					FBeforeExecute(this);
				FExecuteResult = FDialog.Execute();
				if (FExecuteResult)
					DoAccept();
				else
					DoCancel();
			}
		}

		public TNotifyEvent get_BeforeExecute() { return FBeforeExecute; }
		public void set_BeforeExecute(TNotifyEvent Value) { FBeforeExecute = Value; }
		public event TNotifyEvent BeforeExecute
		{
			add { FBeforeExecute = (TNotifyEvent)Delegate.Combine(FBeforeExecute, value); }
			remove { FBeforeExecute = (TNotifyEvent)Delegate.Remove(FBeforeExecute, value); }
		}

		public TNotifyEvent get_OnAccept() { return FOnAccept; }
		public void set_OnAccept(TNotifyEvent Value) { FOnAccept = Value; }
		public event TNotifyEvent OnAccept
		{
			add { FOnAccept = (TNotifyEvent)Delegate.Combine(FOnAccept, value); }
			remove { FOnAccept = (TNotifyEvent)Delegate.Remove(FOnAccept, value); }
		}

		public TNotifyEvent get_OnCancel() { return FOnCancel; }
		public void set_OnCancel(TNotifyEvent Value) { FOnCancel = Value; }
		public event TNotifyEvent OnCancel
		{
			add { FOnCancel = (TNotifyEvent)Delegate.Combine(FOnCancel, value); }
			remove { FOnCancel = (TNotifyEvent)Delegate.Remove(FOnCancel, value); }
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CommonDialogActionFactoryBase : TCustomAction.ActionFactoryBase
		{
			public static new TCommonDialogAction.CommonDialogActionFactoryBase Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CommonDialogActionFactoryBase() : base()
			{
				FInstanceTypeHandle = typeof(TCommonDialogAction).TypeHandle;
				FClassParent = TCustomAction.ActionFactoryBase.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CommonDialogActionFactoryBase()
			{
				Instance = new TCommonDialogAction.CommonDialogActionFactoryBase();
				RuntimeHelpers.RunClassConstructor(typeof(TCommonDialogAction).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCommonDialogAction(AOwner);
			}
		}
	}
}
