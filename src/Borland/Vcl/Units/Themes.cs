using System;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl.Units
{
	/// <summary>
	/// Process-wide theme state. The services object and the registered message id are created on
	/// first use and then reused.
	/// </summary>
	public  sealed class Themes
	{
		public static TThemeServices.ThemeServicesMetaclass ThemeServicesClass  = TThemeServices.ThemeServicesMetaclass.DefaultInstance;
		internal readonly static string ThemeClassName = Strings.ResourceStrings.ResolveString(677290);
		
		internal static TThemeServices ThemeServicesInstance;
		internal static uint ThemeChangedMessage;
		
		
		/// <summary>
		/// Maps each theme element to a class name held in resources. Elements not listed fall to
		/// the default entry and never yield null.
		/// </summary>
		internal static string GetThemeClassName(TThemedElement Element)
		{
			string result = default(string);
			switch (Element)
			{
				case TThemedElement.teButton :
				{
					result = Strings.ResourceStrings.ResolveString(677370);
					break;
				}
				case TThemedElement.teClock :
				{
					result = Strings.ResourceStrings.ResolveString(677386);
					break;
				}
				case TThemedElement.teComboBox :
				{
					result = Strings.ResourceStrings.ResolveString(677400);
					break;
				}
				case TThemedElement.teEdit :
				{
					result = Strings.ResourceStrings.ResolveString(677420);
					break;
				}
				case TThemedElement.teExplorerBar :
				{
					result = Strings.ResourceStrings.ResolveString(677432);
					break;
				}
				case TThemedElement.teHeader :
				{
					result = Strings.ResourceStrings.ResolveString(677458);
					break;
				}
				case TThemedElement.teListView :
				{
					result = Strings.ResourceStrings.ResolveString(677474);
					break;
				}
				case TThemedElement.teMenu :
				{
					result = Strings.ResourceStrings.ResolveString(677494);
					break;
				}
				case TThemedElement.tePage :
				{
					result = Strings.ResourceStrings.ResolveString(677506);
					break;
				}
				case TThemedElement.teProgress :
				{
					result = Strings.ResourceStrings.ResolveString(677518);
					break;
				}
				case TThemedElement.teRebar :
				{
					result = Strings.ResourceStrings.ResolveString(677538);
					break;
				}
				case TThemedElement.teScrollBar :
				{
					result = Strings.ResourceStrings.ResolveString(677552);
					break;
				}
				case TThemedElement.teSpin :
				{
					result = Strings.ResourceStrings.ResolveString(677574);
					break;
				}
				case TThemedElement.teStartPanel :
				{
					result = Strings.ResourceStrings.ResolveString(677586);
					break;
				}
				case TThemedElement.teStatus :
				{
					result = Strings.ResourceStrings.ResolveString(677610);
					break;
				}
				case TThemedElement.teTab :
				{
					result = Strings.ResourceStrings.ResolveString(677626);
					break;
				}
				case TThemedElement.teTaskBand :
				{
					result = Strings.ResourceStrings.ResolveString(677636);
					break;
				}
				case TThemedElement.teTaskBar :
				{
					result = Strings.ResourceStrings.ResolveString(677656);
					break;
				}
				case TThemedElement.teToolBar :
				{
					result = Strings.ResourceStrings.ResolveString(677674);
					break;
				}
				case TThemedElement.teToolTip :
				{
					result = Strings.ResourceStrings.ResolveString(677692);
					break;
				}
				case TThemedElement.teTrackBar :
				{
					result = Strings.ResourceStrings.ResolveString(677710);
					break;
				}
				case TThemedElement.teTrayNotify :
				{
					result = Strings.ResourceStrings.ResolveString(677730);
					break;
				}
				case TThemedElement.teTreeview :
				{
					result = Strings.ResourceStrings.ResolveString(677754);
					break;
				}
				default :
				{
					result = Strings.ResourceStrings.ResolveString(677774);
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Only design-time controls are asked, so this is false at run time and for null. The
		/// control answers true by echoing 100 back from the registered message.
		/// </summary>
		public static bool UnthemedDesigner(TControl AControl)
		{
			bool result = false;
			if ((AControl != null) && ((TComponentHelper.get_ComponentState(AControl) & TComponentState.csDesigning) != 0))
			{
				// Zero means not yet registered. A failed registration also returns 0, so the next
				// call tries again.
				if (ThemeChangedMessage == 0 )
				{
					ThemeChangedMessage = Interop.NativeMethods.RegisterWindowMessage(Strings.ResourceStrings.ResolveString(677790));
				}
				result = THandleHelper.op_Equality(AControl.Perform(ThemeChangedMessage, THandleHelper.op_Implicit((byte)(100)), System.IntPtr.Zero),100);
			}
			return result;
		}
		
		/// <summary>
		/// Created once from ThemeServicesClass on first call, so that class must be set before any
		/// theme query. If CreateInstance gives something that is not a TThemeServices, the result
		/// is null and the next call tries again.
		/// </summary>
		public static TThemeServices ThemeServices()
		{
			if ((ThemeServicesInstance == null))
			{
				ThemeServicesInstance = ThemeServicesClass.CreateInstance() as TThemeServices;
			}
			return ThemeServicesInstance;
		}
		
		/// <summary>
		/// At run time a control is themed whenever themes are enabled. At design time it also
		/// needs a parent whose designer does not report unthemed, so a parentless design-time
		/// control is never themed.
		/// </summary>
		public static bool ThemeControl(TControl AControl)
		{
			if ((AControl != null) && ((((TComponentHelper.get_ComponentState(AControl) & TComponentState.csDesigning) == 0) && ThemeServices().ThemesEnabled) || (((TComponentHelper.get_ComponentState(AControl) & TComponentState.csDesigning) != 0) && (AControl.Parent != null) && ThemeServices().ThemesEnabled && !UnthemedDesigner(AControl.Parent))))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
