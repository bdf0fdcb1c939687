using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi;
namespace Borland.Delphi
{
	/// <summary>
	/// Raised when a conversion fails. The static constructor makes sure the unit's type
	/// initializer has run before this type is first used.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class EConvertError : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EConvertError()
		{
			// RunClassConstructor runs a type initializer at most once, so calling it from every
			// type in the unit costs nothing after the first time.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EConvertError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EConvertError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EConvertError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Class-reference object for EConvertError. It lets code pass "the class" around as a
		/// value and build instances through the virtual CreateObject overloads, which match the
		/// three constructors one to one.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class EConvertErrorClass : ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EConvertErrorClass()
			{
				FInstanceTypeHandle = typeof(EConvertError).TypeHandle;
			}

			/// <summary>
			/// The static field initializer creates this shared instance before the static
			/// constructor body below runs.
			/// </summary>
			public static EConvertErrorClass ConvertErrorInstance = new EConvertErrorClass();
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EConvertErrorClass()
			{
				// Neither creating the factory nor reading typeof(...).TypeHandle triggers
				// EConvertError's type initializer, so it is run explicitly here.
				RuntimeHelpers.RunClassConstructor(typeof(EConvertError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				return new EConvertError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message)
			{
				return new EConvertError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message, Exception innerException)
			{
				return new EConvertError(message, innerException);
			}
		}
	}


	/// <summary>
	/// TDate is a distinct name for TDateTime. GetImplType gives the type that actually backs it.
	/// </summary>
	[TAlias(typeof(TDateTime))]
	public class TDate : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetImplType()
		{
			return typeof(TDateTime);
		}
	}


	/// <summary>
	/// Auto layout lets the runtime reorder fields, so this struct cannot be marshalled to native
	/// code by its layout.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct TMethod
	{
		public object Data;
		public MemberInfo Code;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMethod(object AData, MemberInfo ACode)
		{
			Data = AData;
			Code = ACode;
		}

		/// <summary>
		/// Code is resolved by name against the runtime class of AData, not against any declared
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMethod(object AData, [In]string AName)
		{
			Data = AData;
			Code = TObjectHelper.MethodAddress(Borland.Delphi.Units.System.GetObjectClassInfo(AData), AName);
		}

		/// <summary>
		/// Shallow copy: the clone shares the same Data reference and Code object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMethod Clone()
		{
			return new TMethod(Data, Code);
		}

		/// <summary>
		/// Data alone, or a Code that is a field or constructor, is not invocable. Only a
		/// MethodInfo qualifies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanInvoke()
		{
			return (!IsEmpty()) && (Code is MethodInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Invoke([In]params object[] AParams)
		{
			if (CanInvoke())
			{
				// Exceptions thrown by the called method reach the caller wrapped in
				// TargetInvocationException. An instance method with null Data throws
				// TargetException.
				return (Code as MethodInfo).Invoke(Data, AParams);
			}
			else
			{
				// Reached for the empty value and for any non-MethodInfo Code.
				throw new EMethodInvokeError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Delphi.Units.System), Strings.ResourceStrings.ResolveString(856)));
			}
		}

		/// <summary>
		/// Three forms: both null gives a fixed string; Code without Data gives a prefix plus the
		/// method name; with Data it gives the full type name of Data's class followed directly by
		/// the method name, with no separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if (Data == null)
			{
				if (Code == null)
				{
					return Strings.ResourceStrings.ResolveString(940);
				}
				else
				{
					string result = TObjectHelper.MethodName(Borland.Delphi.Units.System.GetClassInfo(typeof(object).TypeHandle), Code);
					// When the looked-up name compares equal to the empty string, a fallback text
					// replaces it.
					if (Borland.Delphi.Units.System.CompareStrings(result, "") == 0)
					{
						result = Strings.ResourceStrings.ResolveString(958);
					}
					return Strings.ResourceStrings.ResolveString(972) + result;
				}
			}
			else
			{
				return TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(Data)).FullName +
					TObjectHelper.MethodName(Borland.Delphi.Units.System.GetClassInfo(typeof(object).TypeHandle), Code);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEmpty()
		{
			return (Data == null) && (Code == null);
		}

