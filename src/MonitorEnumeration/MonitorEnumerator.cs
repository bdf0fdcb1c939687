/*
 * Collects monitors into a TList supplied by the caller. The constructor stores the list and wraps
 * OnMonitorEnum in a TMonitorEnumProc delegate held in EnumCallback. A caller can then pass
 * EnumCallback wherever that delegate type is expected, and this object keeps a reference to it.
 * Each callback creates a TMonitor with the given handle, numbers it by the list's current count
 * and appends it. The other members pass object operations to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MonitorEnumeration;
using Borland.Delphi;
using Borland.Vcl;

namespace MonitorEnumeration
{
	internal class MonitorEnumerator
	{
		static MonitorEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		public MonitorEnumerator([In] TList a)
		{
			this.Monitors = a;
			this.EnumCallback = new TMonitorEnumProc(this.OnMonitorEnum);
		}

		/// <summary>
		/// Only hm is used: dc, the rectangle and Data are ignored. The method returns true on
		/// every call.
		/// </summary>
		public bool OnMonitorEnum([THandle] nint hm, [THandle] nint dc, [In] ref TRect a, [THandle] nint Data)
		{
			TMonitor tMonitor = new TMonitor();
			tMonitor.FHandle = hm;
			// The number is read from the count before Add, so monitors get 0, 1, 2 in call order
			// when the list starts empty. If the list already holds 2 items, the first new monitor
			// gets 2.
			tMonitor.FMonitorNum = this.Monitors.Count;
			this.Monitors.Add(tMonitor);
			return true;
		}

		public void DisposeSelf()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string GetClassName([In] MonitorEnumerator.MonitorEnumeratorClassRef a)
		{
			return TObjectHelper.ClassName(a);
		}

		public static bool CheckClassName([In] MonitorEnumerator.MonitorEnumeratorClassRef a, [In] string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent([In] MonitorEnumerator.MonitorEnumeratorClassRef a)
		{
			return TObjectHelper.ClassParent(a);
		}

		public static Type GetClassInfo([In] MonitorEnumerator.MonitorEnumeratorClassRef a)
		{
			return TObjectHelper.ClassInfo(a);
		}

		public static bool InheritsFromClass([In] MonitorEnumerator.MonitorEnumeratorClassRef a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}

		public static MemberInfo FindMethodAddress([In] MonitorEnumerator.MonitorEnumeratorClassRef a, [In] string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}

		public static string GetMethodName([In] MonitorEnumerator.MonitorEnumeratorClassRef a, MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}

		public object GetFieldAddress([In] string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}

		public void DispatchMessage(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MonitorEnumeratorClassRef : ComponentClassType
		{
			public MonitorEnumeratorClassRef()
			{
				FInstanceTypeHandle = typeof(MonitorEnumerator).TypeHandle;
			}

			static MonitorEnumeratorClassRef()
			{
				MonitorEnumerator.MonitorEnumeratorClassRef.SharedInstance = new MonitorEnumerator.MonitorEnumeratorClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(MonitorEnumerator).TypeHandle);
			}

			/// <summary>
			/// Builds an enumerator around the given list, matching the only constructor.
			/// </summary>
			public virtual object CreateInstance([In] TList a)
			{
				object result = new MonitorEnumerator(a);
				return result;
			}

			public static MonitorEnumerator.MonitorEnumeratorClassRef SharedInstance;
		}

		public TList Monitors;
		public TMonitorEnumProc EnumCallback;
	}
}
