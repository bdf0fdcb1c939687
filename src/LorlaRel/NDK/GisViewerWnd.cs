/*
 * Declares two record-like classes, TWMMouse and TWMMouseMove. Each holds three Int32 fields:
 * Keys, XPos and YPos. Each has the same class-helper wrappers, which forward to TObjectHelper and
 * take the nested factory as the class reference. Each also has a factory singleton that creates
 * empty instances. Loading either class forces the GisViewerWnd unit's class constructor to run.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi;

namespace LorlaRel.NDK
{
    #region TWMMouse
    [TUnitName("LorlaRel.NDK.GisViewerWnd")]
    public class TWMMouse : System.Object
    {
        #region TClassHelper
        /// <summary>
        /// These static wrappers act as class methods by taking the factory object as Self, so
        /// name, parent and inheritance queries answer for the factory's registered type.
        /// </summary>
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string ClassName(MouseFactory Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool ClassNameIs(MouseFactory Self, [In] String Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static ComponentClassType ClassParent(MouseFactory Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static System.Type ClassInfo(MouseFactory Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool InheritsFrom(MouseFactory Self, ComponentClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static MemberInfo MethodAddress(MouseFactory Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string MethodName(MouseFactory Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        /// <summary>
        /// The instance wrappers forward to TObjectHelper with this, so lookups and Free go through
        /// the shared helper rather than members of this class.
        /// </summary>
        public object FieldAddress([In] String AName) { return TObjectHelper.FieldAddress(this, AName); }

        #endregion TClassHelper

        #region TObjectHelper
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() { return TObjectHelper.ClassType(this); }
        /// <summary>
        /// Message is passed by ref, so a handler reached through Dispatch can replace the object
        /// the caller sees.
        /// </summary>
        public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }


        #endregion TObjectHelper

        #region .ctor
        /// <summary>
        /// FInstanceTypeHandle ties the factory to TWMMouse, and CreateInstance returns a new
        /// instance with all three fields zero.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MouseFactory : ComponentClassType
        {
          public static MouseFactory Instance;
          public MouseFactory() { FInstanceTypeHandle = typeof(TWMMouse).TypeHandle; }
          /// <summary>
          /// Building the singleton here also forces TWMMouse's static constructor, and with it the
          /// unit's class constructor, to run before Instance is used.
          /// </summary>
          static MouseFactory() { Instance = new MouseFactory(); RuntimeHelpers.RunClassConstructor(typeof(TWMMouse).TypeHandle); }
          public virtual System.Object CreateInstance() {
            System.Object result= new TWMMouse();
            return result;
          }
        }
        /// <summary>
        /// Touching this class from any path runs the GisViewerWnd unit's initialisation first.
        /// </summary>
        static TWMMouse() { RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerWnd).TypeHandle); }
        #endregion .ctor

        #region TWMMouseFields
        /// <summary>
        /// Plain internal fields with no validation; callers in the assembly set and read them
        /// directly.
        /// </summary>
        internal Int32 Keys;
        internal Int32 XPos;
        internal Int32 YPos;
        #endregion TWMMouseFields

    }
    #endregion TWMMouse

    #region TWMMouseMove
    /// <summary>
    /// Same layout and helpers as TWMMouse, but a separate class with its own factory and type
    /// handle.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisViewerWnd")]
    public class TWMMouseMove : System.Object
    {
        #region TClassHelper
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string ClassName(MouseMoveFactory Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool ClassNameIs(MouseMoveFactory Self, [In] String Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static ComponentClassType ClassParent(MouseMoveFactory Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static System.Type ClassInfo(MouseMoveFactory Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool InheritsFrom(MouseMoveFactory Self, ComponentClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static MemberInfo MethodAddress(MouseMoveFactory Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string MethodName(MouseMoveFactory Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress([In] String AName) { return TObjectHelper.FieldAddress(this, AName); }

        #endregion TClassHelper

        #region TObjectHelper
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() { return TObjectHelper.ClassType(this); }
        public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }


        #endregion TObjectHelper

        #region .ctor
        /// <summary>
        /// CreateInstance returns a new TWMMouseMove, and the static constructor runs that class's
        /// own static constructor.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MouseMoveFactory : ComponentClassType
        {
          public static MouseMoveFactory Instance;
          public MouseMoveFactory() { FInstanceTypeHandle = typeof(TWMMouseMove).TypeHandle; }
          static MouseMoveFactory() { Instance = new MouseMoveFactory(); RuntimeHelpers.RunClassConstructor(typeof(TWMMouseMove).TypeHandle); }
          public virtual System.Object CreateInstance() {
            System.Object result= new TWMMouseMove();
            return result;
          }
        }
        static TWMMouseMove() { RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerWnd).TypeHandle); }
        #endregion .ctor

        #region TWMMouseMoveFields
        /// <summary>
        /// Same three fields as TWMMouse, declared separately, so the two classes do not share a
        /// base type shown here.
        /// </summary>
        internal Int32 Keys;
        internal Int32 XPos;
        internal Int32 YPos;
        #endregion TWMMouseMoveFields

    }
    #endregion TWMMouseMove
}
