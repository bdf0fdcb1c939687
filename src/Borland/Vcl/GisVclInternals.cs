/*
 * TApplicationResources owns three native resources (an object window handle, a window handle and
 * a window-procedure thunk) and releases them in FreeHandles, which Dispose runs at most once,
 * guarded by Disposed_. Its other instance and static methods forward to TObjectHelper, passing
 * either the instance or the nested ApplicationResourcesClass metaclass object.
 * ApplicationResourcesClass records the TApplicationResources type handle, keeps one shared
 * Instance built in its static constructor, and can create fresh TApplicationResources objects.
 * Static constructors force the Forms unit's class constructor to run before either type is used.
 * TFocusState is a type modifier that aliases int.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Borland.Delphi;

namespace Borland.Vcl
{
    [global::Borland.Delphi.TUnitNameAttribute("Borland.Vcl.Forms")]
    public class TApplicationResources : IDisposable
    {
        /// <summary>
        /// Window destroyed with DestroyWindow in FreeHandles; zero means there is nothing to
        /// release.
        /// </summary>
        internal global::System.IntPtr ObjectHandle;
        
        /// <summary>
        /// Released through WinUtils.DeallocateHWnd rather than DestroyWindow; zero means nothing
        /// to release.
        /// </summary>
        internal global::System.IntPtr WindowHandle;
        
        /// <summary>
        /// Freed through WinUtils.FreeObjectInstance; null means no thunk is held.
        /// </summary>
        internal global::Borland.Vcl.TFNWndProc WndProcThunk;
        
        /// <summary>
        /// Set only after FreeHandles returns inside Dispose, so a second Dispose call does
        /// nothing.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Releases resources in a fixed order: mouse capture, the object window, the window
        /// handle, then the thunk after both windows. Each field is reset to zero or null after its
        /// release, so calling this twice frees nothing a second time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void FreeHandles()
        {
            // GetCapture reports whichever window holds mouse capture, not only windows owned
            // here, so capture is released whenever any window has it.
            if ((global::Borland.Vcl.THandleHelper.op_Inequality(global::Interop.NativeMethods.GetCapture(), 0)))
            {
                global::Interop.NativeMethods.ReleaseCapture();
            }
            
            if ((global::Borland.Vcl.THandleHelper.op_Inequality(this.ObjectHandle, 0L)))
            {
                global::Interop.NativeMethods.DestroyWindow(this.ObjectHandle);
                // Resetting to zero makes a repeated call skip DestroyWindow for the same handle.
                this.ObjectHandle = global::System.IntPtr.Zero;
            }
            
            if ((global::Borland.Vcl.THandleHelper.op_Inequality(this.WindowHandle, 0L)))
            {
                global::Borland.Vcl.Units.WinUtils.DeallocateHWnd(this.WindowHandle);
                this.WindowHandle = global::System.IntPtr.Zero;
            }
            
            // Checked against null rather than zero because the thunk is a delegate-typed value,
            // not a handle.
            if ((this.WndProcThunk != null))
            {
                global::Borland.Vcl.Units.WinUtils.FreeObjectInstance(this.WndProcThunk);
                this.WndProcThunk = default(global::Borland.Vcl.TFNWndProc);
            }
        }
        
        #region IDisposable Members
        /// <summary>
        /// If FreeHandles throws, Disposed_ stays false and the suppression is skipped, so a later
        /// Dispose call tries the release again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FreeHandles();
                global::System.GC.SuppressFinalize(this);
                this.Disposed_ = true;
            }
        }
        #endregion
        
        /// <summary>
        /// Delegates to TObjectHelper.Free with this instance; any release it triggers happens
        /// inside that helper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ComponentClassType))]
        public global::Borland.Delphi.ComponentClassType ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Class methods take the metaclass object as Self instead of an instance; callers can pass
        /// ApplicationResourcesClass.Instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static string ClassName(TApplicationResources.ApplicationResourcesClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static bool ClassNameIs(TApplicationResources.ApplicationResourcesClass Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ComponentClassType))]
        public static global::Borland.Delphi.ComponentClassType ClassParent(TApplicationResources.ApplicationResourcesClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static global::System.Type ClassInfo(TApplicationResources.ApplicationResourcesClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static bool InheritsFrom(TApplicationResources.ApplicationResourcesClass Self, global::Borland.Delphi.ComponentClassType AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        /// <summary>
        /// Looks a method up by name on the metaclass and returns its MemberInfo; MethodName below
        /// maps such a MemberInfo back to a name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static global::System.Reflection.MemberInfo MethodAddress(TApplicationResources.ApplicationResourcesClass Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodSetKind.msClassMethod)]
        public static string MethodName(TApplicationResources.ApplicationResourcesClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// Instance-level lookup: passes this object, not the metaclass, to the helper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by reference, so the helper may replace the caller's object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Metaclass for TApplicationResources, the type that the static class methods above
        /// receive as Self.
        /// </summary>
        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class ApplicationResourcesClass : global::Borland.Delphi.ComponentClassType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ApplicationResourcesClass()
            {
                // Ties the inherited FInstanceTypeHandle to TApplicationResources, so metaclass
                // queries answer for that type.
                FInstanceTypeHandle = typeof(TApplicationResources).TypeHandle;
            }
            
            /// <summary>
            /// Shared metaclass object, assigned once by the static constructor below.
            /// </summary>
            public static TApplicationResources.ApplicationResourcesClass Instance;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ApplicationResourcesClass()
            {
                Instance = new TApplicationResources.ApplicationResourcesClass();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TApplicationResources).TypeHandle);
            }
            
            #region ComponentClassType Members
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each call returns a new object with both handles zero, the thunk null and
                // Disposed_ false.
                object result = new TApplicationResources();
                return result;
            }
            #endregion
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TApplicationResources()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
        }
    }


    /// <summary>
    /// The TAlias attribute declares this modifier as an alias of int.
    /// </summary>
    [global::Borland.Delphi.TAlias(typeof(int))]
    public class TFocusState : global::Borland.Delphi.TUniqueTypeModifier
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::System.Type GetImplType()
        {
            return typeof(int);
        }
    }
}
