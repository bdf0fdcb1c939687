/*
 * Adds Delphi-style constructors and help-context access to System.Exception, as static helper
 * methods plus instance wrappers that act on FInstance. Every Create variant ends in CreateMsg,
 * which uses reflection to build an instance of the exception class that Self describes. The
 * formatting variants pass their text through SysUtils.Format first. The help context is kept as
 * decimal text in the exception's HelpLink, so reading and writing it means converting between
 * string and integer. HResult reads a non-public instance property by reflection rather than
 * through a public member.
 */
namespace Borland.Vcl
{
  using System;
  using Borland.Delphi;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Vcl.Units;


  #region ExceptionHelper
  [System.CLSCompliant(false)]
	[TClassHelper(typeof(System.Exception))]
	[System.Runtime.InteropServices.ComVisible(false)]
	[TUnitName("Borland.Vcl.SysUtils")]
	public class ExceptionHelper : Borland.Delphi.TObjectHelper
	{
  		[TMethodAttribute(36)]
		public static System.Exception CreateMsg(ComponentClassType Self, [In] string Msg)
		{
			// Reflection asks for a public constructor taking exactly one string, so the new
			// object is of the class Self describes rather than the base type; without such a
			// constructor a plain System.Exception carries the message.
			ConstructorInfo constructor = ClassInfo(Self).GetConstructor(new System.Type[]
           	{ typeof(string) });
			
			System.Exception result;
			if(constructor != null)
				result = constructor.Invoke(new object[]
           		{ Msg }) as System.Exception;
			else
				result = new System.Exception(Msg);
			
			return result;
		}
		
  		[TMethodAttribute(32)]
		public static int GetHelpContext(System.Exception Self)
		{
			int result;
			// A HelpLink that is null, empty or not an integer reads as 0; for example "42" gives
			// 42, while a URL gives 0.
			result = SysUtils.StrToIntDef(Self.HelpLink, 0);
			return result;
		}
		
  		[TMethodAttribute(32)]
		public static void SetHelpContext(System.Exception Self, int AHelpContext)
		{			
			// This overwrites any existing HelpLink; passing 0 stores "0".
			Self.HelpLink = Convert.ToString(AHelpContext);
		}
		
		public static int get_HelpContext(System.Exception Self)
		{
			int result;
			result = GetHelpContext(Self);
			return result;
		}
		
		public static void set_HelpContext(System.Exception Self, int AHelpContext)
		{
			SetHelpContext(Self, AHelpContext);
		}
		
		[TMethodAttribute(36)]
		public static System.Exception CreateFmt(ComponentClassType Self, [In] string Msg, [In] params object[] Args)
		{
			System.Exception result;
			result = CreateMsg(Self, SysUtils.Format(Msg, Args));
			return result;
		}
		
  		[TMethodAttribute(36)]
		public static System.Exception CreateHelp(ComponentClassType Self, [In] string Msg, int AHelpContext)
		{
			System.Exception result;
			result = CreateMsg(Self, Msg);
			// The help context is set after construction, so it replaces any HelpLink the
			// constructor may have set.
			set_HelpContext(result, AHelpContext);
			return result;
		}
		
		[TMethodAttribute(36)]
		public static System.Exception CreateFmtHelp(ComponentClassType Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			System.Exception result;
			result = CreateMsg(Self, SysUtils.Format(Msg, Args));
			set_HelpContext(result, AHelpContext);
			return result;
		}
		
  		[TMethodAttribute(36)]
		public static System.Exception CreateRes(ComponentClassType Self, [In] string Msg)
		{
			System.Exception result;
			// Msg is used as the final text here, exactly as in CreateMsg; nothing is looked up.
			result = CreateMsg(Self, Msg);
			return result;
		}
		
  		[TMethodAttribute(36)]
		public static System.Exception CreateResFmt(ComponentClassType Self, [In] string Msg, [In] params object[] Args)
		{
			System.Exception result;
			result = CreateMsg(Self, SysUtils.Format(Msg, Args));
			return result;
		}
		
  		[TMethodAttribute(32)]
		public static int HResult(System.Exception Self)
		{
			// The property name comes from a resource string and is bound as non-public instance;
			// if it is not found, -1 is returned in place of a value.
			PropertyInfo prop = ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(Self)).GetProperty(Strings.ResourceStrings.ResolveString(1070), BindingFlags.NonPublic | BindingFlags.Instance);
			
			if (prop == null)
				return -1;
			else
				return Convert.ToInt32(prop.GetValue(Self, null));
		}
		
  		[TMethodAttribute(129)]
		public int GetHelpContextValue()
		{
			int result;
			// FInstance is the exception this helper wraps; the instance methods only forward to
			// the static ones.
			result = GetHelpContext(FInstance as System.Exception);
			return result;
		}
		
  		[TMethodAttribute(129)]
		public void ApplyHelpContext(int AHelpContext)
		{
			SetHelpContext(FInstance as System.Exception, AHelpContext);
		}
		
  		[TMethodAttribute(129)]
		public int GetHResult()
		{
			int result;
			result = HResult(FInstance as System.Exception);
			return result;
		}
	}
  #endregion ExceptionHelper

}
