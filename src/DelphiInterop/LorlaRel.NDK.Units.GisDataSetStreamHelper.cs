/*
 * Gives a .NET type a Delphi-style object and class-reference surface. The nested DelphiClassRef
 * acts as the class reference: its CreateInstance builds DelphiObject instances. The lifetime,
 * type and member-lookup calls are all forwarded to Borland.Delphi.TObjectHelper, passing either
 * the object itself or its class reference. Every constructor here, static or instance, calls
 * Bootstrap.RuntimeInitializer.Initialize before doing anything else.
 */
using System;
using System.Reflection;
using Borland.Delphi;

#pragma warning disable 1591

namespace DelphiInterop
{
    internal class DelphiObject {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class DelphiClassRef : ComponentClassType {
            /// <summary>
            /// Set by the static constructor, so it is already assigned by the time code reads it
            /// from this type.
            /// </summary>
            public static DelphiClassRef Instance;
            /// <summary>
            /// Passes reserved straight into the DelphiObject constructor, which stores it in
            /// Value; CreateInstance(7) returns an object whose Value is 7.
            /// </summary>
            public virtual System.Object CreateInstance(System.Int32 reserved) {
                    DelphiObject _Result = new DelphiObject(reserved);
                    return _Result;
                }
            public DelphiClassRef(){
                Bootstrap.RuntimeInitializer.Initialize();
                // Records DelphiObject's type handle in the inherited FInstanceTypeHandle field,
                // linking this class reference to the type it creates.
                FInstanceTypeHandle = typeof(DelphiObject).TypeHandle;
            }
            static DelphiClassRef(){
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new DelphiObject.DelphiClassRef();
                // Running DelphiObject's class constructor here means GisDataSet's class
                // constructor has also run once Instance exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiObject).TypeHandle);
            }
        }
        
        public void Release() { Borland.Delphi.TObjectHelper.Free(this); }
        public ComponentClassType GetClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
        /// <summary>
        /// These class-level helpers take the class reference as an explicit argument and forward
        /// it unchanged to TObjectHelper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)] public static System.String GetClassName(DelphiClassRef a) { return Borland.Delphi.TObjectHelper.ClassName(a); }
        [Borland.Delphi.TMethodAttribute(4)] public static System.Boolean IsClassNamed(DelphiClassRef a, System.String b) { return Borland.Delphi.TObjectHelper.ClassNameIs(a, b); }
        [Borland.Delphi.TMethodAttribute(4)] public static ComponentClassType GetClassParent(DelphiClassRef a) { return Borland.Delphi.TObjectHelper.ClassParent(a); }
        [Borland.Delphi.TMethodAttribute(4)] public static System.Type GetClassInfo(DelphiClassRef a) { return Borland.Delphi.TObjectHelper.ClassInfo(a); }
        [Borland.Delphi.TMethodAttribute(4)] public static System.Boolean DerivesFrom(DelphiClassRef a, ComponentClassType b) { return Borland.Delphi.TObjectHelper.InheritsFrom(a, b); }
        [Borland.Delphi.TMethodAttribute(4)] public static System.Reflection.MemberInfo FindMethod(DelphiClassRef a, System.String b) { return Borland.Delphi.TObjectHelper.MethodAddress(a, b); }
        [Borland.Delphi.TMethodAttribute(4)] public static System.String GetMethodName(DelphiClassRef a, System.Reflection.MemberInfo b) { return Borland.Delphi.TObjectHelper.MethodName(a, b); }
        public System.Object GetFieldAddress(System.String a) { return Borland.Delphi.TObjectHelper.FieldAddress(this, a); }
        public void DispatchMessage(ref System.Object a) { Borland.Delphi.TObjectHelper.Dispatch(this, ref a); }
        public System.Int32 Value;
        public DelphiObject(System.Int32 a) {
            Bootstrap.RuntimeInitializer.Initialize();
            Value = a;
        }
        static DelphiObject() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces GisDataSet's class constructor to run before any DelphiObject member is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDataSet).TypeHandle);
        }
    }
}
#pragma warning restore 1591
