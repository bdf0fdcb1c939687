namespace Borland.Data {
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;

/// <summary>
/// Wraps a TBcd value in a class instance.
/// </summary>
[TUnitName("Borland.Data.DBXReaderTableStorage")]
public class TBcdObject {
    internal Borland.Vcl.TBcd BcdData;
    
    /// <exclude/>
    public TBcdObject(Borland.Vcl.TBcd Bcd) : base() {
        // cmu is called on every TBcd as it is copied in or out, here and in BcdValue and the
        // factory. Keep it paired with each copy.
        Bcd.cmu();
        this.BcdData.__Initialize__();
        this.BcdData = Bcd;
        this.BcdData.cmu();
    }

    [Browsable(false)]
    public Borland.Vcl.TBcd BcdValue {
        get {
            // Returns a copy of BcdData, because TBcd is a value type, so changes made by callers
            // never reach the stored value.
            Borland.Vcl.TBcd Result = default(Borland.Vcl.TBcd);
            Result.__Initialize__();
            Result = this.BcdData;
            Result.cmu();
            return Result;
        }
    }
    
    
    /// <exclude/>
    public void Free() {
        // Free and the class-information members delegate to TObjectHelper. The static ones take
        // the factory as Self, not an instance.
        TObjectHelper.Free(this);
    }
    
    /// <exclude/>
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType() {
        return TObjectHelper.ClassType(this);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static string ClassName(BcdObjectFactory Self) {
        return TObjectHelper.ClassName(Self);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static bool ClassNameIs(BcdObjectFactory Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    /// <exclude/>
    [TMethod(4)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(BcdObjectFactory Self) {
        return TObjectHelper.ClassParent(Self);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static Type ClassInfo(BcdObjectFactory Self) {
        return TObjectHelper.ClassInfo(Self);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static bool InheritsFrom(BcdObjectFactory Self, ComponentClassType AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static MemberInfo MethodAddress(BcdObjectFactory Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    
    /// <exclude/>
    [TMethod(4)]
    public static string MethodName(BcdObjectFactory Self, MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
    }
    
    /// <exclude/>
    public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
    }
    
    /// <exclude/>
    public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TBcdObject() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXReaderTableStorage).TypeHandle);
    }
    
        /// <exclude/>
        [ComVisible(false), CLSCompliant(false)]
        public class BcdObjectFactory : ComponentClassType {
            public static BcdObjectFactory Instance;
            /// <exclude/>
            public BcdObjectFactory() : base() {
                this.FInstanceTypeHandle = typeof(TBcdObject).TypeHandle;
            }
            
            static BcdObjectFactory() {
                // Instance is assigned before TBcdObject's static constructor runs.
                Instance = new BcdObjectFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBcdObject).TypeHandle);
            }
            
            /// <exclude/>
            public virtual object CreateInstance(
                Borland.Vcl.TBcd Bcd
            ) {
                object Result;
                Bcd.cmu();
                Result = new TBcdObject(Bcd);
                return Result;
            }
        }
}
}
