/*
 * Holds a result value for a caller and gives Delphi-style object and class queries. SetPSResult
 * is the only method with its own logic: it writes a value into the caller's variable through a
 * ref parameter. The other methods forward to Borland.Delphi.TObjectHelper, passing either this
 * instance or a PlatformResultClass metaclass object. The nested PlatformResultClass is a
 * singleton metaclass bound to TPlatformPSResult's type handle, and it can create new instances.
 * The static constructors make sure the DBPlatform unit type and this class are initialized before
 * they are used.
 */
using System;
namespace DBPlatform
{
    [Borland.Delphi.TUnitName("DBPlatform")]
    public class TPlatformPSResult
    {
        /// <summary>
        /// Whatever PSResult held is replaced by Value, so passing null clears the caller's
        /// variable.
        /// </summary>
        public static void SetPSResult(ref object PSResult, object Value)
        {
            PSResult = Value;
        }
        
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The static class-level methods take the metaclass object as Self, usually
        /// PlatformResultClass.Instance, instead of an instance of this class.
        /// </summary>
        public static string ClassName(PlatformResultClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        public static bool ClassNameIs(
                    PlatformResultClass Self, 
                    [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        public static Borland.Delphi.ComponentClassType ClassParent(PlatformResultClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        public static System.Type ClassInfo(PlatformResultClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        public static bool InheritsFrom(
                    PlatformResultClass Self, 
                    Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        public static System.Reflection.MemberInfo MethodAddress(
                    PlatformResultClass Self, 
                    [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        public static string MethodName(
                    PlatformResultClass Self, 
                    System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Runs the DBPlatform unit type's class constructor first, so unit-level setup is complete
        /// before any member of this class runs.
        /// </summary>
        static TPlatformPSResult()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBPlatform.Units.DBPlatform).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PlatformResultClass : Borland.Delphi.ComponentClassType
        {
            
            public static PlatformResultClass Instance;
            
            public PlatformResultClass()
            {
                // This type handle is what makes helper queries given this metaclass answer for
                // TPlatformPSResult.
                FInstanceTypeHandle = typeof(TPlatformPSResult).TypeHandle;
            }
            
            static PlatformResultClass()
            {
                // Instance is assigned before TPlatformPSResult's static constructor is forced to
                // run.
                Instance = new PlatformResultClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPlatformPSResult).TypeHandle);
            }
            
            /// <summary>
            /// As written here, the result is always a fresh TPlatformPSResult; a subclass may
            /// override this virtual method.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new DBPlatform.TPlatformPSResult();
            }
        }
    }
}