		/// <summary>
		/// The cast selects the MemberInfo constructor. Without it, null would be ambiguous with
		/// the string overload, which resolves a name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TMethod Empty()
		{
			return new TMethod(null, (MemberInfo)null);
		}

		/// <summary>
		/// A null delegate or an empty invocation list becomes Empty(). A single-cast delegate maps
		/// to its Target and Method. Multicast delegates are refused, because one TMethod holds
		/// only one target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static implicit operator TMethod(Delegate ADelegate)
		{
			if (ADelegate == null)
			{
				return Empty();
			}
			else
			{
				Delegate[] list = ADelegate.GetInvocationList();
				switch (list != null ? list.Length : 0)
				{
					case 0:
						return Empty();
					case 1:
						return new TMethod(list[0].Target, list[0].Method);
					default:
						// For example, a delegate combined from two handlers has a list length of
						// 2 and lands here.
						throw new EMethodMultiError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Delphi.Units.System), Strings.ResourceStrings.ResolveString(988)));
				}
			}
		}

		/// <summary>
		/// Equality uses object.Equals on both fields, so two empty values compare equal, and so do
		/// two instances bound to equal targets and the same method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==([In]TMethod ALeft, [In]TMethod ARight)
		{
			return (object.Equals(ALeft.Data, ARight.Data)) &&
				(object.Equals(ALeft.Code, ARight.Code));
		}

		/// <summary>
		/// The exact negation of ==, kept field by field so the two operators never disagree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=([In]TMethod ALeft, [In]TMethod ARight)
		{
			return (!object.Equals(ALeft.Data, ARight.Data)) ||
				(!object.Equals(ALeft.Code, ARight.Code));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMethod()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}


	[TUnitName("Borland.Delphi.System")]
	public class EMethodInvokeError : EMethodError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EMethodInvokeError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodInvokeError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodInvokeError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodInvokeError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Class-reference object for EMethodInvokeError. It chains to EMethodError's class
		/// reference as its parent.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class EMethodInvokeErrorClass : EMethodError.EMethodErrorClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EMethodInvokeErrorClass()
			{
				FInstanceTypeHandle = typeof(EMethodInvokeError).TypeHandle;
				// Reading ErrorInstance runs EMethodErrorClass's initializer first, so the parent
				// is already built when it is stored here.
				FClassParent = EMethodError.EMethodErrorClass.ErrorInstance;
			}

			public static EMethodInvokeErrorClass InvokeErrorInstance = new EMethodInvokeErrorClass();
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EMethodInvokeErrorClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(EMethodInvokeError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject()
			{
				return new EMethodInvokeError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject(string message)
			{
				return new EMethodInvokeError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject(string message, Exception innerException)
			{
				return new EMethodInvokeError(message, innerException);
			}
		}
	}


	[TUnitName("Borland.Delphi.System")]
	public class EMethodError : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EMethodError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Base of the method errors. Catching EMethodError also catches the invoke and multicast
		/// cases.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class EMethodErrorClass : ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EMethodErrorClass()
			{
				FInstanceTypeHandle = typeof(EMethodError).TypeHandle;
			}

			public static EMethodErrorClass ErrorInstance = new EMethodErrorClass();
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EMethodErrorClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(EMethodError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				return new EMethodError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message)
			{
				return new EMethodError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message, Exception innerException)
			{
				return new EMethodError(message, innerException);
			}
		}
	}


	/// <summary>
	/// Raised when a multicast delegate is converted to TMethod.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class EMethodMultiError : EMethodError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EMethodMultiError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodMultiError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodMultiError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMethodMultiError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		[ComVisible(false), CLSCompliant(false)]
		public class EMethodMultiErrorClass : EMethodError.EMethodErrorClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EMethodMultiErrorClass()
			{
				FInstanceTypeHandle = typeof(EMethodMultiError).TypeHandle;
				FClassParent = EMethodError.EMethodErrorClass.ErrorInstance;
			}

			public static EMethodMultiErrorClass MultiErrorInstance = new EMethodMultiErrorClass();
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EMethodMultiErrorClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(EMethodMultiError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject()
			{
				return new EMethodMultiError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject(string message)
			{
				return new EMethodMultiError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject(string message, Exception innerException)
			{
				return new EMethodMultiError(message, innerException);
			}
		}
	}

}
