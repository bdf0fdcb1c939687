namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	public partial class TCustomForm
	{
		/// <summary>Marks the CreateNew constructor (a form without stored state).</summary>
		public enum CreateMode
		{
			None = 0
		}

		/// <summary>
		/// Creates the form and, for a descendant of TForm that is not being designed, loads the
		/// state stored for its classes; a descendant without any stored state raises
		/// EResNotFound. OnCreate follows the load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomForm(Component AOwner) : this(AOwner, 0, CreateMode.None)
		{
			System.Threading.LockCookie cookie = Borland.Vcl.Units.Classes.GlobalNameSpace.UpgradeToWriterLock(int.MaxValue);
			try
			{
				if (!object.Equals(this.ClassType(), TForm.FormFactory.Instance) && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					FFormState |= TFormState.fsCreating;
					try
					{
						if (!Borland.Vcl.Units.Classes.InitInheritedComponent(this, TForm.FormFactory.Instance))
						{
							string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(26540));
							throw EResNotFound.CreateFmt(EResNotFound.EResNotFoundClassRef.SharedInstance, message, new object[] { this.GetType().Name });
						}
					}
					finally
					{
						FFormState &= ~TFormState.fsCreating;
					}
					this.DoCreate();
					// A form whose stored state shows it was only marked visible while it was
					// being created; it is shown now.
					if ((FFormState & TFormState.fsVisible) != 0)
						this.Visible = true;
				}
			}
			finally
			{
				Borland.Vcl.Units.Classes.GlobalNameSpace.DowngradeFromWriterLock(ref cookie);
			}
		}

		/// <summary>The form as a service provider: its GetService (the form itself, then the designer).</summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FactoryBase : TScrollingWinControl.ScrollingWinControlClass
		{
			public static new TCustomForm.FactoryBase Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FactoryBase() : base()
			{
				FInstanceTypeHandle = typeof(TCustomForm).TypeHandle;
				FClassParent = TScrollingWinControl.ScrollingWinControlClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FactoryBase()
			{
				Instance = new TCustomForm.FactoryBase();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomForm).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomForm(AOwner);
			}

			/// <summary>The CreateNew form of CreateInstance: a form without stored state.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component AOwner, int Dummy, CreateMode a)
			{
				return new TCustomForm(AOwner, Dummy, a);
			}
		}
	}
}
