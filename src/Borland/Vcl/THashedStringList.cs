/*
 * Declares a string list subclass that adds no behaviour of its own, plus a nested class-reference
 * type that records the instance type and a parent reference and can build new lists through
 * CreateInstance. Static constructors are chained, so touching the class-reference type first sets
 * DefaultInstance, then runs the list's static initializer, which in turn runs the IniFiles unit
 * initializer.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.IniFiles")]
    public class THashedStringList : TStringList
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Changed()
        {
            // The override only passes through, so change notification behaves exactly as in
            // TStringList.
            base.Changed();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static THashedStringList()
        {
            // Forces the IniFiles unit's static initializer to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public THashedStringList()
        {
        }

        /// <summary>
        /// Represents one instance of THashedStringListClass.Meta
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class HashedStringListMeta : TStringList.li
        {
            public static THashedStringList.HashedStringListMeta DefaultInstance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HashedStringListMeta()
            {
                // Ties this class reference to THashedStringList, so instance-type queries resolve
                // to the list type.
                FInstanceTypeHandle = typeof(THashedStringList).TypeHandle;
                FClassParent = TStringList.li.cpo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static HashedStringListMeta()
            {
                // DefaultInstance is assigned before the list's static constructor is forced, so
                // it is already set when that chain runs.
                DefaultInstance = new THashedStringList.HashedStringListMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THashedStringList).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual System.Object CreateInstance()
            {
                // Typed as object, so callers must cast the result back to THashedStringList.
                object a = new THashedStringList();
                return a;
            }
        } //  THashedStringList.HashedStringListMeta Class end.
    } //  THashedStringList Class end.
}
