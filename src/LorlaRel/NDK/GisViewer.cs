/*
 * Defines the event arguments passed around printing, plus a plain Delphi-style object.
 * DRAROVEL_PrintEventArgs carries one PrintDocument, while DRAROVEL_PrintPageEventArgs carries the
 * printer, the canvas to draw on and a last-page flag that handlers can change. DelphiObject holds
 * several drawing-related public fields and exposes Delphi TObject services by forwarding each
 * call to Borland.Delphi.TObjectHelper. Every type here has a nested factory acting as its Delphi
 * class reference. Each factory's static constructor creates its Instance and then runs the outer
 * type's static constructor, which runs the GisViewer unit initializer, so touching a factory
 * initializes the whole chain.
 */
namespace LorlaRel.NDK
{
    /// <summary>
    /// Event arguments class for PrintingBegin.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewer")]
    public class DRAROVEL_PrintEventArgs : System.EventArgs
    {
        /// <summary>
        /// Copy of internal item.
        /// </summary>
        internal System.Drawing.Printing.PrintDocument printer;
        
        /// <summary>
        /// Create an instance of a new DRAROVEL_PrintEventArgs.
        /// </summary>
        /// <param name="_printer">
        /// Printer instance
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_PrintEventArgs (
            [System.Runtime.InteropServices.In] 
			System.Drawing.Printing.PrintDocument _printer
        ) : 
            base()
        {
            {
                // Stored without a null check; Printer returns this same reference, so handlers
                // work on the caller's PrintDocument object.
                printer = _printer;
            }
        }
        
