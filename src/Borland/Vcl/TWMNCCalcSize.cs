using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
    /// <summary>
    /// Non-client area size calculation.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
    public class TWMNCCalcSize : Borland.Vcl.TWMNoParams
    {
        /// <summary>
        /// When CalcValidRects is nonzero, LParam points at a full NCCALCSIZE_PARAMS. When it is
        /// zero, LParam points at one RECT only, so reading the full struct would run past that
        /// buffer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal tagNCCALCSIZE_PARAMS GetNCCalcSizeParams()
        {
            // Starts zeroed so every field except rgrc0 stays default in the single-rectangle
            // case.
            tagNCCALCSIZE_PARAMS result = default;
            if ((int)CalcValidRects != 0)
            {
                result = (tagNCCALCSIZE_PARAMS)Marshal.PtrToStructure(LParam, typeof(tagNCCALCSIZE_PARAMS));
            }
            else
            {
                result.rgrc0 = (TRect)Marshal.PtrToStructure(LParam, typeof(TRect));
            }
            return result;
        }

        /// <summary>
        /// Mirrors the read. In the single-rectangle case only rgrc0 is written and the other
        /// fields of Value are dropped, because the target holds just one RECT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void SetNCCalcSizeParams(tagNCCALCSIZE_PARAMS Value)
        {
            if ((int)CalcValidRects != 0)
            {
                // Writes through OriginalMessage so the sender's buffer receives the new
                // rectangles.
                Marshal.StructureToPtr((object)Value, OriginalMessage.LParam, false);
            }
            else
            {
                Marshal.StructureToPtr((object)Value.rgrc0, OriginalMessage.LParam, false);
            }
        }

        /// <summary>
        /// The methods above test this as an integer, so any nonzero WParam selects the full-struct
        /// path.
        /// </summary>
        [Browsable(false)]
        public LongBool CalcValidRects
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetWParamBool();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set
            {
                SetWParamBool(value);
            }
        }

        /// <summary>
        /// Returns a copy, so edits take effect only when the whole value is assigned back.
        /// </summary>
        [Browsable(false)]
        public tagNCCALCSIZE_PARAMS CalcSize_Params
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetNCCalcSizeParams();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                SetNCCalcSizeParams(value);
            }
        }

        /// <summary>
        /// Initializes the <see cref="TWMNCCalcSize"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TWMNCCalcSize()
        {
            // Forces the Messages unit's class constructor to run before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TWMNCCalcSize"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TWMNCCalcSize()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TWMNCCalcSize"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TWMNCCalcSize(TMessage Message)
            : base(Message)
        {
        }

        /// <summary>
        /// Singleton and static fields, constants.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class NCCalcSizeClass : TWMNoParams.NoParamsMessageClass
        {

            /// <summary>
            /// Shared class instance.
            /// </summary>
            public static NCCalcSizeClass SharedInstance;

            /// <summary>
            /// Initializes a new instance of the <see cref="NCCalcSizeClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public NCCalcSizeClass()
            {
                FInstanceTypeHandle = typeof(TWMNCCalcSize).TypeHandle;
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            /// <summary>
            /// Initializes the <see cref="NCCalcSizeClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static NCCalcSizeClass()
            {
                // SharedInstance is set before the message type's class constructor runs on the
                // next line.
                SharedInstance = new NCCalcSizeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMNCCalcSize).TypeHandle);
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMNCCalcSize();
                return result;
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            /// <param name="Message">The message.</param>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMNCCalcSize(Message);
                return result;
            }
        }
    }
}
