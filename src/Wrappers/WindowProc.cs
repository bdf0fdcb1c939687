/*
 * Keeps a native window procedure pointer and forwards window calls to it through
 * Interop.NativeMethods.CallWindowProc. A WindowProc is built either directly from an IntPtr or
 * through the metaclass singleton's CreateInstance, and the pointer stays in the public WndProc
 * field, which later calls read each time. The remaining instance and static helpers pass straight
 * to Borland.Delphi.TObjectHelper, and the static ones take the metaclass as the class argument.
 * Type initialization runs the metaclass first, which creates its Instance and then forces
 * WindowProc's initializer, which in turn forces the Controls unit's initializer.
 */
namespace Wrappers {
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Windows.Forms;
	
	
	internal class WindowProc {
		
		/// <summary>
		/// Read on every CallWindowProc, so assigning a new pointer redirects all later calls; no
		/// check is made here that it is non-zero.
		/// </summary>
		public IntPtr WndProc;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle()]
		public IntPtr CallWindowProc([THandle()] IntPtr p1, uint a, [THandle()] IntPtr p3, [THandle()] IntPtr p4) {
			IntPtr b;
			IntPtr c;
			c = p1;
			b = Interop.NativeMethods.CallWindowProc(WndProc, c, a, p3, p4);
			return b;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WindowProc(IntPtr a) : 
				base() {
			Bootstrap.RuntimeInitializer.Initialize();
			this.WndProc = a;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			// Releases through TObjectHelper.Free; nothing in this class clears WndProc.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType() {
			Borland.Delphi.ComponentClassType a;
			a = Borland.Delphi.TObjectHelper.ClassType(this);
			return a;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(WindowProcMetaclass a) {
			string b;
			b = Borland.Delphi.TObjectHelper.ClassName(a);
			return b;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(WindowProcMetaclass a, [In()] string b) {
			bool c;
			c = Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
			return c;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(WindowProcMetaclass a) {
			ComponentClassType b;
			b = Borland.Delphi.TObjectHelper.ClassParent(a);
			return b;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(WindowProcMetaclass a) {
			Type b;
			b = Borland.Delphi.TObjectHelper.ClassInfo(a);
			return b;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(WindowProcMetaclass a, ComponentClassType b) {
			bool c;
			c = Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
			return c;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(WindowProcMetaclass a, [In()] string b) {
			MemberInfo c;
			c = Borland.Delphi.TObjectHelper.MethodAddress(a, b);
			return c;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(WindowProcMetaclass a, MemberInfo b) {
			string c;
			c = Borland.Delphi.TObjectHelper.MethodName(a, b);
			return c;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In()] string a) {
			object b;
			b = Borland.Delphi.TObjectHelper.FieldAddress(this, a);
			return b;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static WindowProc() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
		
		#region ClassInfo
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class WindowProcMetaclass : Borland.Delphi.ComponentClassType {
			
			public static WindowProcMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WindowProcMetaclass() : 
					base() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Only the instance type handle is set here; unlike the message metaclasses, no
				// FClassParent is assigned.
				this.FInstanceTypeHandle = typeof(WindowProc).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WindowProcMetaclass() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new Wrappers.WindowProc.WindowProcMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WindowProc).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(IntPtr a) {
				object b;
				b = new WindowProc(a);
				return b;
			}
		}
		#endregion
	}
}
