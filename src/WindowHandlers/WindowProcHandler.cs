/*
 * Adapts a TWndMethod to a window-procedure-shaped call: ProcessMessage packs the message number
 * and the two parameters into a TMessage, passes it by reference to the stored method and returns
 * whatever Result the method left in it. The nested metaclass builds handlers through its virtual
 * Create, and the remaining methods forward to TObjectHelper. Loading the metaclass creates its
 * shared Instance and forces this class's constructor, which forces the WinUtils unit's class
 * constructor.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace WindowHandlers
{
	internal class WindowProcHandler
	{
		/// <summary>
		/// Public and mutable, so it can be swapped after construction; ProcessMessage calls
		/// whatever it holds at the moment of the call.
		/// </summary>
		public Borland.Vcl.TWndMethod handler;
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class WindowProcHandlerClass : Borland.Delphi.ComponentClassType
		{
			public static WindowProcHandlerClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WindowProcHandlerClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(WindowProcHandler).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WindowProcHandlerClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is set before this type's class constructor is forced, so code reached
				// from that call finds it non-null.
				Instance = new WindowProcHandlerClass();
				RuntimeHelpers.RunClassConstructor(typeof(WindowProcHandler).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(Borland.Vcl.TWndMethod AHandler)
			{
				object result = new WindowProcHandler(AHandler);
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		public IntPtr ProcessMessage([THandle] IntPtr Handle, uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam)
		{
			IntPtr result;
			TMessage message = new TMessage(Msg, WParam, LParam);
			// Passed by ref so the handler can set Result; if handler is null this invocation
			// throws NullReferenceException.
			handler(ref message);
			// The handler's Result is the return value: for example, if it sets Result to 1,
			// ProcessMessage returns 1; if it leaves Result alone, the value set up by the
			// TMessage constructor comes back.
			result = message.Result;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WindowProcHandler(Borland.Vcl.TWndMethod AHandler)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The handler is stored as given, with no null check, so a null only fails later when
			// ProcessMessage invokes it.
			handler = AHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(WindowProcHandlerClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(WindowProcHandlerClass Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(WindowProcHandlerClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(WindowProcHandlerClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(WindowProcHandlerClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(WindowProcHandlerClass Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(WindowProcHandlerClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		// Class constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static WindowProcHandler()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the WinUtils unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
		}
	} // WindowProcHandler
} // WindowHandlers
