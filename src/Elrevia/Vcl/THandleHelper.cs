using Elrevia.Delphi;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl
{
    /// <summary>
    /// Attaches conversion, comparison and arithmetic operators to THandle. Every operator widens
    /// the handle with ToInt64, so results are the same in 32-bit and 64-bit processes.
    /// </summary>
    [Elrevia.Delphi.TClassHelper( typeof( THandle ) )]
    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Windows")]
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class THandleHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Implicit(long AValue)
        {
          // The IntPtr(long) constructor throws OverflowException in a 32-bit process when the
          // value is outside the int range. In a 64-bit process every long fits.
          IntPtr result =  new IntPtr( AValue ) ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long ToInt64([Elrevia.Vcl.THandle]IntPtr AValue)
        {
          // ToInt64 never loses bits. In a 32-bit process a negative handle is sign-extended, so
          // -1 stays -1.
          long result =  AValue.ToInt64()  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Implicit(int AValue)
        {
          IntPtr result =  new IntPtr( AValue ) ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public nint op_Implicit([Elrevia.Vcl.THandle()]IntPtr AValue)
        {
          // Rebuilds the pointer through Int64, so the result always equals the input.
          IntPtr result =  ( new IntPtr( AValue.ToInt64() ) )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Implicit(uint AValue)
        {
          // The cast to int keeps the bit pattern, so in an unchecked context 4294967295 becomes
          // -1 rather than a large positive handle.
          IntPtr result =  new IntPtr( (int)AValue ) ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Implicit(UInt16 AValue)
        {
          // Every UInt16 value fits in int, so the cast loses nothing.
          IntPtr result =  new IntPtr( (int)AValue ) ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Implicit(byte AValue)
        {
          // Every byte value fits in int, so the cast loses nothing.
          IntPtr result =  new IntPtr( (int)AValue ) ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        [return: Elrevia.Vcl.THandle() ]
        static public IntPtr op_Explicit(Elrevia.Delphi.LongBool AValue)
        {
          // Delegates to the int overload, so the handle holds the integer value of the LongBool
          // cast.
          IntPtr result =  ((IntPtr)op_Implicit((int)AValue))  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public Elrevia.Delphi.LongBool op_Explicit([Elrevia.Vcl.THandle()]IntPtr AValue)
        {
          // A nonzero handle gives -1, with all bits set, and zero gives 0. Negative handles also
          // count as nonzero.
          Elrevia.Delphi.LongBool result =  ((Elrevia.Delphi.LongBool)(-((AValue.ToInt64() != 0) ? 1 : 0)))  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool IsNonZero([Elrevia.Vcl.THandle()]IntPtr AValue)
        {
          // Any nonzero handle is true, including negative values such as -1.
          bool result =  ( AValue.ToInt64() != 0 )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Equality(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          // Compares as 64-bit, so the long side is never truncated to pointer width.
          bool result =  ( ALeft == ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Equality([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() == ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Equality([Elrevia.Vcl.THandle()]IntPtr ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft.ToInt64() == ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Inequality([Elrevia.Vcl.THandle()]IntPtr ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft.ToInt64() != ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_GreaterThan(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft > ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_GreaterThan([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() > ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_GreaterThanOrEqual(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft >= ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_GreaterThanOrEqual([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() >= ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_LessThan(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft < ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_LessThan([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() < ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_LessThanOrEqual(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft <= ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_LessThanOrEqual([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() <= ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Inequality(long ALeft, [Elrevia.Vcl.THandle()]IntPtr ARight)
        {
          bool result =  ( ALeft != ARight.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public bool op_Inequality([Elrevia.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          bool result =  ( ALeft.ToInt64() != ARight )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Addition(long Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          // Arithmetic operators return long, not a handle. Convert explicitly to get a handle
          // back. Overflow wraps in an unchecked context.
          long result =  ( Left + Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Addition([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() + Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Addition([Elrevia.Vcl.THandle()]IntPtr Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left.ToInt64() + Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Subtraction(long Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left - Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Subtraction([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() - Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Subtraction([Elrevia.Vcl.THandle()]IntPtr Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left.ToInt64() - Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Multiply(long Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left * Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Multiply([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() * Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Multiply([Elrevia.Vcl.THandle()]IntPtr Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left.ToInt64() * Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_IntDivide(long Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          // A zero handle as divisor throws DivideByZeroException. The quotient truncates toward
          // zero: -7 / 2 gives -3.
          long result =  ( Left / Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_IntDivide([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() / Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_IntDivide([Elrevia.Vcl.THandle()]IntPtr Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left.ToInt64() / Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Modulus(long Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          // The remainder takes the sign of the dividend: -7 % 2 gives -1, and 7 % -2 gives 1.
          long result =  ( Left % Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Modulus([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() % Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_Modulus([Elrevia.Vcl.THandle()]IntPtr Left, [Elrevia.Vcl.THandle()]IntPtr Right)
        {
          long result =  ( Left.ToInt64() % Right.ToInt64() )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_LeftShift([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The count is cast to int, and C# uses only its low 6 bits for a long shift. So h << 65
          // equals h << 1, and h << 64 returns h unchanged.
          long result =  ( Left.ToInt64() << (int)Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_RightShift([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The shift is arithmetic on a signed long, so a negative handle stays negative: -8 >> 1
          // gives -4.
          long result =  ( Left.ToInt64() >> (int)Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_BitwiseAnd([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The handle is widened before masking, so in a 32-bit process a negative handle has its
          // upper 32 bits set.
          long result =  ( Left.ToInt64() & Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_BitwiseOr([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() | Right )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Elrevia.Delphi.TMethod(32)]
        static public long op_BitwiseXOR([Elrevia.Vcl.THandle()]IntPtr Left, long Right)
        {
          long result =  ( Left.ToInt64() ^ Right )  ;

          return result;

        }

        } // end THandleHelper

} // end Elrevia.Vcl
