/*
 * Provides color and drawing helpers for a VCL-style canvas: HLS conversion, highlight and shadow
 * colors, arrows, chevrons, check marks, gradient fills, 24-bit bitmap scaling, web color strings
 * and named colors, and color array sorting. ColorRGBToHLS and ColorHLSToRGB use a 0–240 scale for
 * hue, luminance and saturation. ColorAdjustLuma, GetHighLightColor and GetShadowColor are built
 * on those two conversions. Each of these four methods keeps a one-entry, per-thread cache of its
 * last input and result. The static constructor builds the named-color table, the arrow offsets
 * and the gradient modes, registers an empty finalizer, and clears the caches.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.ColorSorting;
using Bootstrap;
using Interop;
using ScrollStates;
using Strings;
using DelphiSystem = Borland.Delphi.Units.System;

namespace Borland.Vcl.Units
{
	public sealed class GraphUtil
	{
		#region Constants
		/// <summary>
		/// Bound used by every loop over WebNamedColors; the constructor fills exactly this many
		/// entries, so the two must stay equal.
		/// </summary>
		public const byte WebNamedColorsCount = 138;
		/// <summary>
		/// Indexed by whether the string passed to WebColorStrToColor starts with the marker
		/// string; the value is how many characters to skip before the hex pairs.
		/// </summary>
		internal static readonly int[] webColorOffsets = {0, 1};
		#endregion

		#region Declarations
		/// <summary>
		/// Every cache field below is per-thread, so threads never see each other's cached results.
		/// The static constructor's ResetCaches call only touches the thread that runs it; other
		/// threads start with default zero values.
		/// </summary>
		[ThreadStatic]
		internal static uint lastRgbInput;
		[ThreadStatic]
		internal static int adjustLumaLuminance;
		[ThreadStatic]
		internal static TColor adjustLumaResult;
		[ThreadStatic]
		internal static ushort lastHue;
		[ThreadStatic]
		internal static ushort lastLuminance;
		[ThreadStatic]
		internal static ushort lastSaturation;
		[ThreadStatic]
		internal static int highLightLuminance;
		[ThreadStatic]
		internal static TColor highLightColor;
		[ThreadStatic]
		internal static TColor highLightResult;
		[ThreadStatic]
		internal static int shadowLuminance;
		[ThreadStatic]
		internal static TColor shadowColor;
		[ThreadStatic]
		internal static TColor shadowResult;
		[ThreadStatic]
		internal static int adjustLumaColor;

		/// <summary>
		/// Pairs a color value with a name loaded from resources. Lookups scan it in order, so when
		/// two entries share a value or name, the earlier one wins.
		/// </summary>
		public static readonly TIdentMapEntry[] WebNamedColors;
		/// <summary>
		/// Each row, indexed by (int)TScrollDirection, holds three unit offsets for one triangle.
		/// They are multiplied by a size and added to a location.
		/// </summary>
		internal static readonly TPoint[,] ArrowOffsets;
		/// <summary>
		/// Indexed by (int)TGradientDirection and passed as the GradientFill mode. The Win32 values
		/// 0 and 1 select horizontal and vertical rectangle fills.
		/// </summary>
		internal static readonly uint[] gradientModes;
		#endregion

		#region Static
		/// <summary>
		/// Fills the lookup tables before any method uses them, then forces the dependent units'
		/// static constructors to run. It registers Finalization with the runtime and zeroes the
		/// color caches on the constructing thread.
		/// </summary>
		static GraphUtil()
		{
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(GraphUtil).TypeHandle);
			WebNamedColors = new TIdentMapEntry[]
			{
				NamedColor(16448255, 666300),
				NamedColor(15792895, 666322),
				NamedColor(16118015, 666358),
				NamedColor(15136253, 666398),
				NamedColor(15794175, 666426),
				NamedColor(14481663, 666450),
				NamedColor(14480885, 666480),
				NamedColor(14150650, 666504),
				NamedColor(11788021, 666542),
				NamedColor(16775408, 666566),
				NamedColor(16775416, 666598),
				NamedColor(16443110, 666632),
				NamedColor(15660543, 666662),
				NamedColor(14745599, 666692),
				NamedColor(14020607, 666728),
				NamedColor(11394815, 666762),
				NamedColor(11920639, 666798),
				NamedColor(8894686, 666828),
				NamedColor(16777200, 666860),
				NamedColor(16449525, 666884),
				NamedColor(15794160, 666916),
				NamedColor(15134970, 666946),
				NamedColor(13499135, 666970),
				NamedColor(13495295, 667008),
				NamedColor(12903679, 667050),
				NamedColor(12180223, 667076),
				NamedColor(9221330, 667108),
				NamedColor(65535, 667128),
				NamedColor(36095, 667154),
				NamedColor(255, 667188),
				NamedColor(139, 667208),
				NamedColor(128, 667236),
				NamedColor(6053069, 667262),
				NamedColor(7504122, 667294),
				NamedColor(5275647, 667320),
				NamedColor(55295, 667344),
				NamedColor(4678655, 667366),
				NamedColor(3937500, 667392),
				NamedColor(2763429, 667420),
				NamedColor(1993170, 667444),
				NamedColor(6333684, 667476),
				NamedColor(8036607, 667510),
				NamedColor(8421616, 667546),
				NamedColor(42495, 667580),
				NamedColor(17919, 667606),
				NamedColor(2237106, 667638),
				NamedColor(1262987, 667670),
				NamedColor(2970272, 667706),
				NamedColor(4163021, 667732),
				NamedColor(8034025, 667754),
				NamedColor(9408444, 667788),
				NamedColor(11200750, 667820),
				NamedColor(13826810, 667860),
				NamedColor(32896, 667914),
				NamedColor(2263842, 667938),
				NamedColor(3145645, 667974),
				NamedColor(65407, 668010),
				NamedColor(9498256, 668044),
				NamedColor(13959039, 668078),
				NamedColor(5737262, 668112),
				NamedColor(2139610, 668142),
				NamedColor(9234160, 668174),
				NamedColor(2330219, 668198),
				NamedColor(32768, 668230),
				NamedColor(3329434, 668254),
				NamedColor(64636, 668290),
				NamedColor(10025880, 668322),
				NamedColor(11193702, 668354),
				NamedColor(7451452, 668400),
				NamedColor(755384, 668442),
				NamedColor(7059389, 668482),
				NamedColor(3107669, 668514),
				NamedColor(25600, 668556),
				NamedColor(3329330, 668588),
				NamedColor(65280, 668620),
				NamedColor(8388352, 668642),
				NamedColor(10156544, 668678),
				NamedColor(9419919, 668726),
				NamedColor(11186720, 668764),
				NamedColor(15658671, 668804),
				NamedColor(16777184, 668844),
				NamedColor(15128749, 668876),
				NamedColor(16436871, 668908),
				NamedColor(15570276, 668946),
				NamedColor(9109504, 668988),
				NamedColor(8519755, 669018),
				NamedColor(13422920, 669044),
				NamedColor(13688896, 669088),
				NamedColor(16776960, 669120),
				NamedColor(15130800, 669142),
				NamedColor(15453831, 669176),
				NamedColor(14772545, 669204),
				NamedColor(13434880, 669236),
				NamedColor(7346457, 669270),
				NamedColor(13749760, 669308),
				NamedColor(10526303, 669348),
				NamedColor(9145088, 669380),
				NamedColor(8421376, 669410),
				NamedColor(16760576, 669432),
				NamedColor(16748574, 669468),
				NamedColor(16711680, 669502),
				NamedColor(8388608, 669524),
				NamedColor(13828244, 669546),
				NamedColor(13382297, 669580),
				NamedColor(16711935, 669614),
				NamedColor(9109643, 669642),
				NamedColor(8721863, 669678),
				NamedColor(9662683, 669722),
				NamedColor(14822282, 669762),
				NamedColor(13850042, 669796),
				NamedColor(14381203, 669834),
				NamedColor(8388736, 669872),
				NamedColor(9639167, 669898),
				NamedColor(12695295, 669928),
				NamedColor(15631086, 669960),
				NamedColor(14053594, 669986),
				NamedColor(14524637, 670012),
				NamedColor(14204888, 670034),
				NamedColor(11823615, 670062),
				NamedColor(13353215, 670090),
				NamedColor(14599344, 670112),
				NamedColor(15624315, 670154),
				NamedColor(10061943, 670198),
				NamedColor(16777215, 670240),
				NamedColor(13882323, 670264),
				NamedColor(8421504, 670296),
				NamedColor(11829830, 670318),
				NamedColor(13458026, 670350),
				NamedColor(9470064, 670382),
				NamedColor(16119285, 670414),
				NamedColor(12632256, 670448),
				NamedColor(6908265, 670474),
				NamedColor(14804223, 670502),
				NamedColor(9125192, 670534),
				NamedColor(5197615, 670574),
				NamedColor(14474460, 670614),
				NamedColor(11119017, 670646),
				NamedColor(0, 670676)
			};
			// Four rows of three points. Row 0 gives (1,0),(0,1),(1,2): a triangle with its apex
			// on the left edge. The other rows are the same shape rotated.
			ArrowOffsets = new TPoint[,]
			{
				{ Offset(1, 0), Offset(0, 1), Offset(1, 2) },
				{ Offset(0, 0), Offset(1, 1), Offset(0, 2) },
				{ Offset(0, 1), Offset(1, 0), Offset(2, 1) },
				{ Offset(0, 0), Offset(1, 1), Offset(2, 0) }
			};
			gradientModes = new uint[] { 0u, 1u };
			RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
			// Finalization is empty, so registering it does nothing visible at shutdown.
			DelphiSystem.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));
			ResetCaches();
		}

		/// <summary>
		/// Builds one table entry; the name comes from the resource string with the given id.
		/// </summary>
		private static TIdentMapEntry NamedColor(int value, int nameId)
		{
			TIdentMapEntry entry = new TIdentMapEntry();
			entry.Value = value;
			entry.Name = ResourceStrings.ResolveString(nameId);
			return entry;
		}

		private static TPoint Offset(int x, int y)
		{
			TPoint point = new TPoint();
			point.X = x;
			point.Y = y;
			return point;
		}

		/// <summary>
		/// Turns NaN or infinity from a double computation into an OverflowException, so bad
		/// arithmetic fails loudly instead of being cast to an integer.
		/// </summary>
		private static double CheckFinite(double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
				throw new System.OverflowException();
			return value;
		}
		#endregion

		#region Color conversion
		/// <summary>
		/// Converts a COLORREF-style value (red in the low byte, blue in the third) to hue,
		/// luminance and saturation, each 0–240. Example: 0x0000FF gives max 255 and min 0.
		/// Luminance is trunc((255*240+255)/510)=120. Saturation is trunc((255*240+127.5)/255)=240.
		/// Deltas are 0, 40 and 40, so hue = blue delta minus green delta = 0.
		/// </summary>
		public static void ColorRGBToHLS(uint clrRGB, ref ushort Hue, ref ushort Luminance, ref ushort Saturation)
		{
			// Repeated calls with the same input return the previous result without recomputing.
			if (clrRGB == lastRgbInput)
			{
				Hue = lastHue;
				Luminance = lastLuminance;
				Saturation = lastSaturation;
				return;
			}
			ushort red = (byte)clrRGB;
			ushort green = (byte)(clrRGB >> 8);
			ushort blue = (byte)(clrRGB >> 16);
			double max = System.Math.Max(System.Math.Max(red, (int)green), blue);
			double min = System.Math.Min(System.Math.Min(red, (int)green), blue);
			// Adding 255 before dividing by 510 rounds the scaled average of max and min to the
			// nearest step.
			Luminance = (ushort)DelphiSystem.TruncToInt64(CheckFinite(((max + min) * 240d + 255d) / 510d));
			// Gray (all channels equal) has no hue; hue is reported as 160 and saturation as 0.
			if (max == min)
			{
				Hue = 160;
				Saturation = 0;
			}
			else
			{
				// Both denominators are nonzero here. max+min is 0 only when both are 0, and
				// 510-max-min is 0 only when both are 255; either case means max equals min, which
				// the gray branch takes.
				double saturation;
				if (Luminance <= 120)
					saturation = CheckFinite(((max - min) * 240d + (max + min) / 2d) / (max + min));
				else
					saturation = CheckFinite(((max - min) * 240d + (510d - max - min) / 2d) / (510d - max - min));
				// Each delta is the channel's distance from max, scaled to 0–40 (one sixth of the
				// hue circle), with half of max-min added for rounding.
				ushort redDelta = (ushort)DelphiSystem.TruncToInt64(((max - red) * 40d + (max - min) / 2d) / (max - min));
				ushort greenDelta = (ushort)DelphiSystem.TruncToInt64(((max - green) * 40d + (max - min) / 2d) / (max - min));
				ushort blueDelta = (ushort)DelphiSystem.TruncToInt64(((max - blue) * 40d + (max - min) / 2d) / (max - min));
				double hue;
				// The dominant channel picks a base sector: red at 0, green at 80, blue at 160.
				// The other two deltas shift the hue within it.
				if (red == max)
					hue = blueDelta - greenDelta;
				else if (green == max)
					hue = CheckFinite(80d + redDelta - blueDelta);
				else
					hue = CheckFinite(160d + greenDelta - redDelta);
				// Wraps the hue back into 0..240.
				if (hue < 0)
					hue = CheckFinite(hue + 240d);
				if (hue > 240)
					hue = CheckFinite(hue - 240d);
				// Math.Round rounds halves to even, unlike the truncation used for the other two
				// components.
				Hue = (ushort)checked((long)System.Math.Round(hue));
				Saturation = (ushort)DelphiSystem.TruncToInt64(saturation);
			}
			// Saves the input and output for the cache check at the top.
			lastRgbInput = clrRGB;
			lastHue = Hue;
			lastLuminance = Luminance;
			lastSaturation = Saturation;
		}

		/// <summary>
		/// Gives one channel's value on the 0–240 hue circle. It ramps up from low to high over
		/// 0–40, stays at high until 120, and ramps down to low over 120–160. The rest stays at
		/// low. The +20 rounds before the division by 40.
		/// </summary>
		internal static int HueChannel(double low, double high, double hue)
		{
			if (hue < 0)
				hue = CheckFinite(hue + 240d);
			if (hue > 240)
				hue = CheckFinite(hue - 240d);
			double value;
			if (hue < 40)
				value = CheckFinite(low + ((high - low) * hue + 20d) / 40d);
			else if (hue < 120)
				value = high;
			else if (hue < 160)
				value = CheckFinite(low + ((high - low) * (160d - hue) + 20d) / 40d);
			else
				value = low;
			return (int)checked((long)System.Math.Round(value));
		}

		/// <summary>
		/// Caps the value at 255 after rounding. A small negative rounds to zero, but values below
		/// -0.5 are not clamped.
		/// </summary>
		internal static int ClampToByte(double value)
		{
			if (value > 255)
				return 255;
			return (int)checked((long)System.Math.Round(value));
		}

		/// <summary>
		/// Inverse of ColorRGBToHLS. Example: hue 0, luminance 120, saturation 240 gives high 240.5
		/// and low -0.5. Red samples hue 80, returns 240 and scales to 255.5, clamped to 255. Green
		/// and blue both end at 0.5, which rounds to even 0, giving pure red.
		/// </summary>
		public static uint ColorHLSToRGB(ushort Hue, ushort Luminance, ushort Saturation)
		{
			double red, green, blue;
			// Zero saturation is gray; the luminance is scaled directly from 0–240 to 0–255.
			if (Saturation == 0)
			{
				red = CheckFinite((uint)(Luminance * 255) / 240d);
				green = red;
				blue = red;
			}
			else
			{
				double high;
				// high and low are the largest and smallest channel values on the 0–240 scale. The
				// formula for high changes at the luminance midpoint of 120.
				if (Luminance <= 120)
					high = CheckFinite(((uint)(Luminance * (240 + Saturation)) + 120d) / 240d);
				else
					high = CheckFinite((uint)(Luminance + Saturation) - ((uint)(Luminance * Saturation) + 120d) / 240d);
				double low = CheckFinite((uint)(2 * Luminance) - high);
				// Red, green and blue sample the hue curve at hue+80, hue and hue-80. Each result
				// is rescaled from 240 to 255 with +120 for rounding.
				red = CheckFinite((HueChannel(low, high, CheckFinite(Hue + 80d)) * 255 + 120d) / 240d);
				green = CheckFinite((HueChannel(low, high, Hue) * 255 + 120d) / 240d);
				blue = CheckFinite((HueChannel(low, high, CheckFinite(Hue - 80d)) * 255 + 120d) / 240d);
			}
			return NativeMethods.RGB((byte)ClampToByte(red), (byte)ClampToByte(green), (byte)ClampToByte(blue));
		}

		/// <summary>
		/// Moves a color's luminance by n on the 0–240 scale, holding hue and saturation. The
		/// result is floored at 0 but not capped above. Results are cached by the raw color and n.
		/// </summary>
		public static TColor ColorAdjustLuma(TColor clrRGB, int n, Borland.Delphi.LongBool fScale)
		{
			if ((int)clrRGB == adjustLumaColor && n == adjustLumaLuminance)
				return adjustLumaResult;
			ushort hue = 0, luminance = 0, saturation = 0;
			ColorRGBToHLS((uint)Graphics.ColorToRGB(clrRGB), ref hue, ref luminance, ref saturation);
			TColor result = (TColor)(int)ColorHLSToRGB(hue, (ushort)System.Math.Max(0, luminance + n), saturation);
			adjustLumaColor = (int)clrRGB;
			adjustLumaLuminance = n;
			adjustLumaResult = result;
			return result;
		}

		/// <summary>
		/// Lightens Color by Luminance. Colors with saturation above 220 go straight through
		/// ColorHLSToRGB with luminance minus Luminance. Others go through ColorAdjustLuma with
		/// luminance plus Luminance.
		/// </summary>
		public static TColor GetHighLightColor([In] TColor Color, int Luminance = 19)
		{
			if (Color == highLightColor && Luminance == highLightLuminance)
				return highLightResult;
			// Button face with the default amount maps to the system highlight color. This return
			// comes before the cache update, so it is not cached.
			if (Color == TColor.clBtnFace && Luminance == 19)
				return Borland.Vcl.Units.Graphics.clBtnHighlight;
			uint rgb = (uint)Graphics.ColorToRGB(Color);
			ushort hue = 0, luminance = 0, saturation = 0;
			ColorRGBToHLS(rgb, ref hue, ref luminance, ref saturation);
			TColor result;
			if (saturation > 220)
				result = (TColor)(int)ColorHLSToRGB(hue, (ushort)System.Math.Max(0, luminance - Luminance), saturation);
			else
				result = ColorAdjustLuma((TColor)(int)rgb, Luminance, (Borland.Delphi.LongBool)0);
			highLightLuminance = Luminance;
			highLightColor = Color;
			highLightResult = result;
			return result;
		}

		/// <summary>
		/// Darkens Color by a negative Luminance. Saturation of 160 or more converts directly;
		/// lower saturation goes through ColorAdjustLuma. Both paths add Luminance, with the result
		/// floored at 0.
		/// </summary>
		public static TColor GetShadowColor([In] TColor Color, int Luminance = -50)
		{
			if (Color == shadowColor && Luminance == shadowLuminance)
				return shadowResult;
			TColor result;
			// Button face with the default amount maps to the system shadow color, and unlike the
			// highlight case this result is cached.
			if (Color == TColor.clBtnFace && Luminance == -50)
			{
				result = Borland.Vcl.Units.Graphics.clBtnShadow;
			}
			else
			{
				uint rgb = (uint)Graphics.ColorToRGB(Color);
				ushort hue = 0, luminance = 0, saturation = 0;
				ColorRGBToHLS(rgb, ref hue, ref luminance, ref saturation);
				if (saturation >= 160)
					result = (TColor)(int)ColorHLSToRGB(hue, (ushort)System.Math.Max(0, luminance + Luminance), saturation);
				else
					result = ColorAdjustLuma((TColor)(int)rgb, Luminance, (Borland.Delphi.LongBool)0);
			}
			shadowLuminance = Luminance;
			shadowColor = Color;
			shadowResult = result;
			return result;
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Fills a triangle in the pen color; the brush is set to the pen color first. Example:
		/// Size 4 at (10,10) with row 0 gives (14,10),(10,14),(14,18). Pen width and brush color
		/// are restored afterwards.
		/// </summary>
		public static void DrawArrow(TCanvas ACanvas, TScrollDirection Direction, TPoint Location, int Size)
		{
			if (ACanvas == null)
				return;
			TColor oldBrushColor = ACanvas.Brush.Color;
			ACanvas.Brush.Color = ACanvas.Pen.Color;
			TPoint[] points = new TPoint[3];
			for (int i = 0; i < 3; i++)
				points[i] = Types.Point(ArrowOffsets[(int)Direction, i].X * Size + Location.X, ArrowOffsets[(int)Direction, i].Y * Size + Location.Y);
			int oldPenWidth = ACanvas.Pen.Width;
			ACanvas.Pen.Width = 1;
			ACanvas.Polygon(points);
			ACanvas.Pen.Width = oldPenWidth;
			ACanvas.Brush.Color = oldBrushColor;
		}

		/// <summary>
		/// Draws one open triangle outline from the shared state, using Position as the size. The
		/// third point is moved one pixel diagonally, in a direction set by the scroll direction.
		/// </summary>
		internal static void DrawChevronArm([In] ref ScrollState state)
		{
			TPoint[] points = new TPoint[3];
			for (int i = 0; i < 3; i++)
				points[i] = Types.Point(ArrowOffsets[(int)state.Direction, i].X * state.Position + state.Point.X, ArrowOffsets[(int)state.Direction, i].Y * state.Position + state.Point.Y);
			switch (state.Direction)
			{
				case TScrollDirection.sdRight:
					points[2] = Types.Point(points[2].X - 1, points[2].Y + 1);
					break;
				case TScrollDirection.sdLeft:
				case TScrollDirection.sdUp:
					points[2] = Types.Point(points[2].X + 1, points[2].Y + 1);
					break;
				case TScrollDirection.sdDown:
					points[2] = Types.Point(points[2].X + 1, points[2].Y - 1);
					break;
			}
			state.Canvas.Polyline(points);
		}

		/// <summary>
		/// Draws a double chevron as four arms along the pointing axis. The arms are offset by
		/// -Size, -Size+1, -Size+4 and -Size+5 from Location. That gives two 2-pixel-thick strokes
		/// three pixels apart. The state struct is passed by reference so each arm reads the
		/// updated Point.
		/// </summary>
		public static void DrawChevron(TCanvas ACanvas, TScrollDirection Direction, TPoint Location, int Size)
		{
			ScrollState state = new ScrollState();
			state.Position = Size;
			state.Point = Location;
			state.Direction = Direction;
			state.Canvas = ACanvas;
			if (state.Canvas == null)
				return;
			int oldPenWidth = state.Canvas.Pen.Width;
			state.Canvas.Pen.Width = 1;
			switch (state.Direction)
			{
				case TScrollDirection.sdLeft:
				case TScrollDirection.sdRight:
					state.Point.X -= state.Position;
					DrawChevronArm(ref state);
					state.Point.X += 1;
					DrawChevronArm(ref state);
					state.Point.X += 3;
					DrawChevronArm(ref state);
					state.Point.X += 1;
					DrawChevronArm(ref state);
					break;
				case TScrollDirection.sdUp:
				case TScrollDirection.sdDown:
					state.Point.Y -= state.Position;
					DrawChevronArm(ref state);
					state.Point.Y += 1;
					DrawChevronArm(ref state);
					state.Point.Y += 3;
					DrawChevronArm(ref state);
					state.Point.Y += 1;
					DrawChevronArm(ref state);
					break;
			}
			state.Canvas.Pen.Width = oldPenWidth;
		}

		/// <summary>
		/// Draws a check mark as one polyline. It goes from Location down-right by Size, then
		/// up-right to 3*Size, then back along a path one pixel higher, giving a 2-pixel stroke.
		/// The optional white shadow traces just below and left of it.
		/// </summary>
		public static void DrawCheck(TCanvas ACanvas, TPoint Location, int Size, bool Shadow = true)
		{
			if (ACanvas == null)
				return;
			// TPenRecall stores the pen's current settings and puts them back in Free. The finally
			// block ensures this even if drawing raises.
			TPenRecall penRecall = new TPenRecall(ACanvas.Pen);
			try
			{
				ACanvas.Pen.Width = 1;
				ACanvas.Polyline(new TPoint[]
				{
					Types.Point(Location.X, Location.Y),
					Types.Point(Location.X + Size, Location.Y + Size),
					Types.Point(Location.X + Size * 3, Location.Y - Size),
					Types.Point(Location.X + Size * 3, Location.Y - Size - 1),
					Types.Point(Location.X + Size, Location.Y + Size - 1),
					Types.Point(Location.X - 1, Location.Y - 2)
				});
				if (Shadow)
				{
					ACanvas.Pen.Color = TColor.clWhite;
					ACanvas.Polyline(new TPoint[]
					{
						Types.Point(Location.X - 1, Location.Y - 1),
						Types.Point(Location.X - 1, Location.Y),
						Types.Point(Location.X, Location.Y + 1),
						Types.Point(Location.X + Size, Location.Y + Size + 1),
						Types.Point(Location.X + Size * 3 + 1, Location.Y - Size),
						Types.Point(Location.X + Size * 3 + 1, Location.Y - Size - 1),
						Types.Point(Location.X + Size * 3 + 1, Location.Y - Size - 2)
					});
				}
			}
			finally
			{
				penRecall.Free();
			}
		}

		/// <summary>
		/// Fills ARect with a linear gradient through the Win32 GradientFill API. Two vertices at
		/// the rect's top-left and bottom-right carry the start and end colors, and one
		/// GRADIENT_RECT links vertex 0 to vertex 1.
		/// </summary>
		public static void GradientFillCanvas([In] TCanvas ACanvas, [In] TColor AStartColor, [In] TColor AEndColor, [In] TRect ARect, [In] TGradientDirection Direction)
		{
			_TRIVERTEX[] vertices = new _TRIVERTEX[2];
			uint startColor = (uint)Graphics.ColorToRGB(AStartColor);
			uint endColor = (uint)Graphics.ColorToRGB(AEndColor);
			vertices[0].x = ARect.Left;
			vertices[0].y = ARect.Top;
			// TRIVERTEX channels are 16-bit, so each 8-bit channel is shifted into the high byte.
			// For example, 0xFF becomes 0xFF00.
			vertices[0].Red = (ushort)((byte)startColor << 8);
			vertices[0].Blue = (ushort)((byte)(startColor >> 16) << 8);
			vertices[0].Green = (ushort)((byte)(startColor >> 8) << 8);
			vertices[0].Alpha = 0;
			vertices[1].x = ARect.Right;
			vertices[1].y = ARect.Bottom;
			vertices[1].Red = (ushort)((byte)endColor << 8);
			vertices[1].Blue = (ushort)((byte)(endColor >> 16) << 8);
			vertices[1].Green = (ushort)((byte)(endColor >> 8) << 8);
			vertices[1].Alpha = 0;
			_GRADIENT_RECT gradientRect = new _GRADIENT_RECT();
			gradientRect.UpperLeft = 0u;
			gradientRect.LowerRight = 1u;
			NativeMethods.GradientFill(ACanvas.Handle, vertices, 2u, ref gradientRect, 1u, gradientModes[(int)Direction]);
		}
		#endregion

		#region Image scaling
		/// <summary>
		/// Downscales with a box filter on 24-bit rows of 3 bytes per pixel, stored blue, green,
		/// red. Each target pixel averages the source block from Round(i/scale) to
		/// Round((i+1)/scale)-1 on each axis. Example: scale 0.5 maps target row 1 to source rows 2
		/// and 3.
		/// </summary>
		internal static void ShrinkImageArea([In] TBitmap source, [In] TBitmap target, double scale)
		{
			int targetWidth = target.Width;
			int targetHeight = target.Height;
			// Row pointers are fetched lazily through the bitmap indexer and stored here, so each
			// source row is looked up once.
			IntPtr[] sourceLines = new IntPtr[System.Math.Max(source.Height, 0)];
			for (int row = 0; row < targetHeight; row++)
			{
				int firstRow = (int)checked((long)System.Math.Round(row / scale));
				int lastRow = (int)(checked((long)System.Math.Round((row + 1) / scale)) - 1L);
				// The last block can run past the source edge because of rounding, so it is
				// clamped to the final row. Columns get the same clamp below.
				if (lastRow >= source.Height)
					lastRow = source.Height - 1;
				IntPtr targetLine = target[row];
				for (int col = 0; col < targetWidth; col++)
				{
					int firstCol = (int)checked((long)System.Math.Round(col / scale));
					int lastCol = (int)(checked((long)System.Math.Round((col + 1) / scale)) - 1L);
					int blue = 0, green = 0, red = 0, count = 0;
					if (lastCol >= source.Width)
						lastCol = source.Width - 1;
					for (int y = firstRow; y <= lastRow; y++)
					{
						if (sourceLines[y] == IntPtr.Zero)
							sourceLines[y] = source[y];
						IntPtr sourceLine = sourceLines[y];
						for (int x = firstCol; x <= lastCol; x++)
						{
							int offset = x * 3;
							blue += Marshal.ReadByte(sourceLine, offset);
							green += Marshal.ReadByte(sourceLine, offset + 1);
							red += Marshal.ReadByte(sourceLine, offset + 2);
							count++;
						}
					}
					int targetOffset = col * 3;
					Marshal.WriteByte(targetLine, targetOffset, (byte)checked((long)System.Math.Round(blue / (double)count)));
					Marshal.WriteByte(targetLine, targetOffset + 1, (byte)checked((long)System.Math.Round(green / (double)count)));
					Marshal.WriteByte(targetLine, targetOffset + 2, (byte)checked((long)System.Math.Round(red / (double)count)));
				}
			}
		}

		/// <summary>
		/// Upscales by blending up to a 2x2 neighbourhood. The scale argument is replaced by target
		/// width over source width, so both axes use the horizontal ratio.
		/// </summary>
		internal static void StretchImageArea([In] TBitmap source, [In] TBitmap target, double scale)
		{
			double[] columnWeights = new double[2];
			double[] rowWeights = new double[2];
			int targetWidth = target.Width;
			int targetHeight = target.Height;
			scale = CheckFinite(target.Width / (double)source.Width);
			IntPtr[] sourceLines = new IntPtr[System.Math.Max(source.Height, 0)];
			for (int row = 0; row < targetHeight; row++)
			{
				double position = CheckFinite(row / scale);
				// The base index is rounded, not floored. Example: position 2.3 gives row 2 with
				// weights 0.7 and 0.3. Position 2.7 gives row 3, a negative fraction clamped to 0,
				// and weight 1 on row 3 alone.
				int firstRow = (int)checked((long)System.Math.Round(position));
				rowWeights[1] = CheckFinite(position - firstRow);
				if (rowWeights[1] < 0)
					rowWeights[1] = 0d;
				rowWeights[0] = CheckFinite(1d - rowWeights[1]);
				IntPtr targetLine = target[row];
				for (int col = 0; col < targetWidth; col++)
				{
					position = CheckFinite(col / scale);
					// Keeps the column position inside the source; rows are handled by clamping y
					// in the inner loop.
					if (position > source.Width - 1)
						position = source.Width - 1;
					int firstCol = (int)checked((long)System.Math.Round(position));
					columnWeights[1] = CheckFinite(position - firstCol);
					if (columnWeights[1] < 0)
						columnWeights[1] = 0d;
					columnWeights[0] = CheckFinite(1d - columnWeights[1]);
					double blue = 0d, green = 0d, red = 0d;
					for (int dy = 0; dy < 2; dy++)
					{
						int y = firstRow + dy;
						// Neighbours past the last row or column reuse the edge pixel.
						if (y >= source.Height)
							y = source.Height - 1;
						if (sourceLines[y] == IntPtr.Zero)
							sourceLines[y] = source[y];
						IntPtr sourceLine = sourceLines[y];
						for (int dx = 0; dx < 2; dx++)
						{
							int x = firstCol + dx;
							if (x >= source.Width)
								x = source.Width - 1;
							int offset = x * 3;
							double weight = CheckFinite(columnWeights[dx] * rowWeights[dy]);
							blue = CheckFinite(blue + Marshal.ReadByte(sourceLine, offset) * weight);
							green = CheckFinite(green + Marshal.ReadByte(sourceLine, offset + 1) * weight);
							red = CheckFinite(red + Marshal.ReadByte(sourceLine, offset + 2) * weight);
						}
					}
					int targetOffset = col * 3;
					Marshal.WriteByte(targetLine, targetOffset, (byte)checked((long)System.Math.Round(blue)));
					Marshal.WriteByte(targetLine, targetOffset + 1, (byte)checked((long)System.Math.Round(green)));
					Marshal.WriteByte(targetLine, targetOffset + 2, (byte)checked((long)System.Math.Round(red)));
				}
			}
		}

		/// <summary>
		/// Sizes ResizedBitmap to the source dimensions times ScaleAmount, rounded. Example: 100x50
		/// at 0.5 becomes 50x25, and shrinking is chosen because 50 &lt; 100. Both bitmaps are
		/// forced to 24-bit first, because the scalers read and write 3 bytes per pixel.
		/// </summary>
		public static void ScaleImage([In] TBitmap SourceBitmap, [In] TBitmap ResizedBitmap, [In] double ScaleAmount)
		{
			int newWidth = (int)checked((long)System.Math.Round(SourceBitmap.Width * ScaleAmount));
			int newHeight = (int)checked((long)System.Math.Round(SourceBitmap.Height * ScaleAmount));
			SourceBitmap.PixelFormat = TPixelFormat.pf24bit;
			ResizedBitmap.Width = newWidth;
			ResizedBitmap.Height = newHeight;
			ResizedBitmap.Canvas.Brush.Color = TColor.clNone;
			ResizedBitmap.Canvas.FillRect(Types.Rect(0, 0, newWidth, newHeight));
			ResizedBitmap.PixelFormat = TPixelFormat.pf24bit;
			if (ResizedBitmap.Width < SourceBitmap.Width)
				ShrinkImageArea(SourceBitmap, ResizedBitmap, ScaleAmount);
			else
				StretchImageArea(SourceBitmap, ResizedBitmap, ScaleAmount);
		}
		#endregion

		#region Web colors
		/// <summary>
		/// Formats the red, green and blue bytes, low byte first, with a resource format string and
		/// returns the text in upper case. It returns an empty string when the formatted text
		/// compares equal to null.
		/// </summary>
		public static string ColorToWebColorStr(TColor Color)
		{
			int rgb = Graphics.ColorToRGB(Color);
			string format = ResourceStrings.ResolveString(670700);
			string text = SysUtils.Format(format, new object[] { (byte)rgb, (byte)(rgb >> 8), (byte)(rgb >> 16) });
			return DelphiSystem.CompareStrings(text, null) != 0 ? text.ToUpper() : "";
		}

		public static string ColorToWebColorName(TColor Color)
		{
			return RGBToWebColorName(Graphics.ColorToRGB(Color));
		}

		/// <summary>
		/// Reorders the three low bytes of WebColor with a resource format and parses the formatted
		/// text with StrToInt.
		/// </summary>
		public static int WebColorToRGB(int WebColor)
		{
			string format = ResourceStrings.ResolveString(670730);
			object[] args = new object[] { (byte)WebColor, (byte)(WebColor >> 8), (byte)(WebColor >> 16) };
			return SysUtils.StrToInt(SysUtils.Format(format, args));
		}

		public static string RGBToWebColorStr(int RGB)
		{
			string format = ResourceStrings.ResolveString(670760);
			string text = SysUtils.Format(format, new object[] { (byte)RGB, (byte)(RGB >> 8), (byte)(RGB >> 16) });
			return DelphiSystem.CompareStrings(text, null) != 0 ? text.ToUpper() : "";
		}

		/// <summary>
		/// Returns the first table name whose value equals RGB; if none matches, it returns the
		/// formatted color string.
		/// </summary>
		public static string RGBToWebColorName(int RGB)
		{
			string result = RGBToWebColorStr(RGB);
			for (int i = 0; i < WebNamedColorsCount; i++)
			{
				if (RGB == WebNamedColors[i].Value)
				{
					result = WebNamedColors[i].Name;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Matches the name case-insensitively with CompareText and returns the first match's
		/// value. It throws an exception with a resource message when no entry matches.
		/// </summary>
		public static TColor WebColorNameToColor(string WebColorName)
		{
			for (int i = 0; i < WebNamedColorsCount; i++)
			{
				if (SysUtils.CompareText(WebColorName, WebNamedColors[i].Name) == 0)
					return (TColor)WebNamedColors[i].Value;
			}
			throw new System.Exception(DelphiSystem.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(670790)));
		}

		/// <summary>
		/// Accepts 6 or 7 characters, each a hex digit or '#', and throws otherwise. Then it reads
		/// three two-character pairs with 1-based copies starting at positions 1, 3 and 5. Each
		/// pair is prefixed with a resource string and parsed as red, green and blue.
		/// </summary>
		public static TColor WebColorStrToColor(string WebColor)
		{
			int length = WebColor?.Length ?? 0;
			if (length < 6 || length > 7)
				throw new System.Exception(DelphiSystem.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(670870)));
			for (int i = 0; i < length; i++)
			{
				char ch = WebColor[i];
				if (ch != '#' && !((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'F') || (ch >= 'a' && ch <= 'f')))
					throw new System.Exception(DelphiSystem.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(670950)));
			}
			// Pos is 1-based, so a result of 1 means the marker string opens the input and every
			// pair starts one character later.
			int offset = webColorOffsets[DelphiSystem.Pos(ResourceStrings.ResolveString(671030), WebColor) == 1 ? 1 : 0];
			return (TColor)(int)NativeMethods.RGB(
				(byte)SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(671036), DelphiSystem.CopyStringPart(WebColor, 1 + offset, 2))),
				(byte)SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(671042), DelphiSystem.CopyStringPart(WebColor, 3 + offset, 2))),
				(byte)SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(671048), DelphiSystem.CopyStringPart(WebColor, 5 + offset, 2))));
		}
		#endregion

		#region Sorting
		/// <summary>
		/// Compares the entries at indexes left and right by the chosen key; Descending reverses
		/// the sign. Sort types ordered at or before stLuminance use HLS components, and the rest
		/// use raw bytes. Example for stCombo: (10,20,30) against (0,0,100) gives 60-100 = -40.
		/// </summary>
		internal static int CompareColorByKey([In] ref SortSettings settings, int left, int right)
		{
			TColorArraySortType sortType = settings.SortType;
			int result = 0;
			if (sortType <= TColorArraySortType.stLuminance)
			{
				ushort leftHue = 0, leftLuminance = 0, leftSaturation = 0;
				ushort rightHue = 0, rightLuminance = 0, rightSaturation = 0;
				ColorRGBToHLS((uint)settings.Entries[left].Value, ref leftHue, ref leftLuminance, ref leftSaturation);
				ColorRGBToHLS((uint)settings.Entries[right].Value, ref rightHue, ref rightLuminance, ref rightSaturation);
				switch (sortType)
				{
					case TColorArraySortType.stHue:
						result = leftHue - rightHue;
						break;
					case TColorArraySortType.stSaturation:
						result = leftSaturation - rightSaturation;
						break;
					case TColorArraySortType.stLuminance:
						result = leftLuminance - rightLuminance;
						break;
				}
			}
			else
			{
				uint leftColor = (uint)settings.Entries[left].Value;
				uint rightColor = (uint)settings.Entries[right].Value;
				switch (sortType)
				{
					case TColorArraySortType.stRed:
						result = (byte)leftColor - (byte)rightColor;
						break;
					case TColorArraySortType.stGreen:
						result = (byte)(leftColor >> 8) - (byte)(rightColor >> 8);
						break;
					case TColorArraySortType.stBlue:
						result = (byte)(leftColor >> 16) - (byte)(rightColor >> 16);
						break;
					case TColorArraySortType.stCombo:
						result = (byte)leftColor + (byte)(leftColor >> 8) + (byte)(leftColor >> 16)
							- ((byte)rightColor + (byte)(rightColor >> 8) + (byte)(rightColor >> 16));
						break;
				}
			}
			return settings.Descending ? -result : result;
		}

		/// <summary>
		/// Sorts ColorArray in place between the inclusive indexes L and R with a Hoare-style
		/// quicksort. It recurses on the left part and loops on the right part.
		/// </summary>
		public static void SortColorArray(TIdentMapEntry[] ColorArray, int L, int R, TColorArraySortType SortType, bool Reverse = false)
		{
			SortSettings settings = new SortSettings();
			settings.Descending = Reverse;
			settings.SortType = SortType;
			settings.Entries = ColorArray;
			int i;
			do
			{
				i = L;
				int j = R;
				// The pivot is held as an index, not a value, because comparisons go through
				// CompareColorByKey by index.
				int pivot = (int)((uint)(L + R) >> 1);
				do
				{
					while (CompareColorByKey(ref settings, i, pivot) < 0)
						i++;
					while (CompareColorByKey(ref settings, j, pivot) > 0)
						j--;
					if (i <= j)
					{
						TIdentMapEntry temp = settings.Entries[i];
						settings.Entries[i] = settings.Entries[j];
						settings.Entries[j] = temp;
						// When a swap moves the pivot element, the pivot index follows it so later
						// comparisons still use the same element.
						if (pivot == i)
							pivot = j;
						else if (pivot == j)
							pivot = i;
						i++;
						j--;
					}
				} while (i <= j);
				if (L < j)
					SortColorArray(settings.Entries, L, j, settings.SortType, settings.Descending);
				L = i;
			} while (i < R);
		}
		#endregion

		#region Finalization
		/// <summary>
		/// Registered by the static constructor to run at unit finalization; it has no body.
		/// </summary>
		public static void Finalization()
		{
		}

		/// <summary>
		/// Zeroes the highlight, shadow and luma-adjust caches for the calling thread only. The
		/// ColorRGBToHLS cache fields are not touched.
		/// </summary>
		public static void ResetCaches()
		{
			highLightLuminance = 0;
			highLightColor = 0;
			highLightResult = 0;
			shadowLuminance = 0;
			shadowColor = 0;
			shadowResult = 0;
			adjustLumaColor = 0;
			adjustLumaLuminance = 0;
			adjustLumaResult = 0;
		}
		#endregion
	}
}
