/*
 * Acts as the class-reference object for TBasicAction, letting code create and describe actions
 * through a type value instead of an instance. A single shared Instance is built by the static
 * constructor, records TBasicAction's type handle, constructs actions via CreateInstance and
 * passes registry updates to TComponentHelper.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using _di_IInterface = Borland.Delphi.IInterface;
    using Classes = Borland.Vcl.Units.Classes;

    public partial class TBasicAction : Component, System.IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ActionClassType : ComponentClassType
        {
            /// <summary>
            /// Shared metaclass object, assigned once by the static constructor below;
            /// TBasicAction's class-level methods take it as their Self argument.
            /// </summary>
            public static ActionClassType Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActionClassType()
            {
                this.FInstanceTypeHandle = typeof(TBasicAction).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ActionClassType()
            {
                Instance = new ActionClassType();
                // Runs TBasicAction's type initializer, which in turn runs the Classes unit's
                // initializer, so that setup has happened by the time the metaclass is used.
                RuntimeHelpers.RunClassConstructor(typeof(TBasicAction).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Component AOwner)
            {
                object result;
                // Always constructs a plain TBasicAction with the given owner; the recorded type
                // handle is not consulted here.
                result = new TBasicAction(AOwner);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
