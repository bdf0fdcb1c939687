/*
 * Stamps each object with a signature pair and a serial number when it is built, and checks that
 * pair again when it is destroyed through Dispose. The constructor calls AfterConstruction, which
 * reads the tick count and bumps the shared GisBaseObject.LoadTicks counter. Dispose calls
 * doDestroy, which calls BeforeDestruction and so VerifyObject. The nested class-info types hold a
 * type handle, a parent class-info and a factory method, and the static constructors force related
 * types to initialize first.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
	public class DRAROVEL_BaseObjectDisposable : DRAROVEL_BaseObject
	{
		[CLSCompliant(false), ComVisible(false)]
		public class DisposableClassInfo : DRAROVEL_BaseObject.BaseObjectClassInfo
		{
			public static DisposableClassInfo DisposableClassInstance;
			/// <summary>
			/// Creates the singleton first, then forces the outer type's static constructor, which
			/// in turn runs GisBaseObject's.
			/// </summary>
			static DisposableClassInfo()
			{
				DisposableClassInstance = new DisposableClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_BaseObjectDisposable).TypeHandle);
			}
			public DisposableClassInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_BaseObjectDisposable).TypeHandle;
				// Chains to the base class-info singleton; reading BaseObjectClassInstance runs
				// the base class-info static constructor if it has not run yet.
				FClassParent = LorlaRel.NDK.DRAROVEL_BaseObject.BaseObjectClassInfo.BaseObjectClassInstance;
			}
			public override object CreateInstance()
			{
				return (new LorlaRel.NDK.DRAROVEL_BaseObjectDisposable());
			}
		}
		static DRAROVEL_BaseObjectDisposable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
		}
		public DRAROVEL_BaseObjectDisposable()
		{
		}
	}
	public class DRAROVEL_BaseObject : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		public class BaseObjectClassInfo : Borland.Delphi.ComponentClassType
		{
			public static BaseObjectClassInfo BaseObjectClassInstance;
			static BaseObjectClassInfo()
			{
				BaseObjectClassInstance = new BaseObjectClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_BaseObject).TypeHandle);
			}
			public BaseObjectClassInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_BaseObject).TypeHandle;
			}
			public virtual object CreateInstance()
			{
				return (new LorlaRel.NDK.DRAROVEL_BaseObject());
			}
		}
		/// <summary>
		/// SignatureCheck is set to SignatureValue + 274177 with uint wraparound, e.g. a tick of
		/// 4294967290 gives a check of 274171.
		/// </summary>
		internal uint SignatureValue;
		internal uint SignatureCheck;
		internal long SerialNumber;
		protected internal bool Disposed_;
		public bool VerifyObject()
		{
			// In the default unchecked context the subtraction wraps back, so 274171 - 274177
			// gives 4294967290 again and the test passes even when the addition overflowed.
			if (SignatureValue != (SignatureCheck - 274177u))
			{
				throw new System.Exception("Object verification failed");
			}
			return true;
		}
		public virtual void AfterConstruction()
		{
			SignatureValue = Interop.NativeMethods.GetTickCount();
			SignatureCheck = (SignatureValue + 274177u);
			// The static counter is incremented before it is copied, so each new object's serial
			// is one more than the counter's prior value.
			LorlaRel.NDK.Units.GisBaseObject.LoadTicks++;
			SerialNumber = LorlaRel.NDK.Units.GisBaseObject.LoadTicks;
		}
		public virtual void BeforeDestruction()
		{
			VerifyObject();
		}
		[global::System.ComponentModel.Browsable(false)]
		public uint Signature
		{
			get
			{
				uint result = default(uint);
				result = SignatureValue;
				return result;
			}
		}
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		public static string ClassName(DRAROVEL_BaseObject.BaseObjectClassInfo Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(DRAROVEL_BaseObject.BaseObjectClassInfo Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_BaseObject.BaseObjectClassInfo Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(DRAROVEL_BaseObject.BaseObjectClassInfo Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(DRAROVEL_BaseObject.BaseObjectClassInfo Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_BaseObject.BaseObjectClassInfo Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(DRAROVEL_BaseObject.BaseObjectClassInfo Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		[global::System.ComponentModel.Browsable(false)]
		public long Serial
		{
			get
			{
				long result = default(long);
				result = SerialNumber;
				return result;
			}
		}
		/// <summary>
		/// Disposed_ is set only after doDestroy returns, so if verification throws, the flag stays
		/// false and a later Dispose runs doDestroy again.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				doDestroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// An override that skips the base call also skips BeforeDestruction and its signature
		/// check.
		/// </summary>
		protected internal virtual void doDestroy()
		{
			BeforeDestruction();
		}
		/// <summary>
		/// AfterConstruction is virtual, so an override runs here before any derived constructor
		/// body.
		/// </summary>
		public DRAROVEL_BaseObject()
		{
			AfterConstruction();
		}
		/// <summary>
		/// Runs GisBaseObject's static constructor before this type is used, ahead of the first
		/// LoadTicks increment.
		/// </summary>
		static DRAROVEL_BaseObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
		}
	}
}
