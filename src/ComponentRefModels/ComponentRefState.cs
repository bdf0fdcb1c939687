/*
 * Gathers an object Value, a MemberInfo, an IsBound flag, a MarshalByRefObject, three Component
 * references (Owner, Parent and Component), a TWriter and a TFindMethodNameEvent handler into one
 * struct, so the set can be passed or stored as a single value.
 */
namespace ComponentRefModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ComponentRefState
    {
        public System.Object Value;
        public System.Reflection.MemberInfo Member;
        public Boolean IsBound;
        public System.MarshalByRefObject Remote;
        public System.ComponentModel.Component Owner;
        public System.ComponentModel.Component Parent;
        public Borland.Vcl.TFindMethodNameEvent FindMethodName;
        public Borland.Vcl.TWriter Writer;
        public System.ComponentModel.Component Component;
    }
}
