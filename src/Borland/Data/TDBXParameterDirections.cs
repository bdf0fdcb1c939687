/*
 * Defines the parameter direction values as byte constants, Unknown 0 through ReturnParameter 4,
 * on a class that also has the standard object helpers. ParameterDirectionsClass acts as the class
 * object for TDBXParameterDirections: it stores the type handle, keeps one shared Instance and can
 * create new instances. Each helper passes either this or the class object to TObjectHelper, and
 * the static constructors chain into DBXCommon's class constructor.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace Borland.Data
{


	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXParameterDirections : System.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class ParameterDirectionsClass : ComponentClassType
		{
			public static TDBXParameterDirections.ParameterDirectionsClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParameterDirectionsClass()
			{
				FInstanceTypeHandle = typeof(TDBXParameterDirections).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParameterDirectionsClass()
			{
				Instance = new TDBXParameterDirections.ParameterDirectionsClass();
				// After Instance is set, the outer class's static constructor is forced to run,
				// and it in turn runs DBXCommon's.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXParameterDirections).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				// Returns a new, stateless instance as Object; the method is virtual so that a
				// derived class object can override it.
				System.Object result = (new TDBXParameterDirections());
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.String ClassName(TDBXParameterDirections.ParameterDirectionsClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Boolean ClassNameIs(TDBXParameterDirections.ParameterDirectionsClass Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		[return: TAliasType(typeof(ComponentClassType))]
		static public ComponentClassType ClassParent(TDBXParameterDirections.ParameterDirectionsClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Type ClassInfo(TDBXParameterDirections.ParameterDirectionsClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Boolean InheritsFrom(TDBXParameterDirections.ParameterDirectionsClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Reflection.MemberInfo MethodAddress(TDBXParameterDirections.ParameterDirectionsClass Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.String MethodName(TDBXParameterDirections.ParameterDirectionsClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Unknown is 0, so a byte left at its default value reads as Unknown.
		/// </summary>
		public const System.Byte Unknown = 0;
		
		public const System.Byte InParameter = 1;
		
		public const System.Byte OutParameter = 2;
		
		public const System.Byte InOutParameter = 3;
		
		/// <summary>
		/// ReturnParameter at 4 is the largest direction; any byte from 5 to 255 has no constant
		/// here.
		/// </summary>
		public const System.Byte ReturnParameter = 4;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXParameterDirections()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXParameterDirections()
		{
		}
	}
}
