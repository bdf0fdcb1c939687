using Borland.Delphi;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    /// <summary>
    /// Attaches conversion, comparison and arithmetic operators to THandle. Every operator widens
    /// the handle with ToInt64, so results are the same in 32-bit and 64-bit processes.
    /// </summary>
    [Borland.Delphi.TClassHelper( typeof( THandle ) )]
    [Borland.Delphi.TUnitName("Borland.Vcl.Windows")]
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class THandleHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Implicit(long AValue)
        {
          // The IntPtr(long) constructor throws OverflowException in a 32-bit process when the
          // value is outside the int range. In a 64-bit process every long fits.
          return new IntPtr( AValue );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long ToInt64([Borland.Vcl.THandle]IntPtr AValue)
        {
          // ToInt64 never loses bits. In a 32-bit process a negative handle is sign-extended, so
          // -1 stays -1.
          return AValue.ToInt64();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Implicit(int AValue)
        {
          return new IntPtr( AValue );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public nint op_Implicit([Borland.Vcl.THandle()]IntPtr AValue)
        {
          // Rebuilds the pointer through Int64, so the result always equals the input.
          IntPtr result =  ( new IntPtr( AValue.ToInt64() ) )  ;

          return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Implicit(uint AValue)
        {
          // The cast to int keeps the bit pattern, so in an unchecked context 4294967295 becomes
          // -1 rather than a large positive handle.
          return new IntPtr( (int)AValue );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Implicit(UInt16 AValue)
        {
          // Every UInt16 value fits in int, so the cast loses nothing.
          return new IntPtr( AValue );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Implicit(byte AValue)
        {
          // Every byte value fits in int, so the cast loses nothing.
          return new IntPtr( AValue );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        [return: Borland.Vcl.THandle() ]
        static public IntPtr op_Explicit(Borland.Delphi.LongBool AValue)
        {
          // Delegates to the int overload, so the handle holds the integer value of the LongBool
          // cast.
          return (op_Implicit((int)AValue));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public Borland.Delphi.LongBool op_Explicit([Borland.Vcl.THandle()]IntPtr AValue)
        {
          // A nonzero handle gives -1, with all bits set, and zero gives 0. Negative handles also
          // count as nonzero.
          return ((Borland.Delphi.LongBool)(-((AValue.ToInt64() != 0) ? 1 : 0)));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool IsNonZero([Borland.Vcl.THandle()]IntPtr AValue)
        {
          // Any nonzero handle is true, including negative values such as -1.
          return ( AValue.ToInt64() != 0 );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Equality(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          // Compares as 64-bit, so the long side is never truncated to pointer width.
          return ( ALeft == ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Equality([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() == ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Equality([Borland.Vcl.THandle()]IntPtr ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft.ToInt64() == ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Inequality([Borland.Vcl.THandle()]IntPtr ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft.ToInt64() != ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_GreaterThan(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft > ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_GreaterThan([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() > ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_GreaterThanOrEqual(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft >= ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_GreaterThanOrEqual([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() >= ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_LessThan(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft < ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_LessThan([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() < ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_LessThanOrEqual(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft <= ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_LessThanOrEqual([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() <= ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Inequality(long ALeft, [Borland.Vcl.THandle()]IntPtr ARight)
        {
          return ( ALeft != ARight.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public bool op_Inequality([Borland.Vcl.THandle()]IntPtr ALeft, long ARight)
        {
          return ( ALeft.ToInt64() != ARight );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Addition(long Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          // Arithmetic operators return long, not a handle. Convert explicitly to get a handle
          // back. Overflow wraps in an unchecked context.
          return ( Left + Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Addition([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() + Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Addition([Borland.Vcl.THandle()]IntPtr Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left.ToInt64() + Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Subtraction(long Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left - Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Subtraction([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() - Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Subtraction([Borland.Vcl.THandle()]IntPtr Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left.ToInt64() - Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Multiply(long Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left * Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Multiply([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() * Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Multiply([Borland.Vcl.THandle()]IntPtr Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left.ToInt64() * Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_IntDivide(long Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          // A zero handle as divisor throws DivideByZeroException. The quotient truncates toward
          // zero: -7 / 2 gives -3.
          return ( Left / Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_IntDivide([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() / Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_IntDivide([Borland.Vcl.THandle()]IntPtr Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left.ToInt64() / Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Modulus(long Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          // The remainder takes the sign of the dividend: -7 % 2 gives -1, and 7 % -2 gives 1.
          return ( Left % Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Modulus([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() % Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_Modulus([Borland.Vcl.THandle()]IntPtr Left, [Borland.Vcl.THandle()]IntPtr Right)
        {
          return ( Left.ToInt64() % Right.ToInt64() );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_LeftShift([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The count is cast to int, and C# uses only its low 6 bits for a long shift. So h << 65
          // equals h << 1, and h << 64 returns h unchanged.
          return ( Left.ToInt64() << (int)Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_RightShift([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The shift is arithmetic on a signed long, so a negative handle stays negative: -8 >> 1
          // gives -4.
          return ( Left.ToInt64() >> (int)Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_BitwiseAnd([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          // The handle is widened before masking, so in a 32-bit process a negative handle has its
          // upper 32 bits set.
          return ( Left.ToInt64() & Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_BitwiseOr([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() | Right );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(32)]
        static public long op_BitwiseXOR([Borland.Vcl.THandle()]IntPtr Left, long Right)
        {
          return ( Left.ToInt64() ^ Right );

        }

        } // end THandleHelper

} // end Borland.Vcl
