/*
 * Static helpers that build, compare and test rectangles and points by passing each call on to a
 * factory or instance method of TRect, TPoint or TSmallPoint, so callers can use a free-function
 * style. The static constructor fills EmptyRect with zero edges, then forces the class constructor
 * of Borland.Delphi.Units.System to run, then calls Initialize, in that order. EmptyRect is the
 * only state the class holds.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Vcl.Units
{
    public sealed class Types
    {
        /// <summary>
        /// The less-than and greater-than results are sbyte so they can hold -1 and 1, while the
        /// equal result, 0, is typed byte.
        /// </summary>
        public const sbyte LessThanValue = -1;
        public const byte EqualsValue = 0;
        public const sbyte GreaterThanValue = 1;
        /// <summary>
        /// EmptyRect is not readonly, so an assignment anywhere else changes the value every later
        /// reader sees.
        /// </summary>
        public static TRect EmptyRect;
        static Types()
        {
            TRect rect = new TRect();
            rect.Left = 0;
            rect.Right = 0;
            rect.Top = 0;
            rect.Bottom = 0;
            Types.EmptyRect = rect;
            // RunClassConstructor makes sure the System unit's static setup has finished before
            // Initialize runs, and it has no effect if that setup has already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// The [In] attributes mark these struct parameters as input-only for interop marshalling,
        /// while in C# they are still passed by value as copies.
        /// </summary>
        public static bool EqualRect([System.Runtime.InteropServices.In] TRect R1,[System.Runtime.InteropServices.In] TRect R2)
        {
            return R1.Equals(R2);
        }
        public static TRect Rect(int ALeft, int ATop, int ARight, int ABottom)
        {
            TRect Result;
            Result = TRect.Create(ALeft, ATop, ARight, ABottom);
            return Result;
        }
        public static TRect Rect([System.Runtime.InteropServices.In] TPoint ATopLeft,[System.Runtime.InteropServices.In] TPoint ABottomRight)
        {
            TRect Result;
            Result = TRect.Create(ATopLeft, ABottomRight);
            return Result;
        }
        public static bool PtInRect([System.Runtime.InteropServices.In] TRect ARect,[System.Runtime.InteropServices.In] TPoint P)
        {
            return ARect.Contains(P);
        }
        public static bool PtInRect([System.Runtime.InteropServices.In] TRect ARect, int ALeft, int ATop)
        {
            return ARect.Contains(ALeft, ATop);
        }
        public static bool RectInRect([System.Runtime.InteropServices.In] TRect R1,[System.Runtime.InteropServices.In] TRect R2)
        {
            return R1.Contains(R2);
        }
        /// <summary>
        /// GetIntersect writes the out rectangle, and its bool result is returned unchanged.
        /// </summary>
        public static bool IntersectRect(out TRect ARect,[System.Runtime.InteropServices.In] TRect R1,[System.Runtime.InteropServices.In] TRect R2)
        {
            return R1.GetIntersect(R2, out ARect);
        }
        public static bool UnionRect(out TRect ARect,[System.Runtime.InteropServices.In] TRect R1,[System.Runtime.InteropServices.In] TRect R2)
        {
            return R1.GetUnion(R2, out ARect);
        }
        public static bool IsRectEmpty([System.Runtime.InteropServices.In] TRect ARect)
        {
            return ARect.IsEmpty();
        }
        /// <summary>
        /// The offset copy is written back through the ref parameter, and the method returns true
        /// whatever the inputs are.
        /// </summary>
        public static bool OffsetRect(ref TRect ARect, int DX, int DY)
        {
            ARect = ARect.GetOffset(DX, DY);
            return true;
        }
        /// <summary>
        /// Bounds takes a width and a height rather than right and bottom edges, and TRect.Bounds
        /// turns them into the rectangle.
        /// </summary>
        public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            TRect Result;
            Result = TRect.Bounds(ALeft, ATop, AWidth, AHeight);
            return Result;
        }
        public static TPoint CenterPoint([System.Runtime.InteropServices.In] TRect ARect)
        {
            return ARect.GetCenterPoint();
        }
        public static TPoint Point(int AX, int AY)
        {
            TPoint Result;
            Result = TPoint.Create(AX, AY);
            return Result;
        }
        public static TSmallPoint SmallPoint(short AX, short AY)
        {
            TSmallPoint Result;
            Result = TSmallPoint.Create(AX, AY);
            return Result;
        }
        /// <summary>
        /// This overload takes one 32-bit value instead of two shorts, and TSmallPoint.Create
        /// decides how that value maps to the coordinates.
        /// </summary>
        public static TSmallPoint SmallPoint(uint XY)
        {
            TSmallPoint Result;
            Result = TSmallPoint.Create(XY);
            return Result;
        }
        public static bool PointsEqual([System.Runtime.InteropServices.In] TPoint P1,[System.Runtime.InteropServices.In] TPoint P2)
        {
            return P1.Equals(P2);
        }
        public static bool PointsEqual([System.Runtime.InteropServices.In] TSmallPoint P1,[System.Runtime.InteropServices.In] TSmallPoint P2)
        {
            return P1.Equals(P2);
        }
        /// <summary>
        /// A temporary TPoint is built so this overload gives the same answer as passing a TPoint
        /// to the next one.
        /// </summary>
        public static bool InvalidPoint(int X, int Y)
        {
            return TPoint.Create(X, Y).IsInvalid();
        }
        public static bool InvalidPoint([System.Runtime.InteropServices.In] TPoint At)
        {
            return At.IsInvalid();
        }
        public static bool InvalidPoint([System.Runtime.InteropServices.In] TSmallPoint At)
        {
            return At.IsInvalid();
        }
        /// <summary>
        /// Initialize does nothing, and the static constructor calls it once, after System's setup
        /// has run.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
