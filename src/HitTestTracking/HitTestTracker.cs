using Borland.Delphi;
using System;

namespace HitTestTracking
{
    /// <summary>
    /// Delphi class TObject_Borland_Vcl_Controls_FindControlCallBack
    /// </summary>
    internal class HitTestTracker
    {
        /// <summary>
        /// These fields hold the state for a window-enumeration callback that finds the window
        /// under HitPoint. HitTestWindow reads and updates them as each window is visited.
        /// </summary>
        public System.IntPtr FallbackWindow;
        public System.IntPtr IgnoredWindow;
        public System.IntPtr HoveredWindow;
        public Borland.Vcl.TPoint HitPoint;
        public bool MouseLeft;
        /// <summary>
        /// Function EnumChildWindowsProc
        /// </summary>
        /// <returns>
        /// TBitmap_Borland_Delphi_Int32
        /// </returns>
        public Borland.Delphi.LongBool HitTestWindow([Borland.Vcl.THandle] System.IntPtr Window, [Borland.Vcl.THandle] System.IntPtr Data)
        {
            Borland.Delphi.LongBool Result;
            Borland.Vcl.TRect R;
            // Returning zero stops the enumeration, so reaching IgnoredWindow ends the search at
            // once and no later window is tested.
            if (Window == this.IgnoredWindow)
                Result = (Borland.Delphi.LongBool) 0;
            else
            {
                // Only the first window whose GetWindowRect rectangle contains HitPoint is taken.
                // GetWindowRect gives screen coordinates, so HitPoint must be in screen
                // coordinates too. Once HoveredWindow is nonzero, no more rectangles are tested.
                if (Borland.Vcl.THandleHelper.op_Equality(this.HoveredWindow, 0L))
                {
                    Interop.NativeMethods.GetWindowRect(Window, out R);
                    if (Borland.Vcl.Units.Types.PtInRect(R, this.HitPoint))
                        this.HoveredWindow = Window;
                }
                // Stops at the hovered window and sets MouseLeft, whether the window was found
                // just now or was set before the enumeration.
                if (Window == this.HoveredWindow)
                {
                    Result = (Borland.Delphi.LongBool) 0;
                    this.MouseLeft = true;
                }
                else
                {
                    // Reaching FallbackWindow clears HoveredWindow and lets the enumeration
                    // continue. A hovered window found before it is dropped, and later windows are
                    // hit-tested again.
                    if (Window == this.FallbackWindow)
                    {
                        // -1 is the nonzero LongBool that keeps the enumeration going.
                        Result = (Borland.Delphi.LongBool) (-1);
                        this.HoveredWindow = System.IntPtr.Zero;
                    }
                    else
                        Result = (Borland.Delphi.LongBool) (-1);
                }
            }
            return  Result;
        }
        /// <summary>
        /// Call Free on the object instance, clean up and dispose the object.
        /// </summary>
        public void Release()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        /// <summary>
        /// Return the type of the instance object.
        /// </summary>
        /// <returns>
        /// TMetaClass
        /// </returns>
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Returns the name of this class
        /// </summary>
        /// <returns>
        /// string
        /// </returns>
        [TMethod(4u)]
        public static string GetClassName(HitTestTrackerFactory AClass)
        {
            return Borland.Delphi.TObjectHelper.ClassName(AClass);
        }
        /// <summary>
        /// Checks whether the class has the given name.
        /// </summary>
        /// <returns>
        /// Boolean
        /// </returns>
        [TMethod(4u)]
        public static bool IsClassNamed(HitTestTrackerFactory AClass, [System.Runtime.InteropServices.In] string S)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(AClass, S);
        }
        /// <summary>
        /// Returns the parent class.
        /// </summary>
        /// <returns>
        /// TMetaClass
        /// </returns>
        [TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(HitTestTrackerFactory AClass)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(AClass);
        }
        /// <summary>
        /// Returns the type information of the class.
        /// </summary>
        /// <returns>
        /// TypeInfo
        /// </returns>
        [TMethod(4u)]
        public static System.Type GetClassInfo(HitTestTrackerFactory AClass)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(AClass);
        }
        /// <summary>
        /// Checks whether this instance is a specific type or inherits from a specific type.
        /// </summary>
        /// <returns>
        /// Boolean
        /// </returns>
        [TMethod(4u)]
        public static bool InheritsFromClass(HitTestTrackerFactory AClass, Borland.Delphi.ComponentClassType vClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(AClass, vClass);
        }
        /// <summary>
        /// Method Address
        /// </summary>
        /// <returns>
        /// MemberInfo
        /// </returns>
        [TMethod(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(HitTestTrackerFactory AClass, [System.Runtime.InteropServices.In] string AMethodName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(AClass, AMethodName);
        }
        /// <summary>
        /// Method Name
        /// </summary>
        /// <returns>
        /// string
        /// </returns>
        [TMethod(4u)]
        public static string GetMethodName(HitTestTrackerFactory AClass, System.Reflection.MemberInfo AAddress)
        {
            return Borland.Delphi.TObjectHelper.MethodName(AClass, AAddress);
        }
        /// <summary>
        /// Instance field address
        /// </summary>
        /// <returns>
        /// Object
        /// </returns>
        public object GetFieldAddress([System.Runtime.InteropServices.In] string AFieldName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AFieldName);
        }
        /// <summary>
        /// This method fires the targeted method of an object. This method must be defined on the object’s class using the usual dynamic or message attributes.
        /// </summary>
        /// <param name="Message">An object instance with a [MessageHandler] defined method
        /// </param>
        public void DispatchMessage(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Static constructor.
        /// </summary>
        static HitTestTracker()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class HitTestTrackerFactory : Borland.Delphi.ComponentClassType
        {
            public static HitTestTracker.HitTestTrackerFactory Instance;
            /// <summary>
            /// Creates the type and initializes all type specific data.
            /// </summary>
            public HitTestTrackerFactory() : 
                    base()
            {
                FInstanceTypeHandle = typeof(HitTestTracker).TypeHandle;
            }
            /// <summary>
            /// Static constructor.
            /// </summary>
            static HitTestTrackerFactory()
            {
                // The shared factory is created before HitTestTracker's class constructor is
                // forced to run.
                Instance = new HitTestTracker.HitTestTrackerFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HitTestTracker).TypeHandle);
            }
            /// <summary>
            /// Create an instance of TObject_Borland_Vcl_Controls_FindControlCallBack
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance()
            {
                System.Object Result = new HitTestTracker();
                return Result;
            }
        }
    }
}
