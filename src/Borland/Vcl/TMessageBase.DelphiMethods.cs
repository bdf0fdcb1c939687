/*
 * Gives TMessageBase the Delphi TObject surface by forwarding every call to TObjectHelper.
 * Instance members pass this; the class-level ones are static and take a TMessageBaseFactory as
 * Self in place of a class reference, so a caller passes a factory such as
 * TMessageFactory.SharedFactory to ask about TMessage rather than the base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl
{
	using Borland.Vcl.Units;
	
	public partial class TMessageBase
	{
		static TMessageBase()
		{
			// Runs the Messages unit's static constructor before TMessageBase is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return : TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
        public static string ClassName(TMessageBaseFactory Self)
        {
            // Self is the factory, so the name comes from the class it stands for, not from a
            // message instance.
            return TObjectHelper.ClassName(Self);
        }
		
		[TMethod(4)]
        public static bool ClassNameIs(TMessageBaseFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
		
		[TMethod(4)]
        [return : TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TMessageBaseFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
		
		[TMethod(4)]
        public static Type ClassInfo(TMessageBaseFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
		
		[TMethod(4)]
        public static bool InheritsFrom(TMessageBaseFactory Self, Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[TMethod(4)]
        public static MemberInfo MethodAddress(TMessageBaseFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
		
		[TMethod(4)]
        public static string MethodName(TMessageBaseFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
		
        public void Dispatch(ref object Message)
        {
            // Message is passed by reference, so the helper is able to replace the object the
            // caller holds.
            TObjectHelper.Dispatch(this, ref Message);
        }
		
	}
}
