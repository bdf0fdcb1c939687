using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl.Units
{
	public  sealed class ActnList
	{
		/// <summary>
		/// These handlers stay null until something installs them. Each wrapper below only forwards
		/// its arguments.
		/// </summary>
		public static ActionCategoryCallback RegisterActionsProc  ;
		public static ActionClassesCallback UnRegisterActionsProc  ;
		public static ActionEnumCallback EnumRegisteredActionsProc  ;
		public static ActionFactory CreateActionProc  ;
		
		
		/// <summary>
		/// Throws an exception with a resource message when no handler is installed, instead of
		/// ignoring the call.
		/// </summary>
		public static void RegisterActions(string CategoryName,TBasicAction.ActionClassType[] AClasses,Borland.Delphi.ComponentClassType Resource)
		{
			
			if ((RegisterActionsProc!=null))
			{
				RegisterActionsProc(CategoryName, AClasses, Resource);
			}
			else
			throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts),Strings.ResourceStrings.ResolveString(677832)));
		}
		
		/// <summary>
		/// Same rule as RegisterActions: with no handler installed this throws.
		/// </summary>
		public static void UnRegisterActions(params TBasicAction.ActionClassType[] AClasses)
		{
			
			if ((UnRegisterActionsProc!=null))
			{
				UnRegisterActionsProc(AClasses);
			}
			else
			throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts),Strings.ResourceStrings.ResolveString(677926)));
		}
		
		/// <summary>
		/// With no handler installed this throws, so Proc is never called.
		/// </summary>
		public static void EnumRegisteredActions(TEnumActionProc Proc,object Info)
		{
			
			if ((EnumRegisteredActionsProc!=null))
			{
				EnumRegisteredActionsProc(Proc, Info);
			}
			else
			throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts),Strings.ResourceStrings.ResolveString(678024)));
		}
		
		/// <summary>
		/// Never returns null for a missing handler. It either returns the handler's result or
		/// throws.
		/// </summary>
		public static TBasicAction CreateAction(System.ComponentModel.Component AOwner,TBasicAction.ActionClassType ActionClass)
		{
			if ((CreateActionProc!=null))
			{
				return CreateActionProc(AOwner, ActionClass);
			}
			throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts),Strings.ResourceStrings.ResolveString(678116)));
		}
	}
}
