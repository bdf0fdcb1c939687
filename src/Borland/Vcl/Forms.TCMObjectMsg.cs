using Borland.Delphi;


using ComponentModel = System.ComponentModel;
using System;

namespace Borland.Vcl
{
    /// <summary>
    /// Delphi class TCMObjectMsg
    /// </summary>
    [TUnitName(@"Borland.Vcl.Controls")]
    public class TCMObjectMsg : TWMNoParams
    {
        /// <summary>
        /// Handles behind WParam and LParam. Each keeps its target object alive until freed, so
        /// every message that stores an object needs FreeHandles, directly or through Dispose.
        /// </summary>
        internal System.Runtime.InteropServices.GCHandle WParamHandle;
        internal System.Runtime.InteropServices.GCHandle LParamHandle;
        /// <summary>
        /// Static constructor.
        /// </summary>
        static TCMObjectMsg()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        /// <summary>
        /// Class instance creation constructor for TCMObjectMsg
        /// </summary>
        public TCMObjectMsg()
        {
        }
        
        /// <summary>
        /// Constructs the <see cref="Borland.Vcl.TCMObjectMsg"/> from the specified <see cref="Borland.Vcl.TMessage"/> object.
        /// </summary>
        /// <param name="Message">The <see cref="Borland.Vcl.TMessage"/> instance to copy data from.</param>
        public TCMObjectMsg(TMessage Message)
            : base(Message)
        {
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ObjectMsgFactory : TWMNoParams.NoParamsMessageClass
        {
            public static TCMObjectMsg.ObjectMsgFactory Instance;
            /// <summary>
            /// Creates the type and initializes all type specific data.
            /// </summary>
            public ObjectMsgFactory() : 
                    base()
            {
                FInstanceTypeHandle = typeof(TCMObjectMsg).TypeHandle;
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }
            /// <summary>
            /// Static constructor.
            /// </summary>
            static ObjectMsgFactory()
            {
                Instance = new TCMObjectMsg.ObjectMsgFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMObjectMsg).TypeHandle);
            }
            /// <summary>
            /// Create an instance of TCMObjectMsg
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance()
            {
                System.Object Result = new TCMObjectMsg();
                return Result;
            }
            /// <summary>
            /// Create an instance of TCMObjectMsg
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance(TMessage Message)
            {
                System.Object Result = new TCMObjectMsg(Message);
                return Result;
            }
        }
        /// <summary>
        /// Returns the <see cref="System.Object"/> referenced by the WParam handle.
        /// </summary>
        /// <returns>A <see cref="System.Object"/> instance.</returns>
        protected object GetWObject()
        {
            System.Object Result;
            // A zero WParam means no object. Any other value is read as a GCHandle produced by
            // SetWObject.
            if (THandleHelper.op_Inequality(this.GetWParam(), 0L))
                Result = ((System.Runtime.InteropServices.GCHandle) this.GetWParam()).Target;
            else
                Result = null;
            return Result;
        }
        /// <summary>
        /// Assigns a <see cref="System.Object"/> on object allocating a new <see cref="System.IntPtr"/> value in the WParam.
        /// </summary>
        /// <param name="Value">The object to store.</param>
        protected void SetWObject([System.Runtime.InteropServices.In] System.Object Value)
        {
            // Frees the previous handle before replacing it. Without this, each assignment would
            // leave the earlier object reachable for good.
            if (THandleHelper.op_Inequality(this.GetWParam(), 0L))
                if ((((System.IntPtr) this.WParamHandle).ToInt64() != 0L))
                    this.WParamHandle.Free();
            // GCHandle.Alloc accepts null, so storing null still gives a nonzero WParam. That
            // handle's Target is null, and GetWObject then returns null.
            this.WParamHandle = System.Runtime.InteropServices.GCHandle.Alloc(Value, System.Runtime.InteropServices.GCHandleType.Normal);
            // WParam is written only after the new handle exists, so it never refers to a handle
            // that was not allocated.
            this.SetWParam((System.IntPtr) this.WParamHandle);
        }
        /// <summary>
        /// Returns the <see cref="System.Object"/> referenced by the LParam handle.
        /// </summary>
        /// <returns>A <see cref="System.Object"/> instance.</returns>
        protected object GetLObject()
        {
            System.Object Result;
            // Same zero-means-null rule as GetWObject, for LParam.
            if (THandleHelper.op_Inequality(this.GetLParam(), 0L))
                Result = ((System.Runtime.InteropServices.GCHandle) this.GetLParam()).Target;
            else
                Result = null;
            return Result;
        }
        /// <summary>
        /// Assigns a <see cref="System.Object"/> on object allocating a new <see cref="System.IntPtr"/> value in the LParam.
        /// </summary>
        /// <param name="Value">The object to store.</param>
        protected void SetLObject([System.Runtime.InteropServices.In] System.Object Value)
        {
            // Same replacement rule as SetWObject, for LParam.
            if (THandleHelper.op_Inequality(this.GetLParam(), 0L))
                if ((((System.IntPtr) this.LParamHandle).ToInt64() != 0L))
                    this.LParamHandle.Free();
            this.LParamHandle = System.Runtime.InteropServices.GCHandle.Alloc(Value, System.Runtime.InteropServices.GCHandleType.Normal);
            this.SetLParam((System.IntPtr) this.LParamHandle);
        }
        /// <summary>
        /// Frees the allocated WParam and LParam handles
        /// </summary>
        protected virtual void FreeHandles()
        {
            // IsAllocated becomes false once the field's handle is freed, so calling FreeHandles
            // again never frees a handle twice.
            if (THandleHelper.op_Inequality(this.GetWParam(), 0L) && this.WParamHandle.IsAllocated)
            {
                this.WParamHandle.Free();
                this.SetWParam(System.IntPtr.Zero);
            }
            if (THandleHelper.op_Inequality(this.GetLParam(), 0L) && this.LParamHandle.IsAllocated)
            {
                this.LParamHandle.Free();
                this.SetLParam(System.IntPtr.Zero);
            }
        }
    }
}
