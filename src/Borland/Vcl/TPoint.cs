using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A point in integer device coordinates, laid out as the Win32 POINT.</summary>
	[TUnitName("Borland.Vcl.Types")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TPoint
	{
		public int X;
		public int Y;

		public TPoint(int AX, int AY)
		{
			X = AX;
			Y = AY;
		}

		public static TPoint Create(int AX, int AY)
		{
			return new TPoint(AX, AY);
		}

		public bool Equals(TPoint P)
		{
			return X == P.X && Y == P.Y;
		}

		/// <summary>(-1, -1) stands for "no point".</summary>
		public bool IsInvalid()
		{
			return X == -1 && Y == -1;
		}
	}

	/// <summary>A point with 16-bit coordinates, as packed into a message's parameter.</summary>
	[TUnitName("Borland.Vcl.Types")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TSmallPoint
	{
		public short X;
		public short Y;

		public static TSmallPoint Create(short AX, short AY)
		{
			TSmallPoint Result;
			Result.X = AX;
			Result.Y = AY;
			return Result;
		}

		/// <summary>X from the low word of XY, Y from the high word.</summary>
		public static TSmallPoint Create(uint XY)
		{
			TSmallPoint Result;
			Result.X = unchecked((short)(XY & 0xFFFF));
			Result.Y = unchecked((short)(XY >> 16));
			return Result;
		}

		public bool Equals(TSmallPoint P)
		{
			return X == P.X && Y == P.Y;
		}

		/// <summary>(-1, -1) stands for "no point".</summary>
		public bool IsInvalid()
		{
			return X == -1 && Y == -1;
		}
	}

	/// <summary>
	/// A rectangle in integer device coordinates, laid out as the Win32 RECT. Right and Bottom
	/// lie just outside it, so a point on them is not contained.
	/// </summary>
	[TUnitName("Borland.Vcl.Types")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public static TRect Create(int ALeft, int ATop, int ARight, int ABottom)
		{
			TRect Result;
			Result.Left = ALeft;
			Result.Top = ATop;
			Result.Right = ARight;
			Result.Bottom = ABottom;
			return Result;
		}

		public static TRect Create(TPoint ATopLeft, TPoint ABottomRight)
		{
			return Create(ATopLeft.X, ATopLeft.Y, ABottomRight.X, ABottomRight.Y);
		}

		public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			return Create(ALeft, ATop, ALeft + AWidth, ATop + AHeight);
		}

		public TPoint TopLeft
		{
			get { return new TPoint(Left, Top); }
			set
			{
				Left = value.X;
				Top = value.Y;
			}
		}

		public TPoint BottomRight
		{
			get { return new TPoint(Right, Bottom); }
			set
			{
				Right = value.X;
				Bottom = value.Y;
			}
		}

		public bool Equals(TRect R)
		{
			return Left == R.Left && Top == R.Top && Right == R.Right && Bottom == R.Bottom;
		}

		public bool Contains(TPoint P)
		{
			return Contains(P.X, P.Y);
		}

		public bool Contains(int X, int Y)
		{
			return X >= Left && X < Right && Y >= Top && Y < Bottom;
		}

		/// <summary>True when R lies wholly inside this rectangle.</summary>
		public bool Contains(TRect R)
		{
			return R.Left >= Left && R.Top >= Top && R.Right <= Right && R.Bottom <= Bottom;
		}

		/// <summary>True when the rectangle has no area.</summary>
		public bool IsEmpty()
		{
			return Right <= Left || Bottom <= Top;
		}

		/// <summary>
		/// The common part of this rectangle and R2; false, with an all-zero rectangle, when they
		/// do not overlap.
		/// </summary>
		public bool GetIntersect(TRect R2, out TRect ARect)
		{
			ARect = this;
			if (R2.Left > Left)
				ARect.Left = R2.Left;
			if (R2.Top > Top)
				ARect.Top = R2.Top;
			if (R2.Right < Right)
				ARect.Right = R2.Right;
			if (R2.Bottom < Bottom)
				ARect.Bottom = R2.Bottom;
			bool Result = !ARect.IsEmpty();
			if (!Result)
				ARect = default(TRect);
			return Result;
		}

		/// <summary>
		/// The smallest rectangle holding this one and R2 (an empty R2 adds nothing); false, with
		/// an all-zero rectangle, when the result is empty.
		/// </summary>
		public bool GetUnion(TRect R2, out TRect ARect)
		{
			ARect = this;
			if (!R2.IsEmpty())
			{
				if (R2.Left < Left)
					ARect.Left = R2.Left;
				if (R2.Top < Top)
					ARect.Top = R2.Top;
				if (R2.Right > Right)
					ARect.Right = R2.Right;
				if (R2.Bottom > Bottom)
					ARect.Bottom = R2.Bottom;
			}
			bool Result = !ARect.IsEmpty();
			if (!Result)
				ARect = default(TRect);
			return Result;
		}

		public TRect GetOffset(int DX, int DY)
		{
			return Create(Left + DX, Top + DY, Right + DX, Bottom + DY);
		}

		public TPoint GetCenterPoint()
		{
			return new TPoint((Left + Right) / 2, (Top + Bottom) / 2);
		}
	}
}
