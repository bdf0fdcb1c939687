/*
 * Groups the common database error codes as byte constants on a class that also carries the usual
 * object helper methods. The nested ErrorCodesClass serves as this class's class object: it
 * records the class's type handle, keeps one shared Instance and can create new instances. Every
 * instance and class-function helper forwards directly to TObjectHelper, and the static
 * constructors chain so that DBXCommon's class constructor runs before this class is used.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace Borland.Data
{


	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXErrorCodes : System.Object
	{
		/// <summary>
		/// Hands this instance to TObjectHelper.Free; the class has no state of its own to release.
		/// </summary>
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
		
		/// <summary>
		/// Class-object type for TDBXErrorCodes: its constructor stores the described type's handle
		/// in the FInstanceTypeHandle field of ComponentClassType.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class ErrorCodesClass : ComponentClassType
		{
			/// <summary>
			/// Shared class object created once by the static constructor below; the static class
			/// functions accept it as their Self argument.
			/// </summary>
			public static TDBXErrorCodes.ErrorCodesClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ErrorCodesClass()
			{
				FInstanceTypeHandle = typeof(TDBXErrorCodes).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ErrorCodesClass()
			{
				Instance = new TDBXErrorCodes.ErrorCodesClass();
				// Instance is assigned first, then RunClassConstructor makes sure TDBXErrorCodes'
				// static constructor, and through it DBXCommon's, has run; if it already ran, the
				// call does nothing.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXErrorCodes).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				// Creates a new instance with the parameterless constructor and returns it typed
				// as Object; it is virtual, so a derived class object can return something else.
				System.Object result = (new TDBXErrorCodes());
				return result;
			}
		}
		
		/// <summary>
		/// The class functions take the class object explicitly as Self instead of using this, and
		/// pass it on to TObjectHelper unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.String ClassName(TDBXErrorCodes.ErrorCodesClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Boolean ClassNameIs(TDBXErrorCodes.ErrorCodesClass Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		[return: TAliasType(typeof(ComponentClassType))]
		static public ComponentClassType ClassParent(TDBXErrorCodes.ErrorCodesClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Type ClassInfo(TDBXErrorCodes.ErrorCodesClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Boolean InheritsFrom(TDBXErrorCodes.ErrorCodesClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.Reflection.MemberInfo MethodAddress(TDBXErrorCodes.ErrorCodesClass Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(TMethodKind.mkClassFunction)]
		static public System.String MethodName(TDBXErrorCodes.ErrorCodesClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Instance-level lookups by name and message dispatch pass this, not a class object, to
		/// TObjectHelper.
		/// </summary>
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
		/// Codes are bytes, so they can only hold 0 to 255; the common codes run without gaps from
		/// None at 0 to InvalidOperation at 30.
		/// </summary>
		public const System.Byte None = 0;
		
		public const System.Byte Warning = 1;
		
		public const System.Byte NoMemory = 2;
		
		public const System.Byte UnsupportedFieldType = 3;
		
		public const System.Byte InvalidHandle = 4;
		
		public const System.Byte NotSupported = 5;
		
		public const System.Byte InvalidTime = 6;
		
		public const System.Byte InvalidType = 7;
		
		public const System.Byte InvalidOrdinal = 8;
		
		public const System.Byte InvalidParameter = 9;
		
		public const System.Byte EOF = 10;
		
		public const System.Byte ParameterNotSet = 11;
		
		public const System.Byte InvalidUserOrPassword = 12;
		
		public const System.Byte InvalidPrecision = 13;
		
		public const System.Byte InvalidLength = 14;
		
		public const System.Byte InvalidIsolationLevel = 15;
		
		public const System.Byte InvalidTransactionId = 16;
		
		public const System.Byte DuplicateTransactionId = 17;
		
		public const System.Byte DriverRestricted = 18;
		
		public const System.Byte TransactionActive = 19;
		
		public const System.Byte MultipleTransactionNotEnabled = 20;
		
		public const System.Byte ConnectionFailed = 21;
		
		public const System.Byte DriverInitFailed = 22;
		
		public const System.Byte OptimisticLockFailed = 23;
		
		public const System.Byte InvalidReference = 24;
		
		public const System.Byte NoTable = 25;
		
		public const System.Byte MissingParameterMarker = 26;
		
		public const System.Byte NotImplemented = 27;
		
		public const System.Byte DriverIncompatible = 28;
		
		public const System.Byte InvalidArgument = 29;
		
		public const System.Byte InvalidOperation = 30;
		
		/// <summary>
		/// NoData and MaxCommonErrors are both 100, so a byte compared against them cannot tell
		/// them apart; VendorError follows at 101.
		/// </summary>
		public const System.Byte NoData = 100;
		
		public const System.Byte MaxCommonErrors = 100;
		
		public const System.Byte VendorError = 101;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXErrorCodes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		
		/// <summary>
		/// Holds no state; CreateInstance calls this constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXErrorCodes()
		{
		}
	}
}
