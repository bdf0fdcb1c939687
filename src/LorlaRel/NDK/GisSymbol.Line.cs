/*
 * Part of a line symbol type that reports a fixed one-by-one real extent and derives its size from
 * its pixel size. It keeps an integer array, Values, which AddValue grows one parsed entry at a
 * time while dropping entries that parse to zero or fail to parse. A nested class-reference type
 * creates instances by name. Static constructors are chained so that the GisSymbol unit
 * initializer runs before this type is used.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisSymbol")]
    public partial class DRAROVEL_SymbolLine : LorlaRel.NDK.DRAROVEL_SymbolAbstract, System.IDisposable
    {
        /// <summary>
        /// AddValue treats a null array as empty and never leaves a zero entry behind.
        /// </summary>
        internal int[] Values;
        /// <summary>
        /// Set by Dispose, so later calls do nothing further.
        /// </summary>
        protected internal bool Disposed_;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int getSize()
        {
            int result;
            // Math.Round uses banker's rounding by default, so a pixel size of 2.5 gives 2 and 3.5
            // gives 4. The long cast then narrows the result to int.
            result = (int)(long)System.Math.Round(SizeInPixels);
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int getRealWidth()
        {
            int result;
            // Width and height are both fixed at 1, whatever the symbol's size.
            result = 1;
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int getRealHeight()
        {
            int result;
            result = 1;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Nothing is released here. The flag only makes repeated calls no-ops.
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Draw([System.Runtime.InteropServices.In] int _x, [System.Runtime.InteropServices.In] int _y)
        {
        }
        #region Static class initializer
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_SymbolLine()
        {
            // Runs the GisSymbol unit's static initializer before this type's members are used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSymbol).TypeHandle);
        }
        #endregion
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddValue([System.Runtime.InteropServices.In] DRAROVEL_SymbolLine _symbol, [System.Runtime.InteropServices.In] string _value)
        {
            // Empty input leaves Values untouched, even when it is still null.
            if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value))
            {
                // A null array counts as length 0. Array.Resize on a null reference creates a new
                // array of the requested size.
                int count = _symbol.Values == null ? 0 : _symbol.Values.Length;
                // The slot is added before parsing so that the failure path below also has
                // somewhere to write.
                System.Array.Resize(ref _symbol.Values, count + 1);
                try
                {
                    // For example, "5" stores 5, while "abc" throws and the handler stores 0
                    // instead.
                    _symbol.Values[count] = Borland.Vcl.Units.SysUtils.StrToInt(_value);
                }
                catch (System.Exception ex)
                {
                    Borland.Delphi.Units.System.ExceptionObject = ex;
                    // The exception is swallowed. Writing 0 makes the check below discard the
                    // slot.
                    _symbol.Values[count] = 0;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                // a zero entry is not kept
                if (_symbol.Values[count] == 0)
                {
                    // Shrinks the array back to its previous length, so "0" or an unparsable value
                    // adds nothing. If Values started null, it ends as an empty array rather than
                    // null.
                    System.Array.Resize(ref _symbol.Values, count);
                }
            }
        }
        /// <summary>
        /// Represents one instance of DRAROVEL_SymbolLineClass.Meta
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SymbolLineMeta : DRAROVEL_SymbolAbstract.ClassReference
        {
            public static DRAROVEL_SymbolLine.SymbolLineMeta DefaultInstance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SymbolLineMeta()
                : base()
            {
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_SymbolLine).TypeHandle;
                // The parent reference points at the abstract symbol's class reference, which
                // links the line symbol into that hierarchy.
                FClassParent = DRAROVEL_SymbolAbstract.ClassReference.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SymbolLineMeta()
            {
                // DefaultInstance is set before the DRAROVEL_SymbolLine static constructor is forced.
                DefaultInstance = new DRAROVEL_SymbolLine.SymbolLineMeta();
                // DefaultInstance is already assigned when this forces the line symbol's static
                // constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_SymbolLine).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual System.Object CreateByName([System.Runtime.InteropServices.In] string _name)
            {
                // Each call builds a new line symbol from the given name and returns it as object,
                // so callers must cast.
                object a = new DRAROVEL_SymbolLine(_name);
                return a;
            }
        } //  DRAROVEL_SymbolLine.SymbolLineMeta Class end.
    } //  DRAROVEL_SymbolLine Class end.
}
