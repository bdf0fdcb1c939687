using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A container of controls that can be placed on forms and other frames. A descendant of
	/// TFrame loads the state stored for its classes when created; a plain frame starts at
	/// 320 x 240.
	/// </summary>
	[TUnitName("Borland.Vcl.Forms")]
	public class TCustomFrame : TScrollingWinControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomFrame(Component AOwner) : base(AOwner)
		{
			ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
			if (!object.Equals(this.ClassType(), TFrame.FrameClassInfo.Instance) && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				if (!Borland.Vcl.Units.Classes.InitInheritedComponent(this, TFrame.FrameClassInfo.Instance))
				{
					string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(26540));
					throw EResNotFound.CreateFmt(EResNotFound.EResNotFoundClassRef.SharedInstance, message, new object[] { this.GetType().Name });
				}
			}
			else
			{
				Width = 320;
				Height = 240;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CustomFrameClass : TScrollingWinControl.ScrollingWinControlClass
		{
			public static new TCustomFrame.CustomFrameClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CustomFrameClass() : base()
			{
				FInstanceTypeHandle = typeof(TCustomFrame).TypeHandle;
				FClassParent = TScrollingWinControl.ScrollingWinControlClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CustomFrameClass()
			{
				Instance = new TCustomFrame.CustomFrameClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomFrame).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomFrame(AOwner);
			}
		}
	}
}
