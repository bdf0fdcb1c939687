using Borland.Delphi;

using System.ComponentModel;

using ComponentModel = System.ComponentModel;

namespace Borland.Vcl
{
    /// <summary>
    /// Delphi class TCMDrag
    /// </summary>
    [TUnitName(@"Borland.Vcl.Controls")]
    public class TCMDrag : TCMObjectMsg, System.IDisposable
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static TCMDrag()
        {
            // Forces the Controls unit's initialization to run before any TCMDrag is used, so the
            // unit-level state it sets up is in place.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        /// <summary>
        /// Set to <c>true</c> when the object is disposed.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Class instance creation constructor for TCMDrag
        /// </summary>
        public TCMDrag()
        {
        }
        
        /// <summary>
        /// Constructs the <see cref="Borland.Vcl.TCMDrag"/> from the specified <see cref="Borland.Vcl.TMessage"/> object.
        /// </summary>
        /// <param name="Message">The <see cref="Borland.Vcl.TMessage"/> instance to copy data from.</param>
        public TCMDrag(TMessage Message)
            : base(Message)
        {
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class DragFactory : TCMObjectMsg.ObjectMsgFactory
        {
            /// <summary>
            /// Single shared factory, assigned by the static constructor before any other member of
            /// DragFactory is reached.
            /// </summary>
            public static TCMDrag.DragFactory Instance122;
            /// <summary>
            /// Creates the type and initializes all type specific data.
            /// </summary>
            public DragFactory() : 
                    base()
            {
                FInstanceTypeHandle = typeof(TCMDrag).TypeHandle;
                // Links to the parent factory so the factory chain follows TCMDrag : TCMObjectMsg.
                // Reading Instance runs ObjectMsgFactory's static constructor first, so the value
                // is not null here.
                FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
            }
            /// <summary>
            /// Static constructor.
            /// </summary>
            static DragFactory()
            {
                Instance122 = new TCMDrag.DragFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMDrag).TypeHandle);
            }
            /// <summary>
            /// Create an instance of TCMDrag
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance()
            {
                System.Object Result = new TCMDrag();
                return Result;
            }
            /// <summary>
            /// Create an instance of TCMDrag
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance(TMessage Message)
            {
                System.Object Result = new TCMDrag(Message);
                return Result;
            }
        }
        ///  <summary>
        ///  Queries the Message object of the message for the data inside its WParam
        ///  member as a TDragMessage type.
        ///  </summary>
        /// <returns>
        /// TDragMessage
        /// </returns>
        internal TDragMessage GetDragMessage()
        {
            // The drag kind lives only in the low byte of WParam's low part. GetWParamLo's result
            // is cut to 8 bits before the cast.
            return (TDragMessage) ((byte) this.GetWParamLo());
        }
        ///  <summary>
        ///  Queries the Message object of the message for the data within its LParam
        ///  member as a TDragRec type.
        ///  </summary>
        /// <returns>
        /// TDragRec
        /// </returns>
        internal TDragRec GetDragRec()
        {
            // Null when LParam is zero or when its handle's target is not a TDragRec.
            return this.GetLObject() as TDragRec;
        }
        ///  <summary>
        ///  Stores the drag message in the low part of the WParam member.
        ///  </summary>
        internal void SetDragMessage(TDragMessage Value)
        {
            // Only the low 8 bits of Value are kept, so an underlying value above 255 reads back
            // modulo 256. For example, 258 reads back as 2.
            this.SetWParamLo((byte) Value);
        }
        ///  <summary>
        ///  Stores the drag record in the LParam member.
        ///  </summary>
        internal void SetDragRec(TDragRec Value)
        {
            // Allocates a new GCHandle on every call, freeing the earlier one first. The record
            // stays reachable until Dispose or FreeHandles runs.
            this.SetLObject(Value);
        }
        /// <summary>
        /// Frees the allocated handles.
        /// </summary>
        public virtual void Dispose()
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!this.Disposed_)
            {
                this.FreeHandles();
                System.GC.SuppressFinalize(this);
				this.Disposed_ = true;
            }
        }
        /// <summary>
        /// Exposes the DragMessage property.  This property Queries the Message object
        /// of the message for the data inside its WParam member as a TDragMessage type.
        /// </summary>
        [Browsable(false)]
        public TDragMessage DragMessage
        {
            get
            {
                return GetDragMessage();
            }
            set
            {
                SetDragMessage(value);
            }
        }
        /// <summary>
        /// Exposes the DragRec property.  This property Queries the Message object of
        /// the message for the data within its LParam member as a TDragRec type.
        /// </summary>
        [Browsable(false)]
        public TDragRec DragRec
        {
            get
            {
                return GetDragRec();
            }
            set
            {
                SetDragRec(value);
            }
        }

    }
}
