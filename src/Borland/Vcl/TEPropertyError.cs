/*
 * Defines EPropertyError, an exception tagged with the unit name Borland.Vcl.TypInfo, and
 * TTypeInfoHelper, which adds type-information queries to System.Type. EPropertyError pairs with a
 * nested metaclass: static methods take that metaclass as Self and forward to ExceptionHelper for
 * the Create variants or to TObjectHelper for class-name, parent, inheritance and method lookups,
 * while instance methods pass the exception itself. TTypeInfoHelper's static methods take the Type
 * directly and read from Borland.Vcl.Units.TypInfo, with TypeData results kept in its shared
 * propInfoCache. Its instance methods apply the same statics to the wrapped FInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	#region EPropertyError class
	[Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
	public class EPropertyError : Exception
	{
		#region type EPropertyErrorMetaclass
		/// <summary>
		/// Factory for EPropertyError whose three CreateInstance overloads match the three
		/// exception constructors; SharedInstance provides a ready metaclass to pass as Self to the
		/// static methods.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EPropertyErrorMetaclass : Borland.Delphi.ComponentClassType
		{
			public static EPropertyErrorMetaclass SharedInstance = new EPropertyErrorMetaclass();
			public virtual object CreateInstance()
			{
				EPropertyError Result = new EPropertyError();
				return Result;
			}
			public virtual object CreateInstance(string message)
			{
				EPropertyError Result = new EPropertyError(message);
				return Result;
			}
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				EPropertyError Result = new EPropertyError(message, innerException);
				return Result;
			}
			public EPropertyErrorMetaclass()
			{
				FInstanceTypeHandle = typeof(EPropertyError).TypeHandle;
			}
			/// <summary>
			/// Running EPropertyError's static constructor first also initialises
			/// Borland.Vcl.Units.TypInfo, which that constructor touches.
			/// </summary>
			static EPropertyErrorMetaclass()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyError).TypeHandle);
			}
		}
		#endregion EPropertyErrorMetaclass

		/// <summary>
		/// Each Create variant returns the System.Exception built by ExceptionHelper for Self;
		/// nothing is thrown here, so the caller must throw the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Exception CreateFmt(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params Object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}


		/// <summary>
		/// AHelpContext goes to ExceptionHelper unchanged; this type keeps no help-context field of
		/// its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Exception CreateHelp(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Exception CreateFmtHelp(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] System.Object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}


		/// <summary>
		/// Msg arrives as a string, not an identifier, and is passed to ExceptionHelper as is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Exception CreateRes(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Exception CreateResFmt(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}


		/// <summary>
		/// Free and the other instance methods pass this exception to TObjectHelper, while the
		/// static class-level methods pass the metaclass, so one helper answers both kinds of
		/// query.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static string ClassName(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static bool ClassNameIs(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Type ClassInfo(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}


		/// <summary>
		/// Inheritance is tested on the metaclass Self against AClass, so no EPropertyError
		/// instance is needed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static bool InheritsFrom(Borland.Vcl.EPropertyError.EPropertyErrorMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}


		/// <summary>
		/// Lookups work on reflection MemberInfo rather than raw code addresses; MethodName maps
		/// such a MemberInfo back to a name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static System.Reflection.MemberInfo MethodAddress(EPropertyError.EPropertyErrorMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x4u)]
		public static string MethodName(EPropertyError.EPropertyErrorMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}


		/// <summary>
		/// Message is passed by ref, so TObjectHelper.Dispatch may replace it and the caller sees
		/// the new value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}


		/// <summary>
		/// Initialises Borland.Vcl.Units.TypInfo whenever this exception type is initialised.
		/// </summary>
		static EPropertyError()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
		}


		/// <summary>
		/// These constructors match System.Exception's three and are the ones the metaclass
		/// CreateInstance overloads call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropertyError() : base()
		{
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropertyError(string message) : base(message)
		{
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropertyError(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
	#endregion EPropertyError

	#region TTypeInfoHelper
	/// <summary>
	/// Class helper for System.Type: the static methods take the Type as Self, and the instance
	/// methods below apply them to FInstance inherited from TClassHelperBase.
	/// </summary>
	[ComVisible(false)]
	[Borland.Delphi.TClassHelper(typeof(System.Type))]
	[Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
	[CLSCompliant(false)]
	public class TTypeInfoHelper : Borland.Delphi.TClassHelperBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x20u)]
		public static string DelphiTypeName(System.Type Self)
		{
			return global::Borland.Vcl.Units.TypInfo.GetTypeName(Self);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x20u)]
		public static Borland.Vcl.TTypeKind TypeKind(System.Type Self)
		{
			return global::Borland.Vcl.Units.TypInfo.KindOf(Self);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x20u)]
		public static Borland.Vcl.TTypeData TypeData(System.Type Self)
		{
			// When the lookup yields nothing usable (null, or an entry that is not a TTypeData), a
			// TTypeData is built from the Type and stored under it, so later calls for the same
			// Type return that same object.
			Borland.Vcl.TTypeData Result = global::Borland.Vcl.Units.TypInfo.propInfoCache[Self] as Borland.Vcl.TTypeData;
			if (Result == null)
			{
				Result = new Borland.Vcl.TTypeData(Self);
				global::Borland.Vcl.Units.TypInfo.propInfoCache[Self] = Result;
			}
			return Result;
		}


		/// <summary>
		/// Alias that returns exactly what TypeKind returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x20u)]
		public static Borland.Vcl.TTypeKind Kind(System.Type Self)
		{
			return TypeKind(Self);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x81u)]
		public Borland.Vcl.TTypeKind KindOfInstance()
		{
			// The as cast turns an FInstance that is not a System.Type into null, which is then
			// passed to the static method; the other OfInstance methods work the same way.
			return Borland.Vcl.TTypeInfoHelper.Kind(FInstance as System.Type);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x81u)]
		public Borland.Vcl.TTypeData TypeDataOfInstance()
		{
			return Borland.Vcl.TTypeInfoHelper.TypeData(FInstance as System.Type);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x81u)]
		public Borland.Vcl.TTypeKind TypeKindOfInstance()
		{
			return Borland.Vcl.TTypeInfoHelper.TypeKind(FInstance as System.Type);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(0x81u)]
		public string DelphiTypeNameOfInstance()
		{
			return Borland.Vcl.TTypeInfoHelper.DelphiTypeName(FInstance as System.Type);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTypeInfoHelper() : base()
		{
		}
	}
	#endregion TTypeInfoHelper
}
