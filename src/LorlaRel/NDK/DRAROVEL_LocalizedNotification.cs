/*
 * Keeps a list of parameterless callbacks and calls them all on demand. Subscribe wraps each
 * callback in a DelphiObjectBase and appends it to a TObjectList, and Update walks that list in
 * subscription order, invoking every stored handler. Dispose frees the list once, guarded by
 * Disposed_. The nested factory and the TObjectHelper wrappers give the class Delphi-style
 * class-reference and TObject members.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	using DelphiInteropShims;

	[TUnitName("LorlaRel.NDK.GisResource")]
    public class DRAROVEL_LocalizedNotification : IDisposable
	{
		/// <summary>
		/// One wrapper per Subscribe call, in call order; subscribing the same procedure twice
		/// stores it twice, so Update calls it twice.
		/// </summary>
		internal TObjectList subscriptions;
		/// <summary>
		/// Set after the list is freed, so a second Dispose does nothing.
		/// </summary>
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LocalizedNotification()
		{
			subscriptions = new TObjectList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				subscriptions.Free();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Subscribe([In] DRAROVEL_LocalizedNotificationProc _prc)
		{
			// The list holds objects, so the callback is kept on a wrapper's
			// LocalizedNotificationHandler.
			DelphiObjectBase subObj = new DelphiObjectBase();
			subObj.LocalizedNotificationHandler = _prc;
			subscriptions.Add(subObj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update()
		{
			// Count is read on each pass, so a handler that subscribes during Update is also
			// called in the same pass; an exception from a handler stops the ones after it.
			for (int i = 0; i <= subscriptions.Count - 1; i++)
			{
				(subscriptions[i] as DelphiObjectBase).LocalizedNotificationHandler();
			}
		}

		/// <summary>
		/// TObject-style members forwarding to TObjectHelper; the static ones take the factory as
		/// the class reference.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(LocalizedNotificationFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(LocalizedNotificationFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(LocalizedNotificationFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(LocalizedNotificationFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(LocalizedNotificationFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(LocalizedNotificationFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(LocalizedNotificationFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class LocalizedNotificationFactory : Borland.Delphi.ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LocalizedNotificationFactory()
			{
				// The factory creates DRAROVEL_LocalizedNotification instances.
				FInstanceTypeHandle = typeof(DRAROVEL_LocalizedNotification).TypeHandle;
			}

            /// <summary>
            /// Makes the outer class's static setup, and through it the GisResource unit's, run
            /// before the factory is used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static LocalizedNotificationFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LocalizedNotification).TypeHandle);
            }

			/// <summary>
			/// Single shared factory; CreateInstance returns a new notifier with no subscriptions
			/// on each call.
			/// </summary>
			public static LocalizedNotificationFactory SharedInstance = new LocalizedNotificationFactory();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new DRAROVEL_LocalizedNotification();
                return result;
            }
		}

        /// <summary>
        /// Runs the GisResource unit type's static constructor before this class is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LocalizedNotification()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
        }
	}
}