        /// <summary>
        /// Printer instance.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Printing.PrintDocument Printer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return printer;
            }
        }
        
        /// <summary>
        /// Forces the GisViewer unit's type initializer before this type is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_PrintEventArgs (
        )
        {
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
            }
        }
        
        /// <summary>
        /// Delphi class reference for DRAROVEL_PrintEventArgs. Unlike the font factory, it sets no
        /// class parent.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class PrintEventArgsFactory : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Class info.
            /// </summary>
            public static DRAROVEL_PrintEventArgs.PrintEventArgsFactory Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PrintEventArgsFactory (
            )
            {
                // Binds this class reference to DRAROVEL_PrintEventArgs.
                FInstanceTypeHandle = typeof(DRAROVEL_PrintEventArgs).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PrintEventArgsFactory (
            )
            {
                {
                    // Instance is assigned before the outer type's static constructor runs.
                    Instance = new DRAROVEL_PrintEventArgs.PrintEventArgsFactory ();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DRAROVEL_PrintEventArgs).TypeHandle);
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
                [System.Runtime.InteropServices.In] 
				System.Drawing.Printing.PrintDocument _printer
            )
            {
                // Builds a fresh DRAROVEL_PrintEventArgs around the given PrintDocument; callers
                // must cast the object result.
                object 
				instance
				 = new DRAROVEL_PrintEventArgs ( _printer ) ;
                return instance;
            }
        }
    }
    
    /// <summary>
    /// Event arguments class for PrintingPage.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewer")]
    public class DRAROVEL_PrintPageEventArgs : System.EventArgs
    {
        /// <summary>
        /// Copy of internal item.
        /// </summary>
        internal DRAROVEL_Printer printer;
        /// <summary>
        /// Copy of internal item.
        /// </summary>
        internal DRAROVEL_GDI canvas;
        /// <summary>
        /// Copy of internal item.
        /// </summary>
        internal bool lastPage;
        
        /// <summary>
        /// Create an instance of a new DRAROVEL_PrintPageEventArgs.
        /// </summary>
        /// <param name="_printer">
        /// Printer instance
        /// </param>
        /// <param name="_canvas">
        /// Canvas instance
        /// </param>
        /// <param name="_lastpage">
        /// last page
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_PrintPageEventArgs (
            [System.Runtime.InteropServices.In] 
			DRAROVEL_Printer _printer,
            [System.Runtime.InteropServices.In] 
			DRAROVEL_GDI _canvas,
            [System.Runtime.InteropServices.In] 
			bool _lastpage
        ) : 
            base()
        {
            {
                // All three values are stored without checks; printer and canvas are kept as the
                // references passed in.
                printer = _printer;
                canvas = _canvas;
                lastPage = _lastpage;
            }
        }
        
        /// <summary>
        /// Printer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_Printer Printer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return printer;
            }
        }
        
        /// <summary>
        /// Print canvas.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_GDI Canvas
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return canvas;
            }
        }
        
        /// <summary>
        /// Last page indicator.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool LastPage
        {
            // LastPage is the only member of this type with a setter, so a handler can change it
            // and any code still holding this instance reads the new value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return lastPage;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                lastPage = value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_PrintPageEventArgs (
        )
        {
            {
                // Same GisViewer initializer as DRAROVEL_PrintEventArgs, so whichever type is used
                // first sets up the unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
            }
        }
        
        /// <summary>
        /// Delphi class reference for DRAROVEL_PrintPageEventArgs; like the print-begin factory, it
        /// sets no class parent.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class PrintPageEventArgsFactory : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Class info.
            /// </summary>
            public static DRAROVEL_PrintPageEventArgs.PrintPageEventArgsFactory Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PrintPageEventArgsFactory (
            )
            {
                // Binds this class reference to DRAROVEL_PrintPageEventArgs; CreateInstance takes the
                // same three arguments as the constructor.
                FInstanceTypeHandle = typeof(DRAROVEL_PrintPageEventArgs).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PrintPageEventArgsFactory (
            )
            {
                {
                    // Instance is created before the outer type is initialized.
                    Instance = new DRAROVEL_PrintPageEventArgs.PrintPageEventArgsFactory ();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DRAROVEL_PrintPageEventArgs).TypeHandle);
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
                [System.Runtime.InteropServices.In] 
				DRAROVEL_Printer _printer,
                [System.Runtime.InteropServices.In] 
				DRAROVEL_GDI _canvas,
                [System.Runtime.InteropServices.In] 
				bool _lastpage
            )
            {
                // A new args object per call; the lastpage value only seeds the flag, which
                // handlers may change later.
                object 
				instance
				 = new DRAROVEL_PrintPageEventArgs ( _printer ,  _canvas ,  _lastpage ) ;
                return instance;
            }
        }
    }
}
namespace ObjectInterop
{
    /// <summary>
    /// Minimal Delphi-style object: public fields plus TObject services, each forwarding to the
    /// TObjectHelper member of the same name minus any Get prefix, with Destroy going to Free. The
    /// static members take the class reference as their first argument instead of an instance.
    /// </summary>
    internal class DelphiObject
    {
        public LorlaRel.NDK.DRAROVEL_Device device;
        /// <summary>
        /// Print canvas.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_GDI canvas;
        public LorlaRel.NDK.DRAROVEL_Point point;
        /// <summary>
        /// Current Extent.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Extent extent;
        public Borland.Vcl.TPoint offset;
        public int dimension;
        public Borland.Vcl.TBitmap bitmap;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy (
        )
        {
            // Releases the object through TObjectHelper.Free; the fields themselves are not
            // cleared here.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType (
        )
        {
            // Returns the Delphi class reference for this instance, as opposed to the CLR Type
            // that GetClassInfo returns.
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetClassName (
			DelphiObject.DelphiObjectFactory classType
        )
        {
            // A class method: the name comes from the class reference passed in, so no instance is
            // needed.
            return Borland.Delphi.TObjectHelper.ClassName(classType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs (
			DelphiObject.DelphiObjectFactory classType,
            [System.Runtime.InteropServices.In] 
			string name
        )
        {
            // Compares name against the class reference's class name, using the comparison rule
            // that TObjectHelper applies.
            return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent (
			DelphiObject.DelphiObjectFactory classType
        )
        {
            // DelphiObjectFactory's constructor assigns no FClassParent, unlike the font factory,
            // so nothing here links it to a parent class reference.
            return Borland.Delphi.TObjectHelper.ClassParent(classType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type GetClassInfo (
			DelphiObject.DelphiObjectFactory classType
        )
        {
            // Returns a System.Type, the CLR view of the class, rather than a Delphi class
            // reference.
            return Borland.Delphi.TObjectHelper.ClassInfo(classType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom (
			DelphiObject.DelphiObjectFactory classType,
			Borland.Delphi.ComponentClassType parentType
        )
        {
            // TObjectHelper checks whether classType descends from parentType.
            return Borland.Delphi.TObjectHelper.InheritsFrom(classType, parentType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress (
			DelphiObject.DelphiObjectFactory classType,
            [System.Runtime.InteropServices.In] 
			string name
        )
        {
            // Looks a method up by name and yields reflection metadata rather than a code address;
            // GetMethodName maps that result back to a name.
            return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetMethodName (
			DelphiObject.DelphiObjectFactory classType,
			System.Reflection.MemberInfo method
        )
        {
            return Borland.Delphi.TObjectHelper.MethodName(classType, method);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress (
            [System.Runtime.InteropServices.In] 
			string name
        )
        {
            // Instance counterpart of the class-level lookups: the field named name is looked up
            // on this object and returned as object.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch (
            ref object message
        )
        {
            // The message is passed by ref so a handler reached through TObjectHelper.Dispatch can
            // replace it, and the caller then sees the change.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DelphiObject (
        )
        {
            {
                // Runs the GisViewer unit's type initializer, which is shared with the two
                // event-args types above.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
            }
        }
        
        /// <summary>
        /// Sets nothing, so every field keeps its default value until other code assigns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DelphiObject (
        )
        {
        }
        
        /// <summary>
        /// Class reference for DelphiObject; the static class methods above take it as their
        /// classType argument.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DelphiObjectFactory : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Class info.
            /// </summary>
            public static DelphiObject.DelphiObjectFactory Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DelphiObjectFactory (
            )
            {
                FInstanceTypeHandle = typeof(DelphiObject).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DelphiObjectFactory (
            )
            {
                {
                    // Instance is assigned first, then the outer type's static constructor runs.
                    Instance = new DelphiObject.DelphiObjectFactory ();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DelphiObject).TypeHandle);
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
            )
            {
                // Returns a new DelphiObject with all fields at their defaults; the object result
                // needs a cast.
                object 
				instance
				 = new DelphiObject ( ) ;
                return instance;
            }
        }
    }
}
